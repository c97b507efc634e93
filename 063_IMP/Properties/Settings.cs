using System.Configuration;

namespace CYRETIX.Common.Properties
{
    /// <summary>
    /// The application settings of CYRETIX.Common (section applicationSettings/CYRETIX.Common.Properties.Settings of the program's config).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>The folder of the licence file; empty for the default folder under the common application data.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string LicenceFilePath
        {
            get { return (string)this["LicenceFilePath"]; }
        }
    }
}
