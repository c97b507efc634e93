/*
 * Core installer contracts: the bindable metadata that task views bind to, a dependency resolver,
 * wrappers for message boxes and asynchronous invocation, and Windows service control with its own
 * status enum.
 */
using System.ComponentModel;
using CYRETIX.Common.Winforms.WindowsServiceControl;
using CYRETIX.Sequoia.Server.Installer.Tasks;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Server.Installer
{

	#region IInstallationMetaData

	/// <summary>
	/// Settings edited through the installer views; INotifyPropertyChanged lets data-bound controls
	/// refresh when a property changes.
	/// </summary>
	public interface IInstallationMetaData : INotifyPropertyChanged
    {
        /// <summary>
        /// Each of the three databases has a connection string, a file location and a
        /// DoNotTrustServerCertificate flag; only this first one also has backup settings.
        /// </summary>
        string SequoiaDbConfigurationConnectionString { get; set; }
	    string SequoiaDbConfigurationFileLocation { get; set; }
        bool SequoiaDbConfigurationBackup { get; set; }
        string SequoiaDbConfigurationBackupFileLocation { get; set; }
        bool SequoiaDbDoNotTrustServerCertificate { get; set; }
        string SequoiaWarehouseDbConfigurationConnectionString { get; set; }
        string SequoiaWarehouseDbConfigurationFileLocation { get; set; }
        bool WarehouseDbDoNotTrustServerCertificate { get; set; }
        string SequoiaCachingConnectionString { get; set; }
        string SequoiaCachingFileLocation { get; set; }
        bool SequoiaCachingDbDoNotTrustServerCertificate { get; set; }
        string OrganisationName { get; set; }
        string OrganisationStreet1 { get; set; }
        string OrganisationStreet2 { get; set; }
        string OrganisationCity { get; set; }
        string OrganisationCounty { get; set; }
        string OrganisationPostCode { get; set; }
        string OrganisationCountry { get; set; }
        string OrganisationEori { get; set; }
        string OrganisationPhone { get; set; }
        string OrganisationFax { get; set; }
        string DocumentStoreLocation { get; set; }
        string TariffRepository { get; set; }
        string LogFileRepository { get; set; }
        bool AssignSequoiaServerDnsEntry { get; set; }
        string SequoiaServerIpAddress { get; set; }
        /// <summary>
        /// The gateway switches are independent booleans, so any combination can be enabled.
        /// </summary>
        bool McpGatewayEnabled { get; set; }
        bool CnsGatewayEnabled { get; set; }
        bool NctsGatewayEnabled { get; set; }
        bool DrabenixGatewayEnabled { get; set; }
        bool CcsukGatewayEnabled { get; set; }
        string ServiceAccountUserName { get; set; }

        /// <summary>
        /// JsonIgnore makes Json.NET serialization of the metadata leave the password out.
        /// </summary>
        [JsonIgnore]
        string ServiceAccountPassword { get; set; }

        /// <summary>
        /// The confirmation is likewise left out of Json.NET output.
        /// </summary>
        [JsonIgnore]
        string ServiceAccountPasswordConfirmation { get; set; }


        /// <summary>
        /// Gets or sets a boolean value indicating if we should allow the installer to retrieve logged data
        /// from the Sequoia Caching database and move into Sequoia Data Warehouse Database.
        /// </summary>
        /// <remarks>
        /// Sequoia.DataWarehouse.Service uses this database (if it exists) through the life of this installation
        /// so we have to check that the service is NOT running before we allow the retrieval to take place.
        /// </remarks>
        bool RebuildSequoiaDataWarehouseDb { get; set; }
        bool HeliosGatewayEnabled { get; set; }

        bool ApiIntermediaryServiceEnabled { get; set; }
	}

    #endregion

    #region IIocContainer

    /// <summary>
    /// Minimal service locator: resolves one instance by type, optionally by registration name, or
    /// every registration of a type.
    /// </summary>
    public interface IIocContainer
    {
        T Resolve<T>();
        T Resolve<T>(string name);
        System.Collections.Generic.IEnumerable<T> ResolveAll<T>();
    }

    #endregion

    #region IMessageBoxWrapper

    /// <summary>
    /// Mirrors the MessageBox.Show overloads that take an owner window, so asking the user goes
    /// through an injectable object.
    /// </summary>
    public interface IMessageBoxWrapper
    {
        System.Windows.Forms.DialogResult Show(System.Windows.Forms.IWin32Window owner, string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon);
        System.Windows.Forms.DialogResult Show(System.Windows.Forms.IWin32Window owner, string text, string caption);
        System.Windows.Forms.DialogResult Show(System.Windows.Forms.IWin32Window owner, string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton, System.Windows.Forms.MessageBoxOptions options);
    }

    #endregion

    #region ISafeInvoker

    /// <summary>
    /// Runs a delegate asynchronously, with or without one typed argument; both overloads return
    /// void, so callers get no completion signal.
    /// </summary>
    public interface ISafeInvoker
    {
        void SafeInvokeAsync(System.Action methodToCall);
        void SafeInvokeAsync<T>(System.Action<T> methodToCall, T param1);
    }

	#endregion

	#region IWindowsServiceController

	/// <summary>
	/// Manages Windows services by service name: startup mode, start, stop, kill, status and run-as
	/// account.
	/// </summary>
	public interface IWindowsServiceController
    {
        ServiceStartupMode GetServiceStartupMode(string serviceName);
        /// <summary>
        /// StartService returns a success flag while StopService returns nothing, so only starts
        /// report a result through the return value.
        /// </summary>
        bool StartService(string serviceName);
        void StopService(string serviceName);
        ServiceControllerStatus GetServiceControllerStatus(string serviceName);
        System.Collections.Generic.List<IWindowsServiceInformation> GetInstalledServiceInformation();
        /// <summary>
        /// Applies one user name and password to the named services and returns a
        /// ServiceAccountStatus for each string key.
        /// </summary>
        System.Collections.Generic.IDictionary<string, ServiceAccountStatus> SetServiceAccounts(string[] serviceAccountNames, string userName, string password);
        string GetServiceAccount(string serviceName);
        bool SetStartupMode(string serviceName, ServiceStartupMode mode);
        void KillService(string serviceName);
    }
    /// <summary>
    /// Read-only snapshot of one installed service, as listed by GetInstalledServiceInformation.
    /// </summary>
    public interface IWindowsServiceInformation
    {
        string DisplayName { get; }
        string ServiceName { get; }
        ServiceControllerStatus Status { get; }
    }

    #endregion

    #region enumerations

    /// <summary>
    /// Stopped is set to 1 and the later members count up implicitly: StartPending is 2, Running 4,
    /// Paused 7 and Unknown 8.
    /// </summary>
    public enum ServiceControllerStatus {
        Stopped = 1,
        StartPending,
        StopPending,
        Running,
        ContinuePending,
        PausePending,
        Paused,
        Unknown
    }

    #endregion

}
