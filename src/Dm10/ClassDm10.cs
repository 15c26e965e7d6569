using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Beldazo.PressureDevices;
using Beldazo.Dataframes;

namespace Dm10
{
    /// <summary>
    /// This class contains device specific commands.
    /// </summary>
    public class ClassDm10 : ClassCommunicationDevice
    {
        #region Predefined COMMAND ID
        public static byte RD_BYTE_INT_EEPROM = 1;          /// Predefined command ID
        public static byte WR_BYTE_INT_EEPROM = 2;          /// Predefined command ID
        public static byte READ_ADC = 3;                    /// Predefined command ID
        public static byte RESET = 4;                       /// Predefined command ID
        public static byte READ_FIRMWARE_VERSION = 5;       /// Predefined command ID
        public static byte TEST_READ_FLOAT = 6;             /// Predefined command ID
        #endregion Predefined COMMAND ID

        #region Memory Address Map for Internal EEPROM
        public static byte ADR_LOWER_RANGE_LOW8 = 0x00;     /// Predefined EEPROM address for lower range 
        public static byte ADR_LOWER_RANGE_HIGH8 = 0x01;    /// Predefined EEPROM address for lower range 
        public static byte ADR_UPPER_RANGE_LOW8 = 0x02;     /// Predefined EEPROM address for upper range
        public static byte ADR_UPPER_RANGE_HIGH8 = 0x03;    /// Predefined EEPROM address for upper range
        public static byte ADR_END_ADC_LOW8 = 0x04;         /// Predefined EEPROM address for the lower 8-bit of the ADC end value
        public static byte ADR_END_ADC_HIGH8 = 0x05;        /// Predefined EEPROM address for the higher 8-bit of the ADC end value
        public static byte ADR_OFFSET_ADC_LOW8 = 0x06;      /// Predefined EEPROM address for the lower 8-bit of the ADC offset value
        public static byte ADR_OFFSET_ADC_HIGH8 = 0x07;     /// Predefined EEPROM address for the higher 8-bit of the ADC offset value
        public static byte ADR_UNIT = 0x08;                 /// Predefined EEPROM address for the unit of the sensor
        public static byte ADR_DECIMALPOINT = 0x09;         /// Predefined EEPROM address for the decimal point for the displayed value    
        public static byte ADR_SERIAL_NUMBER_LOW8 = 0x0A;   /// Predefined EEPROM address of the lower 8-bit of the 4 byte long serial number
        public static byte ADR_SERIAL_NUMBER_MIDL8 = 0x0B;  /// Predefined EEPROM address of the middle lower 8-bit of the 4 byte long serial number
        public static byte ADR_SERIAL_NUMBER_MIDH8 = 0x0C;  /// Predefined EEPROM address of the middle higher 8-bit of the 4 byte long serial number
        public static byte ADR_SERIAL_NUMBER_HIGH8 = 0x0D;  /// PredefinedEEPROM  address of the higher 8-bit of the 4 byte long serial number
        public static byte ADR_FIRMWARE_LOW8 = 0x0E;        /// Predefined EEPROM address for the lower 8-bit for the firmware version of the device
        public static byte ADR_FIRMWARE_HIGH8 = 0x0F;       /// Predefined EEPROM address for the higher 8-bit for the firmware  version of the device
        public static byte ADR_SW_OFF = 0x10;               /// Predefined EEPROM address of the auto power off value in minutes
        public static byte ADR_USER_OFFSET_ADC_LOW8 = 0x11; /// Predefined EEPROM for future use
        public static byte ADR_USER_OFFSET_ADC_HIGH8 = 0x12;/// Predefined EEPROM for future use
        public static byte ADR_USER_END_ADC_LOW8 = 0x13;    /// Predefined EEPROM for future use
        public static byte ADR_USER_END_ADC_HIGH8 = 0x14;   /// Predefined EEPROM for future use
        #endregion





        private int comError;

        /// <summary>
        /// Constructor
        /// </summary>
        public ClassDm10()
        {
        }


