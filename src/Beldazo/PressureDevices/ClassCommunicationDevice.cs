using System;
using System.IO.Ports;
using Beldazo.Dataframes;
using Beldazo.ErrorMessages;

namespace Beldazo.PressureDevices
{
    /// <summary>
    /// Device on the serial port, which answers each command with a frame of the same id
    /// </summary>
    public class ClassCommunicationDevice
    {
        private SerialPort comPort = new SerialPort();
        private ErrorMessageGenerator errorMessageGenerator = new ErrorMessageGenerator();

        public SerialPort ComPort
        {
            get { return comPort; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ClassCommunicationDevice()
        {
            comPort.ReadTimeout = 1000;
            comPort.WriteTimeout = 1000;
        }

        /// <summary>
        /// XOR checksum of a frame, over all bytes except the last one
        /// </summary>
        /// <param name="spezFrame">Frame with a place for the checksum as last byte</param>
        public byte CalcCrc(byte[] spezFrame)
        {
            return Command.CalcCrc(spezFrame);
        }

        /// <summary>
        /// Sends a command and reads its answer
        /// </summary>
        /// <param name="spezCommand">Command to send</param>
        /// <returns>Answer, the same kind of command as the one sent</returns>
        public Command SendCommand(Command spezCommand)
        {
            if (!comPort.IsOpen)
            {
                throw new Exception(errorMessageGenerator.ComPortClosed);
            }

            byte[] tmpFrame = spezCommand.ToArray();
            comPort.DiscardInBuffer();
            comPort.Write(tmpFrame, 0, tmpFrame.Length);

            byte[] tmpHeader = ReadBytes(2);
            if (tmpHeader[1] > Command.MAX_DATA_LENGTH)
            {
                throw new Exception(errorMessageGenerator.LowLevelFrameLengthError);
            }
            byte[] tmpAnswer = new byte[tmpHeader[1] + 3];
            tmpHeader.CopyTo(tmpAnswer, 0);
            ReadBytes(tmpHeader[1] + 1).CopyTo(tmpAnswer, 2);

            if (tmpAnswer[0] != spezCommand.Id)
            {
                throw new Exception(errorMessageGenerator.LowLevelFrameError);
            }
            if (tmpAnswer[tmpAnswer.Length - 1] != CalcCrc(tmpAnswer))
            {
                throw new Exception(errorMessageGenerator.ReceiveCrcError);
            }
            return spezCommand.ByteArrayToCommand(tmpAnswer);
        }

        private byte[] ReadBytes(int spezCount)
        {
            byte[] tmpBytes = new byte[spezCount];
            int tmpRead = 0;
            try
            {
                while (tmpRead < spezCount)
                {
                    tmpRead += comPort.Read(tmpBytes, tmpRead, spezCount - tmpRead);
                }
            }
            catch (TimeoutException)
            {
                throw new Exception(errorMessageGenerator.ReceiveTimeoutError);
            }
            return tmpBytes;
        }
    }
}
