/*
 * Reads operating-system details through a WMI query of Win32_OperatingSystem and reports whether
 * the country code is "49". The query runs in the constructor, so each new instance repeats it.
 */
using System;
using System.Management;

namespace OperationSystemInfos
{
    class OperationSystemInfo
    {
        String OsName;
        String Version;
        String Manufacturer;
        String ComputerName;
        String WindowsDirectory;
        String CountryCode;
        
        String str;

        public OperationSystemInfo()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");

            ManagementObjectCollection information = searcher.Get();
            String name, value;

            foreach (ManagementObject obj in information)
            {
                str = "";

                // Collects every property as a "name value" line ended by '\r'. A property whose
                // ToString throws, such as one with a null value, is still listed, with an empty
                // value.
                foreach (PropertyData data in obj.Properties)
                {
                    name = data.Name;
                    value = "";
                    try
                    {
                        value = obj[name].ToString();
                    }
                    catch { }
                    str += name + " " + value + '\r';
                }

                OsName = obj["name"].ToString();
                Version = obj["version"].ToString();
                Manufacturer = obj["Manufacturer"].ToString();
                ComputerName = obj["csname"].ToString();
                WindowsDirectory = obj["WindowsDirectory"].ToString();
                CountryCode = obj["CountryCode"].ToString();
            }
        }

        /// <summary>
        /// Returns true only for the exact string "49". If the query returned no objects,
        /// CountryCode stays null and the result is false.
        /// </summary>
        public bool IsLanguageGerman()
        {
            if (CountryCode != "49")
            {
                return false;
            }

            return true;
        }
    }
}
