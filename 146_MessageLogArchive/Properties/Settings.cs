namespace CYRETIX.Sequoia.Toolbox.MessageLogArchiveAddin.Properties
{
    // The part's settings (its Settings.Designer.cs is not in the first commit): the database the data context opens by default.
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.SpecialSetting(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValue("Data Source=.;Initial Catalog=eCargo;Integrated Security=True")]
        public string eCargoConnectionString
        {
            get { return (string)this["eCargoConnectionString"]; }
        }
    }
}
