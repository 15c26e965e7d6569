/*
 * Talks to a pressure and temperature measuring device through the inherited SendCommand of
 * ClassCommunicationDevice. Each method builds a LowLevelCommand, whose command code is one of
 * this class's constants, or a HighLevelCommand, appends payload bytes in a fixed order, sends it
 * and decodes the reply with BitConverter. EEPROM reads made with DEVICE_READ_BYTES_FROM_EEPROM
 * return the requested address bytes and the count before the data, so their decoders start at
 * index 4. The datalogger table readers chain several of these calls: first the entry count, then
 * each table entry, then the start and stop records that entry points to. The methods keep no
 * state between calls, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;

using WL.EventList;


using Beldazo.Dataframes;
using Beldazo.InterfaceHandling;
using Beldazo.Datalogger;
using Beldazo.TypeConversions;
using Beldazo.LanguageFormatter;
using System.Windows.Forms;





namespace Beldazo.PressureDevices
{
    /// <summary>
    /// Each public method is one request and reply on the device link, and each blocks until
    /// SendCommand returns; a method that decodes a reply casts it back to the command type it
    /// sent.
    /// </summary>
    public class ClassDm01 : ClassCommunicationDevice
    {
        /// <summary>
        /// Device state codes; SetDeviceState sends its argument as a single payload byte, so a
        /// value such as these reaches the device unchanged.
        /// </summary>
        public static byte DEVICE_STATUS_ORIGIN = 0;
        public static byte DEVICE_STATUS_RUN = 1;
        public static byte DEVICE_STATUS_STOP = 2;
        public static byte DEVICE_STATUS_START_BY_DL = 3;
        public static byte DEVICE_STATUS_START_BY_USER = 4;
        public static byte DEVICE_STATUS_REMOTE = 5;


        /// <summary>
        /// Codes for the datalogger measuring interval, as stored at ADR_DATALOGGER_INTERVALL_MODE.
        /// </summary>
        public static byte DATALOGGER_INTERVALL_EACH_SECOND = 0;
        public static byte DATALOGGER_INTERVALL_EACH_MINUTE = 1;
        public static byte DATALOGGER_INTERVALL_EACH_HOUR = 2;
        public static byte DATALOGGER_INTERVALL_EACH_DAY = 3;



       
        /// <summary>
        /// Command codes passed as the first argument of LowLevelCommand; the device dispatches on
        /// this number, so each must match the firmware's numbering.
        /// </summary>
        public static byte READ_BYTE_FROM_EEPROM = 1;
        public static byte WRITE_BYTE_TO_EEPROM = 2;
        public static byte READ_DATALOGGER_RECORDED_VALUES = 6;
        public static byte SET_USER_OFFSET = 7;
        public static byte RESET_USER_OFFSET = 8;
        public static byte WRITE_USER_UNIT = 9;
        public static byte WRITE_MENU_SETTINGS = 10;
        public static byte READ_DEVICE_SETTINGS = 11;
        public static byte READ_DATALOGGER_TABLE_INDIZES = 12;
        public static byte READ_MODULE_INFO = 13;
        public static byte SET_DEVICE_STATE = 14;
        public static byte WRITE_DEVICE_LEACKAGE_SETTINGS = 15;
        public static byte READ_DEVICE_LEACKAGE_SETTINGS = 16;

        // variables 
        private int comError;


        // factory adresses with low range
        public static ushort ADR_LOWER_RANGE_FACTORY = 0;
        
        // factory adresses with up range	
        public static ushort ADR_UPPER_RANGE_FACTORY = 4;
        
        // factory adresses with user offest	
        public static ushort ADR_USER_OFFSET_PRESSURE = 8;
        
        // factory addresses with source unit
        public static byte ADR_UNIT = 12;
        // factory adresses with serial number	
        public static ushort ADR_SERIAL_NUMBER = 13;






        // customer adresses + datalogger starttime
        
        // customer addresses with date and time	
        public static byte ADR_DATE_TIME = 17;
        // customer addresses with pressure unit	
        public static byte ADR_UNIT_PRESSURE = 22;
        // customer adresses with temperature unit	
        public static byte ADR_UNIT_TEMPERATURE = 23;
        // customer adresses with language
        public static byte ADR_LANGUAGE = 24;
        // customer addresses with sampling rate	
        public static byte ADR_SAMPLING_RATE = 25;
        // customer addresses with auto off time	
        public static byte ADR_AUTO_OFF_TIME = 26;
        // customer addresses with left button fuction	
        public static byte ADR_FUNCTION_LEFT_BUTTON = 27;
        // customer addresses with right button function	
        public static byte ADR_FUNCTION_RIGHT_BUTTON = 28;
        // customer addresses with auto off back light
        public static byte ADR_AUTO_OFF_TIME_BACKLIGHT = 29;
        // customer addresses with back light	
        public static byte ADR_BACKLIGHT_DUTY_CYCLE = 30;
        // customer addresses with datalogger working mode	
        public static byte ADR_DATALOGGER_WORKING_MODE = 31;
        // customer addresses with datalogger measurment intervall	
        public static byte ADR_DATALOGGER_INTERVALL_MODE = 32;
        // customer addresses with datalogger start time	
        public static byte ADR_DATALOGGER_DATE_TIME = 33;
        // customer adresses with user unit
        public static byte ADR_USER_UNIT = 38;
        // customer adresses with conversion factor of user unit
        public static byte ADR_USER_UNIT_CORRECTION_FACTOR = 46;
        // customer adresses with user unit
        public static byte ADR_USE_USER_UNIT = 50;





        // datalogger configuration and leakage settings
        // =========================================================================================
        public static ushort ADR_START_DATALOGGER_VALUES = 64;

        /// <summary>
        /// Base of the datalogger index table; entry i starts at 102100 + i * 53, so entry 2 starts
        /// at 102206.
        /// </summary>
        public static uint ADR_START_INDEX_TABLE = 102100;
        public static byte DATALOGGER_LENGTH_TABLE_ENTRY = 24;
        public static byte DATALOGGER_LEACKAGE_LENGTH_TABLE_ENTRY = 53;
        /// <summary>
        /// Size of one datalogger record in bytes; it is also the read count sent by both
        /// ReadDataloggerValue overloads.
        /// </summary>
        public static byte DATALOGGER_LENGTH_ENTRY = 12;

        private EventList<DataloggerValue> dataloggerValues = new EventList<DataloggerValue>();

        public EventList<DataloggerValue> DataloggerValues
        {
            get { return dataloggerValues; }
        }


        public ClassDm01()
        {
            

 
        }

        /// <summary>
        /// Sends a two-byte payload, address then value. Because the address is a byte, only EEPROM
        /// addresses 0 to 255 can be reached this way.
        /// </summary>
        public void WriteByteToEeprom(byte spezAddress, byte spezData)
        {
            byte[] tmpData = new byte[2];
            tmpData[0] = spezAddress;
            tmpData[1] = spezData;
            LowLevelCommand tmpCommand = new LowLevelCommand(WRITE_BYTE_TO_EEPROM,  tmpData);
            SendCommand(tmpCommand);
          
        }

        /// <summary>
        /// Sends the address as the only payload byte and returns the reply's data byte at index 1,
        /// not the one at index 0.
        /// </summary>
        public byte ReadByteFromEeprom(byte spezAddress)
        {
            byte[] tmpData = new byte[1];
            tmpData[0] = spezAddress;
            LowLevelCommand tmpCommandSend = new LowLevelCommand(READ_BYTE_FROM_EEPROM, tmpData);
            LowLevelCommand tmpCommandResponse = (LowLevelCommand)SendCommand(tmpCommandSend);
            return tmpCommandResponse.Data[1];
        }

        /// <summary>
        /// Returns the number of recorded values, decoded from the first two reply bytes in host
        /// byte order.
        /// </summary>
        public ushort ReadDataloggerRecordedValues()
        {
    
            LowLevelCommand tmpCommandSend = new LowLevelCommand(READ_DATALOGGER_RECORDED_VALUES);
            LowLevelCommand tmpCommandResponse = (LowLevelCommand)SendCommand(tmpCommandSend);
            return BitConverter.ToUInt16(tmpCommandResponse.Data.ToArray(),0);
        }


        /// <summary>
        /// Builds one DataloggerTableEntry per index-table entry. Each entry costs three device
        /// round trips: one for the table bytes and one each for its start and stop record.
        /// </summary>
        public DataloggerTableEntry[] ReadDataloggerTableIndizes(ProgressBar spezProgressBar)
        {
            ushort number;
            byte[] tableData;

            uint tmpAddressStart;
            uint tmpAddressStop;
            uint tmpTimeStamp = 0;
            DataloggerValue tmpValueStart; 
            DataloggerValue tmpValueStop;
            byte unit;
            byte hardware;
            byte firmware1;
            byte firmware2;
            float tmpMinValue;
            float tmpMaxValue;
            uint calculateAddress;

            
            List<DataloggerTableEntry> tmpEntryList = new List<DataloggerTableEntry>(); 

            LowLevelCommand tmpCommandSend = new LowLevelCommand(READ_DATALOGGER_TABLE_INDIZES);
            LowLevelCommand tmpCommandResponse = (LowLevelCommand)SendCommand(tmpCommandSend);
            // The table entry count comes from the first two reply bytes; with zero the loop is
            // skipped, and an empty array is returned.
            number = BitConverter.ToUInt16(tmpCommandResponse.Data.ToArray(), 0);

            // The progress bar counts one step per entry. Minimum and Value are set before
            // Maximum, so the bar starts empty.
            spezProgressBar.Minimum = 0;
            spezProgressBar.Value = spezProgressBar.Minimum;
            spezProgressBar.Step = 1;
            spezProgressBar.Maximum = number;

            for (int i = 0; i < number; i++)
            {
                // Entries are read with the 53-byte leakage entry stride, the same layout
                // ReadDataloggerTableIndizesLeakage uses.
                calculateAddress = (uint)(ADR_START_INDEX_TABLE + i * DATALOGGER_LEACKAGE_LENGTH_TABLE_ENTRY);
                tableData = ReadBytesFromEeprom(calculateAddress,DATALOGGER_LEACKAGE_LENGTH_TABLE_ENTRY);

                // Offsets here include the 4 header bytes of the EEPROM read reply, so offset 4 is
                // the first byte of the table entry. Start address, stop address and timestamp
                // follow as three 32-bit values.
                tmpAddressStart = BitConverter.ToUInt32(tableData, 4);
                tmpAddressStop = BitConverter.ToUInt32(tableData, 8);
                tmpTimeStamp = BitConverter.ToUInt32(tableData, 12);
                // The start and stop fields are absolute EEPROM addresses, so the UInt32 overload
                // of ReadDataloggerValue is used rather than the record-number overload.
                tmpValueStart = ReadDataloggerValue(tmpAddressStart);
                tmpValueStop = ReadDataloggerValue(tmpAddressStop);
                tmpMinValue = BitConverter.ToSingle(tableData, 16);
                tmpMaxValue = BitConverter.ToSingle(tableData, 20);
                // After the minimum and maximum floats come four single bytes: unit, then
                // firmware2, firmware1 and hardware, in that order in memory, which differs from
                // the constructor's argument order.
                unit = tableData[24];
                firmware2 = tableData[25];
                firmware1 = tableData[26];
                hardware = tableData[27];
                

                tmpEntryList.Add(new DataloggerTableEntry(tmpAddressStart, tmpAddressStop, tmpTimeStamp, tmpValueStart, tmpValueStop, unit, hardware, firmware1, firmware2, tmpMinValue, tmpMaxValue));
                spezProgressBar.PerformStep();
                // DoEvents lets the bar repaint during the blocking reads, but it also runs other
                // queued UI events in the middle of this loop.
                Application.DoEvents();

            }
            // The bar is cleared once every entry has been read.
            spezProgressBar.Value = 0;
            return tmpEntryList.ToArray();

            
        }



        /// <summary>
        /// Same walk as ReadDataloggerTableIndizes, but it also decodes the leakage fields that
        /// follow the hardware byte in each 53-byte entry.
        /// </summary>
        public DataloggerTableEntryLeakage[] ReadDataloggerTableIndizesLeakage(ProgressBar spezProgressBar)
        {
            ushort number;
            byte[] tableData;

            uint tmpAddressStart;
            uint tmpAddressStop;
            uint tmpTimeStamp = 0;
            DataloggerValue tmpValueStart;
            DataloggerValue tmpValueStop;
          
            byte unit;
            byte hardware;
            byte firmware1;
            byte firmware2;
            float tmpMinValue;
            float tmpMaxValue;
            uint calculateAddress;
            float tmpLossUnitRate;
            float tmpLeackageLowerLimit;
            float tmpLeackageUpperLimit;
            string tmpLeakageTag;

            bool tmpDigitalInput;
            float tmpDigitalInputLowerLimit;
            float tmpDigitalInputUpperLimit;

             
            List<DataloggerTableEntryLeakage> tmpEntryList = new List<DataloggerTableEntryLeakage>();
            LowLevelCommand tmpCommandSend = new LowLevelCommand(READ_DATALOGGER_TABLE_INDIZES);
            LowLevelCommand tmpCommandResponse = (LowLevelCommand)SendCommand(tmpCommandSend);

            number = BitConverter.ToUInt16(tmpCommandResponse.Data.ToArray(), 0);

            spezProgressBar.Minimum = 0;
            spezProgressBar.Value = spezProgressBar.Minimum;
            spezProgressBar.Step = 1;
            spezProgressBar.Maximum = number;

            for (int i = 0; i < number; i++)
            {
                // The tag is rebuilt from empty for each entry, so it never carries characters
                // over from the previous one.
                tmpLeakageTag = "";

                calculateAddress = (uint)(ADR_START_INDEX_TABLE + i * DATALOGGER_LEACKAGE_LENGTH_TABLE_ENTRY);

                tableData = ReadBytesFromEeprom(calculateAddress, DATALOGGER_LEACKAGE_LENGTH_TABLE_ENTRY);

                tmpAddressStart = BitConverter.ToUInt32(tableData, 4);
                tmpAddressStop = BitConverter.ToUInt32(tableData, 8);
                tmpTimeStamp = BitConverter.ToUInt32(tableData, 12);
                tmpValueStart = ReadDataloggerValue(tmpAddressStart);
                tmpValueStop = ReadDataloggerValue(tmpAddressStop);
                tmpMinValue = BitConverter.ToSingle(tableData, 16);
                tmpMaxValue = BitConverter.ToSingle(tableData, 20);
                unit = tableData[24];
                firmware2 = tableData[25];
                firmware1 = tableData[26];
                hardware = tableData[27];
                // The loss rate is followed by the upper limit at 32 and then the lower limit at
                // 36; the constructor takes lower before upper, so the two are swapped when passed
                // on.
                tmpLossUnitRate = BitConverter.ToSingle(tableData,28);
                tmpLeackageUpperLimit = BitConverter.ToSingle(tableData,32);
                tmpLeackageLowerLimit = BitConverter.ToSingle(tableData, 36);


                // The tag is the 8 bytes at reply offsets 40 to 47, each widened to a char. Zero
                // padding bytes stay in the string as '\0' characters.
                for (int j = 40; j < 48; j++)
                {
                    tmpLeakageTag = tmpLeakageTag + (char)tableData[j];
                }

                // A single flag byte, where any nonzero value reads as true, is followed by two
                // unaligned floats at 49 and 53. The last one ends at reply index 56, which is
                // within the 4 header bytes plus the 53 requested.
                tmpDigitalInput = BitConverter.ToBoolean(tableData, 48);
                tmpDigitalInputLowerLimit = BitConverter.ToSingle(tableData, 49);
                tmpDigitalInputUpperLimit = BitConverter.ToSingle(tableData, 53);



                tmpEntryList.Add(new DataloggerTableEntryLeakage(tmpAddressStart,tmpAddressStop, tmpTimeStamp, tmpValueStart,
                    tmpValueStop, unit,hardware, firmware1,  firmware2, tmpMinValue, tmpMaxValue, tmpLossUnitRate,
                    tmpLeackageLowerLimit,tmpLeackageUpperLimit,tmpLeakageTag,
                    tmpDigitalInput,tmpDigitalInputLowerLimit, tmpDigitalInputUpperLimit));
                spezProgressBar.PerformStep();
                Application.DoEvents();

            }
            spezProgressBar.Value = 0;
            return tmpEntryList.ToArray();
        }




        /// <summary>
        /// Sends the command with no payload.
        /// </summary>
        public void SetUserOffset()
        {
            LowLevelCommand tmpCommandSend = new LowLevelCommand(SET_USER_OFFSET);
            SendCommand(tmpCommandSend);
        }

        /// <summary>
        /// The state byte is the whole payload.
        /// </summary>
        public void SetDeviceState(byte spezDeviceState)
        {
            LowLevelCommand tmpCommandSend = new LowLevelCommand(SET_DEVICE_STATE);
            tmpCommandSend.Data.Add(spezDeviceState);
            SendCommand(tmpCommandSend);
        }

        /// <summary>
        /// Sends the command with no payload.
        /// </summary>
        public void ResetUserOffset()
        {
            LowLevelCommand tmpCommandSend = new LowLevelCommand(RESET_USER_OFFSET);
            SendCommand(tmpCommandSend);
        }

        /// <summary>
        /// Payload is 12 bytes: the unit text as exactly 8 bytes, then the 4-byte float factor in
        /// host byte order.
        /// </summary>
        public void WriteUserUnit(string spezUnitString, float spezUnitConversionFactor)
        {
            LowLevelCommand tmpCommandSend = new LowLevelCommand(WRITE_USER_UNIT);

            //Unit String
            for (int i = 0; i < 8; i++)
            {
                // Longer strings are cut to 8 characters and shorter ones are zero-padded, so
                // "bar" becomes b, a, r and five zeros. Each char is cast to byte, which keeps
                // only its low 8 bits.
                if (i < spezUnitString.Length)
                {
                    tmpCommandSend.Data.Add((byte)spezUnitString[i]);
                }
                else
                {
                    tmpCommandSend.Data.Add(0x00);
                }
            }

            //Unit Conversion Factor
            tmpCommandSend.Data.AddRange(BitConverter.GetBytes(spezUnitConversionFactor));

            SendCommand(tmpCommandSend);
        }

        /// <summary>
        /// Sends 22 bytes in the parameter order; the trailing comments give the zero-based byte
        /// positions, and the device reads fixed positions.
        /// </summary>
        public void WriteMenuSettings(
             byte spezDay,
             byte spezMonth,
             byte spezYear,
             byte spezHour,
             byte spezMinute,
             byte spezSecond,
             byte spezPressureUnit,
             byte spezTemperatureUnit,
             byte spezLanguage,
             byte spezMeasurementRate,
             byte spezAutoOffTime,
              byte spezDataloggerWorkingMode, //= 11
             byte spezDataloggerIntervallMode, // = 12
             byte spezDataloggerHour, //= 13
             byte spezDataloggerMinute,//= 14
             byte spezDataloggerDeleteValues, // =15
            byte spezFunctionLeftButton,
            byte spezFunctionRightButton,
            byte spezBacklightOnTime,
            byte spezBacklightBrightness, // = 19
            byte spezDataloggerEventMultiplierCounterValue, // = 20
            byte spezDampingTime) // = 21
        {
            // The Add calls must stay in this order, because the payload has no field tags and the
            // device identifies each setting only by its position.
            LowLevelCommand tmpCommandSend = new LowLevelCommand(WRITE_MENU_SETTINGS);

            tmpCommandSend.Data.Add(spezDay);
            tmpCommandSend.Data.Add(spezMonth);
            tmpCommandSend.Data.Add(spezYear);
            tmpCommandSend.Data.Add(spezHour);
            tmpCommandSend.Data.Add(spezMinute);
            tmpCommandSend.Data.Add(spezSecond);
            tmpCommandSend.Data.Add(spezPressureUnit);
            tmpCommandSend.Data.Add(spezTemperatureUnit);
            tmpCommandSend.Data.Add(spezLanguage);
            tmpCommandSend.Data.Add(spezMeasurementRate);
            tmpCommandSend.Data.Add(spezAutoOffTime);
            tmpCommandSend.Data.Add(spezDataloggerWorkingMode);
            tmpCommandSend.Data.Add(spezDataloggerIntervallMode);
            tmpCommandSend.Data.Add(spezDataloggerHour);
            tmpCommandSend.Data.Add(spezDataloggerMinute);
            tmpCommandSend.Data.Add(spezDataloggerDeleteValues);
            tmpCommandSend.Data.Add(spezFunctionLeftButton);
            tmpCommandSend.Data.Add(spezFunctionRightButton);
            tmpCommandSend.Data.Add(spezBacklightOnTime);
            tmpCommandSend.Data.Add(spezBacklightBrightness);
            tmpCommandSend.Data.Add(spezDataloggerEventMultiplierCounterValue);
            tmpCommandSend.Data.Add(spezDampingTime);
            SendCommand(tmpCommandSend);
        }

        /// <summary>
        /// The raw reply bytes are handed unparsed to the ClassDeviceSettings constructor.
        /// </summary>
        public ClassDeviceSettings ReadDeviceSettings()
        {

            LowLevelCommand tmpCommandSend = new LowLevelCommand(READ_DEVICE_SETTINGS);
            LowLevelCommand tmpCommandResponse = (LowLevelCommand)SendCommand(tmpCommandSend);
            ClassDeviceSettings tmpDeviceSettings = new ClassDeviceSettings(tmpCommandResponse.Data.ToArray());

           
            return tmpDeviceSettings;
        }

        /// <summary>
        /// The raw reply bytes are handed unparsed to the ClassModuleInfo constructor.
        /// </summary>
        public ClassModuleInfo ReadModuleInfo()
        {

            LowLevelCommand tmpCommandSend = new LowLevelCommand(READ_MODULE_INFO);
            LowLevelCommand tmpCommandResponse = (LowLevelCommand)SendCommand(tmpCommandSend);
            ClassModuleInfo tmpModuleInfo = new ClassModuleInfo(tmpCommandResponse.Data.ToArray());


            return tmpModuleInfo;
        }

        /// <summary>
        /// The raw reply bytes are handed unparsed to the ClassDeviceLeakageSettings constructor.
        /// </summary>
        public ClassDeviceLeakageSettings ReadDeviceLeakageSettings()
        {

            LowLevelCommand tmpCommandSend = new LowLevelCommand(READ_DEVICE_LEACKAGE_SETTINGS);
            LowLevelCommand tmpCommandResponse = (LowLevelCommand)SendCommand(tmpCommandSend);
            ClassDeviceLeakageSettings tmpDeviceLeakageSettings = new ClassDeviceLeakageSettings(tmpCommandResponse.Data.ToArray());


            return tmpDeviceLeakageSettings;
        }

        /// <summary>
        /// Payload is 19 bytes: an 8-byte zero-padded tag, the lower then upper limit as floats,
        /// one counter byte always sent as 0, and the 2-byte length.
        /// </summary>
        public void WriteDeviceLeakageSettings(
            string spezLeakageTag,
            float spezLeakageLowerLimit,
            float spezLeakageUpperLimit,
            Int16 spezLeakageLength)
        {
            LowLevelCommand tmpCommandSend = new LowLevelCommand(WRITE_DEVICE_LEACKAGE_SETTINGS);

            //Leakage String
            for (int i = 0; i < 8; i++)
            {
                // Same truncation and padding as the unit string in WriteUserUnit: 8 bytes at
                // most, with each char cut to its low byte.
                if (i < spezLeakageTag.Length)
                {
                    tmpCommandSend.Data.Add((byte)spezLeakageTag[i]);
                }
                else
                {
                    tmpCommandSend.Data.Add(0x00);
                }
            }

         
            //Leakage lower Limit
            tmpCommandSend.Data.AddRange(BitConverter.GetBytes(spezLeakageLowerLimit));
            //Leakage upper Limit
            tmpCommandSend.Data.AddRange(BitConverter.GetBytes(spezLeakageUpperLimit));

            // leakage counter
            tmpCommandSend.Data.Add(0);


            // leackage Length
            tmpCommandSend.Data.AddRange(BitConverter.GetBytes(spezLeakageLength));
         
            


            SendCommand(tmpCommandSend);
        }







        /// <summary>
        /// Uses the high-level EEPROM write, whose payload is the address bytes, a byte count of 4
        /// and the 4 value bytes; this reaches addresses that do not fit the byte-addressed
        /// low-level write.
        /// </summary>
        public void WriteSerialNumber(uint spezSerialNumber)
        {
            UInt24 tmpAdress = ADR_SERIAL_NUMBER;
            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_WRITE_BYTES_TO_EEPROM);

            tmpDl01Command.Data.AddRange(tmpAdress.GetBytes());
            tmpDl01Command.Data.Add(4);
            tmpDl01Command.Data.AddRange(BitConverter.GetBytes(spezSerialNumber));

            SendCommand(tmpDl01Command);
        }

        /// <summary>
        /// Writes the 4 float bytes at address 0, in host byte order.
        /// </summary>
        public void WriteLowerRange(float spezLowerRange)
        {

            UInt24 tmpAdress = ADR_LOWER_RANGE_FACTORY;
            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_WRITE_BYTES_TO_EEPROM);

            tmpDl01Command.Data.AddRange(tmpAdress.GetBytes());
            tmpDl01Command.Data.Add(4);
            tmpDl01Command.Data.AddRange(BitConverter.GetBytes(spezLowerRange));

            SendCommand(tmpDl01Command);
        }

        /// <summary>
        /// Writes the 4 float bytes at address 4, the slot right after the lower range.
        /// </summary>
        public void WriteUpperRange(float spezUpperRange)
        {

            UInt24 tmpAdress = ADR_UPPER_RANGE_FACTORY;
            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_WRITE_BYTES_TO_EEPROM);

            tmpDl01Command.Data.AddRange(tmpAdress.GetBytes());
            tmpDl01Command.Data.Add(4);
            tmpDl01Command.Data.AddRange(BitConverter.GetBytes(spezUpperRange));

            SendCommand(tmpDl01Command);
        }

        /// <summary>
        /// The unit address 12 fits in a byte, so the low-level single-byte write is enough here.
        /// </summary>
        public void WriteUnit(byte spezUnit)
        {
            WriteByteToEeprom(ADR_UNIT, spezUnit);
           
        }

        /// <summary>
        /// Requests 4 bytes from address 13; the value starts at reply index 4, after the echoed
        /// address and count.
        /// </summary>
        public UInt32 ReadSerialNumber()
        {
            UInt24 tmpAdress = ADR_SERIAL_NUMBER;

            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_BYTES_FROM_EEPROM);
            tmpDl01Command.Data.AddRange(tmpAdress.GetBytes());
            tmpDl01Command.Data.Add(4);

            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);


            UInt32 tmpSerial = BitConverter.ToUInt32(tmpDl01Command.Data.ToArray(), 4);

            return tmpSerial;
        }

        /// <summary>
        /// This dedicated read command returns the float at index 0, with no address header, unlike
        /// the EEPROM reads.
        /// </summary>
        public float ReadLowerRange()
        {
            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_PRESSURE_LOWER_RANGE);
            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);

            float tmpLowerRange = BitConverter.ToSingle(tmpDl01Command.Data.ToArray(), 0);
            return tmpLowerRange;
        }

        /// <summary>
        /// Decoded like ReadLowerRange, from reply index 0.
        /// </summary>
        public float ReadUpperRange()
        {
            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_PRESSURE_UPPER_RANGE);
            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);

            float tmpUpperRange = BitConverter.ToSingle(tmpDl01Command.Data.ToArray(), 0);

            return tmpUpperRange;

        }
        /// <summary>
        /// Decoded like ReadLowerRange, from reply index 0.
        /// </summary>
        public float ReadTemperatureLowerRange()
        {
            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_TEMPERATURE_LOWER_RANGE);
            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);

            float tmpLowerRange = BitConverter.ToSingle(tmpDl01Command.Data.ToArray(), 0);
            return tmpLowerRange;
        }

        /// <summary>
        /// Decoded like ReadLowerRange, from reply index 0.
        /// </summary>
        public float ReadTemperatureUpperRange()
        {
            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_TEMPERATURE_UPPER_RANGE);
            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);

            float tmpUpperRange = BitConverter.ToSingle(tmpDl01Command.Data.ToArray(), 0);

            return tmpUpperRange;
        }


        /// <summary>
        /// Returns the first reply byte as the raw unit code.
        /// </summary>
        public byte ReadTemperatureUnit()
        {
            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_TEMPERATURE_UNIT);
            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);
            return tmpDl01Command.Data[0];
        }










        /// <summary>
        /// Requests the 8-byte unit string and uses the count byte at reply index 3 as the string
        /// length, so characters are read from index 4 up to 4 plus that count. Zero padding bytes
        /// become '\0' characters.
        /// </summary>
        public string ReadUserUnit()
        {
            UInt24 tmpAdress = ADR_USER_UNIT;
            string tmpUnitString = "";

            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_BYTES_FROM_EEPROM);
            tmpDl01Command.Data.AddRange(tmpAdress.GetBytes());
            tmpDl01Command.Data.Add(8);

            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);

            for (int i = 4; i < 4 + tmpDl01Command.Data[3]; i++)
            {
                tmpUnitString = tmpUnitString + (char)tmpDl01Command.Data[i];
            }
            return tmpUnitString;
        }

        /// <summary>
        /// Requests 4 bytes from address 46 and decodes the float that starts after the 4-byte
        /// header.
        /// </summary>
        public float ReadUserUnitCorrectionFactor()
        {

            UInt24 tmpAdress = ADR_USER_UNIT_CORRECTION_FACTOR;

            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_BYTES_FROM_EEPROM);
            tmpDl01Command.Data.AddRange(tmpAdress.GetBytes());
            tmpDl01Command.Data.Add(4);

            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);

            float tmUnitCorrectionFactor = BitConverter.ToSingle(tmpDl01Command.Data.ToArray(), 4);



            return tmUnitCorrectionFactor;
        }


        /// <summary>
        /// Takes a zero-based record number: number 0 reads address 64 and number 5 reads address
        /// 124. Calling with a UInt32 selects the address overload below instead.
        /// </summary>
        public DataloggerValue ReadDataloggerValue(UInt16 spezNumber)
        {
            UInt24 tmpAdress = ADR_START_DATALOGGER_VALUES + spezNumber * DATALOGGER_LENGTH_ENTRY;

            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_BYTES_FROM_EEPROM);
            tmpDl01Command.Data.AddRange(tmpAdress.GetBytes());
            tmpDl01Command.Data.Add(DATALOGGER_LENGTH_ENTRY);

            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);


            // The whole reply, header included, is passed to the DataloggerValue constructor.
            DataloggerValue tmpDataloggerValue = new DataloggerValue(tmpDl01Command.Data.ToArray());

            return tmpDataloggerValue;
        }

        /// <summary>
        /// Takes an absolute EEPROM address, such as the start and stop addresses stored in
        /// index-table entries. The address is converted to UInt24 before its bytes are appended.
        /// </summary>
        public DataloggerValue ReadDataloggerValue(UInt32 spezAddress)
        {
            UInt24 tmpAdress = spezAddress; 

            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_BYTES_FROM_EEPROM);
            tmpDl01Command.Data.AddRange(tmpAdress.GetBytes());
            tmpDl01Command.Data.Add(DATALOGGER_LENGTH_ENTRY);

            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);

            DataloggerValue tmpDataloggerValue = new DataloggerValue(tmpDl01Command.Data.ToArray());
            return tmpDataloggerValue;
        }

        /// <summary>
        /// Returns the full reply, so the caller's data starts at index 4 after the address bytes
        /// and count; the table readers' offsets depend on this.
        /// </summary>
        public byte[] ReadBytesFromEeprom(UInt32 spezAddress, byte spezCount)
        {
            UInt24 tmpAdress = spezAddress;
            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_BYTES_FROM_EEPROM);
            tmpDl01Command.Data.AddRange(tmpAdress.GetBytes());
          
            tmpDl01Command.Data.Add(spezCount);

            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);

            return tmpDl01Command.Data.ToArray();
         
        }

        /// <summary>
        /// Reads five consecutive records, 60 bytes, starting at record spezNumber, and splits the
        /// reply into 12-byte slices after the 4-byte header.
        /// </summary>
        public DataloggerValue[] ReadDataloggerValues(UInt16 spezNumber)
        {
            DataloggerValue[] tmpValueArray = new DataloggerValue[5];

            UInt24 tmpAdress = ADR_START_DATALOGGER_VALUES + spezNumber * DATALOGGER_LENGTH_ENTRY;
            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_BYTES_FROM_EEPROM);
            tmpDl01Command.Data.AddRange(tmpAdress.GetBytes());
            tmpDl01Command.Data.Add(60);

            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);
         

            // Slices in reply order are 4 to 15, 16 to 27, 28 to 39, 40 to 51 and 52 to 63, placed
            // at array indices 0 to 4 in that order.
            List<byte> tmpRecord2 = new List<byte>();
            int i;
            for (i = 4; i < 16; i++)
            {
                tmpRecord2.Add(tmpDl01Command.Data[i]);
            };
            List<byte> tmpRecord1 = new List<byte>();
            int k;
            for (k = 16; k < 28; k++)
            {
                tmpRecord1.Add(tmpDl01Command.Data[k]);
            };

            List<byte> tmpActual = new List<byte>();
            int m;
            for (m = 28; m < 40; m++)
            {
                tmpActual.Add(tmpDl01Command.Data[m]);
            };
            List<byte> tmpMin = new List<byte>();
            int n;
            for (n = 40; n < 52; n++)
            {
                tmpMin.Add(tmpDl01Command.Data[n]);
            }

            List<byte> tmpMax = new List<byte>();
            for (int j = 52; j < 64; j++)
            {
                tmpMax.Add(tmpDl01Command.Data[j]);
            }

            tmpValueArray[0] = new DataloggerValue(tmpRecord2.ToArray());
            tmpValueArray[1] = new DataloggerValue(tmpRecord1.ToArray());
            tmpValueArray[2] = new DataloggerValue(tmpActual.ToArray());
            tmpValueArray[3] = new DataloggerValue(tmpMin.ToArray());
            tmpValueArray[4] = new DataloggerValue(tmpMax.ToArray());

            return tmpValueArray;
        }


        


        /// <summary>
        /// Returns the first reply byte as the raw pressure unit code.
        /// </summary>
        public byte ReadUnit()
        {
            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_PRESSURE_UNIT);
           
            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);
            return tmpDl01Command.Data[0];
        }

        /// <summary>
        /// Builds the version from the first two reply bytes with the UI's decimal separator, so
        /// bytes 2 and 5 give "2.5" or "2,5". An empty reply gives "".
        /// </summary>
        public string ReadFirmwareVersion()
        {
            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_FIRMWARE);

            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);

            if (tmpDl01Command.Data.Count > 0)
            {
                string tmpFirmwareString = tmpDl01Command.Data[0].ToString();
                tmpFirmwareString = tmpFirmwareString+ UILanguageFormatter.NumberDecimalSeparator + tmpDl01Command.Data[1].ToString();
                return tmpFirmwareString;
            }
            else
            {
                return "";
            }

        }

        /// <summary>
        /// Decodes the first two reply bytes as the identification value, and returns 0 when the
        /// reply carries no data.
        /// </summary>
        public UInt16 ReadDeviceIdentification()
        {
            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_IDENTIFICATION);

            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);

            if (tmpDl01Command.Data.Count > 0)
            {
                return BitConverter.ToUInt16(tmpDl01Command.Data.ToArray(), 0);
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// The measured pressure is the float at reply index 0, in host byte order.
        /// </summary>
        public float ReadPressureValue()
        {
            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_PRESSURE_VALUE);

            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);

            float tmpMeasurementValue = BitConverter.ToSingle(tmpDl01Command.Data.ToArray(), 0);

            return tmpMeasurementValue;
        }

        /// <summary>
        /// The measured temperature is the float at reply index 0, in host byte order.
        /// </summary>
        public float ReadTemperatureValue()
        {
            HighLevelCommand tmpDl01Command = new HighLevelCommand(HighLevelCommand.DEVICE_READ_TEMPERATURE_VALUE);

            tmpDl01Command = (HighLevelCommand)SendCommand(tmpDl01Command);

            float tmpMeasurementValue = BitConverter.ToSingle(tmpDl01Command.Data.ToArray(), 0);

            return tmpMeasurementValue;
        }



        public void Reset()
        {

        }






        /// <summary>
        /// Maps a record address to a one-based index: address 64 gives 1 and 88 gives 3, which is
        /// one more than the record number that ReadDataloggerValue(UInt16) needs for the same
        /// address. Addresses below 64 wrap around in the unsigned subtraction before the cast to
        /// 16 bits.
        /// </summary>
        public UInt16 ConvertDataloggerAddressToIndex(uint spezAddress)
        {
            return (UInt16)((spezAddress - ADR_START_DATALOGGER_VALUES) / DATALOGGER_LENGTH_ENTRY + 1);
        }


    }
}
