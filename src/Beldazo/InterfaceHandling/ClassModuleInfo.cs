using System;

namespace Beldazo.InterfaceHandling
{
    /// <summary>
    /// Data of the pressure module plugged into the DM01
    /// </summary>
    public class ClassModuleInfo
    {
        public UInt32 SerialNumber { get; private set; }
        public byte Unit { get; private set; }
        public float LowerRange { get; private set; }
        public float UpperRange { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spezData">UInt32 serial number, byte unit, float lower range, float upper range</param>
        public ClassModuleInfo(byte[] spezData)
        {
            SerialNumber = BitConverter.ToUInt32(spezData, 0);
            Unit = spezData[4];
            LowerRange = BitConverter.ToSingle(spezData, 5);
            UpperRange = BitConverter.ToSingle(spezData, 9);
        }
    }
}