        /// <summary>
        /// Writes an 8-bit byte value to a defined 8-bit EEPROM address.
        /// <param name="spezAddress">EEPROM address as 8-bit byte value.</param>
        /// <param name="spezData">8-bit byte value which should be stored.</param>
        /// </summary>
        public void WriteByteToEeprom(byte spezAddress, byte spezData)
        {
            // Frame layout is command, payload length, payload, checksum; with a two-byte payload
            // (address and data) the checksum lands at index 4.
            byte[] arrByte = new byte[5];       // array to store the dataframe
            LowLevelCommand readCommand;        // a readcommand is a lowlevelcommand

            arrByte[0] = WR_BYTE_INT_EEPROM;              // command
            arrByte[1] = 2;                     // length                
            arrByte[2] = spezAddress;           // 8-bit EEPROM address   
            arrByte[3] = spezData;              // 8-bit value

            // CalcCrc runs before the checksum slot is filled, so that slot is still zero when it
            // is computed.
            arrByte[4] = CalcCrc(arrByte);

            readCommand = new LowLevelCommand(arrByte);
            SendCommand(readCommand);
        }


        /// <summary>
        /// Read an 8-bit data value from EEPROM at the defined 8-bit address. 
        /// <param name="spezAddress">EEPROM address as 8-bit byte value.</param>
        /// </summary>
        public byte ReadByteFromEeprom(byte spezAddress)
        {
            // Request frame is command, length 1, address, checksum.
            byte[] arrByte = new byte[4]; // array to store the dataframe  
            LowLevelCommand readCommand;  // a readcommand is a lowlevelcommand

            arrByte[0] = RD_BYTE_INT_EEPROM;               // command
            arrByte[1] = 1;                     // length      
            arrByte[2] = spezAddress;           // 8-bit EEPROM address

            arrByte[3] = CalcCrc(arrByte);

            readCommand = new LowLevelCommand(arrByte);
            // The reply replaces the request object; only its data is used from here on.
            readCommand = (LowLevelCommand)SendCommand(readCommand);

            // Returns the second byte of the reply data, not the first.
            return readCommand.Data[1];
        }


        /// <summary>
        /// Writes an 32-bit value as serialnumber to EEPROM.
        /// <param name="spezSerialNumber">serial number as 32-bit integer value.</param>
        /// </summary>
        public void WriteSerialNumber(UInt32 spezSerialNumber)
        {
            // GetBytes follows host byte order; on a little-endian host index 0 is the least
            // significant byte, e.g. 0x12345678 gives 78 56 34 12.
            byte[] arrByte = BitConverter.GetBytes(spezSerialNumber);
            // Each byte goes out as a separate write command, so the stored serial number is only
            // complete once all four writes have been sent.
            WriteByteToEeprom(ADR_SERIAL_NUMBER_LOW8, arrByte[0]);  // 32-bit value is split into four 8-bit values and each 8-bit value is transfered
            WriteByteToEeprom(ADR_SERIAL_NUMBER_MIDL8, arrByte[1]);
            WriteByteToEeprom(ADR_SERIAL_NUMBER_MIDH8, arrByte[2]);
            WriteByteToEeprom(ADR_SERIAL_NUMBER_HIGH8, arrByte[3]);
        }

        /// <summary>
        /// Writes an 16-bit value as lower pressure range to EEPROM.
        /// <param name="spezLowerRange">lower pressure range as signed 16-bit integer value.</param>
        /// </summary>
        public void WriteLowerRange(Int16 spezLowerRange)
        {
            // Two's complement split, e.g. -1000 (0xFC18) gives low 0x18 and high 0xFC.
            byte[] arrByte = BitConverter.GetBytes(spezLowerRange);
            WriteByteToEeprom(ADR_LOWER_RANGE_LOW8, arrByte[0]);
            WriteByteToEeprom(ADR_LOWER_RANGE_HIGH8, arrByte[1]);
        }


        /// <summary>
        /// Writes an 16-bit value as upper pressure range to EEPROM.
        /// <param name="spezUpperRange">upper pressure range as signed 16-bit integer value.</param>
        /// </summary>
        public void WriteUpperRange(Int16 spezUpperRange)
        {
            byte[] arrByte = BitConverter.GetBytes(spezUpperRange);
            WriteByteToEeprom(ADR_UPPER_RANGE_LOW8, arrByte[0]);
            WriteByteToEeprom(ADR_UPPER_RANGE_HIGH8, arrByte[1]);
        }


        /// <summary>
        /// Writes an 8-bit value as decimal point to EEPROM.
        /// <param name="spezDecimalpoint">decimal point of the unit as unsigned 8-bit integer value.</param>
        /// </summary>
        public void WriteDecimalpoint(byte spezDecimalpoint)
        {
            WriteByteToEeprom(ADR_DECIMALPOINT, spezDecimalpoint);
        }


