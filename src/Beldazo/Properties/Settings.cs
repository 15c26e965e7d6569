/*
 * Keeps the COM port name and the language choice for each user through the application settings
 * system. Everything goes through one synchronized instance reached via Default; a set changes the
 * value in memory, and it is stored only when Save is called.
 */
using System.Configuration;

namespace Beldazo.Properties
{
    /// <summary>
    /// User settings of the program
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("COM1")]
        public string ComPort
        {
            get { return (string)this["ComPort"]; }
            set { this["ComPort"] = value; }
        }

        /// <summary>
        /// 0 English, 1 German, -1 not chosen yet
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public int Language
        {
            // A stored -1 means no language has been chosen yet.
            get { return (int)this["Language"]; }
            set { this["Language"] = value; }
        }
    }
}
