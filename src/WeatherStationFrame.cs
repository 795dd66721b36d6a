/*
 * Describes one fixed-length frame as an ordered list of fields and turns received bytes into
 * readable text per field. The layout is built first with AddDataField_ASCII or AddDataField_INT
 * together with SetFrameLength, SetStartAndEnd and optionally SetErrorChecker. ProcessFrame then
 * checks length and delimiters through the ErrorChecker, slices the bytes into fields in list
 * order and validates the checksum last. GetValue reads the stored bytes, turns integer fields
 * into decimal ASCII text, maps flags, weekdays, GPS status and coordinates to words, and builds
 * DATE and TIME from three part fields. Stored values stay until the next ProcessFrame overwrites
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace WetterstationCOM
{
    public class WeatherStationFrame
    {
        /// <summary>
        /// Field layout in wire order; a field's offset is the sum of the sizes before it, so
        /// insertion order defines the frame format.
        /// </summary>
        private List<FrameDataField> data_fields;
        /// <summary>
        /// Starts as a start/end delimiter checker with ASCII checksum; SetErrorChecker replaces
        /// it.
        /// </summary>
        protected ErrorChecker error_checker;
        protected int frame_length;
        /// <summary>
        /// Both delimiter bytes are 0 until SetStartAndEnd is called.
        /// </summary>
        protected byte start_byte;
        protected byte end_byte;

        public WeatherStationFrame()
        {
            data_fields = new List<FrameDataField>();
            error_checker = new ErrorChecker(Delimiter.START_END, CheckValue.ASCII_CHECKSUM);
        }

        public void ProcessFrame(byte[] p_frame)
        {
            if (p_frame.Length == 0) throw new Exception("Frame error: Null frame cannot be processed!");
            // Length and delimiters are checked before slicing, and the checksum comes last
            // because it reads the CHECKSUM value that ParseFrame has just stored.
            CheckLength(p_frame);
            CheckStartAndEnd(p_frame);
            ParseFrame(p_frame);
            ValidateCheckSum(p_frame);
        }

        public byte[] GetValue(int p_id)
        {
            String text = "";

            // The checksum is returned as GetDataFieldValue yields it, without the text mapping
            // below.
            if (p_id == FrameField.CHECKSUM){
                return GetDataFieldValue(p_id);
            }
            else
            {
                // DATE and TIME are never stored themselves; each is joined from its three part
                // fields, every part passed through StringHelper.ConvertToStringWithTwoDigits, as
                // day.month.year or hour:minute:second.
                if(p_id == FrameField.DATE || p_id == FrameField.TIME)
                {
               
                    if (p_id == FrameField.DATE)
                    {
                        String day = Encoding.ASCII.GetString(GetDataFieldValue(FrameField.DATE_DAY));
                        String month = Encoding.ASCII.GetString(GetDataFieldValue(FrameField.DATE_MONTH));
                        String year = Encoding.ASCII.GetString(GetDataFieldValue(FrameField.DATE_YEAR));

                        day = StringHelper.ConvertToStringWithTwoDigits(day);
                        month = StringHelper.ConvertToStringWithTwoDigits(month);
                        year = StringHelper.ConvertToStringWithTwoDigits(year);

                        text = day + "." + month + "." + year;

                    }else if (p_id == FrameField.TIME)
                    {
                        String hour = Encoding.ASCII.GetString(GetDataFieldValue(FrameField.TIME_HOUR));
                        String minute = Encoding.ASCII.GetString(GetDataFieldValue(FrameField.TIME_MINUTE));
                        String second = Encoding.ASCII.GetString(GetDataFieldValue(FrameField.TIME_SECOND));

                        hour = StringHelper.ConvertToStringWithTwoDigits(hour);
                        minute = StringHelper.ConvertToStringWithTwoDigits(minute);
                        second = StringHelper.ConvertToStringWithTwoDigits(second);

                        text = hour + ":" + minute + ":" + second;
                    }
                }
                else
                {
                    // For INT fields this text is already the decimal number produced by
                    // GetDataFieldValue.
                    text = Encoding.ASCII.GetString(GetDataFieldValue(p_id));

                    // "J", "1" and "74" (the code of 'J') show Yes, while "N", "0" and "78" show No;
                    // any other value shows the undefined text.
                    if (p_id == FrameField.TWILIGHT || p_id == FrameField.RAIN || p_id == FrameField.SUMMER_TIME)
                    {
                        if (text == "J" || text == "1" || text == "74")
                            text = LocalizedText.FrameField_Yes;
                        else if (text == "N" || text == "0" || text == "78")
                            text = LocalizedText.FrameField_No;
                        else
                            text = LocalizedText.Frame_Field_Undef;
                    }
                    else if (p_id == FrameField.DAY_OF_WEEK)
                    {
                        // Digits 1 to 7 map to Monday through Sunday; INT weekday fields arrive
                        // already shifted by one, so a received 0 reads as Monday.
                        switch (text)
                        {
                            case "1":
                                text = LocalizedText.FrameField_DayOfWeek_Monday;
                                break;
                            case "2":
                                text = LocalizedText.FrameField_DayOfWeek_Tuesday;
                                break;
                            case "3":
                                text = LocalizedText.FrameField_DayOfWeek_Wednesday;
                                break;
                            case "4":
                                text = LocalizedText.FrameField_DayOfWeek_Thursday;
                                break;
                            case "5":
                                text = LocalizedText.FrameField_DayOfWeek_Friday;
                                break;
                            case "6":
                                text = LocalizedText.FrameField_DayOfWeek_Saturday;
                                break;
                            case "7":
                                text = LocalizedText.FrameField_DayOfWeek_Sunday;
                                break;
                            default:
                                text = "?";
                                break;
                        }
                    }
                    else if (p_id == FrameField.GPS_VALID)
                    {
                        // ASCII status uses 0 for NOK and 1 for OK; any other ASCII value passes
                        // through unchanged.
                        if (GetDataField(FrameField.GPS_VALID).Type == DataType.ASCII_STRING)
                        {
                            if (text == "0")
                                text = "NOK";
                            else if (text == "1")
                                text = "OK";
                        }

                        // INT status reads 1 or 2 as OK, 0 as NOK and blanks anything else to a
                        // single space.
                        if ((GetDataField(FrameField.GPS_VALID).Type == DataType.INT))
                        {
                            if (text == "2" || text == "1")
                                text = "OK";
                            else if (text == "0")
                                text = "NOK";
                            else
                                text = " ";
                        }
                    }
                    else if (p_id == FrameField.GPS_LENGTH || p_id == FrameField.GPS_WIDTH)
                    {
                        // A leading hemisphere letter N, S, O (east) or W is replaced by its
                        // localized name plus a space, e.g. "N4807" becomes the North text, a
                        // space, then "4807".
                        if (text[0] == 'N')
                        {
                            text = text.Remove(0, 1);
                            text = text.Insert(0, LocalizedText.Frame_Field_North + " ");
                        }

                        if (text[0] == 'S')
                        {
                            text = text.Remove(0, 1);
                            text = text.Insert(0, LocalizedText.Frame_Field_South + " ");
                        }

                        if (text[0] == 'O')
                        {
                            text = text.Remove(0, 1);
                            text = text.Insert(0, LocalizedText.Frame_Field_East + " ");
                        }

                        if (text[0] == 'W')
                        {
                            text = text.Remove(0, 1);
                            text = text.Insert(0, LocalizedText.Frame_Field_West + " ");
                        }
                    }

                }
            
                // Every branch ends as ASCII bytes; Encoding.ASCII turns characters outside ASCII
                // in localized text into '?'.
                return Encoding.ASCII.GetBytes(text);
            }
        }
        /// <summary>
        /// True for any id in the layout, and for DATE or TIME when all three of their part fields
        /// exist; it checks the layout, not whether a frame has been parsed.
        /// </summary>
        public bool IsDataAvailable(int p_id)
        {
            if (DataFieldsContainId(p_id))
                return true;
            else
            {
                if (p_id == FrameField.DATE)
                    if (DataFieldsContainId(FrameField.DATE_DAY) && DataFieldsContainId(FrameField.DATE_MONTH) && DataFieldsContainId(FrameField.DATE_YEAR))
                        return true;

                if (p_id == FrameField.TIME)
                    if (DataFieldsContainId(FrameField.TIME_SECOND) && DataFieldsContainId(FrameField.TIME_MINUTE) && DataFieldsContainId(FrameField.TIME_HOUR))
                        return true;

                return false;
            }
        }

        private void ParseFrame(byte[] p_frame)
        {

            if (data_fields == null) throw new Exception("FrameData-Liste: Keine gültige Referenz");

            // Fields are read back to back from offset 0 in list order; bytes past the sum of
            // field sizes are ignored, and a frame shorter than that sum makes Array.Copy throw.
            int currect_index = 0;
            for (int i = 0; i < data_fields.Count; i++)
            {
                int data_field_size = data_fields[i].Size;
                int id = data_fields[i].Id;
                byte[] data = GetDataFieldFromFrame(p_frame, currect_index, data_field_size);
                currect_index += data_field_size;
                // NO_DATA ids may repeat, and SetDataFieldValue writes the first matching entry
                // each time.
                SetDataFieldValue(id, data);
            }
        }

        private void CheckStartAndEnd(byte[] p_frame)
        {
            error_checker.CheckStartAndEnd(p_frame, start_byte, end_byte);
        }

        private void CheckLength(byte[] p_frame)
        {
            error_checker.CheckFrameLength(p_frame, frame_length);
        }

        private void ValidateCheckSum(byte[] p_frame)
        {
            int startIndex = 0;

            // Frames whose layout has no CHECKSUM field skip validation entirely.
            if (DataFieldsContainId(FrameField.CHECKSUM))
            {
                

                FrameDataField checksum = GetDataField(FrameField.CHECKSUM);
                // The checker receives the checksum's byte offset in the frame together with the
                // received checksum bytes.
                startIndex = GetPositionInFrame(FrameField.CHECKSUM);
                byte[] value = checksum.Value;

                error_checker.CheckValueCheck(p_frame, startIndex, value);

            }
        }

        private byte[] GetDataFieldFromFrame(byte[] p_frame, int p_pos, int p_datafield_size)
        {
            byte[] data = new byte[p_datafield_size];
            Array.Copy(p_frame, p_pos, data, 0, p_datafield_size);
            return data;
        }

        public void SetStartAndEnd(byte p_start, byte p_end)
        {
            start_byte = p_start;
            end_byte = p_end;
        }

        public void SetFrameLength(int p_length)
        {
            frame_length = p_length;
        }

        /// <summary>
        /// Replaces the default checker; it takes effect for the next ProcessFrame.
        /// </summary>
        public void SetErrorChecker(ErrorChecker p_error_checker)
        {
            error_checker = p_error_checker;
        }

        public int FrameLength
        {
            get { return frame_length; }
        }


        /// <summary>
        /// Confirms the field sizes add up to the set frame length, e.g. fields of 1, 4 and 2 bytes
        /// need a frame length of 7.
        /// </summary>
        public bool IsLengthConsistent()
        {
            return DataFieldsSizeSum() == frame_length;
        }

        /// <summary>
        /// Ids must be unique except NO_DATA, which may repeat; the new field is appended at the
        /// end of the layout.
        /// </summary>
        public void AddDataField_ASCII(int p_id, int p_size)
        {
            if (p_id != FrameField.NO_DATA)
                if (DataFieldsContainId(p_id))
                    throw new ArgumentException("Die ID darf in FrameDataField- Liste nicht zweimal vorkommen!");

            FrameDataField new_data_field = new FrameDataField(p_id, p_size, DataType.ASCII_STRING);
            data_fields.Add(new_data_field);
        }

        /// <summary>
        /// Same uniqueness rule as the ASCII variant; the stored bytes are decoded as a number when
        /// read.
        /// </summary>
        public void AddDataField_INT(int p_id, int p_size)
        {
            if (p_id != FrameField.NO_DATA)
                if (DataFieldsContainId(p_id))
                    throw new ArgumentException("Die ID darf in FrameDataField- Liste nicht zweimal vorkommen!");

            FrameDataField new_data_field = new FrameDataField(p_id, p_size, DataType.INT);
            data_fields.Add(new_data_field);
        }

        private Boolean DataFieldsContainId(int p_id)
        {
            foreach (FrameDataField dataField in data_fields)
            {
                if (dataField.Id == p_id)
                    return true;
            }
            return false;
        }

        private int DataFieldsSizeSum()
        {
            int sum = 0;

            foreach (FrameDataField data_field in data_fields)
            {
                sum += data_field.Size;
            }

            return sum;
        }

        /// <summary>
        /// Writes the first field with the id and throws ArgumentException when none matches.
        /// </summary>
        private void SetDataFieldValue(int p_id, byte[] p_value)
        {
            foreach (FrameDataField data_field in data_fields)
            {
                if (p_id == data_field.Id)
                {
                    data_field.Value = p_value;
                    return;
                }
            }
            throw new ArgumentException("Id nicht in DataField-Liste vorhanden!");
        }

        /// <summary>
        /// ASCII fields return the stored array itself, not a copy, so changes by a caller alter
        /// the field.
        /// </summary>
        private byte[] GetDataFieldValue(int p_id)
        {
            FrameDataField data_field = GetDataField(p_id);

            switch (data_field.Type)
            {
                case DataType.ASCII_STRING:
                    return data_field.Value;

                case DataType.INT:

                    // Reversed on a copy so the stored field keeps its received byte order.
                    byte[] data_copy = new byte[data_field.Value.Length];
                    data_field.Value.CopyTo(data_copy, 0);
                    Array.Reverse(data_copy);

                    int value;

                    // TEMP_OUTSIDE and the GPS elevation, azimuth, length and width fields are
                    // decoded signed, every other INT field unsigned.
                    value = (data_field.Id == FrameField.TEMP_OUTSIDE || data_field.Id == FrameField.GPS_ELEVATION || data_field.Id == FrameField.GPS_AZIMUTH || data_field.Id == FrameField.GPS_LENGTH || data_field.Id == FrameField.GPS_WIDTH)
                        ? ByteConverter.ConvertBytesToInt(data_copy, ByteConverter.Sign.SIGNED)
                        : ByteConverter.ConvertBytesToInt(data_copy, ByteConverter.Sign.UNSIGNED);

                    // Shifted by one so a received 0 becomes "1", the Monday case in GetValue.
                    if (data_field.Id == FrameField.DAY_OF_WEEK)
                        value += 1;

                    // The number is returned as its decimal ASCII text, e.g. 215 becomes the bytes
                    // of "215".
                    byte[] retvalue = Encoding.ASCII.GetBytes(value.ToString());

                    return retvalue;

                default:
                    throw new ArgumentException("Id nicht in DataField-Liste vorhanden!");
            }
        }

        /// <summary>
        /// The offset is the summed size of all fields before the first match, e.g. sizes 1, 4 and
        /// 2 give the third field offset 5.
        /// </summary>
        private int GetPositionInFrame(int p_id)
        {
            if (!IsDataAvailable(p_id))
                throw new ArgumentException("Id nicht in DataField-Liste vorhanden!");

            int pos = 0;
            for(int i=0; i < data_fields.Count; i++)
            {
                if (data_fields[i].Id == p_id)
                    break;

                pos += data_fields[i].Size;
            }

            return pos;
        }

        /// <summary>
        /// Returns the first field with the id and throws ArgumentException otherwise.
        /// </summary>
        private FrameDataField GetDataField(int p_id)
        {
            foreach (FrameDataField data_field in data_fields)
            {
                if (data_field.Id == p_id)
                {
                    return data_field;
                }
            }

            throw new ArgumentException("Id nicht in DataField-Liste vorhanden!");
        }
    }
}
