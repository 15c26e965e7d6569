using System;
using Dm10;

namespace Dm10Example
{
    /// <summary>
    /// Example of ClassDm10: reads the data of a DM10 transmitter, writes its decimal point and reads it back.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            ClassDm10 tmpDm10 = new ClassDm10();
            tmpDm10.ComPort.PortName = args.Length > 0 ? args[0] : "COM1";
            tmpDm10.ComPort.Open();

            Console.WriteLine("Serial number: " + tmpDm10.ReadSerialNumber());
            Console.WriteLine("Range:         " + tmpDm10.ReadLowerRange() + " .. " + tmpDm10.ReadUpperRange());
            Console.WriteLine("Unit:          " + tmpDm10.ReadUnit());
            Console.WriteLine("Firmware:      " + tmpDm10.ReadFirmwareVersion());
            Console.WriteLine("ADC value:     " + tmpDm10.ReadAdcPressure());

            tmpDm10.WriteDecimalpoint(3);
            Console.WriteLine("Decimal point: " + tmpDm10.ReadDecimalpoint() + " (written 3)");
            tmpDm10.ComPort.Close();
        }
    }
}
