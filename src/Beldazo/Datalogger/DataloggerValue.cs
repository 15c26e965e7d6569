using System;

namespace Beldazo.Datalogger
{
    /// <summary>
    /// One recorded value of the datalogger (UInt32 seconds since 2000-01-01, float pressure, float temperature)
    /// </summary>
    public class DataloggerValue
    {
        public static DateTime TimeBase = new DateTime(2000, 1, 1, 0, 0, 0);

        public DateTime TimeStamp { get; private set; }
        public float ScaledPressure { get; private set; }
        public float ScaledTemperature { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spezData">Bytes of which the last 12 hold the value</param>
        public DataloggerValue(byte[] spezData)
        {
            int tmpOffset = spezData.Length - 12;
            TimeStamp = TimeBase.AddSeconds(BitConverter.ToUInt32(spezData, tmpOffset));
            ScaledPressure = BitConverter.ToSingle(spezData, tmpOffset + 4);
            ScaledTemperature = BitConverter.ToSingle(spezData, tmpOffset + 8);
        }
    }
}
