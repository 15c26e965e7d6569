/*
 * Supplies user-facing texts (error messages, dialog captions and field or column labels) in
 * German or English. A static language code shared by the whole process picks the text: 1 gives
 * German, and any other value gives English. The first instance built while the code is still -1
 * asks OperationSystemInfo for the country code and stores 1 or 0; later instances reuse that
 * choice. SetLanguage can override the code at any time, and this affects existing instances too,
 * because every getter reads the static field on each call. Multi-line messages join lines with
 * '\r', except TimerDataloggerIntervalError, which uses '\n'.
 */
using System;
using System.Linq;
using Beldazo.LanguageFormatter;

namespace Beldazo.ErrorMessages
{
    using OperationSystemInfos;

    /// <summary>
    /// An instance holds no text of its own, so two generators built at different times return
    /// identical strings as long as the static code has not changed in between.
    /// </summary>
    internal class ErrorMessageGenerator
    {
        /// <summary>
        /// Set only by a constructor that runs detection; instances built after the code is known
        /// leave it null. Nothing in the class reads it after construction.
        /// </summary>
        private OperationSystemInfo operatingSystemInfo;
        /// <summary>
        /// The sentinel -1 means not yet decided. 1 selects German; 0, and any other value such as
        /// 2, selects English, because every getter tests only for 1. Since the field is static,
        /// one value is shared by all instances.
        /// </summary>
        private static int language = -1;

        public ErrorMessageGenerator()
        {
            // Detection runs at most once per process, unless SetLanguage puts -1 back, in which
            // case the next construction queries the OS again. Example: calling SetLanguage(1)
            // before any construction skips the query entirely and gives German.
            if (ErrorMessageGenerator.language == -1)
            {
                this.operatingSystemInfo = new OperationSystemInfo();
                // IsLanguageGerman compares the OS country code with "49". Any other code, or no
                // code found, lands in the else branch and stores 0.
                if (this.operatingSystemInfo.IsLanguageGerman())
                {
                    ErrorMessageGenerator.language = 1;
                }
                else
                {
                    ErrorMessageGenerator.language = 0; 
                }
            }
        }

        /// <summary>
        /// Accepts any int without checking. Passing 1 forces German, -1 re-arms detection for the
        /// next constructor, and anything else gives English. Already existing instances switch
        /// immediately.
        /// </summary>
        public static void SetLanguage(int spezLanguage)
        {
            ErrorMessageGenerator.language = spezLanguage;
        }

