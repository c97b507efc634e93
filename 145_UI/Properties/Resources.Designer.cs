namespace CYRETIX.Sequoia.Server.Installer.Properties
{
    using System.Drawing;

    /// <summary>
    /// Gets the resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Prevents a default instance of the <see cref="Resources"/> class from being created.
        /// </summary>
        internal Resources()
        {
        }

        /// <summary>
        /// Gets the resource manager.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CYRETIX.Sequoia.Server.Installer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }

                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }

            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Gets the add.
        /// </summary>
        public static Bitmap add => ((Bitmap)(ResourceManager.GetObject("add", resourceCulture)));
        public static string AddBadgeConfigurationTooltip => ResourceManager.GetString("AddBadgeConfigurationTooltip", resourceCulture);
        public static string AddDefaultPrinterToBadgeTooltip => ResourceManager.GetString("AddDefaultPrinterToBadgeTooltip", resourceCulture);
        public static string AddDefaultPrinterToRoleTooltip => ResourceManager.GetString("AddDefaultPrinterToRoleTooltip", resourceCulture);
        public static string AddReportSpecificConfigurationToBadgeTooltip => ResourceManager.GetString("AddReportSpecificConfigurationToBadgeTooltip", resourceCulture);
        public static string AddReportSpecificConfigurationToRoleTooltip => ResourceManager.GetString("AddReportSpecificConfigurationToRoleTooltip", resourceCulture);
        public static string AddRoleConfigurationTooltip => ResourceManager.GetString("AddRoleConfigurationTooltip", resourceCulture);
        public static string AddSpecificReportTooltip => ResourceManager.GetString("AddSpecificReportTooltip", resourceCulture);
        public static string BackupAndDeleteExistingDataTaskInstallStateError => ResourceManager.GetString("BackupAndDeleteExistingDataTaskInstallStateError", resourceCulture);
        public static string BackupDatabaseNotAllowedWhenPreRequisiteNotInstalledCaption => ResourceManager.GetString("BackupDatabaseNotAllowedWhenPreRequisiteNotInstalledCaption", resourceCulture);
        public static string BackupDatabaseNotAllowedWhenPreRequisiteNotInstalledText => ResourceManager.GetString("BackupDatabaseNotAllowedWhenPreRequisiteNotInstalledText", resourceCulture);
        public static string BadgePageTooltip => ResourceManager.GetString("BadgePageTooltip", resourceCulture);
        public static string BadgeViewPresenterDisplayName => ResourceManager.GetString("BadgeViewPresenterDisplayName", resourceCulture);
        public static Bitmap Barcode => ((Bitmap)(ResourceManager.GetObject("Barcode", resourceCulture)));
        public static Bitmap busy => ((Bitmap)(ResourceManager.GetObject("busy", resourceCulture)));
        public static Bitmap Categories => ((Bitmap)(ResourceManager.GetObject("Categories", resourceCulture)));
        public static Icon Cd => ((Icon)(ResourceManager.GetObject("Cd", resourceCulture)));
        public static Bitmap ClientSplash => ((Bitmap)(ResourceManager.GetObject("ClientSplash", resourceCulture)));
        public static string CollapseText => ResourceManager.GetString("CollapseText", resourceCulture);
        public static Bitmap Component => ((Bitmap)(ResourceManager.GetObject("Component", resourceCulture)));
        public static Bitmap cross => ((Bitmap)(ResourceManager.GetObject("cross", resourceCulture)));
        public static Bitmap Database => ((Bitmap)(ResourceManager.GetObject("Database", resourceCulture)));
        public static string DatabaseConnectionStringNotFoundErrorMessage => ResourceManager.GetString("DatabaseConnectionStringNotFoundErrorMessage", resourceCulture);
        public static string DatabaseDeploymentFailureXErrorMessage => ResourceManager.GetString("DatabaseDeploymentFailureXErrorMessage", resourceCulture);
        public static string DatabaseDeploymentMissingFileXErrorMessage => ResourceManager.GetString("DatabaseDeploymentMissingFileXErrorMessage", resourceCulture);
        public static Bitmap DatabaseEdit => ((Bitmap)(ResourceManager.GetObject("DatabaseEdit", resourceCulture)));
        public static Bitmap DatabaseNew => ((Bitmap)(ResourceManager.GetObject("DatabaseNew", resourceCulture)));
        public static Bitmap delete => ((Bitmap)(ResourceManager.GetObject("delete", resourceCulture)));
        public static Bitmap Diagnostics => ((Bitmap)(ResourceManager.GetObject("Diagnostics", resourceCulture)));
        public static Bitmap disk => ((Bitmap)(ResourceManager.GetObject("disk", resourceCulture)));
        public static string DocumentStoreFileLocationInstallationRuleErrorMessage => ResourceManager.GetString("DocumentStoreFileLocationInstallationRuleErrorMessage", resourceCulture);
        public static Bitmap Execute => ((Bitmap)(ResourceManager.GetObject("Execute", resourceCulture)));
        public static Bitmap Exit => ((Bitmap)(ResourceManager.GetObject("Exit", resourceCulture)));
        public static string ExpandText => ResourceManager.GetString("ExpandText", resourceCulture);
        public static string FailedToLocateSqlCmdExecutableErrorMessage => ResourceManager.GetString("FailedToLocateSqlCmdExecutableErrorMessage", resourceCulture);
        public static string FailureToLocateSqlPackageExecutableErrorMessage => ResourceManager.GetString("FailureToLocateSqlPackageExecutableErrorMessage", resourceCulture);
        public static Bitmap Firewall => ((Bitmap)(ResourceManager.GetObject("Firewall", resourceCulture)));
        public static Bitmap folder_explore => ((Bitmap)(ResourceManager.GetObject("folder_explore", resourceCulture)));
        public static Bitmap FolderMoveto => ((Bitmap)(ResourceManager.GetObject("FolderMoveto", resourceCulture)));
        public static Bitmap GreenFlag => ((Bitmap)(ResourceManager.GetObject("GreenFlag", resourceCulture)));
        public static Bitmap group => ((Bitmap)(ResourceManager.GetObject("group", resourceCulture)));
        public static Bitmap group_add => ((Bitmap)(ResourceManager.GetObject("group_add", resourceCulture)));
        public static Bitmap group_delete => ((Bitmap)(ResourceManager.GetObject("group_delete", resourceCulture)));
        public static Bitmap Harddrive => ((Bitmap)(ResourceManager.GetObject("Harddrive", resourceCulture)));
        public static Bitmap Hourglass => ((Bitmap)(ResourceManager.GetObject("Hourglass", resourceCulture)));
        public static Bitmap imgCustomsBadge => ((Bitmap)(ResourceManager.GetObject("imgCustomsBadge", resourceCulture)));
        public static string InstallationDirectoryNotFoundErrorMessage => ResourceManager.GetString("InstallationDirectoryNotFoundErrorMessage", resourceCulture);
        public static string InstallationDirectoryXDoesNotExistErrorMessage => ResourceManager.GetString("InstallationDirectoryXDoesNotExistErrorMessage", resourceCulture);
        public static string InstallationTaskInstallStateError => ResourceManager.GetString("InstallationTaskInstallStateError", resourceCulture);
        public static Bitmap Key => ((Bitmap)(ResourceManager.GetObject("Key", resourceCulture)));
        public static string LogFileRepositoryLocationInstallationRuleErrorMessage => ResourceManager.GetString("LogFileRepositoryLocationInstallationRuleErrorMessage", resourceCulture);
        public static Bitmap MagicWand => ((Bitmap)(ResourceManager.GetObject("MagicWand", resourceCulture)));
        public static Bitmap moon_full => ((Bitmap)(ResourceManager.GetObject("moon_full", resourceCulture)));
        public static Bitmap next_green => ((Bitmap)(ResourceManager.GetObject("next_green", resourceCulture)));
        public static Bitmap OK => ((Bitmap)(ResourceManager.GetObject("OK", resourceCulture)));
        public static Bitmap OrangeFlag => ((Bitmap)(ResourceManager.GetObject("OrangeFlag", resourceCulture)));
        public static string OrganisationEoriIsMandatoryInstallationRuleErrorMessage => ResourceManager.GetString("OrganisationEoriIsMandatoryInstallationRuleErrorMessage", resourceCulture);
        public static string OrganisationNameIsMandatoryInstallationRuleErrorMessage => ResourceManager.GetString("OrganisationNameIsMandatoryInstallationRuleErrorMessage", resourceCulture);
        public static Bitmap play_green => ((Bitmap)(ResourceManager.GetObject("play_green", resourceCulture)));
        public static string Prerequisite_Check_Failed_Message => ResourceManager.GetString("Prerequisite_Check_Failed_Message", resourceCulture);
        public static string PrintClientDirectoryIsLockeddErrorMessage => ResourceManager.GetString("PrintClientDirectoryIsLockeddErrorMessage", resourceCulture);
        public static string PrintClientDirectoryNotFoundErrorMessage => ResourceManager.GetString("PrintClientDirectoryNotFoundErrorMessage", resourceCulture);
        public static string PrintClientRemaneFolderTestTaskDescription => ResourceManager.GetString("PrintClientRemaneFolderTestTaskDescription", resourceCulture);
        public static string PrintClientRemaneFolderTestTaskDisplayName => ResourceManager.GetString("PrintClientRemaneFolderTestTaskDisplayName", resourceCulture);
        public static string PrintClientUnableToRenameDirectoryErrorMessage => ResourceManager.GetString("PrintClientUnableToRenameDirectoryErrorMessage", resourceCulture);
        public static Bitmap printer => ((Bitmap)(ResourceManager.GetObject("printer", resourceCulture)));
        public static Bitmap printer_add => ((Bitmap)(ResourceManager.GetObject("printer_add", resourceCulture)));
        public static Bitmap printer_delete => ((Bitmap)(ResourceManager.GetObject("printer_delete", resourceCulture)));
        public static string PrintServiceConfigurationViewDefaultPrinterNodeName => ResourceManager.GetString("PrintServiceConfigurationViewDefaultPrinterNodeName", resourceCulture);
        public static string PrintServiceConfigurationViewPrinterDescription => ResourceManager.GetString("PrintServiceConfigurationViewPrinterDescription", resourceCulture);
        public static string PrintServiceConfigurationViewReportsNodeName => ResourceManager.GetString("PrintServiceConfigurationViewReportsNodeName", resourceCulture);
        public static string PromptUserToConfirmProceedWithoutBackupCaption => ResourceManager.GetString("PromptUserToConfirmProceedWithoutBackupCaption", resourceCulture);
        public static string PromptUserToConfirmProceedWithoutBackupText => ResourceManager.GetString("PromptUserToConfirmProceedWithoutBackupText", resourceCulture);
        public static Bitmap RedFlag => ((Bitmap)(ResourceManager.GetObject("RedFlag", resourceCulture)));
        public static Bitmap Refresh => ((Bitmap)(ResourceManager.GetObject("Refresh", resourceCulture)));
        public static Bitmap Relationship => ((Bitmap)(ResourceManager.GetObject("Relationship", resourceCulture)));
        public static string RemoveBadgeConfigurationTooltip => ResourceManager.GetString("RemoveBadgeConfigurationTooltip", resourceCulture);
        public static string RemoveBadgeDefaultPrinterCaption => ResourceManager.GetString("RemoveBadgeDefaultPrinterCaption", resourceCulture);
        public static string RemoveBadgeDefaultPrinterPrompt => ResourceManager.GetString("RemoveBadgeDefaultPrinterPrompt", resourceCulture);
        public static string RemoveBadgePrinterCaption => ResourceManager.GetString("RemoveBadgePrinterCaption", resourceCulture);
        public static string RemoveBadgePrinterPrompt => ResourceManager.GetString("RemoveBadgePrinterPrompt", resourceCulture);
        public static string RemoveDefaultPrinterFromBadgeTooltip => ResourceManager.GetString("RemoveDefaultPrinterFromBadgeTooltip", resourceCulture);
        public static string RemoveDefaultPrinterFromRoleTooltip => ResourceManager.GetString("RemoveDefaultPrinterFromRoleTooltip", resourceCulture);
        public static string RemoveDefaultPrinterSettingsForRolePrompt => ResourceManager.GetString("RemoveDefaultPrinterSettingsForRolePrompt", resourceCulture);
        public static string RemoveDefaultRolePrinterCaption => ResourceManager.GetString("RemoveDefaultRolePrinterCaption", resourceCulture);
        public static string RemovePrinterSettingsForRolePrompt => ResourceManager.GetString("RemovePrinterSettingsForRolePrompt", resourceCulture);
        public static string RemoveReportSpecificBadgePrinterPrompt => ResourceManager.GetString("RemoveReportSpecificBadgePrinterPrompt", resourceCulture);
        public static string RemoveReportSpecificConfigurationFromBadgeTooltip => ResourceManager.GetString("RemoveReportSpecificConfigurationFromBadgeTooltip", resourceCulture);
        public static string RemoveReportSpecificConfigurationFromRoleTooltip => ResourceManager.GetString("RemoveReportSpecificConfigurationFromRoleTooltip", resourceCulture);
        public static string RemoveReportSpecificPrinterCaption => ResourceManager.GetString("RemoveReportSpecificPrinterCaption", resourceCulture);
        public static string RemoveReportSpecificPrinterPrompt => ResourceManager.GetString("RemoveReportSpecificPrinterPrompt", resourceCulture);
        public static string RemoveRoleConfigurationTooltip => ResourceManager.GetString("RemoveRoleConfigurationTooltip", resourceCulture);
        public static string RemoveRolePrinterCaption => ResourceManager.GetString("RemoveRolePrinterCaption", resourceCulture);
        public static string RemoveSpecificReportTooltip => ResourceManager.GetString("RemoveSpecificReportTooltip", resourceCulture);
        public static string RenameBackupFilesTaskErrorMessage => ResourceManager.GetString("RenameBackupFilesTaskErrorMessage", resourceCulture);
        public static Bitmap report => ((Bitmap)(ResourceManager.GetObject("report", resourceCulture)));
        public static Bitmap report_add => ((Bitmap)(ResourceManager.GetObject("report_add", resourceCulture)));
        public static Bitmap report_delete => ((Bitmap)(ResourceManager.GetObject("report_delete", resourceCulture)));
        public static string ReportPageTooltip => ResourceManager.GetString("ReportPageTooltip", resourceCulture);
        public static string ReportViewPresenterDisplayName => ResourceManager.GetString("ReportViewPresenterDisplayName", resourceCulture);
        public static string RolePageTooltip => ResourceManager.GetString("RolePageTooltip", resourceCulture);
        public static string RoleViewPresenterDisplayName => ResourceManager.GetString("RoleViewPresenterDisplayName", resourceCulture);
        public static Icon Sequoia => ((Icon)(ResourceManager.GetObject("Sequoia", resourceCulture)));
        public static Bitmap Sequoia_Red => ((Bitmap)(ResourceManager.GetObject("Sequoia_Red", resourceCulture)));
        public static string SequoiaCachingDbConnectionStringIsMandatoryInstallationRuleErrorMessage => ResourceManager.GetString("SequoiaCachingDbConnectionStringIsMandatoryInstallationRuleErrorMessage", resourceCulture);
        public static string SequoiaCachingDbFileLocationInstallationRuleErrorMessage => ResourceManager.GetString("SequoiaCachingDbFileLocationInstallationRuleErrorMessage", resourceCulture);
        public static string SequoiaDataWarehouseDbConnectionStringIsMandatoryInstallationRuleErrorMessage => ResourceManager.GetString("SequoiaDataWarehouseDbConnectionStringIsMandatoryInstallationRuleErrorMessage", resourceCulture);
        public static string SequoiaDataWarehouseDbFileLocationInstallationRuleErrorMessage => ResourceManager.GetString("SequoiaDataWarehouseDbFileLocationInstallationRuleErrorMessage", resourceCulture);
        public static string SequoiaDbBackupLocationRequiredInstallationRuleErrorMessage => ResourceManager.GetString("SequoiaDbBackupLocationRequiredInstallationRuleErrorMessage", resourceCulture);
        public static string SequoiaDbConnectionStringIsMandatoryInstallationRuleErrorMessage => ResourceManager.GetString("SequoiaDbConnectionStringIsMandatoryInstallationRuleErrorMessage", resourceCulture);
        public static string SequoiaDbFileLocationInstallationRuleErrorMessage => ResourceManager.GetString("SequoiaDbFileLocationInstallationRuleErrorMessage", resourceCulture);
        public static string SequoiaServerIpAddressIsMandatoryInstallationRuleErrorMessage => ResourceManager.GetString("SequoiaServerIpAddressIsMandatoryInstallationRuleErrorMessage", resourceCulture);
        public static Bitmap ServerExecute => ((Bitmap)(ResourceManager.GetObject("ServerExecute", resourceCulture)));
        public static string ServiceAccountDetailsRequiredIfIndicatorSetRuleMessage => ResourceManager.GetString("ServiceAccountDetailsRequiredIfIndicatorSetRuleMessage", resourceCulture);
        public static string ServiceAccountPasswordsMatchInstallationRuleErrorMessage => ResourceManager.GetString("ServiceAccountPasswordsMatchInstallationRuleErrorMessage", resourceCulture);
        public static string ServiceAccountRequiredInstallationRuleErrorMessage => ResourceManager.GetString("ServiceAccountRequiredInstallationRuleErrorMessage", resourceCulture);
        public static string SetDefaultPrinterNumberOfCopesTooltip => ResourceManager.GetString("SetDefaultPrinterNumberOfCopesTooltip", resourceCulture);
        public static string SetDefaultPrinterTooltip => ResourceManager.GetString("SetDefaultPrinterTooltip", resourceCulture);
        public static string SimpleInstallTaskPresenterDatabaseBackupLocationSpecifiedWithFileExtensionWarningCaption => ResourceManager.GetString("SimpleInstallTaskPresenterDatabaseBackupLocationSpecifiedWithFileExtensionWarningCaption", resourceCulture);
        public static string SimpleInstallTaskPresenterDatabaseBackupLocationSpecifiedWithFileExtensionWarningMessage => ResourceManager.GetString("SimpleInstallTaskPresenterDatabaseBackupLocationSpecifiedWithFileExtensionWarningMessage", resourceCulture);
        public static string SqlCmdExecutableFailedErrorMessage => ResourceManager.GetString("SqlCmdExecutableFailedErrorMessage", resourceCulture);
        public static string SqlPackageExecutableFailedErrorMessage => ResourceManager.GetString("SqlPackageExecutableFailedErrorMessage", resourceCulture);
        public static Bitmap stop_red => ((Bitmap)(ResourceManager.GetObject("stop_red", resourceCulture)));
        public static string TariffRepositoryLocationInstallationRuleErrorMessage => ResourceManager.GetString("TariffRepositoryLocationInstallationRuleErrorMessage", resourceCulture);
        public static string TestDatabaseAccessTaskInstallStateError => ResourceManager.GetString("TestDatabaseAccessTaskInstallStateError", resourceCulture);
        public static string TestPrintClientFolderAccessTaskInstallStateError => ResourceManager.GetString("TestPrintClientFolderAccessTaskInstallStateError", resourceCulture);
        public static Bitmap transmit_add => ((Bitmap)(ResourceManager.GetObject("transmit_add", resourceCulture)));
        public static Bitmap transmit_delete => ((Bitmap)(ResourceManager.GetObject("transmit_delete", resourceCulture)));
        public static Bitmap user => ((Bitmap)(ResourceManager.GetObject("user", resourceCulture)));
        public static Bitmap Warning => ((Bitmap)(ResourceManager.GetObject("Warning", resourceCulture)));
        public static Bitmap warning_Small => ((Bitmap)(ResourceManager.GetObject("warning_Small", resourceCulture)));
    }
}
