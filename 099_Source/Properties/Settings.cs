// Written for the build: the application settings that the customs warehousing service reads (Properties.Settings of the
// original; no Settings.Designer.cs of it is in the commit), read from the applicationSettings section of its .exe.config.
using System.Configuration;

namespace CYRETIX.Sequoia.CustomsWarehousingService.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>Whether an out-of-warehouse declaration built from stock removals is sent to customs at once.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool AutomaticallySendOutOfWarehouseDeclaration
        {
            get { return (bool)this["AutomaticallySendOutOfWarehouseDeclaration"]; }
        }
    }
}