        /// <summary>
        /// The two lines are joined by a bare carriage return, not "\r\n"; how the break renders
        /// depends on the control that displays the text.
        /// </summary>
        public String ReceiveTimeoutError
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Das Gerät anwortet nicht (Receive Timout Error)!" + '\r' + "Bitte überprüfen Sie die Kommunikationsleitung zwischen Gerät und PC und ob das Gerät eingeschaltet ist!";
                }
                else
                {
                    return "Receive Timeout Error - the device does not answer!" + '\r' + "Please check the communication cable and if the device is turned on!";
                }
            }

        }

        /// <summary>
        /// DM01 is fixed text in both languages; no device mode or other setting is consulted.
        /// </summary>
        public String NoSelectedItems
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Bitte wählen Sie die Einträge aus, die vom DM01 herunter geladen werden sollen!";
                }
                else
                {
                    return "Please select these items which should be downloaded from the DM01!";
                }
            }
        }
        /// <summary>
        /// Question, Hint and Error are single words with no punctuation. They read the same static
        /// code as the longer messages.
        /// </summary>
        public String Question
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Frage";
                }
                else
                {
                    return "Question";
                }
            }
        }

        public String Hint
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Hinweis";
                }
                else
                {
                    return "Hint";
                }
            }
        }

        /// <summary>
        /// Both variants end with a colon and no trailing space, so a caller that appends a value
        /// must add its own separator.
        /// </summary>
        public String SnModule
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "SN: Modul:";
                }
                else
                {
                    return "SN: Module:";
                }
            }
        }

        /// <summary>
        /// Returns only the word for values, not a count; any number has to be supplied by the
        /// caller.
        /// </summary>
        public String NumberOfEntries
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Werte";
                }
                else
                {
                    return "Values";
                }
            }
        }

        /// <summary>
        /// Both branches return the identical text "Start: " with one trailing space, so the
        /// language code has no effect here.
        /// </summary>
        public String StartDate
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Start: ";
                }
                else
                {
                    return "Start: ";
                }
            }
        }
        /// <summary>
        /// The English text ends in two spaces and the German one in a single space, so a date
        /// appended directly gets different spacing depending on the language.
        /// </summary>
        public String EndDate
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Ende: ";
                }
                else
                {
                    return "End:  ";
                }
            }
        }
        
        /// <summary>
        /// This text and UnitPressureDm01 differ only in their final word, Module versus DM01, in
        /// both languages.
        /// </summary>
        public String UnitPressureModule
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Druckeinheit Modul";
                }
                else
                {
                    return "Pressure Unit Module";
                }
            }
        }

        public String UnitPressureDm01
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Druckeinheit DM01";
                }
                else
                {
                    return "Pressure Unit DM01";
                }
            }
        }

        /// <summary>
        /// The English text ends with a trailing space, unlike the German text and unlike
        /// SerialNumberDm01.
        /// </summary>
        public String SerialNumberModule
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Seriennummer Modul";
                }
                else
                {
                    return "Serial Number Module ";
                }
            }
        }

        public String SerialNumberDm01
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Seriennummer DM01";
                }
                else
                {
                    return "Serial Number DM01";
                }
            }
        }
    
        public String UnitTemperature
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Temperatureinheit";
                }
                else
                {
                    return "Unit Temperature";
                }
            }
        }

        /// <summary>
        /// Together with UpperPressureRangeModule, this names the two ends of the module's pressure
        /// range, using parallel wording in each language.
        /// </summary>
        public String LowerPressureRangeModule
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Druckbereichsanfang Modul";
                }
                else
                {
                    return "Lower Pressure Range Module";
                }
            }
        }

        public String UpperPressureRangeModule
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Druckbereichsende Modul";
                }
                else
                {
                    return "Upper Pressure Range Module";
                }
            }
        }

        public String Module
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Modul";
                }
                else
                {
                    return "Module";
                }
            }
        }

        public String SaveAs
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Speicher unter";
                }
                else
                {
                    return "Save as";
                }
            }
        }

        /// <summary>
        /// StartOfRecording and EndOfRecording are declared with lowercase string. This is the same
        /// type as the String used by the other properties.
        /// </summary>
        public string StartOfRecording
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Aufzeichnungsstart";
                }
                else
                {
                    return "Start Of Recording";
                }
            }
        }

        public string EndOfRecording
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Aufzeichnungsende";
                }
                else
                {
                    return "End Of Recording";
                }
            }
        }

        /// <summary>
        /// The leakage labels, from here through LeakageResult, are plain phrases with no colon or
        /// unit, so any value or unit shown next to them comes from the caller.
        /// </summary>
        public string LeakageStartPressure
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Druck bei Start d. Leckagemessung";
                }
                else
                {
                    return "Pressure at start of leackage measurement";
                }
            }
        }

        /// <summary>
        /// Although the property name contains InPercent, neither text mentions percent or any
        /// other unit; the same holds for the upper-limit text below.
        /// </summary>
        public string LeakageLowerLimitInPercent
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Unterer Grenzwert für Leckageauswertung";
                }
                else
                {
                    return "Lower limit for evaluation leackage result";
                }
            }
        }

        public string LeakageUpperLimitInPercent
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Oberer Grenzwert für Leckageauswertung";
                }
                else
                {
                    return "Upper limit for evaluation leackage result";
                }
            }
        }

        public string LeakageTag
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Messstelle";
                }
                else
                {
                    return "Label metering point";
                }
            }
        }

        public string LeakageResult
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Ergebnis der Leckageauswertung";
                }
                else
                {
                    return "Result of leackage measurement";
                }
            }
        }

        /// <summary>
        /// Minimum and Maximum describe pressure extremes over one measurement, not generic minimum
        /// and maximum values.
        /// </summary>
        public string Minimum
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Minimaldruck während der Messung";
                }
                else
                {
                    return "Minimum pressure during measurement";
                }
            }
        }

        public string Maximum
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Maximaldruck während der Messung";
                }
                else
                {
                    return "Maximum pressure during measurement";
                }
            }
        }

        /// <summary>
        /// Number, Date, Time, Pressure and Temperature are single nouns with no trailing colon or
        /// space, unlike StartDate and EndDate.
        /// </summary>
        public string Number
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Nummer";
                }
                else
                {
                    return "Number";
                }
            }
        }

        public string Date
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Datum";
                }
                else
                {
                    return "Date";
                }
            }
        }

        public string Time
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Uhrzeit";
                }
                else
                {
                    return "Time";
                }
            }
        }

        public string Pressure
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Druck";
                }
                else
                {
                    return "Pressure";
                }
            }
        }

        public string Temperature
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Temperatur";
                }
                else
                {
                    return "Temperature";
                }
            }
        }

        /// <summary>
        /// A warning line and a confirmation question, split by '\r'. The wording speaks of all
        /// stored values; the getter itself deletes nothing.
        /// </summary>
        public string ConfirmDeleteLoggedValues
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Alle gespeicherten Werte werden gelöscht!" + '\r' + "Möchten Sie die Werte wirklich löschen?";
                }
                else
                {
                    return "All stored values will be deleted!" + '\r' + "Do you really want to delete all values?";
                }
            }
        }

        /// <summary>
        /// Three lines joined by '\r'. The version numbers 2.0 and 1.xx are literal text and are
        /// not read from the device or the assembly.
        /// </summary>
        public string FirmwareVersion
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Die Versionen von BD|LOG ab Versionsnummer 2.0 oder höher erfordern " + '\r' + "eine Gerätesoftware mit ebenfalls Version 2.0 oder höher." + '\r' + "Bitte verwenden Sie für dieses Gerät die aktuelle Version von BD|LOG 1.xx";
                }
                else
                {
                    return "Versions of BD|LOG with revision number 2.0 or higher requiring" + '\r' + "also a device software with version 2.0 or higher." + '\r' + "Please use for this device the current BD|LOG version 1.xx";
                }
            }
        }

        /// <summary>
        /// A single line with no advice to the user, unlike ReceiveTimeoutError, which adds a
        /// second line of instructions.
        /// </summary>
        public string ReceiveCrcError
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "CRC Fehler beim Empfang!";
                }
                else
                {
                    return "Receive CRC Error";
                }
            }
        }

        public string ComPortClosed
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Der verwendete Comport ist geschlossen!";
                }
                else
                {
                    return "The used comport is closed!";
                }
            }
        }

        public string CommunicationError
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Kommunikationsfehler";
                }
                else
                {
                    return "Communication Error";
                }
            }
        }

        /// <summary>
        /// InputErrorWithSource also uses this text as its prefix, so changing it changes both
        /// messages.
        /// </summary>
        public string InputError
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Eingabefehler";
                }
                else
                {
                    return "Input Error";
                }
            }
        }

        public string Error
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Fehler";
                }
                else
                {
                    return "Error";
                }
            }
        }

        public String LowLevelFrameError
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Rahmenfehler im Low Level Command";
                }
                else
                {
                    return "Frame Error in low level command";
                }
            }
        }

        /// <summary>
        /// The message states no number, so the user is not told what the maximum frame length is.
        /// </summary>
        public String LowLevelFrameLengthError
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Der Low Level Frame hat die maximale Länge überschritten!";
                }
                else
                {
                    return "Low level frame exceeded maximum frame length!";
                }
            }
        }

        /// <summary>
        /// Uses '\n' as the line break, unlike the '\r' used elsewhere in this class. The text
        /// states the rule as greater than 1 s; this class performs no check on any interval.
        /// </summary>
        public String TimerDataloggerIntervalError
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Eingabefehler im Feld für das Zeitintervall des Datenloggers.\nGültige Werte müssen > 1 s liegen";
                }
                else
                {
                    return "Input Error in time interval of datalogger!\nThis value must be > 1 s";
                }
            }
        }

        /// <summary>
        /// Builds on the InputError getter, so it follows the current language. Example: with code
        /// 0 and source "Interval", the result is "Input Error Interval". A null source yields
        /// "Input Error " with a trailing space, because C# string concatenation treats null as
        /// empty.
        /// </summary>
        public String InputErrorWithSource(String spezSource)
        {
            return InputError + " " + spezSource;
        }

        /// <summary>
        /// Reads UILanguageFormatter.ShortDatePattern on every get, so the pattern in the message
        /// reflects that property at the moment of the call, not at construction. Only the German
        /// text ends with " ein" after the pattern.
        /// </summary>
        public String InputErrorWrongDate
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Ungültiges Datum! Bitte geben Sie das Datum im Format " + UILanguageFormatter.ShortDatePattern + " ein";
                }
                else
                {
                    return "Invalid date! Please enter the date in format " + UILanguageFormatter.ShortDatePattern;
                }
            }
        }

        /// <summary>
        /// The hh:mm format is fixed text in both languages and does not come from
        /// UILanguageFormatter, unlike the date message above.
        /// </summary>
        public String InputErrorWrongTime
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Ungültige Uhrzeit! Bitte geben Sie die Uhrzeit im Format hh:mm ein!";
                }
                else
                {
                    return "Invalid time! Please enter a time in format hh:mm!";
                }
            }
        }

        public String InputErrorNoValueSelected
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Bitte wählen Sie einen Wert aus!";
                }
                else
                {
                    return "Please select a value!";
                }
            }
        }

        /// <summary>
        /// Names no device or version, unlike FirmwareVersion, which states the required software
        /// version.
        /// </summary>
        public String WrongDeviceConntected
        {
            get
            {
                if (ErrorMessageGenerator.language == 1)
                {
                    return "Die Software ist mit diesem Gerät nicht kompatibel!";
                }
                else
                {
                    return "This software is not compatible to the connected device!";
                }
            }
        }
    }
}
