namespace CYRETIX.Sequoia.Configuration.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CYRETIX.Sequoia.Configuration.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap accept {
            get {
                object obj = ResourceManager.GetObject("accept", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AccessAndSecurityNodeCaption {
            get {
                return ResourceManager.GetString("AccessAndSecurityNodeCaption", resourceCulture);
            }
        }
        
        internal static string CfspStartDateCaption {
            get {
                return ResourceManager.GetString("CfspStartDateCaption", resourceCulture);
            }
        }
        
        internal static string CfspStartDateConfigurationCaption {
            get {
                return ResourceManager.GetString("CfspStartDateConfigurationCaption", resourceCulture);
            }
        }
        
        internal static string CfspStartDateWarningMessage {
            get {
                return ResourceManager.GetString("CfspStartDateWarningMessage", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap cog {
            get {
                object obj = ResourceManager.GetObject("cog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ConfigurationNodeCaption {
            get {
                return ResourceManager.GetString("ConfigurationNodeCaption", resourceCulture);
            }
        }
        
        internal static string CustomsBadgeControllerLocationInvalidMessage {
            get {
                return ResourceManager.GetString("CustomsBadgeControllerLocationInvalidMessage", resourceCulture);
            }
        }
        
        internal static string CustomsBadgeControllerLocationName {
            get {
                return ResourceManager.GetString("CustomsBadgeControllerLocationName", resourceCulture);
            }
        }
        
        internal static string CustomsBadgeControllerRoleName {
            get {
                return ResourceManager.GetString("CustomsBadgeControllerRoleName", resourceCulture);
            }
        }
        
        internal static string CustomsBadgeControllerSelectBadgeModeMessage {
            get {
                return ResourceManager.GetString("CustomsBadgeControllerSelectBadgeModeMessage", resourceCulture);
            }
        }
        
        internal static string CustomsbadgePrintClientMustBePopulatedMessage {
            get {
                return ResourceManager.GetString("CustomsbadgePrintClientMustBePopulatedMessage", resourceCulture);
            }
        }
        
        internal static string DefaultNonInventoryLinkedBadge {
            get {
                return ResourceManager.GetString("DefaultNonInventoryLinkedBadge", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap email {
            get {
                object obj = ResourceManager.GetObject("email", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Finalisation {
            get {
                return ResourceManager.GetString("Finalisation", resourceCulture);
            }
        }
        
        internal static string FinalisationIsAlreadyAssociatedWithABadge {
            get {
                return ResourceManager.GetString("FinalisationIsAlreadyAssociatedWithABadge", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap imgAdd {
            get {
                object obj = ResourceManager.GetObject("imgAdd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgCFSPStartDate {
            get {
                object obj = ResourceManager.GetObject("imgCFSPStartDate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgConfiguration {
            get {
                object obj = ResourceManager.GetObject("imgConfiguration", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgCustomsBadge {
            get {
                object obj = ResourceManager.GetObject("imgCustomsBadge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgCustomsBadges {
            get {
                object obj = ResourceManager.GetObject("imgCustomsBadges", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgDeactivated {
            get {
                object obj = ResourceManager.GetObject("imgDeactivated", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgEnterprise {
            get {
                object obj = ResourceManager.GetObject("imgEnterprise", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgGatewayHeader {
            get {
                object obj = ResourceManager.GetObject("imgGatewayHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgItemFavourites {
            get {
                object obj = ResourceManager.GetObject("imgItemFavourites", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgJobReferenceFormat {
            get {
                object obj = ResourceManager.GetObject("imgJobReferenceFormat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgNctsProfile {
            get {
                object obj = ResourceManager.GetObject("imgNctsProfile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgNctsProfiles {
            get {
                object obj = ResourceManager.GetObject("imgNctsProfiles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgOrganisation {
            get {
                object obj = ResourceManager.GetObject("imgOrganisation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgOrganisations {
            get {
                object obj = ResourceManager.GetObject("imgOrganisations", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgProfile {
            get {
                object obj = ResourceManager.GetObject("imgProfile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgProfiles {
            get {
                object obj = ResourceManager.GetObject("imgProfiles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgRole {
            get {
                object obj = ResourceManager.GetObject("imgRole", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgRoles {
            get {
                object obj = ResourceManager.GetObject("imgRoles", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgSave {
            get {
                object obj = ResourceManager.GetObject("imgSave", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgSecurity {
            get {
                object obj = ResourceManager.GetObject("imgSecurity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgSite {
            get {
                object obj = ResourceManager.GetObject("imgSite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgSites {
            get {
                object obj = ResourceManager.GetObject("imgSites", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgTeam {
            get {
                object obj = ResourceManager.GetObject("imgTeam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgTeams {
            get {
                object obj = ResourceManager.GetObject("imgTeams", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgUser {
            get {
                object obj = ResourceManager.GetObject("imgUser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ImgUsers {
            get {
                object obj = ResourceManager.GetObject("ImgUsers", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgWarehouseLocationActive {
            get {
                object obj = ResourceManager.GetObject("imgWarehouseLocationActive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap imgWarehouseLocationInActive {
            get {
                object obj = ResourceManager.GetObject("imgWarehouseLocationInActive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ItemFavouritesConfigurationCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesConfigurationCaption", resourceCulture);
            }
        }
        
        internal static string JobCostingConfigurationTabText {
            get {
                return ResourceManager.GetString("JobCostingConfigurationTabText", resourceCulture);
            }
        }
        
        internal static string JobReferenceFormatCaption {
            get {
                return ResourceManager.GetString("JobReferenceFormatCaption", resourceCulture);
            }
        }
        
        internal static string JobReferenceFormatInvalidCaption {
            get {
                return ResourceManager.GetString("JobReferenceFormatInvalidCaption", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon Key {
            get {
                object obj = ResourceManager.GetObject("Key", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string LogConfigurationTabName {
            get {
                return ResourceManager.GetString("LogConfigurationTabName", resourceCulture);
            }
        }
        
        internal static string LoggingConfigurationManageEventLogAppenderName {
            get {
                return ResourceManager.GetString("LoggingConfigurationManageEventLogAppenderName", resourceCulture);
            }
        }
        
        internal static string LoggingConfigurationManagerColouredConsoleAppenderName {
            get {
                return ResourceManager.GetString("LoggingConfigurationManagerColouredConsoleAppenderName", resourceCulture);
            }
        }
        
        internal static string LoggingConfigurationManagerMinimumLoggingLevelErrorMessageFormat {
            get {
                return ResourceManager.GetString("LoggingConfigurationManagerMinimumLoggingLevelErrorMessageFormat", resourceCulture);
            }
        }
        
        internal static string LoggingConfigurationManagerOutputDebugStringAppenderName {
            get {
                return ResourceManager.GetString("LoggingConfigurationManagerOutputDebugStringAppenderName", resourceCulture);
            }
        }
        
        internal static string LoggingConfigurationManagerRollingLogFileAppenderName {
            get {
                return ResourceManager.GetString("LoggingConfigurationManagerRollingLogFileAppenderName", resourceCulture);
            }
        }
        
        internal static string NctsProfileAddGuaranteeFailCaption {
            get {
                return ResourceManager.GetString("NctsProfileAddGuaranteeFailCaption", resourceCulture);
            }
        }
        
        internal static string NctsProfileChildNodeDisplayName {
            get {
                return ResourceManager.GetString("NctsProfileChildNodeDisplayName", resourceCulture);
            }
        }
        
        internal static string NctsProfileDeleteGuaranteeCaption {
            get {
                return ResourceManager.GetString("NctsProfileDeleteGuaranteeCaption", resourceCulture);
            }
        }
        
        internal static string NctsProfileGuaranteeDeletionPrompt {
            get {
                return ResourceManager.GetString("NctsProfileGuaranteeDeletionPrompt", resourceCulture);
            }
        }
        
        internal static string NctsProfileGuaranteeInvalidCaption {
            get {
                return ResourceManager.GetString("NctsProfileGuaranteeInvalidCaption", resourceCulture);
            }
        }
        
        internal static string NctsProfileHeaderNodeDisplayName {
            get {
                return ResourceManager.GetString("NctsProfileHeaderNodeDisplayName", resourceCulture);
            }
        }
        
        internal static string NctsProfileHeaderNodeNewProfileDisplayName {
            get {
                return ResourceManager.GetString("NctsProfileHeaderNodeNewProfileDisplayName", resourceCulture);
            }
        }
        
        internal static string NctsProfileInvalidCaption {
            get {
                return ResourceManager.GetString("NctsProfileInvalidCaption", resourceCulture);
            }
        }
        
        internal static string NctsProfileMandatoryGuaranteeAccessCodeErrorMessage {
            get {
                return ResourceManager.GetString("NctsProfileMandatoryGuaranteeAccessCodeErrorMessage", resourceCulture);
            }
        }
        
        internal static string NctsProfileMandatoryGuaranteeReferenceNumberErrorMessage {
            get {
                return ResourceManager.GetString("NctsProfileMandatoryGuaranteeReferenceNumberErrorMessage", resourceCulture);
            }
        }
        
        internal static string NctsProfileMandatoryGuaranteeTypeErrorMessage {
            get {
                return ResourceManager.GetString("NctsProfileMandatoryGuaranteeTypeErrorMessage", resourceCulture);
            }
        }
        
        internal static string NctsProfileMaximumGuaranteeExceededErrorMessage {
            get {
                return ResourceManager.GetString("NctsProfileMaximumGuaranteeExceededErrorMessage", resourceCulture);
            }
        }
        
        internal static string NctsProfileUnableToAddGuaranteeCaption {
            get {
                return ResourceManager.GetString("NctsProfileUnableToAddGuaranteeCaption", resourceCulture);
            }
        }
        
        internal static string NctsRoleAddProfileCaption {
            get {
                return ResourceManager.GetString("NctsRoleAddProfileCaption", resourceCulture);
            }
        }
        
        internal static string NctsRoleDefaultGatewayMandatoryError {
            get {
                return ResourceManager.GetString("NctsRoleDefaultGatewayMandatoryError", resourceCulture);
            }
        }
        
        internal static string NctsRoleNoAvailableProfilesMessage {
            get {
                return ResourceManager.GetString("NctsRoleNoAvailableProfilesMessage", resourceCulture);
            }
        }
        
        internal static string NctsRoleNoProfilesCreatedAlertMessage {
            get {
                return ResourceManager.GetString("NctsRoleNoProfilesCreatedAlertMessage", resourceCulture);
            }
        }
        
        internal static string NctsRoleProfileIsMandatoryError {
            get {
                return ResourceManager.GetString("NctsRoleProfileIsMandatoryError", resourceCulture);
            }
        }
        
        internal static string NctsRoleRemoveProfileCaption {
            get {
                return ResourceManager.GetString("NctsRoleRemoveProfileCaption", resourceCulture);
            }
        }
        
        internal static string NctsRoleRemoveProfileXPrompt {
            get {
                return ResourceManager.GetString("NctsRoleRemoveProfileXPrompt", resourceCulture);
            }
        }
        
        internal static string NewAzureAdAuthenticationNode {
            get {
                return ResourceManager.GetString("NewAzureAdAuthenticationNode", resourceCulture);
            }
        }
        
        internal static string NewSmtpBasicAuthenticationNode {
            get {
                return ResourceManager.GetString("NewSmtpBasicAuthenticationNode", resourceCulture);
            }
        }
        
        internal static string NoValidAgentToLinkToShed {
            get {
                return ResourceManager.GetString("NoValidAgentToLinkToShed", resourceCulture);
            }
        }
        
        internal static string PanelHostViewPresenterIssuesCaption {
            get {
                return ResourceManager.GetString("PanelHostViewPresenterIssuesCaption", resourceCulture);
            }
        }
        
        internal static string PanelHostViewPresenterIssuesNeedAddressingMessage {
            get {
                return ResourceManager.GetString("PanelHostViewPresenterIssuesNeedAddressingMessage", resourceCulture);
            }
        }
        
        internal static string PanelHostViewPresenterSaveCaption {
            get {
                return ResourceManager.GetString("PanelHostViewPresenterSaveCaption", resourceCulture);
            }
        }
        
        internal static string PanelHostViewPresenterSaveFailedMessage {
            get {
                return ResourceManager.GetString("PanelHostViewPresenterSaveFailedMessage", resourceCulture);
            }
        }
        
        internal static string SaveFailedMessage {
            get {
                return ResourceManager.GetString("SaveFailedMessage", resourceCulture);
            }
        }
        
        internal static string SavePanelMessageBoxCaption {
            get {
                return ResourceManager.GetString("SavePanelMessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string SavePanelMessageBoxText {
            get {
                return ResourceManager.GetString("SavePanelMessageBoxText", resourceCulture);
            }
        }
        
        internal static string ShipmentConfigurationCaption {
            get {
                return ResourceManager.GetString("ShipmentConfigurationCaption", resourceCulture);
            }
        }
        
        internal static string ShipmentConfigurationLengthOfReferenceShipmentCaption {
            get {
                return ResourceManager.GetString("ShipmentConfigurationLengthOfReferenceShipmentCaption", resourceCulture);
            }
        }
        
        internal static string ShipmentConfigurationPresenterPaddingCaption {
            get {
                return ResourceManager.GetString("ShipmentConfigurationPresenterPaddingCaption", resourceCulture);
            }
        }
        
        internal static string ShipmentConfigurationPresenterUnableToSaveTitle {
            get {
                return ResourceManager.GetString("ShipmentConfigurationPresenterUnableToSaveTitle", resourceCulture);
            }
        }
        
        internal static string SiteJobCostingConfigurationPresenterViewCaption {
            get {
                return ResourceManager.GetString("SiteJobCostingConfigurationPresenterViewCaption", resourceCulture);
            }
        }
        
        internal static string SiteNodePropertiesUserControlBranchSuffixInvalid {
            get {
                return ResourceManager.GetString("SiteNodePropertiesUserControlBranchSuffixInvalid", resourceCulture);
            }
        }
        
        internal static string SiteNodePropertiesUserControlBranchSuffixLength {
            get {
                return ResourceManager.GetString("SiteNodePropertiesUserControlBranchSuffixLength", resourceCulture);
            }
        }
        
        internal static string SiteReferenceCodeInvalidRegexErrorMessage {
            get {
                return ResourceManager.GetString("SiteReferenceCodeInvalidRegexErrorMessage", resourceCulture);
            }
        }
        
        internal static string WcfConfigurationTabName {
            get {
                return ResourceManager.GetString("WcfConfigurationTabName", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap WebServer {
            get {
                object obj = ResourceManager.GetObject("WebServer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string WindowsServiceControllerRestartServiceCaption {
            get {
                return ResourceManager.GetString("WindowsServiceControllerRestartServiceCaption", resourceCulture);
            }
        }
        
        internal static string WindowsServiceControllerStartServiceCaption {
            get {
                return ResourceManager.GetString("WindowsServiceControllerStartServiceCaption", resourceCulture);
            }
        }
        
        internal static string WindowsServiceControllerStopServiceCaption {
            get {
                return ResourceManager.GetString("WindowsServiceControllerStopServiceCaption", resourceCulture);
            }
        }
        
        internal static string WindowsServiceControllerTimedOutWaitingForRestartMessage {
            get {
                return ResourceManager.GetString("WindowsServiceControllerTimedOutWaitingForRestartMessage", resourceCulture);
            }
        }
        
        internal static string WindowsServiceControllerTimedOutWaitingForStartMessage {
            get {
                return ResourceManager.GetString("WindowsServiceControllerTimedOutWaitingForStartMessage", resourceCulture);
            }
        }
        
        internal static string WindowsServiceControllerTimedOutWaitingForStopMessage {
            get {
                return ResourceManager.GetString("WindowsServiceControllerTimedOutWaitingForStopMessage", resourceCulture);
            }
        }
        
        internal static string WindowsServiceControllerUnableToRestartServiceMessage {
            get {
                return ResourceManager.GetString("WindowsServiceControllerUnableToRestartServiceMessage", resourceCulture);
            }
        }
        
        internal static string WindowsServiceControllerUnableToStartServiceMessage {
            get {
                return ResourceManager.GetString("WindowsServiceControllerUnableToStartServiceMessage", resourceCulture);
            }
        }
        
        internal static string WindowsServiceControllerUnableToStopServiceMessage {
            get {
                return ResourceManager.GetString("WindowsServiceControllerUnableToStopServiceMessage", resourceCulture);
            }
        }
        
        internal static string WindowsServiceRunnerPresenterServiceIsRunningMessage {
            get {
                return ResourceManager.GetString("WindowsServiceRunnerPresenterServiceIsRunningMessage", resourceCulture);
            }
        }
        
        internal static string WindowsServiceRunnerPresenterServiceIsStoppedMessage {
            get {
                return ResourceManager.GetString("WindowsServiceRunnerPresenterServiceIsStoppedMessage", resourceCulture);
            }
        }
        
        internal static string WindowsServiceRunnerPresenterUnableToCommunicateWithService {
            get {
                return ResourceManager.GetString("WindowsServiceRunnerPresenterUnableToCommunicateWithService", resourceCulture);
            }
        }
    }
}
