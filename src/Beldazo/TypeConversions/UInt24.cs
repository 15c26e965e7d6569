using System;

namespace Beldazo.TypeConversions
{
    /// <summary>
    /// Unsigned 24 bit integer (EEPROM addresses of the DM01)
    /// </summary>
    public struct UInt24
    {
        private uint value;

        public UInt24(long spezValue)
        {
            value = (uint)spezValue & 0xFFFFFF;
        }

        public static implicit operator UInt24(long spezValue)
        {
            return new UInt24(spezValue);
        }

        /// <summary>
        /// The 3 bytes little endian
        /// </summary>
        public byte[] GetBytes()
        {
            return new byte[] { (byte)value, (byte)(value >> 8), (byte)(value >> 16) };
        }
    }
}
