/*
 * Defines commands that use the frame layout of Command together with a set of fixed ids for
 * reading device data and for reading and writing EEPROM bytes. A command built from an id alone
 * carries no data. The answer is parsed back into the same type, so SendCommand returns a
 * HighLevelCommand when one was sent.
 */
namespace Beldazo.Dataframes
{
    /// <summary>
    /// Command of the high level protocol, with ids above the DM01's low level ids
    /// </summary>
    public class HighLevelCommand : Command
    {
        public static byte DEVICE_READ_BYTES_FROM_EEPROM = 17;
        public static byte DEVICE_WRITE_BYTES_TO_EEPROM = 18;
        public static byte DEVICE_READ_PRESSURE_LOWER_RANGE = 19;
        public static byte DEVICE_READ_PRESSURE_UPPER_RANGE = 20;
        public static byte DEVICE_READ_TEMPERATURE_LOWER_RANGE = 21;
        public static byte DEVICE_READ_TEMPERATURE_UPPER_RANGE = 22;
        public static byte DEVICE_READ_PRESSURE_UNIT = 23;
        public static byte DEVICE_READ_TEMPERATURE_UNIT = 24;
        public static byte DEVICE_READ_PRESSURE_VALUE = 25;
        public static byte DEVICE_READ_TEMPERATURE_VALUE = 26;
        public static byte DEVICE_READ_FIRMWARE = 27;
        public static byte DEVICE_READ_IDENTIFICATION = 28;

        /// <summary>
        /// With an empty data array, ToArray yields a three-byte frame: id 25 gives [25][0][25],
        /// because 25 XOR 0 is 25.
        /// </summary>
        public HighLevelCommand(byte spezId)
            : base(spezId, new byte[0])
        {
        }

        public HighLevelCommand(byte[] spezFrame)
            : base(spezFrame)
        {
        }

        public override Command ByteArrayToCommand(byte[] spezByteArray)
        {
            return new HighLevelCommand(spezByteArray);
        }
    }
}