        /// <summary>
        /// Writes an 16-bit value as ADC OUT offset point to EEPROM.
        /// <param name="spezAdcValue">ADC OUT offset point as ungisnged 16-bit integer value.</param>
        /// </summary>
        public void WriteOffsetAdc(UInt16 spezAdcValue)
        {
            // e.g. 1023 (0x03FF) gives low 0xFF at ADR_OFFSET_ADC_LOW8 and high 0x03 at
            // ADR_OFFSET_ADC_HIGH8.
            byte[] arrByte = BitConverter.GetBytes(spezAdcValue);
            WriteByteToEeprom(ADR_OFFSET_ADC_LOW8, arrByte[0]);
            WriteByteToEeprom(ADR_OFFSET_ADC_HIGH8, arrByte[1]);
        }


        /// <summary>
        /// Writes an 16-bit value as ADC OUT end point to EEPROM.
        /// <param name="spezAdcValue">ADC OUT end point as ungisnged 16-bit integer value.</param>
        /// </summary>
        public void WriteEndAdc(UInt16 spezAdcValue)
        {
            byte[] arrByte = BitConverter.GetBytes(spezAdcValue);
            WriteByteToEeprom(ADR_END_ADC_LOW8, arrByte[0]);
            WriteByteToEeprom(ADR_END_ADC_HIGH8, arrByte[1]);
        }


        /// <summary>
        /// Writes an 8-bit value as pressure unit to EEPROM.
        /// <param name="spezUnit">pressure unit as unsigned 8-bit integer value.</param>
        /// </summary>
        public void WriteUnit(byte spezUnit)
        {
            WriteByteToEeprom(ADR_UNIT, spezUnit);
        }


        /// <summary>
        /// Read the 32-bit serial number from EEPROM. 
        /// </summary>
        public UInt32 ReadSerialNumber()
        {
            byte[] arrByte = new byte[4]; // array to store the dataframe 
            
            // load the lower 8-bit of the serial number
            arrByte[0] = ReadByteFromEeprom(ADR_SERIAL_NUMBER_LOW8);
            if (comError < 0)
            {
                return 0;
            }

            // load the lower middle 8-bit of the serial number
            arrByte[1] = ReadByteFromEeprom(ADR_SERIAL_NUMBER_MIDL8);
            if (comError < 0)
            {
                return 0;
            }

            // load the higher middle 8-bit of the serial number
            arrByte[2] = ReadByteFromEeprom(ADR_SERIAL_NUMBER_MIDH8);
            if (comError < 0)
            {
                return 0;
            }

            // load the higher 8-bit of the serial number
            arrByte[3] = ReadByteFromEeprom(ADR_SERIAL_NUMBER_HIGH8);
            if (comError < 0)
            {
                return 0;
            }

            // Bytes are reassembled in the same host order GetBytes used when writing, so a value
            // written by WriteSerialNumber reads back unchanged.
            return BitConverter.ToUInt32(arrByte, 0);
        }

        /// <summary>
        /// Read bytewise 16-bit value of the lower range from EEPROM.
        /// <returns>Lower pressure range as signed 16-bit integer value.</returns>
        /// </summary>
        public Int16 ReadLowerRange()
        {
            // Only indexes 0 and 1 are filled; ToInt16 reads just those two.
            byte[] arrByte = new byte[4]; // array to store the dataframe 

            // load the lower 8-bit of the value
            arrByte[0] = ReadByteFromEeprom(ADR_LOWER_RANGE_LOW8);
            if (comError < 0)
            {
                return 0;
            }

            // load the higher 8-bit of the value
            arrByte[1] = ReadByteFromEeprom(ADR_LOWER_RANGE_HIGH8);
            if (comError < 0)
            {
                return 0;
            }

            // e.g. low 0x18 and high 0xFC give -1000.
            return BitConverter.ToInt16(arrByte, 0);
        }


