/*
 * Runs ClassDm01 and ClassDm10 over a serial port connected through DeviceStandIn. The tests cover
 * round trips of EEPROM bytes and factory values, a recording run read back through the datalogger
 * table, the DM10 calls, and the errors for a closed port, a silent line and malformed answers.
 * Each test creates and disposes its own pseudo-terminal pair, so every device image starts fresh.
 * Errors are compared by their message text in the program's current language, taken through
 * Messages, and Assert.Throws<Exception> matches only the exact base Exception type.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Beldazo.Datalogger;
using Beldazo.PressureDevices;
using Dm10;
using Xunit;

namespace Beldazo.Tests
{
    /// <summary>
    /// ClassDm01 and ClassDm10 on the device stand-ins, and the errors of the serial protocol
    /// </summary>
    public class ProtocolTests
    {
        /// <summary>
        /// Generic so the caller gets its concrete device class back; the port name is set to the
        /// pty link before Open.
        /// </summary>
        private static T Open<T>(T spezDevice, DeviceStandIn spezStandIn) where T : ClassCommunicationDevice
        {
            spezDevice.ComPort.PortName = spezStandIn.Port;
            spezDevice.ComPort.Open();
            return spezDevice;
        }

        [Fact]
        public void EepromByteWrittenIsReadBack()
        {
            using (DeviceStandIn tmpStandIn = new DeviceStandIn("dm01"))
            {
                ClassDm01 tmpDm01 = Open(new ClassDm01(), tmpStandIn);
                // A byte written at ADR_LANGUAGE must come back unchanged from the same address.
                tmpDm01.WriteByteToEeprom(ClassDm01.ADR_LANGUAGE, 7);
                Assert.Equal(7, tmpDm01.ReadByteFromEeprom(ClassDm01.ADR_LANGUAGE));
            }
        }

        [Fact]
        public void FactoryWritesAreReadBack()
        {
            using (DeviceStandIn tmpStandIn = new DeviceStandIn("dm01"))
            {
                ClassDm01 tmpDm01 = Open(new ClassDm01(), tmpStandIn);
                tmpDm01.WriteSerialNumber(987654321);
                tmpDm01.WriteLowerRange(-1.5f);
                tmpDm01.WriteUpperRange(25.5f);
                tmpDm01.WriteUnit(3);

                Assert.Equal(987654321u, tmpDm01.ReadSerialNumber());
                Assert.Equal(-1.5f, tmpDm01.ReadLowerRange());
                Assert.Equal(25.5f, tmpDm01.ReadUpperRange());
                // Unit and upper range are also read through ReadModuleInfo, which checks that the
                // combined record agrees with the single reads.
                Assert.Equal(3, tmpDm01.ReadModuleInfo().Unit);
                Assert.Equal(25.5f, tmpDm01.ReadModuleInfo().UpperRange);
                Assert.True(tmpDm01.ReadTemperatureLowerRange() < tmpDm01.ReadTemperatureUpperRange());
            }
        }

        [Fact]
        public void RecordingStartedAndStoppedIsListedWithItsValues()
        {
            using (DeviceStandIn tmpStandIn = new DeviceStandIn("dm01", "--pressure 10 --leak-rate 0.5"))
            {
                ClassDm01 tmpDm01 = Open(new ClassDm01(), tmpStandIn);
                tmpDm01.SetDeviceState(ClassDm01.DEVICE_STATUS_RUN);
                // The device records while it is in RUN; 2.5 s is expected to give 3 or 4 values,
                // which is the range checked below.
                Thread.Sleep(2500);
                tmpDm01.SetDeviceState(ClassDm01.DEVICE_STATUS_STOP);

                ushort tmpCount = tmpDm01.ReadDataloggerRecordedValues();
                Assert.InRange(tmpCount, 3, 4);
                // One start/stop cycle must produce exactly one table entry, tagged LEAK01 and
                // starting at the address of the first datalogger value.
                DataloggerTableEntryLeakage tmpEntry = Assert.Single(tmpDm01.ReadDataloggerTableIndizesLeakage(new ProgressBar()));
                Assert.Equal("LEAK01", tmpEntry.LeakageTag);
                Assert.Equal(ClassDm01.ADR_START_DATALOGGER_VALUES, tmpEntry.StartAddress);
                // Converting the stop address back to an index must give the recorded count, which
                // ties table addresses to value indices.
                Assert.Equal(tmpCount, tmpDm01.ConvertDataloggerAddressToIndex(tmpEntry.StopAddress));
                Assert.Equal(-0.5f, tmpEntry.LeakageLowerLimit);
                Assert.Equal(0.5f, tmpEntry.LeakageUpperLimit);
                Assert.InRange(tmpEntry.LossUnitRate, 29f, 31f);
                // The pressure must fall during the run, so the stop value is the lowest one and
                // the drop from start to stop stays within the checked bounds.
                Assert.InRange(tmpEntry.ValueStart.ScaledPressure - tmpEntry.ValueStop.ScaledPressure, 0.9f, 2.1f);
                Assert.Equal(tmpEntry.ValueStop.ScaledPressure, tmpEntry.MinValue);
                // StartTime must lie 1 to 10 s before now, so it reflects the run just made.
                Assert.InRange((DateTime.Now - tmpEntry.StartTime).TotalSeconds, 1, 10);

                // The plain table read must find the same single entry with the same stop address.
                DataloggerTableEntry tmpPlainEntry = Assert.Single(tmpDm01.ReadDataloggerTableIndizes(new ProgressBar()));
                Assert.Equal(tmpEntry.StopAddress, tmpPlainEntry.StopAddress);
                DataloggerValue[] tmpValues = tmpDm01.ReadDataloggerValues(0);
                // The bulk read from index 0 is checked against the entry's start value and
                // against a single read at index 1.
                Assert.Equal(tmpEntry.ValueStart.TimeStamp, tmpValues[0].TimeStamp);
                Assert.Equal(tmpDm01.ReadDataloggerValue((ushort)1).ScaledPressure, tmpValues[1].ScaledPressure);
            }
        }

        [Fact]
        public void Dm10CallsWork()
        {
            using (DeviceStandIn tmpStandIn = new DeviceStandIn("dm10", "--pressure 5 --leak-rate 0"))
            {
                ClassDm10 tmpDm10 = Open(new ClassDm10(), tmpStandIn);
                tmpDm10.WriteSerialNumber(4711);
                tmpDm10.WriteLowerRange(-2);
                tmpDm10.WriteUpperRange(8);
                tmpDm10.WriteUnit(4);
                tmpDm10.WriteDecimalpoint(1);
                tmpDm10.WriteOffsetAdc(1000);
                tmpDm10.WriteEndAdc(3000);

                Assert.Equal(4711u, tmpDm10.ReadSerialNumber());
                Assert.Equal(-2, tmpDm10.ReadLowerRange());
                Assert.Equal(8, tmpDm10.ReadUpperRange());
                Assert.Equal(4, tmpDm10.ReadUnit());
                Assert.Equal(1, tmpDm10.ReadDecimalpoint());
                Assert.Equal(1000, tmpDm10.ReadOffsetAdc());
                Assert.Equal(3000, tmpDm10.ReadEndAdc());
                // 2400 matches a linear map of pressure 5 in the range -2..8 onto ADC 1000..3000:
                // 1000 + (5 + 2) / 10 × 2000 = 2400.
                Assert.Equal(2400, tmpDm10.ReadAdcPressure());
                Assert.Equal("Rev. 01.03", tmpDm10.ReadFirmwareVersion());
                Assert.Equal(3.14159f, tmpDm10.TestReadFloat());
                tmpDm10.Reset();
            }
        }

        [Fact]
        public void ClosedPortAndSilentDeviceRaiseTheirErrors()
        {
            // A fresh ClassDm01 whose port was never opened must raise the ComPortClosed text.
            Exception tmpClosed = Assert.Throws<Exception>(() => new ClassDm01().ReadPressureValue());
            Assert.Equal(Messages.Text("ComPortClosed"), tmpClosed.Message);

            // Kind null starts no device, so nothing answers and the read must time out.
            using (DeviceStandIn tmpStandIn = new DeviceStandIn(null))
            {
                ClassDm01 tmpDm01 = Open(new ClassDm01(), tmpStandIn);
                Exception tmpTimeout = Assert.Throws<Exception>(() => tmpDm01.ReadPressureValue());
                Assert.Equal(Messages.Text("ReceiveTimeoutError"), tmpTimeout.Message);
            }
        }

        [Theory]
        [InlineData(new byte[] { 25, 1, 0x55, 0x00 }, "ReceiveCrcError")]
        [InlineData(new byte[] { 26, 1, 0x55, 26 ^ 1 ^ 0x55 }, "LowLevelFrameError")]
        [InlineData(new byte[] { 25, 65 }, "LowLevelFrameLengthError")]
        public void WrongAnswerRaisesItsError(byte[] spezAnswer, string spezMessage)
        {
            using (DeviceStandIn tmpStandIn = new DeviceStandIn(null))
            using (SerialPort tmpDevicePort = new SerialPort(tmpStandIn.DevicePort))
            {
                ClassDm01 tmpDm01 = Open(new ClassDm01(), tmpStandIn);
                tmpDevicePort.Open();
                // The test acts as the device itself: it reads 3 request bytes, looping because
                // Read may return fewer, then writes the prepared answer while ReadPressureValue
                // waits.
                Task.Run(() =>
                {
                    byte[] tmpRequest = new byte[3];
                    for (int i = 0; i < 3; i += tmpDevicePort.Read(tmpRequest, i, 3 - i)) { }
                    tmpDevicePort.Write(spezAnswer, 0, spezAnswer.Length);
                });
                Exception tmpError = Assert.Throws<Exception>(() => tmpDm01.ReadPressureValue());
                // Each malformed answer must raise the error named in its InlineData row.
                Assert.Equal(Messages.Text(spezMessage), tmpError.Message);
            }
        }
    }
}
