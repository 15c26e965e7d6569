/*
 * Checks that ClassModuleInfo and DataloggerValue decode byte arrays built with BitConverter, so
 * the expected layouts hold in the machine's byte order, which is little-endian on the usual
 * platforms.
 */
using System;
using System.Linq;
using Beldazo.Datalogger;
using Beldazo.InterfaceHandling;
using Xunit;

namespace Beldazo.Tests
{
    /// <summary>
    /// The byte layouts of the device's answers, as DESIGN.md gives them
    /// </summary>
    public class DataLayoutTests
    {
        [Fact]
        public void ModuleInfoAndValueAreDecoded()
        {
            // The module record is a 4-byte serial number, a 1-byte unit, then the lower and upper
            // range as 4-byte floats, 13 bytes in all.
            byte[] tmpModule = BitConverter.GetBytes(123456u).Concat(new byte[] { 5 }).Concat(BitConverter.GetBytes(-1f)).Concat(BitConverter.GetBytes(40f)).ToArray();
            ClassModuleInfo tmpModuleInfo = new ClassModuleInfo(tmpModule);
            Assert.Equal(new object[] { 123456u, (byte)5, -1f, 40f }, new object[] { tmpModuleInfo.SerialNumber, tmpModuleInfo.Unit, tmpModuleInfo.LowerRange, tmpModuleInfo.UpperRange });

            byte[] tmpValue = new byte[] { 1, 2, 3, 12 }.Concat(BitConverter.GetBytes(86400u + 3661)).Concat(BitConverter.GetBytes(2.5f)).Concat(BitConverter.GetBytes(-3f)).ToArray();
            DataloggerValue tmpDataloggerValue = new DataloggerValue(tmpValue);
            // 86400 + 3661 seconds is one day plus 1 h 1 min 1 s, so the expected 2000-01-02
            // 01:01:01 means the timestamp counts seconds from 2000-01-01 00:00:00.
            Assert.Equal(new DateTime(2000, 1, 2, 1, 1, 1), tmpDataloggerValue.TimeStamp);
            Assert.Equal(2.5f, tmpDataloggerValue.ScaledPressure);
            Assert.Equal(-3f, tmpDataloggerValue.ScaledTemperature);
        }
    }
}
