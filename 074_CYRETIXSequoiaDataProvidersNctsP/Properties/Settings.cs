/*
 * Exposes three application-scoped settings through one shared Settings instance: a CT guarantee
 * page size, an NCTS find page size and an NCTS find query timeout. Each getter reads its value by
 * name from the settings store, which falls back to the DefaultSettingValue attribute when
 * configuration has no entry.
 */
namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Created once and wrapped by ApplicationSettingsBase.Synchronized, so every read through
        /// Default from any thread goes to the same locked instance.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Unlike the two int settings, this one is typed as string, so its default "100" reaches
        /// callers as text they must parse.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public string DefaultCtGuaranteeRecordPageSize
        {
            get
            {
                return ((string)(this["DefaultCtGuaranteeRecordPageSize"]));
            }
        }

        /// <summary>
        /// Application-scoped settings have no setter, so this value changes only through
        /// configuration and otherwise stays at 1000.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int DefaultNctsFindRecordPageSize
        {
            get
            {
                return ((int)(this["DefaultNctsFindRecordPageSize"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public int DefaultNctsFindQueryTimeout
        {
            get
            {
                return ((int)(this["DefaultNctsFindQueryTimeout"]));
            }
        }
    }
}
