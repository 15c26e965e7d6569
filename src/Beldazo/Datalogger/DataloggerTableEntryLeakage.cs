/*
 * Extends a recording entry with the limits, tag and digital input settings of a leakage
 * measurement. The base constructor stores the addresses, the start time and the shared fields
 * first. All leakage fields are then stored unchanged, except the tag, which is trimmed.
 */
namespace Beldazo.Datalogger
{
    /// <summary>
    /// Entry of the datalogger table: one leakage measurement
    /// </summary>
    public class DataloggerTableEntryLeakage : DataloggerTableEntry
    {
        public float LossUnitRate { get; private set; }
        public float LeakageLowerLimit { get; private set; }
        public float LeakageUpperLimit { get; private set; }
        public string LeakageTag { get; private set; }
        public bool DigitalInput { get; private set; }
        public float DigitalInputLowerLimit { get; private set; }
        public float DigitalInputUpperLimit { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public DataloggerTableEntryLeakage(uint spezAddressStart, uint spezAddressStop, uint spezTimeStamp, DataloggerValue spezValueStart, DataloggerValue spezValueStop,
            byte spezUnit, byte spezHardware, byte spezFirmware1, byte spezFirmware2, float spezMinValue, float spezMaxValue, float spezLossUnitRate,
            float spezLeakageLowerLimit, float spezLeakageUpperLimit, string spezLeakageTag,
            bool spezDigitalInput, float spezDigitalInputLowerLimit, float spezDigitalInputUpperLimit)
            : base(spezAddressStart, spezAddressStop, spezTimeStamp, spezValueStart, spezValueStop, spezUnit, spezHardware, spezFirmware1, spezFirmware2, spezMinValue, spezMaxValue)
        {
            LossUnitRate = spezLossUnitRate;
            LeakageLowerLimit = spezLeakageLowerLimit;
            LeakageUpperLimit = spezLeakageUpperLimit;
            // The tag comes from a fixed-size field padded with NUL characters; trimming them from
            // the end turns "A1" followed by six NULs into "A1", so it compares and displays as
            // plain text. A null tag throws NullReferenceException here.
            LeakageTag = spezLeakageTag.TrimEnd('\0');
            DigitalInput = spezDigitalInput;
            DigitalInputLowerLimit = spezDigitalInputLowerLimit;
            DigitalInputUpperLimit = spezDigitalInputUpperLimit;
        }
    }
}