        /// <summary>
        /// Read bytewise 16-bit value of the upper range from EEPROM.
        /// <returns>Upper pressure range as signed 16-bit integer value.</returns>
        /// </summary>
        public Int16 ReadUpperRange()
        {
            byte[] arrByte = new byte[4]; // array to store the dataframe 

            // load the lower 8-bit of the value
            arrByte[0] = ReadByteFromEeprom(ADR_UPPER_RANGE_LOW8);
            if (comError < 0)
            {
                return (Int16)comError;
            }

            // load the higher 8-bit of the value
            arrByte[1] = ReadByteFromEeprom(ADR_UPPER_RANGE_HIGH8);
            if (comError < 0)
            {
                return (Int16)comError;
            }

            return BitConverter.ToInt16(arrByte, 0);
        }


        /// <summary>
        /// Read an 8-bit value of the displayed decimal point.
        /// <returns>Decimal point of the unit as signed 16-bit integer value.</returns>
        /// </summary>
        public Int16 ReadDecimalpoint()
        {
            // Only index 0 is filled; index 1 stays zero, so the stored byte comes back
            // zero-extended, e.g. 200 stays 200 rather than turning negative.
            byte[] arrByte = new byte[4]; // array to store the dataframe 

            // load the lower 8-bit of the value
            arrByte[0] = ReadByteFromEeprom(ADR_DECIMALPOINT);
            if (comError < 0)
            {
                return (Int16)comError;
            }

            // ToInt16 needs two bytes from offset 0, which the four-byte array provides.
            return BitConverter.ToInt16(arrByte, 0);
        }

        /// <summary>
        /// Read bytewise 16-bit value of the linear A/D converter input offset.
        /// <returns>A/D converter input offset as unsigned 16-bit integer value.</returns>
        /// </summary>
        public UInt16 ReadOffsetAdc()
        {
            byte[] arrByte = new byte[4]; // array to store the dataframe 
            
            // load the lower 8-bit of the value
            arrByte[0] = ReadByteFromEeprom(ADR_OFFSET_ADC_LOW8);
            if (comError < 0)
            {
                return(UInt16)comError;
            }

            // load the higher 8-bit of the value
            arrByte[1] = ReadByteFromEeprom(ADR_OFFSET_ADC_HIGH8);
            if (comError < 0)
            {
                return (UInt16)comError;
            }

            return BitConverter.ToUInt16(arrByte, 0);
        }


        /// <summary>
        /// Read bytewise 16-bit value of the linear A/D converter input end value.
        /// <returns>A/D converter input end value as unsigned 16-bit integer value.</returns>
        /// </summary>
        public UInt16 ReadEndAdc()
        {
            byte[] arrByte = new byte[4]; // array to store the dataframe 

            // load the lower 8-bit of the value
            arrByte[0] = ReadByteFromEeprom(ADR_END_ADC_LOW8);
            if (comError < 0)
            {
                return (UInt16)comError;
            }

            // load the higher 8-bit of the value
            arrByte[1] = ReadByteFromEeprom(ADR_END_ADC_HIGH8);
            if (comError < 0)
            {
                return (UInt16)comError;
            }

            return BitConverter.ToUInt16(arrByte, 0);
        }


        /// <summary>
        /// Read 8-bit value of unit.
        /// <returns>Unit as signed 16-bit integer value.</returns>
        /// </summary>
        public Int16 ReadUnit()
        {
            // As with the decimal point, index 1 stays zero so the unit byte is returned without
            // sign extension.
            byte[] arrByte = new byte[4]; // array to store the dataframe 
            
            // load the lower 8-bit of the value
            arrByte[0] = ReadByteFromEeprom(ADR_UNIT);
            if (comError < 0)
            {
                return (Int16)comError;
            }

            return BitConverter.ToInt16(arrByte, 0);
        }


        /// <summary>
        /// Get ADC value of current pressure measurement.
        /// <returns>ADC value as unsigned 16-bit integer value.</returns>
        /// </summary>
        public UInt16 ReadAdcPressure()
        {
            // Remarks: In this function the command is build manually before sent. 

            byte checksum = 0x00;
            byte[] arrByte = new byte[4]; // array to store the dataframe    

            // No payload byte is set, so index 2 stays zero but is still covered by the checksum.
            arrByte[0] = READ_ADC;              // command: A/D converter    
            arrByte[1] = 1;                     // length
            
            checksum = arrByte[0];
            // With length 1 the loop covers indexes 1 and 2, so the checksum is the XOR of indexes
            // 0 to 2, e.g. 3 ^ 1 ^ 0 = 2 for READ_ADC.
            for (int i = 1; i < 2 + arrByte[1]; i++)
            {
                checksum ^= arrByte[i];
            }
            // The checksum always sits at index 2 + length, here 3.
            arrByte[3] = checksum;


            LowLevelCommand readCommand;           // a readcommand is a lowlevelcommand
            readCommand = new LowLevelCommand(arrByte);
            readCommand = (LowLevelCommand)SendCommand(readCommand);
          
            // The first two reply data bytes are read in host byte order; BitConverter throws if
            // fewer than two bytes came back.
            return BitConverter.ToUInt16(readCommand.Data.ToArray(), 0);
        }


