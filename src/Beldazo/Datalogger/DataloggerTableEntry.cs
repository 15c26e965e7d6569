/*
 * Holds the fields of one datalogger recording, set once in the constructor and read-only
 * afterwards. The start time arrives as a raw count of seconds and becomes a DateTime measured
 * from DataloggerValue.TimeBase, the same base the recorded values use, so entries and values
 * share one time scale.
 */
using System;

namespace Beldazo.Datalogger
{
    /// <summary>
    /// Entry of the datalogger table: one recording
    /// </summary>
    public class DataloggerTableEntry
    {
        public uint StartAddress { get; private set; }
        public uint StopAddress { get; private set; }
        public DateTime StartTime { get; private set; }
        public DataloggerValue ValueStart { get; private set; }
        public DataloggerValue ValueStop { get; private set; }
        public byte Unit { get; private set; }
        public byte Hardware { get; private set; }
        public byte Firmware1 { get; private set; }
        public byte Firmware2 { get; private set; }
        public float MinValue { get; private set; }
        public float MaxValue { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public DataloggerTableEntry(uint spezAddressStart, uint spezAddressStop, uint spezTimeStamp, DataloggerValue spezValueStart, DataloggerValue spezValueStop,
            byte spezUnit, byte spezHardware, byte spezFirmware1, byte spezFirmware2, float spezMinValue, float spezMaxValue)
        {
            StartAddress = spezAddressStart;
            StopAddress = spezAddressStop;
            // A stamp of 86400 gives exactly one day after TimeBase; since TimeBase is a public
            // static field, changing it shifts every entry built afterwards.
            StartTime = DataloggerValue.TimeBase.AddSeconds(spezTimeStamp);
            ValueStart = spezValueStart;
            ValueStop = spezValueStop;
            Unit = spezUnit;
            Hardware = spezHardware;
            Firmware1 = spezFirmware1;
            Firmware2 = spezFirmware2;
            MinValue = spezMinValue;
            MaxValue = spezMaxValue;
        }
    }
}
