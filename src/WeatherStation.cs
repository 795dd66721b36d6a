/*
 * Holds one station's settings and its list of packages and routes data through them.
 * ProcessPackage offers every incoming frame to each package, and GetValue and IsDataAvailable
 * look a field up in those packages in list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WetterstationCOM
{
    public class WeatherStation : ICloneable
    {
        private WeatherStationType station_id;
        protected string station_name;
        protected SerialConfig serial_config;
        protected Dictionary<string, byte[]> send_frames;
        protected List<WeatherStationPackage> packages;

        /// <summary>
        /// Leaves all fields unset; packages and send_frames must be assigned, as a derived class
        /// can do through the protected fields, before the lookups run.
        /// </summary>
        public WeatherStation() { }

        public WeatherStation(string p_station_name, SerialConfig p_serial_config, Dictionary<string,byte[]> p_send_frames, List<WeatherStationPackage> p_packages, WeatherStationType p_id )
        {
            station_name = p_station_name;
            serial_config = p_serial_config;
            send_frames = p_send_frames;
            packages = p_packages;
            station_id = p_id;
        }

        public void ProcessPackage(byte[] p_package)
        {
            bool accepted = false;
            foreach (var package in packages)
            {
                // Every package gets the frame even after one accepts it; failures are swallowed
                // and only a frame that no package takes raises an error.
                try
                {
                    package.ProcessPackage(p_package);
                    accepted = true;
                }
                catch { }
            }
            if (!accepted)
            {
                throw new Exception("Error in Package");
            }
        }

        public byte[] GetValue(int p_field)
        {
            // The first package in the list that reports the field wins, so list order decides
            // which package answers.
            foreach (WeatherStationPackage pack in packages)
            {
                if (pack.IsDataAvailable(p_field))
                {
                    return pack.GetValue(p_field);
                }
            }
            throw new ArgumentException("Error: Packages do not have the given field");
        }

        public bool IsDataAvailable(int p_field)
        {
            foreach (WeatherStationPackage pack in packages)
            {
                if (pack.IsDataAvailable(p_field)) return true;
            }
            return false;
        }

        public override string ToString()
        {
            return station_name;
        }

        public string Name { get { return station_name; } }
        /// <summary>
        /// MemberwiseClone is shallow: the clone shares the same send_frames dictionary and
        /// packages list.
        /// </summary>
        public virtual object Clone() {
            return this.MemberwiseClone();
        }
        public SerialConfig Serial_Config { get { return serial_config; } }
        public WeatherStationType StationType { get { return station_id; } }

        public string[] GetFrameNames()
        {
            return send_frames.Keys.ToArray();
        }

        public bool AreSendFramesAvailable()
        {
            // An empty dictionary still counts as available; only null does not.
            if (send_frames == null) return false;
            else return true;
        }

        public byte[] GetSendFrame(string p_frame)
        {
            // An unknown name throws KeyNotFoundException.
            return send_frames[p_frame];
        }

        protected void SetName(string p_name)
        {
            station_name = p_name;
        }
    }
}
