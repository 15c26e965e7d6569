// Stand-in for System.Management (WMI), whose Mono implementation throws NotImplementedException.
// Referenced off Windows only; it answers the one query OperationSystemInfo makes,
// "SELECT * FROM Win32_OperatingSystem", from this machine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace System.Management
{
    /// <summary>
    /// Runs a WMI query
    /// </summary>
    public class ManagementObjectSearcher
    {
        private string query;

        public ManagementObjectSearcher(string spezQuery)
        {
            query = spezQuery;
        }

        public ManagementObjectCollection Get()
        {
            ManagementObjectCollection tmpCollection = new ManagementObjectCollection();
            if (query.Trim().EndsWith("Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase))
            {
                tmpCollection.Add(ManagementObject.OperatingSystem());
            }
            return tmpCollection;
        }
    }

    /// <summary>
    /// Result objects of a query
    /// </summary>
    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    /// <summary>
    /// One WMI object with its properties
    /// </summary>
    public class ManagementObject
    {
        // ... telephone country codes of the regions, as Windows gives them in CountryCode
        private static Dictionary<string, string> countryCodes = new Dictionary<string, string>
        {
            { "DE", "49" }, { "AT", "43" }, { "CH", "41" }, { "US", "1" }, { "GB", "44" }, { "FR", "33" }, { "IT", "39" }, { "NL", "31" }
        };

        private List<PropertyData> properties = new List<PropertyData>();

        public List<PropertyData> Properties
        {
            get { return properties; }
        }

        public object this[string spezName]
        {
            get { return properties.Find(p => String.Equals(p.Name, spezName, StringComparison.OrdinalIgnoreCase)).Value; }
        }

        internal static ManagementObject OperatingSystem()
        {
            string tmpCountryCode = "0";
            string tmpRegion = CultureInfo.CurrentCulture.IsNeutralCulture || CultureInfo.CurrentCulture.Name == "" ? "" : new RegionInfo(CultureInfo.CurrentCulture.Name).TwoLetterISORegionName;
            countryCodes.TryGetValue(tmpRegion, out tmpCountryCode);

            ManagementObject tmpObject = new ManagementObject();
            tmpObject.properties.Add(new PropertyData("Name", Environment.OSVersion.VersionString));
            tmpObject.properties.Add(new PropertyData("Version", Environment.OSVersion.Version.ToString()));
            tmpObject.properties.Add(new PropertyData("Manufacturer", Environment.OSVersion.Platform.ToString()));
            tmpObject.properties.Add(new PropertyData("CSName", Environment.MachineName));
            tmpObject.properties.Add(new PropertyData("WindowsDirectory", Environment.GetFolderPath(Environment.SpecialFolder.System)));
            tmpObject.properties.Add(new PropertyData("CountryCode", tmpCountryCode ?? "0"));
            return tmpObject;
        }
    }

    /// <summary>
    /// Name and value of one property
    /// </summary>
    public class PropertyData
    {
        public string Name { get; private set; }
        public object Value { get; private set; }

        public PropertyData(string spezName, object spezValue)
        {
            Name = spezName;
            Value = spezValue;
        }
    }
}
