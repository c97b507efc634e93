/*
 * Loads, edits and saves the gateway's settings from three places: the configuration of the NCTS
 * gateway executable next to this assembly (badges and proxy section), the raw XML of that same
 * .config file (application settings and the service endpoint address), and isolated storage that
 * holds the last transaction ID for each badge code. ReadSettings must run before the properties
 * are used, because the proxy, application-wide and badge objects stay null until it has read
 * them. Change events from those nested objects are raised again as this object's PropertyChanged,
 * so a bound view sees a single source. SaveChanges validates first and then writes each of the
 * three stores in turn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using CYRETIX.Common;
using static CYRETIX.Common.ExtentionMethods;
using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Configuration.GatewaysCommon;
using System.Diagnostics.Contracts;

namespace CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration
{
    /// <summary>
    /// Editable view over the NCTS gateway settings; each public setting property writes straight
    /// through to an underlying settings object and then raises PropertyChanged with its own name.
    /// </summary>
    public class NctsGatewaySettings : INotifyPropertyChanged
    {
        /// <summary>
        /// Full path of the gateway executable; OpenExeConfiguration appends ".config" to it to
        /// find the configuration it opens.
        /// </summary>
        internal string m_ConfigurationDllFileName;
        /// <summary>
        /// Full path of the gateway's .config file, which is read and rewritten directly as XML.
        /// </summary>
        internal string m_ConfigurationDllConfigFileName;
        /// <summary>
        /// Per-badge transaction ID store; created on the first ReadSettings call and reused after
        /// that.
        /// </summary>
        internal IsolatedStorageConfiguration m_IsolatedStorageConfiguration;

        /// <summary>
        /// Live badge collection from the configuration section; adding to or removing from it
        /// changes what EditableConfiguration.Save writes.
        /// </summary>
        protected BadgeSettingConfigurationElementCollection BadgeSettings
        {
            get;
            private set;
        }

        /// <summary>
        /// Wrapper objects for the badge elements, kept in step with BadgeSettings by
        /// AddBadgeConfiguration and RemoveBadgeConfiguration.
        /// </summary>
        public List<BadgeConfiguration> BadgeConfigurationCollection
        {
            get;
            private set;
        }

        public GatewaySettingProxyConfigurationElement ProxySettings
        {
            get;
            private set;
        }

        /// <summary>
        /// Reads and writes the endpoint address held in NctsApplicationWideSettings, which is null
        /// until ReadSettings has run.
        /// </summary>
        public String ChiefEdiWebServiceUri
        {
            get { return NctsApplicationWideSettings.ChiefEdiWebServiceUri; }
            set
            {
                NctsApplicationWideSettings.ChiefEdiWebServiceUri = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ChiefEdiWebServiceUri));
            }
        }

        public String OrchestrationEngineQueueName
        {
            get { return NctsApplicationWideSettings.OrchestrationEngineQueueName; }
            set
            {
                NctsApplicationWideSettings.OrchestrationEngineQueueName = value;
                RaisePropertyChanged(this.GetMemberName(x => x.OrchestrationEngineQueueName));
            }
        }

        public Int32 PollInterval
        {
            get { return NctsApplicationWideSettings.PollInterval; }
            set
            {
                NctsApplicationWideSettings.PollInterval = value;
                RaisePropertyChanged(this.GetMemberName(x => x.PollInterval));
            }
        }

        /// <summary>
        /// This and the proxy properties below delegate to ProxySettings, which is only set once
        /// ReadGatewaySettings has found the gatewayConfiguration section.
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

        public String ProxyServer
        {
            get { return ProxySettings.Server; }
            set
            {
                ProxySettings.Server = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ProxyServer));
            }
        }

        public Int32 ProxyPort
        {
            get { return ProxySettings.Port; }
            set
            {
                ProxySettings.Port = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ProxyPort));
            }
        }

        public String ProxyLoginName
        {
            get { return ProxySettings.LoginName; }
            set
            {
                ProxySettings.LoginName = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ProxyLoginName));
            }
        }

        public String ProxyPassword
        {
            // The stored value is encrypted; it is decrypted only while UseProxy is true, so with
            // the proxy switched off this returns an empty string even if a password is stored.
            get 
            {
                String encryptedPassword = ProxySettings.Password;

                if (UseProxy && String.IsNullOrEmpty(encryptedPassword) == false)
                {
                    return GatewayDesEncryption.Decrypt(encryptedPassword);
                }

                return String.Empty; 
            }
            set
            {
                // Null or empty values are stored as they are, without encryption, so the getter's
                // empty check still recognises them as "no password".
                if (String.IsNullOrEmpty(value))
                {
                    ProxySettings.Password = value;
                }
                else
                {
                    ProxySettings.Password = GatewayDesEncryption.Encrypt(value);
                }
                RaisePropertyChanged(this.GetMemberName(x => x.ProxyPassword));
            }
        }

        internal NctsApplicationSettings NctsApplicationWideSettings
        {
            get;
            private set;
        }

        protected System.Configuration.Configuration EditableConfiguration
        {
            get;
            private set;
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public NctsGatewaySettings()
        {
            // The config file is looked for in the folder of the executing assembly, not the
            // process's working directory.
            String binFolderPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            m_ConfigurationDllFileName = Path.Combine(binFolderPath, "CYRETIX.Sequoia.Gateways.Ncts.exe");
            m_ConfigurationDllConfigFileName = Path.Combine(binFolderPath, "CYRETIX.Sequoia.Gateways.Ncts.exe.config");
        }

        /// <summary>
        /// Simple instance method that reads the settings from the configuration file
        /// </summary>
        /// <returns>true if settings can be read; false otherwise</returns>
        public bool ReadSettings()
        {
            IFileWrapper iFile;

            // A FileWrapper constructor failure, such as an invalid path, is reported as false
            // instead of being thrown.
            try
            {
                iFile = new FileWrapper(m_ConfigurationDllConfigFileName);
            }
            catch (Exception)
            {
                return false;
            }

            if (!iFile.Exists)
            {
                return false;
            }

            // The order matters: ReadIsolatedStorageSettings copies IDs into
            // BadgeConfigurationCollection, which ReadGatewaySettings creates.
            ReadGatewaySettings();
            ReadApplicationSettings();
            ReadIsolatedStorageSettings();

            return true;
        }

        private void ReadIsolatedStorageSettings()
        {
            if (m_IsolatedStorageConfiguration == null)
            {
                m_IsolatedStorageConfiguration = new IsolatedStorageConfiguration(this);
            }

            m_IsolatedStorageConfiguration.Load();

            // move the transaction ID values over to the badge configuration
            foreach (var configuration in BadgeConfigurationCollection)
            {
                // A badge with no stored entry ends up with LastTransactionId 0.
                Int32 latestTransactionId = 0;

                m_IsolatedStorageConfiguration.TransactionIdConfiguration.TryGetValue(configuration.BadgeCode, out latestTransactionId);

                configuration.LastTransactionId = latestTransactionId;
            }
        }

        private void ReadApplicationSettings()
        {
            // XDocument.Load throws if the file cannot be read or parsed; that is outside the try
            // below and reaches the caller.
            XDocument doc = XDocument.Load(m_ConfigurationDllConfigFileName);

            try
            {
                String gatewayUrl = ReadEndpointSettings(doc);

                // Each setting element's Value is the text of its nested value element, the shape
                // MakeSetting writes. A missing setting makes FirstOrDefault() null, and the
                // NullReferenceException it causes is caught below, replacing every field with
                // defaults, the endpoint address included. A non-numeric pollInterval throws
                // FormatException, which is not caught.
                NctsApplicationWideSettings =
                                    (
                                        from configSection in doc.Descendants("CYRETIX.Sequoia.Gateways.Ncts.Properties.Settings")
                                        select new NctsApplicationSettings
                                        {
                                            ChiefEdiWebServiceUri = gatewayUrl,

                                            OrchestrationEngineQueueName = (from x in configSection.Elements("setting")
                                                                            where x.Attribute("name").Value == "orchestrationEngineQueueName"
                                                                            select x).FirstOrDefault().Value,

                                            DefaultResponseQueueName = (from x in configSection.Elements("setting")
                                                                        where x.Attribute("name").Value == "defaultResponseQueueName"
                                                                        select x).FirstOrDefault().Value,

                                            PollInterval = Convert.ToInt32((from x in configSection.Elements("setting")
                                                                            where x.Attribute("name").Value == "pollInterval"
                                                                            select x).FirstOrDefault().Value),

                                            RetrieveBatchCount = (from x in configSection.Elements("setting")
                                                                  where x.Attribute("name").Value == "MaximumNumberOfMessagesToRetrieve"
                                                                  select x).FirstOrDefault().Value
                                        }
                                    ).DefaultIfEmpty(null).FirstOrDefault();
            }
            catch (NullReferenceException)
            {
                NctsApplicationWideSettings = new NctsApplicationSettings();
            }

            // No settings section means an empty query, so DefaultIfEmpty gives null and defaults
            // are used here instead.
            if (NctsApplicationWideSettings == null)
            {
                NctsApplicationWideSettings = new NctsApplicationSettings();
            }

            // Changes made directly on the application-wide settings object are forwarded under
            // the same property name.
            NctsApplicationWideSettings.PropertyChanged += OnNctsApplicationWideSettingsPropertyChanged;
        }

        private String ReadEndpointSettings(XDocument xmlDocument)
        {
            // The string cast yields null for endpoints without a name, so they are skipped; the
            // result is null when no nctsPort endpoint exists. A matching endpoint with no address
            // attribute throws NullReferenceException, which ReadApplicationSettings catches.
            return (from configSection in xmlDocument.Descendants("system.serviceModel").Descendants("client").Descendants("endpoint")
                    where (String)configSection.Attribute("name") == "nctsPort"
                    select configSection.Attribute("address").Value).FirstOrDefault();
        }

        private void OnNctsApplicationWideSettingsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        private void OnProxySettingsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Proxy element names other than Port get a "Proxy" prefix, so "Server" becomes
            // "ProxyServer", matching this class's property; Port is forwarded unchanged as
            // "Port".
            if (e.PropertyName == Utilities.GetMemberName<GatewaySettingProxyConfigurationElement>(x => x.Port))
            {
                RaisePropertyChanged(e.PropertyName);
                return;
            }

            RaisePropertyChanged("Proxy" + e.PropertyName);
        }

        private void WriteApplicationSettings()
        {
            // The four settings are written with the same names that ReadApplicationSettings looks
            // for, so the file reads back into the same values.
            XElement newAppSettings = new XElement("CYRETIX.Sequoia.Gateways.Ncts.Properties.Settings",
                                                   MakeSetting("orchestrationEngineQueueName", NctsApplicationWideSettings.OrchestrationEngineQueueName),
                                                   MakeSetting("defaultResponseQueueName", NctsApplicationWideSettings.DefaultResponseQueueName),
                                                   MakeSetting("pollInterval", NctsApplicationWideSettings.PollInterval),
                                                   MakeSetting("MaximumNumberOfMessagesToRetrieve", NctsApplicationWideSettings.RetrieveBatchCount));

            // The file is reloaded from disk, so when called from SaveChanges these edits sit on
            // top of what EditableConfiguration.Save has just written.
            XDocument doc = XDocument.Load(m_ConfigurationDllConfigFileName);
            XElement appSettings = doc.Root.Element("applicationSettings");

            // Clear the existing settings first
            if (appSettings.Descendants().Count() > 0)
            {
                appSettings.RemoveNodes();
            }
            appSettings.Add(newAppSettings);

            WriteEndpointSettings(doc);

            doc.Save(m_ConfigurationDllConfigFileName);
        }

        private void WriteEndpointSettings(XDocument configurationDocument)
        {
            // The endpoint is rebuilt with fixed binding, bindingConfiguration and contract
            // values; only the address comes from the settings. A null address throws, since
            // XAttribute does not accept a null value.
            XElement endpointElement = new XElement("endpoint", new XAttribute("address", NctsApplicationWideSettings.ChiefEdiWebServiceUri),
                                                                new XAttribute("binding", "basicHttpBinding"),
                                                                new XAttribute("bindingConfiguration", "nctsPort"),
                                                                new XAttribute("contract", "NctsWeb.nctsPort"),
                                                                new XAttribute("name", "nctsPort"));

            XElement targetElement = (from configSection in configurationDocument.Descendants("system.serviceModel").Descendants("client")
                                      select configSection).FirstOrDefault();

            // Clear the existing settings first
            if (targetElement.Descendants().Count() > 0)
            {
                targetElement.RemoveNodes();
            }

            targetElement.Add(endpointElement);
        }

        private XElement MakeSetting(string settingName, string settingValue)
        {
            // Produces <setting name="..." serializeAs="String"><value>...</value></setting>, the
            // element shape of generated application settings.
            XElement settingElement = new XElement("setting", new XElement("value", settingValue));

            settingElement.SetAttributeValue("name", settingName);
            settingElement.SetAttributeValue("serializeAs", "String");

            return settingElement;
        }

        private XElement MakeSetting(string settingName, int settingValue)
        {
            // An int such as 30 is written as the text "30"; the reader turns it back with
            // Convert.ToInt32.
            return MakeSetting(settingName, settingValue.ToString());
        }

        /// <summary>
        /// Reads and populates all the gateway-specific fields, from the configuration file
        /// </summary>
        private void ReadGatewaySettings()
        {
            // EditableConfiguration has the Badge configurations
            EditableConfiguration = System.Configuration.ConfigurationManager.OpenExeConfiguration(m_ConfigurationDllFileName);

            GatewaySettingConfigurationSection gatewaySetting;
            // If the gatewayConfiguration section is missing or of another type, the method
            // returns and leaves BadgeSettings, BadgeConfigurationCollection and ProxySettings as
            // they were.
            gatewaySetting = EditableConfiguration.GetSection("gatewayConfiguration") as GatewaySettingConfigurationSection;

            if (gatewaySetting == null)
            {
                return;
            }

            BadgeSettings = gatewaySetting.Badges;

            BadgeConfigurationCollection = new List<BadgeConfiguration>();
            foreach (BadgeSettingConfigurationElement element in BadgeSettings)
            {
                BadgeConfiguration configuration = new BadgeConfiguration(element);
                BadgeConfigurationCollection.Add(configuration);
                // Each wrapper is subscribed so that its LastTransactionId changes reach the
                // isolated storage values.
                configuration.PropertyChanged += OnBadgeConfigurationPropertyChanged;
            }

            ProxySettings = gatewaySetting.ProxyConfiguration;
            ProxySettings.PropertyChanged += OnProxySettingsPropertyChanged;
        }

        private void OnBadgeConfigurationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            BadgeConfiguration configuration = sender as BadgeConfiguration;

            if (configuration == null)
            {
                return;
            }

            // Only LastTransactionId is copied into isolated storage, keyed by badge code; other
            // badge changes live in the configuration element and are saved with
            // EditableConfiguration.
            if (e.PropertyName == configuration.GetMemberName(x => x.LastTransactionId))
            {
                m_IsolatedStorageConfiguration.TransactionIdConfiguration[configuration.BadgeCode] = configuration.LastTransactionId;
            }
        }

        public BadgeConfiguration AddBadgeConfiguration(string badgeCode)
        {
            // Adding a code that already exists returns the existing object and creates nothing
            // new.
            var existingConfiguration = BadgeConfigurationCollection.Where(x => x.BadgeCode == badgeCode).DefaultIfEmpty(null).FirstOrDefault();

            if (existingConfiguration != null)
            {
                return existingConfiguration;
            }

            // the badge doesn't have a config entry - have to create one
            var element = new BadgeSettingConfigurationElement();
            element.BadgeCode = badgeCode;
            // A new badge starts with the application-wide default response queue name.
            element.ResponseMessageQueueName = NctsApplicationWideSettings.DefaultResponseQueueName;

            // The element joins the configuration section, and the wrapper joins
            // BadgeConfigurationCollection, so both views stay in step; nothing reaches disk until
            // SaveChanges.
            BadgeSettings.Add(element);

            // create the object representation for ease of use
            var badgeConfiguration = new BadgeConfiguration(element);
            BadgeConfigurationCollection.Add(badgeConfiguration);
            badgeConfiguration.PropertyChanged += OnBadgeConfigurationPropertyChanged;

            // update the transaction ID configuration
            m_IsolatedStorageConfiguration.Add(badgeCode);

            return badgeConfiguration;
        }

        public Boolean RemoveBadgeConfiguration(String badgeCode)
        {
            // Null or empty codes and unknown codes return false and change nothing.
            if (String.IsNullOrEmpty(badgeCode))
            {
                return false;
            }

            var configurationToRemove = BadgeConfigurationCollection.Where(x => x.BadgeCode == badgeCode).DefaultIfEmpty(null).FirstOrDefault();

            if (configurationToRemove == null)
            {
                return false;
            }

            // remove the data objects from collections
            BadgeSettings.Remove(configurationToRemove.BadgeConfigurationElement);
            BadgeConfigurationCollection.Remove(configurationToRemove);

            // remove the isolated storage values
            m_IsolatedStorageConfiguration.Remove(badgeCode);

            return true;
        }

        public void SaveChanges()
        {
            // Validation runs first and throws before any store is written, so a failed save
            // leaves the files untouched.
            EnsureSettingsValid();
            
            // The configuration is saved before the XML rewrite because WriteApplicationSettings
            // reloads the file and would otherwise be overwritten by this save.
            EditableConfiguration.Save();
            WriteApplicationSettings();
            SaveTransactionIdChanges();
        }

        /// <summary>
        /// Public so transaction IDs can be persisted without validating or rewriting the config
        /// file.
        /// </summary>
        public void SaveTransactionIdChanges()
        {
            m_IsolatedStorageConfiguration.Save();
        }

        private void EnsureSettingsValid()
        {
            //Throw an exception if something is wrong
            var resultsCollection = ValidateThis();

            if (resultsCollection.Count() == 0)
            {
                return;
            }

            // For two failures the message is the header line, an empty line, then one " --
            // message" line for each failure.
            StringBuilder errorMsg = new StringBuilder("Unable to save gateway settings for the following reason(s)");
            errorMsg.Append(Environment.NewLine);

            foreach (var result in resultsCollection)
            {
                errorMsg.Append(Environment.NewLine);
                errorMsg.AppendFormat(" -- {0}", result.ErrorMessage);
            }

            throw new InvalidPropertyValueException(errorMsg.ToString());
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        private void RaisePropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion INotifyPropertyChanged Members

        #region Validation methods

        /// <summary>
        /// Validates the whole settings object; SaveChanges relies on this and treats any result as
        /// a failure.
        /// </summary>
        public IEnumerable<IFailedValidationResult> ValidateThis()
        {
            return NctsGatewaySettingsValidator.ValidateThis(this);
        }

        public IEnumerable<IFailedValidationResult> ValidateApplicationSettings()
        {
            return NctsGatewaySettingsValidator.ValidateApplicationSettings(this);
        }

        public IEnumerable<IFailedValidationResult> ValidateAllBadgeSettings()
        {
            return NctsGatewaySettingsValidator.ValidateAllBadgeSettings(this);
        }

        /// <summary>
        /// Validates a single badge, without needing this object's other settings.
        /// </summary>
        public IEnumerable<IFailedValidationResult> ValidateBadgeSettings(BadgeConfiguration badgeToValidate)
        {
            return NctsGatewaySettingsValidator.ValidateBadgeSettings(badgeToValidate);
        }

        #endregion
    }
}
