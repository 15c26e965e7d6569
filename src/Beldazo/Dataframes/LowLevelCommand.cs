/*
 * Defines commands whose ids and data bytes come from the caller, in the common frame layout;
 * ByteArrayToCommand parses an answer frame into the same type as the request.
 */
namespace Beldazo.Dataframes
{
    /// <summary>
    /// Command of the low level protocol (device specific command ids)
    /// </summary>
    public class LowLevelCommand : Command
    {
        public LowLevelCommand(byte spezId)
            : base(spezId, new byte[0])
        {
        }

        public LowLevelCommand(byte spezId, byte[] spezData)
            : base(spezId, spezData)
        {
        }

        public LowLevelCommand(byte[] spezFrame)
            : base(spezFrame)
        {
        }

        public override Command ByteArrayToCommand(byte[] spezByteArray)
        {
            return new LowLevelCommand(spezByteArray);
        }
    }
}
