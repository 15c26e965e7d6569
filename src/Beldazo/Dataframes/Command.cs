using System;
using System.Collections.Generic;
using Beldazo.ErrorMessages;

namespace Beldazo.Dataframes
{
    /// <summary>
    /// Command frame [id][n][n data bytes][checksum], the checksum is the XOR of all bytes before it
    /// </summary>
    public abstract class Command : ICommand
    {
        public static int MAX_DATA_LENGTH = 64;

        private byte id;
        private List<byte> data = new List<byte>();

        public byte Id
        {
            get { return id; }
        }

        public List<byte> Data
        {
            get { return data; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spezId">Command id</param>
        /// <param name="spezData">Data bytes of the command</param>
        protected Command(byte spezId, byte[] spezData)
        {
            if (spezData.Length > MAX_DATA_LENGTH)
            {
                throw new Exception(new ErrorMessageGenerator().LowLevelFrameLengthError);
            }
            id = spezId;
            data.AddRange(spezData);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="spezFrame">Whole frame: id = frame[0], data = frame[2 .. 2+n]</param>
        protected Command(byte[] spezFrame)
            : this(spezFrame[0], FrameData(spezFrame))
        {
        }

        private static byte[] FrameData(byte[] spezFrame)
        {
            if (spezFrame[1] > MAX_DATA_LENGTH)
            {
                throw new Exception(new ErrorMessageGenerator().LowLevelFrameLengthError);
            }
            byte[] tmpData = new byte[spezFrame[1]];
            Array.Copy(spezFrame, 2, tmpData, 0, tmpData.Length);
            return tmpData;
        }

        /// <summary>
        /// XOR of all bytes of the frame except the last one
        /// </summary>
        public static byte CalcCrc(byte[] spezFrame)
        {
            byte tmpCrc = 0;
            for (int i = 0; i < spezFrame.Length - 1; i++)
            {
                tmpCrc ^= spezFrame[i];
            }
            return tmpCrc;
        }

        public byte[] ToArray()
        {
            byte[] tmpFrame = new byte[data.Count + 3];
            tmpFrame[0] = id;
            tmpFrame[1] = (byte)data.Count;
            data.CopyTo(tmpFrame, 2);
            tmpFrame[tmpFrame.Length - 1] = CalcCrc(tmpFrame);
            return tmpFrame;
        }

        public Command ToCommand()
        {
            return this;
        }

        public abstract Command ByteArrayToCommand(byte[] spezByteArray);
    }
}
