/*
 * Holds the settings an installer gathers as bindable properties: database connection strings,
 * file locations and certificate flags, organisation details, repository paths, gateway and
 * service switches, server address options and service-account credentials. Every setter stores
 * its value in a private field and then calls RaisePropertyChanged with that property's name.
 * RaisePropertyChanged raises PropertyChanged through the Control given to the constructor. The
 * two password properties carry JsonIgnore, so Newtonsoft.Json leaves them out when this object is
 * serialized. The constructor starts OrganisationCountry at "GB"; every other setting starts at
 * its type default.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask
{
    /// <summary>
    /// Setters do no validation. They accept any value, including null or empty strings, and never
    /// compare it with the current one. Assigning the same value twice therefore raises two
    /// notifications, and a binding that writes back on change will see every write.
    /// </summary>
    public class InstallationMetaData : IInstallationMetaData, INotifyPropertyChanged
    {
        // ReSharper disable once RedundantDefaultMemberInitializer
        private readonly Control m_Control;
        // ReSharper disable NotAccessedField.Local
        private string m_ServiceAccountPasswordConfirmation = default(string);
        private string m_ServiceAccountPassword = default(string);
        /// <summary>
        /// Unlike the two password fields, the user name's property has no JsonIgnore and is
        /// serialized with the other settings.
        /// </summary>
        private string m_ServiceAccountUserName = default(string);

        /// <summary>
        /// One switch per gateway. Like every bool field here, each is false until a setter changes
        /// it.
        /// </summary>
        private bool m_CcsukGatewayEnabled;
        private bool m_DrabenixGatewayEnabled;
        private bool m_NctsGatewayEnabled;
        private bool m_CnsGatewayEnabled;
        private bool m_McpGatewayEnabled;

        /// <summary>
        /// Held as a plain string. Nothing in this class parses it or checks that it is a
        /// well-formed address.
        /// </summary>
        private string m_SequoiaServerIpAddress;
        private bool m_AssignSequoiaServerDnsEntry;

        /// <summary>
        /// Repository and store paths are kept as entered. No existence, format or
        /// trailing-separator checks are made here.
        /// </summary>
        private string m_LogFileRepository;
        private string m_TariffRepository;
        private string m_DocumentStoreLocation;

        private string m_OrganisationFax;
        private string m_OrganisationPhone;
        private string m_OrganisationEori;
        private string m_OrganisationCountry;
        private string m_OrganisationPostCode;
        private string m_OrganisationCounty;
        private string m_OrganisationCity;
        private string m_OrganisationStreet2;
        private string m_OrganisationStreet1;
        private string m_OrganisationName;

        /// <summary>
        /// Each of the three databases (main, warehouse and caching) has a connection string, a
        /// file location and a DoNotTrustServerCertificate flag. Only the main database also has a
        /// backup switch and a backup location.
        /// </summary>
        private string m_SequoiaCachingFileLocation;
        private string m_SequoiaCachingConnectionString;
        private string m_SequoiaWarehouseDbConfigurationFileLocation;
        private string m_SequoiaWarehouseDbConfigurationConnectionString;
        private string m_SequoiaDbConfigurationBackupFileLocation;
        private bool m_SequoiaDbConfigurationBackup;
        private string m_SequoiaDbConfigurationFileLocation;
        private string m_SequoiaDbConfigurationConnectionString;
        private bool m_RebuildSequoiaDataWarehouseDb;
        private bool m_HeliosGatewayEnabled;
        private bool m_ApiIntermediaryServiceEnabled;

        private bool m_SequoiaDbDoNotTrustServerCertificate;
        private bool m_WarehouseDbDoNotTrustServerCertificate;
        private bool m_SequoiaCachingDbDoNotTrustServerCertificate;

        /// <summary>
        /// Every property below follows this shape. The setter assigns the field before raising, so
        /// a handler that reads the property during the notification already sees the new value.
        /// </summary>
        public string SequoiaDbConfigurationConnectionString
        {
            get => m_SequoiaDbConfigurationConnectionString;
            set
            {
                m_SequoiaDbConfigurationConnectionString = value;
                // The name is produced from a lambda that refers to the property itself rather
                // than from a string literal. The compiler checks that reference, so the argument
                // stays tied to this property if it is renamed.
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.SequoiaDbConfigurationConnectionString));
            }
        }

        public string SequoiaDbConfigurationFileLocation
        {
            get => m_SequoiaDbConfigurationFileLocation;
            set
            {
                m_SequoiaDbConfigurationFileLocation = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.SequoiaDbConfigurationFileLocation));
            }
        }

        /// <summary>
        /// Stored independently of SequoiaDbConfigurationBackupFileLocation. Turning this on
        /// neither requires nor fills in a backup location, and turning it off does not clear one.
        /// </summary>
        public bool SequoiaDbConfigurationBackup
        {
            get => m_SequoiaDbConfigurationBackup;
            set
            {
                m_SequoiaDbConfigurationBackup = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.SequoiaDbConfigurationBackup));
            }
        }

        public string SequoiaDbConfigurationBackupFileLocation
        {
            get => m_SequoiaDbConfigurationBackupFileLocation;
            set
            {
                m_SequoiaDbConfigurationBackupFileLocation = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.SequoiaDbConfigurationBackupFileLocation));
            }
        }

        public bool SequoiaDbDoNotTrustServerCertificate
        {
            get => m_SequoiaDbDoNotTrustServerCertificate;
            set
            {
                m_SequoiaDbDoNotTrustServerCertificate = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.SequoiaDbDoNotTrustServerCertificate));
            }
        }

        public string SequoiaWarehouseDbConfigurationConnectionString
        {
            get => m_SequoiaWarehouseDbConfigurationConnectionString;
            set
            {
                m_SequoiaWarehouseDbConfigurationConnectionString = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.SequoiaWarehouseDbConfigurationConnectionString));
            }
        }

        public string SequoiaWarehouseDbConfigurationFileLocation
        {
            get => m_SequoiaWarehouseDbConfigurationFileLocation;
            set
            {
                m_SequoiaWarehouseDbConfigurationFileLocation = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.SequoiaWarehouseDbConfigurationFileLocation));
            }
        }

        public bool WarehouseDbDoNotTrustServerCertificate
        {
            get => m_WarehouseDbDoNotTrustServerCertificate;
            set
            {
                m_WarehouseDbDoNotTrustServerCertificate = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.WarehouseDbDoNotTrustServerCertificate));
            }
        }

        public string SequoiaCachingConnectionString
        {
            get => m_SequoiaCachingConnectionString;
            set
            {
                m_SequoiaCachingConnectionString = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.SequoiaCachingConnectionString));
            }
        }

        public string SequoiaCachingFileLocation
        {
            get => m_SequoiaCachingFileLocation;
            set
            {
                m_SequoiaCachingFileLocation = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.SequoiaCachingFileLocation));
            }
        }

        public bool SequoiaCachingDbDoNotTrustServerCertificate
        {
            get => m_SequoiaCachingDbDoNotTrustServerCertificate;
            set
            {
                m_SequoiaCachingDbDoNotTrustServerCertificate = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.SequoiaCachingDbDoNotTrustServerCertificate));
            }
        }

        /// <summary>
        /// Organisation details are free text with no length or format rules. Of the organisation
        /// fields, only OrganisationCountry gets a starting value, which the constructor sets.
        /// </summary>
        public string OrganisationName
        {
            get => m_OrganisationName;
            set
            {
                m_OrganisationName = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.OrganisationName));
            }
        }

        public string OrganisationStreet1
        {
            get => m_OrganisationStreet1;
            set
            {
                m_OrganisationStreet1 = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.OrganisationStreet1));
            }
        }

        public string OrganisationStreet2
        {
            get => m_OrganisationStreet2;
            set
            {
                m_OrganisationStreet2 = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.OrganisationStreet2));
            }
        }

        public string OrganisationCity
        {
            get => m_OrganisationCity;
            set
            {
                m_OrganisationCity = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.OrganisationCity));
            }
        }

        public string OrganisationCounty
        {
            get => m_OrganisationCounty;
            set
            {
                m_OrganisationCounty = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.OrganisationCounty));
            }
        }

        public string OrganisationPostCode
        {
            get => m_OrganisationPostCode;
            set
            {
                m_OrganisationPostCode = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.OrganisationPostCode));
            }
        }

        public string OrganisationCountry
        {
            get => m_OrganisationCountry;
            set
            {
                m_OrganisationCountry = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.OrganisationCountry));
            }
        }

        public string OrganisationEori
        {
            get => m_OrganisationEori;
            set
            {
                m_OrganisationEori = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.OrganisationEori));
            }
        }

        public string OrganisationPhone
        {
            get => m_OrganisationPhone;
            set
            {
                m_OrganisationPhone = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.OrganisationPhone));
            }
        }

        public string OrganisationFax
        {
            get => m_OrganisationFax;
            set
            {
                m_OrganisationFax = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.OrganisationFax));
            }
        }

        public string DocumentStoreLocation
        {
            get => m_DocumentStoreLocation;
            set
            {
                m_DocumentStoreLocation = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.DocumentStoreLocation));
            }
        }

        public string TariffRepository
        {
            get => m_TariffRepository;
            set
            {
                m_TariffRepository = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.TariffRepository));
            }
        }

        public string LogFileRepository
        {
            get => m_LogFileRepository;
            set
            {
                m_LogFileRepository = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.LogFileRepository));
            }
        }

        /// <summary>
        /// Independent of SequoiaServerIpAddress. Setting this to true does not check that an
        /// address has been entered.
        /// </summary>
        public bool AssignSequoiaServerDnsEntry
        {
            get => m_AssignSequoiaServerDnsEntry;
            set
            {
                m_AssignSequoiaServerDnsEntry = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.AssignSequoiaServerDnsEntry));
            }
        }

        public string SequoiaServerIpAddress
        {
            get => m_SequoiaServerIpAddress;
            set
            {
                m_SequoiaServerIpAddress = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.SequoiaServerIpAddress));
            }
        }

        /// <summary>
        /// Each gateway switch is a separate property with its own notification. Enabling one does
        /// not affect the others, and this class enforces no combination rules among them.
        /// </summary>
        public bool McpGatewayEnabled
        {
            get => m_McpGatewayEnabled;
            set
            {
                m_McpGatewayEnabled = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.McpGatewayEnabled));
            }
        }

        public bool CnsGatewayEnabled
        {
            get => m_CnsGatewayEnabled;
            set
            {
                m_CnsGatewayEnabled = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.CnsGatewayEnabled));
            }
        }

        public bool NctsGatewayEnabled
        {
            get => m_NctsGatewayEnabled;
            set
            {
                m_NctsGatewayEnabled = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.NctsGatewayEnabled));
            }
        }

        public bool DrabenixGatewayEnabled
        {
            get => m_DrabenixGatewayEnabled;
            set
            {
                m_DrabenixGatewayEnabled = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.DrabenixGatewayEnabled));
            }
        }

        public bool CcsukGatewayEnabled
        {
            get => m_CcsukGatewayEnabled;
            set
            {
                m_CcsukGatewayEnabled = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.CcsukGatewayEnabled));
            }
        }

        /// <summary>
        /// The block-bodied getter here returns the field just as the expression-bodied getters
        /// above do.
        /// </summary>
        public bool HeliosGatewayEnabled
        {
            get { return m_HeliosGatewayEnabled; }
            set
            {
                m_HeliosGatewayEnabled = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.HeliosGatewayEnabled));
            }
        }

        public bool ApiIntermediaryServiceEnabled
        {
            get { return m_ApiIntermediaryServiceEnabled; }
            set
            {
                m_ApiIntermediaryServiceEnabled = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.ApiIntermediaryServiceEnabled));
            }
        }

        public string ServiceAccountUserName
        {
            get => m_ServiceAccountUserName;
            set
            {
                m_ServiceAccountUserName = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.ServiceAccountUserName));
            }
        }

        /// <summary>
        /// Newtonsoft.Json skips this property in both directions. JSON written from this object
        /// omits the password, and reading JSON back does not set it.
        /// </summary>
        [JsonIgnore]
        public string ServiceAccountPassword
        {
            get => m_ServiceAccountPassword;
            set
            {
                m_ServiceAccountPassword = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.ServiceAccountPassword));
            }
        }
        /// <summary>
        /// Held apart from ServiceAccountPassword. Nothing in this class compares the two values,
        /// so setting a mismatched confirmation raises its notification like any other change.
        /// </summary>
        [JsonIgnore]
        public string ServiceAccountPasswordConfirmation
        {
            get => m_ServiceAccountPasswordConfirmation;
            set
            {
                m_ServiceAccountPasswordConfirmation = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.ServiceAccountPasswordConfirmation));
            }
        }

        /// <summary>
        /// A plain switch like the others. Setting it only stores the value and notifies, with no
        /// other side effect here.
        /// </summary>
        public bool RebuildSequoiaDataWarehouseDb
        {
            get => m_RebuildSequoiaDataWarehouseDb;
            set
            {
                m_RebuildSequoiaDataWarehouseDb = value;
                RaisePropertyChanged(Utilities.GetMemberName<InstallationMetaData>(x => x.RebuildSequoiaDataWarehouseDb));
            }
        }

        /// <summary>
        /// m_Control is assigned first, so it is already in place before any setter runs
        /// RaisePropertyChanged. No handler can be attached yet while the constructor runs, so the
        /// OrganisationCountry setter finds PropertyChanged null and skips the control call. For
        /// example, a freshly built instance reports OrganisationCountry as "GB" without ever
        /// having raised an event.
        /// </summary>
        public InstallationMetaData(Control control)
        {
            m_Control = control;

            OrganisationCountry = "GB";
        }

        /// <summary>
        /// Returns without touching the control when no handler is attached, which is the state
        /// during construction. Otherwise it passes the raise as a delegate to
        /// m_Control.SafeInvokeSync, so handlers are called from inside that control call rather
        /// than directly from the setter.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                m_Control.SafeInvokeSync(() =>
                {
                    // A new PropertyChangedEventArgs is built for each raise, with this instance
                    // as the sender. A handler subscribed to several objects can therefore tell
                    // both which object and which property changed.
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                });
            }
        }

        /// <summary>
        /// Field-like event. Every handler attached here receives each raise from
        /// RaisePropertyChanged, one per setter call.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
