namespace CYRETIX.Sequoia.LicenceService.Properties
{
	/// <summary>
	/// The licence service's settings (applicationSettings section CYRETIX.Sequoia.LicenceService.Properties.Settings of its exe.config,
	/// where the server installer (145) reads UserActivityMoniterServiceHttpEndPoint).
	/// </summary>
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[global::System.Configuration.ApplicationScopedSetting]
		[global::System.Configuration.DefaultSettingValue("http://localhost:8099/")]
		public string UserActivityMoniterServiceHttpEndPoint
		{
			get { return (string)this["UserActivityMoniterServiceHttpEndPoint"]; }
		}
	}
}