        /// <summary>
        /// Read float value. It is a demonstration function which return a fixed floatvalue independent of memory content or sensing element measurement values.
        /// <returns>Fixed floatvalue.</returns>
        /// </summary>
        public float TestReadFloat()
        {
            float x;   // received float value

            byte[] arrByte = new byte[4]; // array to store the dataframe  

            // The payload is a single zero byte, so the frame has the same shape as an EEPROM
            // read.
            arrByte[0] = TEST_READ_FLOAT;   // float value as example of command extension
            arrByte[1] = 1;                 // length  
            arrByte[2] = 0x00;              // dummy data

            arrByte[3] = CalcCrc(arrByte);  // add crc value

            LowLevelCommand readCommand;  // a readcommand is a lowlevelcommand
            readCommand = new LowLevelCommand(arrByte);
            readCommand = (LowLevelCommand)SendCommand(readCommand);
     
            // The first four reply bytes are read as a single-precision float in host byte order;
            // BitConverter throws if fewer than four came back.
            x = BitConverter.ToSingle(readCommand.Data.ToArray(), 0);
            return x;
        }


        /// <summary>
        /// Resets the devic.e
        /// </summary>
        public void Reset()
        {
            byte checksum = 0x00;
            byte[] arrByte = new byte[4]; // array to store the dataframe    

            arrByte[0] = RESET;              // command: reset    
            // With length 0 there is no payload, yet the checksum is still placed at index 3 and
            // index 2 stays zero.
            arrByte[1] = 0;                     // length
            

            checksum = arrByte[0];
            // Only the command and length bytes are XORed, e.g. 4 ^ 0 = 4.
            checksum = (byte)(checksum ^ arrByte[1]);
            arrByte[3] = checksum;

            LowLevelCommand readCommand;           // a readcommand is a lowlevelcommand
            readCommand = new LowLevelCommand(arrByte);
            // The reply, if any, is not examined.
            SendCommand(readCommand);
        }


        /// <summary>
        /// Read the firmware version
        /// </summary>
        /// <returns></returns>
        public string ReadFirmwareVersion()
        {
            // Remarks: In this function the command is build manually before sent. 

            byte checksum = 0x00;
            byte[] arrByte = new byte[4]; // array to store the dataframe    
            string firmwareVersion = "";


            arrByte[0] = READ_FIRMWARE_VERSION; // command: read firmware version   
            arrByte[1] = 1;                     // length


            checksum = arrByte[0];
            // Same XOR as in ReadAdcPressure, e.g. 5 ^ 1 ^ 0 = 4 for READ_FIRMWARE_VERSION.
            for (int i = 1; i < 2 + arrByte[1]; i++)
            {
                checksum ^= arrByte[i];
            }
            arrByte[3] = checksum;


            LowLevelCommand readCommand;           // a readcommand is a lowlevelcommand
            readCommand = new LowLevelCommand(arrByte);
            readCommand = (LowLevelCommand)SendCommand(readCommand);


            firmwareVersion = "Rev. ";
            // ToString renders each byte as two hex digits joined by dashes, e.g. 02 01 5A gives
            // "02-01-5A".
            firmwareVersion += System.BitConverter.ToString(readCommand.Data.ToArray(), 0);
            // Drops the last three characters, the final "-XX" pair, so the last reply byte never
            // appears; "Rev. 02-01-5A" becomes "Rev. 02-01". A one-byte reply leaves only "Rev.".
            firmwareVersion = firmwareVersion.Remove(firmwareVersion.Length - 3);
            // e.g. "Rev. 02-01" becomes "Rev. 02.01".
            firmwareVersion = firmwareVersion.Replace("-", ".");

            return firmwareVersion;
        }
    }
}
