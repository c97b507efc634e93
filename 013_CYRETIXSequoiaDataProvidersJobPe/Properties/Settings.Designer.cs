namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Properties
{
	#region Using Directives

	using System.CodeDom.Compiler;
	using System.Configuration;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;

	#endregion

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("5000")]
        public int DefaultJobFindRecordPageSize
        {
            get
            {
                return ((int)(this["DefaultJobFindRecordPageSize"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("1000")]
        public int DefaultUnassignedJobsByAgentInventoriesPageSize
        {
            get
            {
                return ((int)(this["DefaultUnassignedJobsByAgentInventoriesPageSize"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("100")]
        public int DefaultAvailableJobsForCtcMovementPageSize
        {
            get
            {
                return ((int)(this["DefaultAvailableJobsForCtcMovementPageSize"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("100")]
        public int DefaultUnassignedJobsByShipmentPageSize
        {
            get
            {
                return ((int)(this["DefaultUnassignedJobsByShipmentPageSize"]));
            }
        }
    }
}
