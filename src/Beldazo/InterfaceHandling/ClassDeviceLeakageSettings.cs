using System;
using System.Text;

namespace Beldazo.InterfaceHandling
{
    /// <summary>
    /// Leakage settings of the DM01, in the byte order of ClassDm01.WriteDeviceLeakageSettings
    /// </summary>
    public class ClassDeviceLeakageSettings
    {
        public string LeakageTag { get; private set; }
        public float LeakageLowerLimit { get; private set; }
        public float LeakageUpperLimit { get; private set; }
        public byte LeakageCounter { get; private set; }
        public Int16 LeakageLength { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spezData">8 chars tag, float lower limit, float upper limit, byte counter, Int16 length</param>
        public ClassDeviceLeakageSettings(byte[] spezData)
        {
            LeakageTag = Encoding.ASCII.GetString(spezData, 0, 8).TrimEnd('\0');
            LeakageLowerLimit = BitConverter.ToSingle(spezData, 8);
            LeakageUpperLimit = BitConverter.ToSingle(spezData, 12);
            LeakageCounter = spezData[16];
            LeakageLength = BitConverter.ToInt16(spezData, 17);
        }
    }
}
