/*
 * Loads, exposes, edits and saves the settings held in the CNS gateway executable's .config file,
 * and raises PropertyChanged as they change. ReadSettings checks that the file exists, reads the
 * gatewayConfiguration section (badges and proxy) through ConfigurationManager, then parses the
 * applicationSettings values straight from the XML, then starts a file watcher that rereads
 * everything about three seconds after the file changes. The application-wide properties forward
 * to CnsApplicationWideSettings and the proxy properties to ProxySettings, so both need a
 * successful ReadSettings first. SaveChanges validates, pauses the watcher, saves the
 * configuration section, then rewrites the applicationSettings element by hand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Configuration.GatewaysCommon;

namespace CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration
{
    /// <summary>
    /// GatewaySettings class
    /// </summary>
    public class CnsGatewaySettings : INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// One logger shared by every instance of this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(CnsGatewaySettings));

        #region File Wtaching Fields

        /// <summary>
        /// Created once by SetupConfigurationFileWatcher and kept for the object's lifetime;
        /// SaveChanges switches its events off and on around its own writes.
        /// </summary>
        private IFileSystemWatcherWrapper m_FileSystemWatcher;
        /// <summary>
        /// One-shot reload timer; while it is non-null a reload is already pending, and further
        /// change events are ignored.
        /// </summary>
        private Timer m_ReloadTimer;

        #endregion File Wtaching Fields

        #endregion

        #region Configuration Exe Fields

        /// <summary>
        /// Executable path handed to ConfigurationManager.OpenExeConfiguration, which opens the
        /// matching .config file next to it.
        /// </summary>
        internal string m_ConfigurationDllFileName;
        /// <summary>
        /// Path of the .config file itself, which is loaded and saved directly as XML and watched
        /// for changes.
        /// </summary>
        internal string m_ConfigurationDllConfigFileName;

        #endregion Configuration Exe Fields

        #region Protected Fields
        /// <summary>
        /// Gets or sets the Badge Setting Collection Configuration
        /// </summary>
        /// <value>The badge setting.</value>
        protected BadgeSettingConfigurationElementCollection BadgeSettings { get; private set; }

        /// <summary>
        /// Badge Configuration Collection
        /// </summary>
        public List<BadgeConfiguration> BadgeConfigurationCollection { get; private set; }

        /// <summary>
        /// Gets or sets the Proxy Setting Collection Configuration
        /// </summary>
        /// <value>The badge setting.</value>
        public GatewaySettingProxyConfigurationElement ProxySettings { get; private set; }
        #endregion

        #region Public Properties

        #region Public Application Wide Settings Properties
        /// <summary>
        /// Property to hold WCF Web Service Endpoint
        /// </summary>
        public string MailboxWebServiceUri
        {
            get
            {
                // Reads through CnsApplicationWideSettings, which is only assigned by
                // ReadApplicationSettings, so ReadSettings must have returned true before this is
                // used.
                return (CnsApplicationWideSettings.MailboxWebServiceUri);
            }
            set
            {
                CnsApplicationWideSettings.MailboxWebServiceUri = value;
                // Raises the event directly. Changes made on CnsApplicationWideSettings itself
                // reach listeners through OnCnsApplicationWideSettingsPropertyChanged instead.
                RaisePropertyChanged(this.GetMemberName(x => x.MailboxWebServiceUri));
            }
        }

        /// <summary>
        /// Property to hold WCF Web Service Endpoint
        /// </summary>
        public string ChiefEdiWebServiceUri
        {
            get
            {
                return (CnsApplicationWideSettings.ChiefEdiWebServiceUri);
            }
            set
            {
                CnsApplicationWideSettings.ChiefEdiWebServiceUri = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ChiefEdiWebServiceUri));
            }
        }

        /// <summary>
        /// Property to hold MSMQ Engine Queue Name
        /// </summary>
        public string OrchestrationEngineQueueName
        {
            get
            {
                return CnsApplicationWideSettings.OrchestrationEngineQueueName;
            }
            set
            {
                CnsApplicationWideSettings.OrchestrationEngineQueueName = value;
                // The value is kept in memory until SaveChanges writes it back as the
                // orchestrationEngineQueueName setting.
                RaisePropertyChanged(this.GetMemberName(x => x.OrchestrationEngineQueueName));
            }
        }

        /// <summary>
        /// Property to hold poll interval
        /// </summary>
        public int PollInterval
        {
            get
            {
                return CnsApplicationWideSettings.PollInterval;
            }
            set
            {
                // Written back by WriteApplicationSettings as a decimal string, e.g. 30 becomes
                // "30", which Convert.ToInt32 reads back on the next load.
                CnsApplicationWideSettings.PollInterval = value;
                RaisePropertyChanged(this.GetMemberName(x => x.PollInterval));
            }
        }


        /// <summary>
        /// Boolean value which dictates whether to use the TLS enabled WCF Binding,
        /// when communicating with a web service other than CHIEF
        /// </summary>
        public Boolean UseTlsProtocol
        {
            get
            {
                return CnsApplicationWideSettings.UseTlsProtocol;
            }
            set
            {
                // Persisted as "True" or "False" through bool.ToString, the form Convert.ToBoolean
                // accepts when the file is read again.
                CnsApplicationWideSettings.UseTlsProtocol = value;
                RaisePropertyChanged(this.GetMemberName(x => x.UseTlsProtocol));
            }
        }

        #region Public Application Wide Proxy Settings Properties
        /// <summary>
        /// Boolean value which dictates whether to use a Http Proxy or not
        /// </summary>
        public Boolean UseProxy
        {
            get
            {
                // ProxySettings comes from the gatewayConfiguration section and stays unassigned
                // if ReadGatewaySettings finds no such section.
                return (ProxySettings.UseProxy);
            }
            set
            {
                ProxySettings.UseProxy = value;
                // The element's own changes are also forwarded through
                // OnProxySettingsPropertyChanged, so listeners can receive a second notification
                // under a prefixed name.
                RaisePropertyChanged(this.GetMemberName(x => x.UseProxy));
            }
        }
        /// <summary>
        /// The URL of the Proxy Server to use
        /// </summary>
        public String ProxyServer
        {
            get
            {
                return (ProxySettings.Server);
            }
            set
            {
                ProxySettings.Server = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ProxyServer));
            }
        }
        /// <summary>
        /// The port the Proxy Server runs on
        /// </summary>
        public Int32 ProxyPort
        {
            get
            {
                return (ProxySettings.Port);
            }
            set
            {
                ProxySettings.Port = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ProxyPort));
            }
        }
        /// <summary>
        /// The username to authenticate against (if needed) the Proxy Server with 
        /// </summary>
        public String ProxyLoginName
        {
            get
            {
                return (ProxySettings.LoginName);
            }
            set
            {
                ProxySettings.LoginName = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ProxyLoginName));
            }
        }
        /// <summary>
        /// The Password to authenticate against (if needed) the Proxy Server with 
        /// </summary>
        public String ProxyPassword
        {
            get
            {
                // The stored value is the encrypted form written by the setter below.
                string result = ProxySettings.Password;

                // Decrypts only when the proxy is enabled and a password is stored. With UseProxy
                // false this returns an empty string even if an encrypted password exists in the
                // file.
                if (UseProxy && !String.IsNullOrEmpty(result))
                {
                    result = GatewayDesEncryption.Decrypt(result);
                }
                else
                {
                    result = String.Empty;
                }

                return result;
            }
            set
            {
                // Null or empty values are stored unencrypted, which keeps them empty so the
                // getter's IsNullOrEmpty check skips decryption.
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

        #region Private Fields

        /// <summary>
        /// Replaced by a new object on every ReadApplicationSettings call, including reloads, and
        /// never left null once that method has run.
        /// </summary>
        internal CnsApplicationSettings CnsApplicationWideSettings { get; private set; }

        #endregion Private Fields

        #region Configuration File Properties

        /// <summary>
        /// Gets or sets the editable configuration.
        /// </summary>
        /// <value>The editable configuration.</value>
        protected System.Configuration.Configuration EditableConfiguration { get; private set; }

        #endregion configurationFile Properties

        #endregion Public Application Wide Proxy Settings Properties

        #endregion Public Application Wdie Settings Properties

        #endregion


        #region Constructors

        /// <summary>
        /// Initialises a new instance of the Gateway settings class
        /// </summary>
        public CnsGatewaySettings()
        {
            // Both file names are fixed and resolved in the folder of the executing assembly, not
            // the current working directory.
            string configurationExeFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            m_ConfigurationDllFileName = Path.Combine(configurationExeFilePath, "CYRETIX.Sequoia.Gateways.Cns.exe");
            m_ConfigurationDllConfigFileName = Path.Combine(configurationExeFilePath, "CYRETIX.Sequoia.Gateways.Cns.exe.config");
        }

        #endregion

        #region Method Overloads

        /// <summary>
        /// Reads the common gateway settings.
        /// </summary>
        public bool ReadSettings()
        {
            IFileWrapper configFile;
            try
            {
                // If building the wrapper throws, the path could not be used, so the method gives
                // up without touching any settings.
                configFile = new FileWrapper(m_ConfigurationDllConfigFileName);
            }
            catch (Exception)
            {
                //Can not determine proper filename from exe, likely due to running in virtstudio
                return false;
            }

            // A missing file returns false before any reading, leaving earlier settings in place
            // and starting no watcher.
            if (!configFile.Exists)
                return false;

            // Gateway settings are read first, then application settings; each step reassigns its
            // objects and subscribes a fresh PropertyChanged handler.
            ReadGatewaySettings();
            ReadApplicationSettings();

            // Only start watching for file changes if we know we could get successfully parse the exe name
            SetupConfigurationFileWatcher();

            // Parse errors in the application settings, such as a non-numeric pollInterval, are
            // not caught here and propagate to the caller instead of returning false.
            return true;
        }

        #region File Watching Helpers Methods

        /// <summary>
        /// Sets up the configuration file watcher.
        /// </summary>
        private void SetupConfigurationFileWatcher()
        {
            // Reloads call ReadSettings again, so this guard keeps a single watcher rather than
            // stacking one per reload.
            if (m_FileSystemWatcher != null)
                return;

            try
            {
                // Watches only the one config file name within its directory.
                m_FileSystemWatcher = new FileSystemWatcherWrapper(
                    PathWrapper.GetDirectoryName(m_ConfigurationDllConfigFileName),
                    PathWrapper.GetFileName(m_ConfigurationDllConfigFileName));

                m_FileSystemWatcher.Changed += OnConfigurationFileChanged;

                Logger.InfoFormat("Starting to watch configuration file {0} for changes", m_ConfigurationDllConfigFileName);
                // Events are enabled only after the handler is attached, so no change goes
                // unhandled.
                m_FileSystemWatcher.EnableRaisingEvents = true;
            }
            catch (Exception e)
            {
                // A watcher failure is logged and swallowed, so ReadSettings still returns true
                // with the settings loaded but without automatic reloading.
                Logger.Error("An unexpected error occured when trying to watch the configuration file for changes", e);
            }
        }

        /// <summary>
        /// Called when [configuration file changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="FileSystemEventArgs"/> instance containing the event data.</param>
        private void OnConfigurationFileChanged(object sender, FileSystemEventArgs e)
        {
            // Created, Deleted and Renamed notifications are ignored; only content changes trigger
            // a reload.
            if (e.ChangeType != WatcherChangeTypes.Changed)
                return;

            // A single save can raise several Changed events; while a reload is pending they are
            // dropped, so a burst leads to one reload.
            if (m_ReloadTimer != null)
                return;

            // The timer below fires once after three seconds; its period of -1 milliseconds means
            // it never repeats. A change at t=0 leads to a reload at about t=3s.
            Logger.Debug("Reloading settings...");

            // Disabled auto-reset timer using a negative period
            m_ReloadTimer = new Timer(ReloadSettings, null, new TimeSpan(0, 0, 0, 3), new TimeSpan(0, 0, 0, 0, -1));
        }

        /// <summary>
        /// Called when [reload configuration file].
        /// </summary>
        /// <param name="state">The state.</param>
        private void ReloadSettings(object state)
        {
            // Runs on a thread-pool thread.
            Logger.Warn("Reloading settings now...");
            // The timer is cleared before reading, so a change made during the reload schedules
            // another one.
            m_ReloadTimer.Dispose();
            m_ReloadTimer = null;

            try
            {
                // The boolean result is ignored; a missing file simply leaves the previous
                // settings in effect.
                ReadSettings();
            }
            catch (Exception e)
            {
                Logger.Error("An unexpected error occured when reloading the configuration file", e);
            }
        }

        #endregion File Watching Helpers Methods

        #region Read/Write Helpers

        /// <summary>
        /// Reads the general gateway settings.
        /// </summary>
        private void ReadApplicationSettings()
        {
            //Read appSettings without using the .Net ConfigurationManager class (used for reading .Net configuration files)
            //as it crashes when being run under Map Specs with a Platform Supplied Non-Standard Config File Structure
            //Not a clean implementation but one that isn't utilizing the troublesome config file
            //.NetConfigurationManager class
            var configDocument = XDocument.Load(m_ConfigurationDllConfigFileName);

            // Using try/catch as I was having the following issue with LINQ with null values where the NREs where being thrown from deeper within the Main method, which was odd
            // http://stackoverflow.com/questions/9322080/is-it-possible-to-get-systemnullreferenceexception-inside-linq-query
            try
            {
                // Takes the first settings element and looks up each value by its name attribute.
                // If any one setting or name attribute is missing, FirstOrDefault gives null and
                // reading .Value throws NullReferenceException. A bad number or boolean throws a
                // format exception instead, which is not caught here.
                CnsApplicationWideSettings = (from configSection in configDocument.Descendants("CYRETIX.Sequoia.Gateways.Cns.Properties.Settings")
                                              select new CnsApplicationSettings
                                              {
                                                  ChiefEdiWebServiceUri =
                                                      (from x in configSection.Elements("setting")
                                                       where
                                                           x.Attribute("name").Value == "chiefEdiWebServiceUri"
                                                       select x).FirstOrDefault().Value,

                                                  MailboxWebServiceUri =
                                                      (from x in configSection.Elements("setting")
                                                       where
                                                           x.Attribute("name").Value == "mailBoxWebServiceUri"
                                                       select x).FirstOrDefault().Value,

                                                  OrchestrationEngineQueueName =
                                                      (from x in configSection.Elements("setting")
                                                       where
                                                           x.Attribute("name").Value == "orchestrationEngineQueueName"
                                                       select x).FirstOrDefault().Value,

                                                  DefaultResponseQueueName =
                                                      (from x in configSection.Elements("setting")
                                                       where
                                                           x.Attribute("name").Value == "defaultResponseQueueName"
                                                       select x).FirstOrDefault().Value,

                                                  PollInterval =
                                                      Convert.ToInt32((from x in configSection.Elements("setting")
                                                                       where
                                                                           x.Attribute("name").Value == "pollInterval"
                                                                       select x).FirstOrDefault().Value),

                                                  UseTlsProtocol =
                                                      Convert.ToBoolean((from x in configSection.Elements("setting")
                                                                         where
                                                                             x.Attribute("name").Value ==
                                                                             "useTlsProtocol"
                                                                         select x).FirstOrDefault().Value),
                                              }).DefaultIfEmpty().FirstOrDefault();
            }
            catch (NullReferenceException)
            {
                // One missing setting discards all values and falls back to a default-constructed
                // settings object.
                CnsApplicationWideSettings = new CnsApplicationSettings();
            }

            // When the document has no settings element, DefaultIfEmpty yields a single null,
            // which is replaced here.
            if (CnsApplicationWideSettings == null)
            {
                CnsApplicationWideSettings = new CnsApplicationSettings();
            }

            // Subscribed on the new object so its changes are re-raised from this class.
            CnsApplicationWideSettings.PropertyChanged += OnCnsApplicationWideSettingsPropertyChanged;
        }

        private void OnCnsApplicationWideSettingsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-raises with the same property name and this object as sender.
            RaisePropertyChanged(e.PropertyName);
        }

        private void OnProxySettingsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Port is forwarded under its own name; every other element property gets a "Proxy"
            // prefix, e.g. Server becomes "ProxyServer", matching the ProxyServer property.
            if (e.PropertyName == Utilities.GetMemberName<GatewaySettingProxyConfigurationElement>(x => x.Port))
            {
                RaisePropertyChanged(e.PropertyName);
            }
            else
            {
                RaisePropertyChanged("Proxy" + e.PropertyName);
            }
        }

        /// <summary>
        /// Writes the general gateway settings.
        /// </summary>
        private void WriteApplicationSettings()
        {
            // Rebuilds the whole settings group from memory in a fixed order.
            // DefaultResponseQueueName is included even though this class exposes no property for
            // it, so its loaded value round-trips unchanged.
            var settingsElement = new XElement("CYRETIX.Sequoia.Gateways.Cns.Properties.Settings",
                                               MakeSetting("chiefEdiWebServiceUri", CnsApplicationWideSettings.ChiefEdiWebServiceUri),
                                               MakeSetting("mailBoxWebServiceUri", CnsApplicationWideSettings.MailboxWebServiceUri),
                                               MakeSetting("orchestrationEngineQueueName", CnsApplicationWideSettings.OrchestrationEngineQueueName),
                                               MakeSetting("defaultResponseQueueName", CnsApplicationWideSettings.DefaultResponseQueueName),
                                               MakeSetting("pollInterval", CnsApplicationWideSettings.PollInterval),
                                               MakeSetting("useTlsProtocol", CnsApplicationWideSettings.UseTlsProtocol));

            // Loaded after EditableConfiguration.Save, so the section changes just written are
            // kept when this document is saved.
            var configDocument = XDocument.Load(m_ConfigurationDllConfigFileName);

            // Expects applicationSettings directly under the root; if it is absent, Element
            // returns null and the Add below throws.
            var settingsSection = configDocument.Root.Element("applicationSettings");

            //Clear any existing settings
            if (settingsSection.Descendants().Count() > 0)
            {
                // Removes every child of applicationSettings, including any other settings groups,
                // before the single rebuilt element is added.
                settingsSection.RemoveNodes();
            }

            settingsSection.Add(settingsElement);

            // This write changes the watched file, which is why SaveChanges disables the watcher's
            // events around it.
            configDocument.Save(m_ConfigurationDllConfigFileName);
        }

        private XElement MakeSetting(string settingName, string settingValue)
        {
            // The value goes in a child value element; the reader takes the setting's concatenated
            // text, which is this value.
            var setting = new XElement("setting", new XElement("value", settingValue));
            setting.SetAttributeValue("name", settingName);
            setting.SetAttributeValue("serializeAs", "String");

            return setting;
        }

        private XElement MakeSetting(string settingName, int settingValue)
        {
            // Uses the current culture's integer format, e.g. 5000 gives "5000".
            return MakeSetting(settingName, settingValue.ToString());
        }

        private XElement MakeSetting(string settingName, bool settingValue)
        {
            // Gives "True" or "False".
            return MakeSetting(settingName, settingValue.ToString());
        }

        /// <summary>
        /// Reads the specific gateway settings.
        /// </summary>
        private void ReadGatewaySettings()
        {
            // Keeps the opened configuration so that SaveChanges can write section edits back
            // through it.
            EditableConfiguration = ConfigurationManager.OpenExeConfiguration(m_ConfigurationDllFileName);

            var gatewaySectionGroup = EditableConfiguration.GetSection("gatewayConfiguration") as GatewaySettingConfigurationSection;

            // Without the section, BadgeSettings, BadgeConfigurationCollection and ProxySettings
            // keep their earlier values, which on the first read means none.
            if (gatewaySectionGroup == null)
                return;

            BadgeSettings = gatewaySectionGroup.Badges;
            // Rebuilt from scratch, with one wrapper per configured badge in file order; each
            // wrapper keeps its element so it can later be removed from BadgeSettings.
            BadgeConfigurationCollection = new List<BadgeConfiguration>();
            foreach (BadgeSettingConfigurationElement badge in BadgeSettings)
            {
                BadgeConfigurationCollection.Add(new BadgeConfiguration(badge));
            }

            ProxySettings = gatewaySectionGroup.ProxyConfiguration;
            // Subscribed on the newly read element so proxy changes reach this object's listeners.
            ProxySettings.PropertyChanged += OnProxySettingsPropertyChanged;
        }

        #endregion

        #endregion

        #region Badge Configuration

        /// <summary>
        /// Add Badge configuration for specified chief role
        /// </summary>
        public BadgeConfiguration AddBadgeConfiguration(string chiefRole)
        {
            // Roles are compared with exact, case-sensitive string equality, and an existing entry
            // is returned as is, so a role is never added twice.
            var existingBadgeConfiguration = BadgeConfigurationCollection.Where(x => x.ChiefRole == chiefRole).DefaultIfEmpty().FirstOrDefault();
            if (existingBadgeConfiguration != null)
                return existingBadgeConfiguration;


            var badgeConfigurationElement = new BadgeSettingConfigurationElement();
            badgeConfigurationElement.ChiefRole = chiefRole;
            // A new badge starts with the application-wide default response queue.
            badgeConfigurationElement.ResponseMessageQueueName = CnsApplicationWideSettings.DefaultResponseQueueName;

            // Added to both the configuration collection, which EditableConfiguration.Save
            // persists, and the wrapper list; nothing reaches the file until SaveChanges.
            BadgeSettings.Add(badgeConfigurationElement);
            var badgeConfiguration = new BadgeConfiguration(badgeConfigurationElement);
            BadgeConfigurationCollection.Add(badgeConfiguration);

            return badgeConfiguration;
        }

        /// <summary>
        /// Remove Badge configuration for specified chief role
        /// </summary>
        public bool RemoveBadgeConfiguration(string chiefRole)
        {
            // Null or empty roles are rejected without a lookup.
            if (String.IsNullOrEmpty(chiefRole)) return false;

            var existingBadgeConfiguration = BadgeConfigurationCollection.Where(x => x.ChiefRole == chiefRole).DefaultIfEmpty().FirstOrDefault();

            if (existingBadgeConfiguration == null) return false;

            // Both collections are kept in step; the removal is written to disk only by
            // SaveChanges.
            BadgeSettings.Remove(existingBadgeConfiguration.BadgeConfigurationElement);
            BadgeConfigurationCollection.Remove(existingBadgeConfiguration);

            return true;
        }
        #endregion

        #region Save Configuration

        /// <summary>
        /// Saves the changes.
        /// </summary>
        public void SaveChanges()
        {
            // Throws before anything is written, so invalid settings leave the file untouched.
            EnsureSettingsValid();

            // Stops the two writes below from triggering a reload of this object's own changes.
            if (m_FileSystemWatcher != null)
            {
                m_FileSystemWatcher.EnableRaisingEvents = false;
            }

            // Must come before WriteApplicationSettings, which reloads the file from disk and
            // would otherwise be overwritten by this save.
            EditableConfiguration.Save(); // Sections marked as ConfigurationSectionGroups get saved here

            WriteApplicationSettings(); // Others must still be serialized manually

            if (m_FileSystemWatcher != null)
            {
                // Events are turned back on for outside edits made after the save.
                m_FileSystemWatcher.EnableRaisingEvents = true;
            }
        }

        private void EnsureSettingsValid()
        {
            // Any failed result blocks the save.
            IEnumerable<IFailedValidationResult> validationErrorResults = ValidateThis();

            if (validationErrorResults.Count() == 0)
                return;

            // Produces a header line followed by one " -- message" line per failure.
            var sb = new StringBuilder("Unable to save gateway settings for the following reason(s)");
            sb.Append(Environment.NewLine);

            foreach (var validationErrorResult in validationErrorResults)
            {
                sb.Append(Environment.NewLine);
                sb.AppendFormat(" -- {0}", validationErrorResult.ErrorMessage);
            }
            throw new InvalidPropertyValueException(sb.ToString());
        }

        #endregion Save Configuration

        #region Validation

        /// <summary>
        /// Validates this instance.
        /// </summary>
        public IEnumerable<IFailedValidationResult> ValidateThis()
        {
            // Validation rules live in CnsGatewaySettingsValidator; this and the methods below
            // only pass this object or the given badge to it.
            return CnsGatewaySettingsValidator.ValidateThis(this);
        }

        /// <summary>
        /// Validates the application settings.
        /// </summary>
        public IEnumerable<IFailedValidationResult> ValidateApplicationSettings()
        {
            return CnsGatewaySettingsValidator.ValidateApplicationSettings(this);
        }

        /// <summary>
        /// Validates all badge settings.
        /// </summary>
        public IEnumerable<IFailedValidationResult> ValidateAllBadgeSettings()
        {
            return CnsGatewaySettingsValidator.ValidateAllBadgeSettings(this);
        }

        /// <summary>
        /// Validates the badge settings.
        /// </summary>
        /// <param name="badgeToValidate">The badge to validate.</param>
        public IEnumerable<IFailedValidationResult> ValidateBadgeSettings(BadgeConfiguration badgeToValidate)
        {
            return CnsGatewaySettingsValidator.ValidateBadgeSettings(badgeToValidate);
        }

        #endregion Validation

        #region Methods
        private void RaisePropertyChanged(string name)
        {
            // With no subscribers, the event field is null and nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion Methods

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised by the property setters and by the two handlers that forward changes from
        /// CnsApplicationWideSettings and ProxySettings.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        
    }
}
