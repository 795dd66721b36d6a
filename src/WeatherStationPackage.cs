/*
 * Treats a package as its frames laid back to back in the order they were added. ProcessPackage
 * slices the bytes by each frame's FrameLength, checks the total length, then hands each slice to
 * the matching frame's ProcessFrame. GetValue and IsDataAvailable ask the frames in order and use
 * the first one whose layout holds the field.
 */
using System;
using System.Collections.Generic;

namespace WetterstationCOM
{
    public class WeatherStationPackage
    {
        protected List<WeatherStationFrame> frames;

        public WeatherStationPackage()
        {
            frames = new List<WeatherStationFrame>();
        }

        public void AddFrame(WeatherStationFrame frame)
        {
            frames.Add(frame);
        }

        public void ProcessPackage(byte[] p_package)
        {
            List<Byte[]> frames_data = SplitPackage(p_package);
            int frames_counter = 0;

            CheckPackageLength(p_package);

            foreach(WeatherStationFrame sample_frame in frames)
            {
                // frames_data[i] belongs to frames[i] because SplitPackage walks the frames in the
                // same order.
                sample_frame.ProcessFrame(frames_data[frames_counter]);
                frames_counter++;
            }
        }

        public byte[] GetValue(int p_field)
        {
            foreach (WeatherStationFrame frame in frames)
            {
                if (frame.IsDataAvailable(p_field))
                {
                    // The first frame holding the id wins; later frames with the same id are never
                    // consulted.
                    return frame.GetValue(p_field);
                }
            }

            throw new ArgumentException("Error: Frame doesn't have the given field");
        }

        public bool IsDataAvailable(int p_field)
        {
            foreach(WeatherStationFrame frame in frames)
            {
                if (frame.IsDataAvailable(p_field))
                    return true;
            }

            return false;
        }

        protected int[] GetFrameSizes()
        {
            int[] frame_sizes = new int[frames.Count];
            for(int i=0;i<frames.Count;i++)
            {
                frame_sizes[i] = frames[i].FrameLength;
            }

            return frame_sizes;
        }

        private List<Byte[]> SplitPackage(byte[] p_package)
        {
            List<Byte[]> frames_byte = new List<Byte[]>();

            int frame_iterator = 0;
            int size;
            byte[] buffer;

            // Slices follow frame order, e.g. frames of 10 and 6 bytes take bytes 0 to 9 and 10 to
            // 15.
            for(int i=0; i < GetFrameSizes().Length; i++)
            {
                size = GetFrameSizes()[i];
                buffer = new byte[size];

                Array.Copy(p_package, frame_iterator, buffer, 0, size);
                frame_iterator += size;
                frames_byte.Add(buffer);
            }

            return frames_byte;
        }

        private void CheckPackageLength(byte[] p_package)
        {
            int expected_length = 0;
            foreach(WeatherStationFrame sample_frame in frames)
            {
                expected_length += sample_frame.FrameLength;
            }

            // The length must equal the summed frame lengths exactly, so longer packages are
            // rejected as well.
            if (p_package.Length != expected_length)
                throw new Exception("Paketgröße stimmt nicht überein!");
        }
    }
}
