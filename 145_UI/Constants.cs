/*
 * Holds the shared string names the installer works with: lookup keys, presenter, task and subtask
 * identifiers, short service names and the manifest names of two embedded SQL scripts. All members
 * are compile-time constants except three static fields.
 */
namespace CYRETIX.Sequoia.Server.Installer
{
    public class Constants
    {
        /// <summary>
        /// Each const value is copied into every assembly that compiles against it, so a change
        /// here reaches other assemblies only once they are rebuilt.
        /// </summary>
        public const string InstallationMetaDataKey = "InstallationMetaDataKey";
        /// <summary>
        /// A static field, not a const, so its value is read at run time. Its value ends in Key
        /// although the member name does not, so matching code must use the value, not the name.
        /// </summary>
        public static string ExistingInstallationMetaData = "ExistingInstallationMetaDataKey";
        public const string InstallType = "InstallType";
        /// <summary>
        /// Static like the field above; the stored text differs from the member name by an Is
        /// prefix.
        /// </summary>
        public static string DatabaseBackupAllowed = "IsDatabaseBackupAllowed";
        public const string CyretixDirectory = "CyretixDirectory";
        public const string ServerDirectory = "ServerDirectory";
        public const string MmcDirectory = "MmcDirectory";
        public const string TempBinariesDirectory = "TempBinariesDirectory";
        public const string DoSimpleInstallDelegate = "DoSimpleInstallDelegate";
        public static string PreRequisiteContinueDelegate = "PreRequisiteContinueDelegate";
        public const string PrerequisitePresenterUniqueName = "PrerequisitePresenter";
        /// <summary>
        /// Must match the embedded script's manifest resource name exactly.
        /// EmbeddedResourceContentProvider.GetStringContent passes it to GetManifestResourceStream,
        /// which returns null for an unknown name, so the StreamReader constructor throws.
        /// </summary>
        public const string CachingCreationScriptResourceName = "CYRETIX.Sequoia.Server.Installer.Tasks.CachingDatabaseTask.SubTasks.CreateCachingDatabase.sql";
        /// <summary>
        /// Same exact-match rule as the creation script name above; this one names the script for
        /// an existing caching database.
        /// </summary>
        public const string CachingAlterExistingScriptResourceName = "CYRETIX.Sequoia.Server.Installer.Tasks.CachingDatabaseTask.SubTasks.RebuildCachingDatabase.sql";
        public const string SimpleInstallTaskPresenterIdentifier = "SimpleInstallTaskPresenter";
        public const string TaskSummaryPresenter = "TaskSummaryPresenter";
        public const string SequoiaDatabaseDeploymentPresenterIdentifier = "SequoiaDatabaseDeploymentPresenter";
        public const string CachingDatabaseUpdatePresenterIdentifier = "CachingDatabaseUpdatePresenter";
        public const string DataWarehouseDatabaseDeploymentPresenterIdentifier = "DataWarehouseDatabaseDeploymentPresenter";
        public const string MessageQueueingTaskPresenterIdentifier = "MessageQueueingTaskPresenter";
        /// <summary>
        /// These service names are compared as plain strings, so a change here changes which
        /// service any code using them acts on.
        /// </summary>
        public const string ServiceMonitorName = "asmsmsvc";
        public const string ConfigurationServiceName = "asmcfgsvc";
        public const string PublicationServiceName = "asmpubsvc";
        public const string CcsukGatewayServiceName = "asmccsukgw";
        public const string CnsGatewayServiceName = "asmcnsgw";
        public const string McpGatewayServiceName = "asmmcpgw";
        public const string NctsGatewayServiceName = "asmnctsgw";
        public const string DrabenixGatewayServiceName = "asmdrabenixgw";
        public const string DeployDataWarehouseDatabaseIdentifier = "DeployDataWarehouseDatabase";
        public const string DeploySequoiaDatabaseIdentifier = "DeploySequoiaDatabase";
        public const string DeployCachingDatabaseIdentifier = "DeployCachingDatabase";
        public const string SequoiaCachingDataBaseConfigurationFileUpdaterIdentifier = "UpdateConfigurationFileSequoiaCachingDbTask";
        public const string SequoiaDataBaseConfigurationFileUpdaterIdentifier = "UpdateConfigurationFileSequoiaDbTask";
        public const string ServiceInstallPresenterIdentifier = "ServiceInstallPresenter";
        public const string SequoiaDataWarehouseConfigurationFileUpdaterIdentifier = "UpdateConfigurationFileSequoiaDataWarehouseTask";
        public const string WorksheetTranslatorPresenterUniqueName = "WorksheetTranslatorPresenter";
        public const string ServiceControlPresenters = "ServiceControlPresenters";
        public const string MakeAllFirewallExceptionsSubTaskIdentifier = "ServiceInstallTask://makeAllFirewallExceptionsSubTask";
        public const string SetAllServiceAccountsSubTaskIdentifier = "ServiceInstallTask://setAllServiceAccountsSubTask";
        public const string SetServiceStartupTypeSubTaskIdentifier = "ServiceInstallTask://setServiceStartupTypeSubTask";
        public const string DataDeploymentTaskIdentifier = "DataDeploymentPresenter";
        public const string DeployBorderTransportModeToDeclarationSearchIdentifier = "PopulateBorderTransportModeForDeclarationSearchSubTask";
        public const string ApiIntermediaryServiceName = "asmapiimsvc";
        /// <summary>
        /// The value is the text LicenseServiceUri itself, not an address.
        /// </summary>
        public const string LicenseServiceUri = "LicenseServiceUri";
    }
}
