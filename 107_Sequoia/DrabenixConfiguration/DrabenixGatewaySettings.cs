/*
 * Loads, edits, validates and saves the gateway executable's .config file, which it handles in two
 * ways: a custom "gatewayConfiguration" section (badge list and proxy) through
 * System.Configuration, and the applicationSettings section as raw XML. ReadSettings has to run
 * first, because it fills ProxySettings, the badge collections and
 * DrabenixApplicationWideSettings, and the properties read through those objects. Property setters
 * write into those objects and raise PropertyChanged, and change events raised by the proxy
 * element and the application settings object are relayed to this object's listeners. SaveChanges
 * validates first, then saves the configuration object, then rewrites the applicationSettings
 * section.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Configuration.GatewaysCommon;

#endregion

namespace CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration
{
	public class DrabenixGatewaySettings : INotifyPropertyChanged, IGatewaySettings
	{
		#region File System Members

		/// <summary>
		/// Both paths are built by the constructor. OpenExeConfiguration takes the exe path, while
		/// the .config path is used for the existence check and for the direct XML load and save.
		/// </summary>
		internal string m_ConfigurationDllFileName;
		internal string m_ConfigurationDllConfigFileName;

		#endregion

		#region Properties

		/// <summary>
		/// This is the live configuration collection, so adding or removing here changes what
		/// EditableConfiguration.Save writes. BadgeConfigurationCollection holds one wrapper per
		/// element, and AddBadgeConfiguration and RemoveBadgeConfiguration keep both lists in step.
		/// </summary>
		protected BadgeSettingConfigurationElementCollection BadgeSettings { get; private set;}

		public List<BadgeConfiguration> BadgeConfigurationCollection {get; private set;}

		public GatewaySettingProxyConfigurationElement ProxySettings { get; private set; }

		/// <summary>
		/// The application-wide properties read and write DrabenixApplicationWideSettings, which
		/// stays null until ReadSettings has run.
		/// </summary>
		public string OrchestrationEngineQueueName
		{
			get { return DrabenixApplicationWideSettings.OrchestrationEngineQueueName; }
			set
			{
				DrabenixApplicationWideSettings.OrchestrationEngineQueueName = value;
				RaisePropertyChanged(this.GetMemberName(x => x.OrchestrationEngineQueueName));
			}
		}

		public int PollInterval
		{
			get { return DrabenixApplicationWideSettings.PollInterval; }
			set
			{
				DrabenixApplicationWideSettings.PollInterval = value;
				RaisePropertyChanged(this.GetMemberName(x=> x.PollInterval));
			}
		}

		public bool FtpPassiveMode
		{
			get { return DrabenixApplicationWideSettings.FtpPassiveMode; }
			set
			{
				DrabenixApplicationWideSettings.FtpPassiveMode = value;
				RaisePropertyChanged(this.GetMemberName(x => x.FtpPassiveMode));
			}
		}

		/// <summary>
		/// The proxy properties go through ProxySettings, which is set only when the
		/// gatewayConfiguration section was found.
		/// </summary>
		public bool UseProxy
		{
			get { return ProxySettings.UseProxy; }
			set
			{
				ProxySettings.UseProxy = value;
				RaisePropertyChanged(this.GetMemberName(x => x.UseProxy));
			}
		}

		public string ProxyServer
		{
			get { return ProxySettings.Server; }
			set
			{
				ProxySettings.Server = value;
				RaisePropertyChanged(this.GetMemberName(x => x.ProxyServer));
			}
		}

		public int ProxyPort
		{
			get { return ProxySettings.Port; }
			set
			{
				ProxySettings.Port = value;
				RaisePropertyChanged(this.GetMemberName(x => x.ProxyPort));
			}
		}

		public string ProxyLoginName
		{
			get { return ProxySettings.LoginName; }
			set
			{
				ProxySettings.LoginName = value;
				RaisePropertyChanged(this.GetMemberName(x => x.ProxyLoginName));
			}
		}

		/// <summary>
		/// The password is stored DES-encrypted through GatewayDesEncryption. The getter returns an
		/// empty string whenever UseProxy is false, even if a cipher is stored, so turning the
		/// proxy off hides the password without erasing it.
		/// </summary>
		public string ProxyPassword
		{
			get
			{
				var cipher = ProxySettings.Password;

				return UseProxy && !String.IsNullOrEmpty(cipher) ? GatewayDesEncryption.Decrypt(cipher) : String.Empty;
			}

			set
			{
				// Null or empty values are stored unencrypted, and the getter then reads them back
				// as an empty string.
				if (String.IsNullOrEmpty(value))
					ProxySettings.Password = value;
				else
					ProxySettings.Password = GatewayDesEncryption.Encrypt(value);

				RaisePropertyChanged(this.GetMemberName(x => x.ProxyPassword));
			}
		}

		internal DrabenixApplicationSettings DrabenixApplicationWideSettings { get; private set; }

		/// <summary>
		/// ReadGatewaySettings opens this configuration and SaveChanges saves it.
		/// </summary>
		protected System.Configuration.Configuration EditableConfiguration { get; private set; }

		#endregion

		/// <summary>
		/// Creates an instance of the <see cref="DrabenixGatewaySettings"/> object.
		/// </summary>
		public DrabenixGatewaySettings()
		{
			// The config is expected in the same directory as the assembly that contains this
			// code.
			var gatewayDllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			m_ConfigurationDllFileName = Path.Combine(gatewayDllPath, "CYRETIX.Sequoia.Gateways.Drabenix.exe");
			m_ConfigurationDllConfigFileName = Path.Combine(gatewayDllPath, "CYRETIX.Sequoia.Gateways.Drabenix.exe.config");
		}

		/// <summary>
		/// Reads in the settings from the configuration file.
		/// </summary>
		/// <returns>True for success, false for failure</returns>
		public bool ReadSettings()
		{
			IFileWrapper fileWrapper;

			// If the wrapper cannot be built or the file does not exist, the method returns false
			// before any state is touched. Exceptions from the later configuration open or XML
			// load are not caught here and reach the caller.
			try
			{
				fileWrapper = new FileWrapper(m_ConfigurationDllConfigFileName);
			}
			catch (Exception)
			{
				return false;
			}

			if (!fileWrapper.Exists)
				return false;

			// Gateway settings are read before application settings, each from the same .config
			// file.
			ReadGatewaySettings();
			ReadApplicationSettings();

			return true;
		}

		private void ReadApplicationSettings()
		{
			var configFile = XDocument.Load(m_ConfigurationDllConfigFileName);

			try
			{
				// Each setting is found by its name attribute. When a setting or its name
				// attribute is missing, the lookup yields null and .Value throws
				// NullReferenceException, which the catch below turns into a default object. When
				// the section itself is missing, DefaultIfEmpty(null) gives null and the ??
				// supplies defaults. Only the first matching section is used. A non-numeric
				// pollInterval raises FormatException, which passes to the caller.
				DrabenixApplicationWideSettings =
					configFile.Descendants("CYRETIX.Sequoia.Gateways.Drabenix.Properties.Settings").Select(
						(configSection) => new DrabenixApplicationSettings
						{
							OrchestrationEngineQueueName = configSection
								.Elements("setting")
								.Where(x => x.Attribute("name").Value == "orchestrationEngineQueueName")
								.FirstOrDefault().Value,
							DefaultResponseQueueName = configSection
								.Elements("setting")
								.Where(x => x.Attribute("name").Value == "defaultResponseQueueName")
								.FirstOrDefault().Value,
							PollInterval = Convert.ToInt32(configSection
								.Elements("setting")
								.Where(x => x.Attribute("name").Value == "pollInterval")
								.FirstOrDefault().Value),
							FtpPassiveMode = GetFtpPassiveMode(configSection)
						}).DefaultIfEmpty(null).FirstOrDefault() ?? new DrabenixApplicationSettings();
			}
			catch (NullReferenceException)
			{
				DrabenixApplicationWideSettings = new DrabenixApplicationSettings();
			}

			// The handler is attached after either assignment path, so parsed and default objects
			// both relay their changes.
			DrabenixApplicationWideSettings.PropertyChanged +=
				OnDrabenixApplicationWideSettingsPropertyChanged;
		}

		/// <summary>
		/// Because of the ?. operator a missing setting gives null, TryParse fails and the result
		/// is false. For example "true" and "True" parse to true, while "yes" gives false.
		/// </summary>
		private bool GetFtpPassiveMode(XElement configSection)
		{
			bool ftpPassiveMode;
			bool parseResult = bool.TryParse(configSection
				.Elements("setting")
				.Where(x => x.Attribute("name").Value == "ftpPassiveMode")
				.FirstOrDefault()?.Value, out ftpPassiveMode);
			return parseResult ? ftpPassiveMode : false;
		}

		private void OnDrabenixApplicationWideSettingsPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			RaisePropertyChanged(e.PropertyName);
		}

		/// <summary>
		/// A change to Port is forwarded under the name "Port" as it stands. Every other name gets
		/// the "Proxy" prefix, so "Server" becomes "ProxyServer".
		/// </summary>
		private void OnProxySettingsPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == Utilities.GetMemberName<GatewaySettingProxyConfigurationElement>(x => x.Port))
			{
				RaisePropertyChanged(e.PropertyName);
				return;
			}

			RaisePropertyChanged("Proxy" + e.PropertyName);
		}

		/// <summary>
		/// Rebuilds the whole settings group from the current values. It reloads the file after
		/// EditableConfiguration.Save has run, so this edit is applied on top of the saved content.
		/// All children of applicationSettings are removed first, so any other settings group in
		/// that element is dropped. The root must contain an applicationSettings element.
		/// </summary>
		private void WriteApplicationSettings()
		{
			var newConfigData = new XElement("CYRETIX.Sequoia.Gateways.Drabenix.Properties.Settings",
				MakeSetting("orchestrationEngineQueueName", DrabenixApplicationWideSettings.OrchestrationEngineQueueName),
				MakeSetting("defaultResponseQueueName", DrabenixApplicationWideSettings.DefaultResponseQueueName),
				MakeSetting("pollInterval", DrabenixApplicationWideSettings.PollInterval),
				MakeSetting("ftpPassiveMode", DrabenixApplicationWideSettings.FtpPassiveMode));

			var configFile = XDocument.Load(m_ConfigurationDllConfigFileName);
			var configSection = configFile.Root.Element("applicationSettings");
			if (configSection.Descendants().Count() > 0)
				configSection.RemoveNodes();

			configSection.Add(newConfigData);
			configFile.Save(m_ConfigurationDllConfigFileName);
		}

		/// <summary>
		/// Produces an element of the form setting name="..." serializeAs="String" with a value
		/// child. On read, XElement.Value of the setting element returns the text of that value
		/// child, so the format round-trips.
		/// </summary>
		private XElement MakeSetting(string settingName, string settingValue)
		{
			var setting = new XElement("setting", new XElement("value", settingValue));
			setting.SetAttributeValue("name", settingName);
			setting.SetAttributeValue("serializeAs", "String");

			return setting;
		}

		private XElement MakeSetting(string settingName, int settingValue)
		{
			return MakeSetting(settingName, settingValue.ToString());
		}

		/// <summary>
		/// bool.ToString writes "True" or "False", and GetFtpPassiveMode's TryParse accepts both.
		/// </summary>
		private XElement MakeSetting(string settingName, bool settingValue)
		{
			return MakeSetting(settingName, settingValue.ToString());
		}

		private void ReadGatewaySettings()
		{
			// Given the exe path, OpenExeConfiguration locates and opens the matching .config.
			EditableConfiguration = ConfigurationManager.OpenExeConfiguration(m_ConfigurationDllFileName);

			var configSection = EditableConfiguration.GetSection("gatewayConfiguration") as GatewaySettingConfigurationSection;

			// When the section is missing or of another type, BadgeSettings,
			// BadgeConfigurationCollection and ProxySettings stay null, yet ReadSettings still
			// returns true.
			if (configSection == null)
				return;

			BadgeSettings = configSection.Badges;

			//Cast the settings to a more usable type.
			BadgeConfigurationCollection = new List<BadgeConfiguration>();
			// Each wrapper keeps its element, and RemoveBadgeConfiguration uses that element to
			// remove the entry from BadgeSettings.
			foreach (BadgeSettingConfigurationElement badgeSetting in BadgeSettings)
				BadgeConfigurationCollection.Add(new BadgeConfiguration(badgeSetting));

			ProxySettings = configSection.ProxyConfiguration;
			ProxySettings.PropertyChanged += OnProxySettingsPropertyChanged;
		}

		/// <summary>
		/// Adds a new badge configuration to the list of badge configurations.
		/// </summary>
		/// <param name="chiefRole">The chief role for the badge.</param>
		public BadgeConfiguration AddBadgeConfiguration(string chiefRole)
		{
			//Prevent duplicates
			var configuration = BadgeConfigurationCollection.Where(x => x.ChiefRole == chiefRole).DefaultIfEmpty(null).FirstOrDefault();

			// Matching uses exact string equality on ChiefRole, and an existing entry is returned
			// instead of adding a second one. Unlike RemoveBadgeConfiguration, this method does
			// not reject a null or empty chiefRole.
			if (configuration != null)
				return configuration;

			//Create the new configuration
			var badgeConfigurationElement = new BadgeSettingConfigurationElement();

			//Set the defaults on the new element
			badgeConfigurationElement.ChiefRole = chiefRole;
			// New badges start with the application-wide default response queue.
			badgeConfigurationElement.ResponseMessageQueueName = DrabenixApplicationWideSettings.DefaultResponseQueueName;

			BadgeSettings.Add(badgeConfigurationElement);

			var config = new BadgeConfiguration(badgeConfigurationElement);
			BadgeConfigurationCollection.Add(config);

			return config;
		}

		/// <summary>
		/// Removes a badge configuration from the list of badge configurations.
		/// </summary>
		/// <param name="chiefRole">The chief role for the badge.</param>
		public bool RemoveBadgeConfiguration(string chiefRole)
		{
			// Returns false when chiefRole is null or empty, or when no badge matches, and in
			// those cases neither list changes.
			if (String.IsNullOrEmpty(chiefRole))
				return false;

			var configuration = BadgeConfigurationCollection.Where(x => x.ChiefRole == chiefRole).DefaultIfEmpty(null).FirstOrDefault();

			if (configuration == null)
				return false;

			BadgeSettings.Remove(configuration.BadgeConfigurationElement);
			BadgeConfigurationCollection.Remove(configuration);

			return true;
		}

		/// <summary>
		/// Saves the updates made to the settings file.
		/// </summary>
		/// <exception cref="InvalidPropertyValueException"></exception>
		public void SaveChanges()
		{
			//make sure everything is valid before trying to save.
			EnsureSettingsValid();

			// Validation has already thrown if anything failed, so nothing is written for invalid
			// settings.
			EditableConfiguration.Save();
			WriteApplicationSettings();
		}

		//Throws an exception if it finds an invalid property
		/// <summary>
		/// Checks to see if the any of the settings are invalid.
		/// Throws an exception if any setting is invalid.
		/// </summary>
		/// <exception cref="InvalidPropertyValueException"></exception>
		private void EnsureSettingsValid()
		{
			var validationResults = ValidateThis();

			if (validationResults.Count() == 0)
				return;

			// For two failures the message is the header line, a blank line, then " -- first" and
			// " -- second", each on its own line.
			StringBuilder message = new StringBuilder("Unable to save gateway settings for the following reason(s)");
			message.Append(Environment.NewLine);

			foreach (var item in validationResults)
			{
				message.Append(Environment.NewLine);
				message.AppendFormat(" -- {0}", item.ErrorMessage);
			}

			throw new InvalidPropertyValueException(message.ToString());
		}

		#region IGatewaySettings Members

		/// <summary>
		/// Raises the <see cref="PropertyChanged" /> event for the named property.
		/// </summary>
		/// <param name="name">Name of the property.</param>
		private void RaisePropertyChanged(string name)
		{
			if (PropertyChanged != null) //If anyone is listening
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}

		/// <summary>
		/// All validation is delegated to the static validator. ValidateBadgeSettings passes only
		/// the badge, not this object.
		/// </summary>
		public IEnumerable<IFailedValidationResult> ValidateThis()
		{
			return DrabenixGatewaySettingsValidator.ValidateThis(this);
		}

		public IEnumerable<IFailedValidationResult> ValidateApplicationSettings()
		{
			return DrabenixGatewaySettingsValidator.ValidateApplicationSettings(this);
		}

		public IEnumerable<IFailedValidationResult> ValidateAllBadgeSettings()
		{
			return DrabenixGatewaySettingsValidator.ValidateAllBadgeSettings(this);
		}

		public IEnumerable<IFailedValidationResult> ValidateBadgeSettings(BadgeConfiguration badgeToValidate)
		{
			return DrabenixGatewaySettingsValidator.ValidateBadgeSettings(badgeToValidate);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
	}
}
