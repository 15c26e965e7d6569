/*
 * Decodes a settings block into read-only properties by fixed position. Bytes 0 to 5 hold the
 * device date and time, and each of bytes 6 to 21 holds one setting. An array shorter than 22
 * bytes throws IndexOutOfRangeException, and bytes past index 21 are ignored.
 */
using System;

namespace Beldazo.InterfaceHandling
{
    /// <summary>
    /// Menu settings of the DM01, in the byte order of ClassDm01.WriteMenuSettings
    /// </summary>
    public class ClassDeviceSettings
    {
        public DateTime DeviceDateTime { get; private set; }
        public byte PressureUnit { get; private set; }
        public byte TemperatureUnit { get; private set; }
        public byte Language { get; private set; }
        public byte MeasurementRate { get; private set; }
        public byte AutoOffTime { get; private set; }
        public byte DataloggerWorkingMode { get; private set; }
        public byte DataloggerIntervallMode { get; private set; }
        public byte DataloggerHour { get; private set; }
        public byte DataloggerMinute { get; private set; }
        public byte DataloggerDeleteValues { get; private set; }
        public byte FunctionLeftButton { get; private set; }
        public byte FunctionRightButton { get; private set; }
        public byte BacklightOnTime { get; private set; }
        public byte BacklightBrightness { get; private set; }
        public byte DataloggerEventMultiplierCounterValue { get; private set; }
        public byte DampingTime { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spezData">The 22 bytes of the device settings</param>
        public ClassDeviceSettings(byte[] spezData)
        {
            // Bytes 0 to 5 are day, month, two-digit year, hour, minute and second, with the year
            // added to 2000, so years from 2000 to 2255 can be represented. An invalid field, such
            // as month 0, hour 24 or day 31 in a 30-day month, makes the DateTime constructor
            // throw ArgumentOutOfRangeException, so a block of zeros cannot be decoded.
            DeviceDateTime = new DateTime(2000 + spezData[2], spezData[1], spezData[0], spezData[3], spezData[4], spezData[5]);
            // From here on each byte is copied without a range check, and what each value means is
            // left to the code that reads it.
            PressureUnit = spezData[6];
            TemperatureUnit = spezData[7];
            Language = spezData[8];
            MeasurementRate = spezData[9];
            AutoOffTime = spezData[10];
            DataloggerWorkingMode = spezData[11];
            DataloggerIntervallMode = spezData[12];
            DataloggerHour = spezData[13];
            DataloggerMinute = spezData[14];
            DataloggerDeleteValues = spezData[15];
            FunctionLeftButton = spezData[16];
            FunctionRightButton = spezData[17];
            BacklightOnTime = spezData[18];
            BacklightBrightness = spezData[19];
            DataloggerEventMultiplierCounterValue = spezData[20];
            DampingTime = spezData[21];
        }
    }
}
