namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn
{
    internal static class EnterpriseManagementSnapInConstants
    {
        #region Node Types
        internal const string AppHelper = "AppHelper";
        internal const string CyretixOrganisation = "CyretixOrganisation";
        internal const string CyretixSite = "CyretixSite";
        internal const string CyretixTeam = "CyretixTeam";
        internal const string CyretixUser = "CyretixUser";
        internal const string CyretixProfile = "CyretixProfile";
        internal const string CyretixCountry = "CyretixCountry";
        internal const string CyretixRole = "CyretixRole";
        internal const string CyretixRoleMembership = "CyretixRoleMembership";
        #endregion
        #region Common Commands

        internal const string GetCommand = "get-{0}";
        internal const string CopyCommand = "copy-{0}";
        internal const string AddCommand = "add-{0}";
        internal const string SetCommand = "set-{0}";
        internal const string RemoveCommand = "remove-{0}";
        #endregion
        #region Private members

        /// <summary>
        /// Data source field on the user/team/site nodes to identify the organisation guid on the node
        /// </summary>
        internal const string OrganisationGuid = "OrganisationGuid";
        /// <summary>
        /// Data source field on the team node to identify the site guid on the node
        /// </summary>
        internal const string SiteGuid = "SiteGuid";
        /// <summary>
        /// Data source field on the user node to identify the team guid on the node
        /// </summary>
        internal const string TeamGuid = "TeamGuid";
        /// <summary>
        /// Data source field on the team/site node to identify the user guid on the node
        /// </summary>
        internal const string UserGuid = "UserGuid";
        /// <summary>
        /// Data source field on the node to identify the Manager on the node
        /// </summary>
        internal const string Manager = "Manager";
        /// <summary>
        /// Data source field on the node to identify the Site on the node
        /// </summary>
        internal const string Site = "Site";
        /// <summary>
        /// Data source field on the node to identify the Team on the node
        /// </summary>
        internal const string Team = "Team";
        /// <summary>
        /// Data source field on the node to identify the User on the node
        /// </summary>
        internal const string User = "User";

        internal const string RoleMembership = "RoleMembership";

        /// <summary>
        /// Default view row height
        /// </summary>
        internal const int ViewRowHeight = 17;

        #endregion
        #region COM Class Guids

        internal const string SequoiaManagementConsole = "{42F920BD-D55B-4999-B5A9-4CEABF7A8E25}";

        #endregion

        #region Node Guids

        internal const string UserNodeGuid = "{FBEA7E52-6341-462c-90C0-8AE9F6E1A68B}";
        internal const string UserHeaderNodeGuid = "{DD413393-FCDF-4f00-9266-EF2942427769}";
        internal const string TeamNodeGuid = "{91B84DFE-E311-4acd-B6ED-672D5B079BA4}";
        internal const string TeamHeaderNodeGuid = "{A06073E0-496A-4f54-BA38-550CA20091E6}";
        internal const string SiteNodeGuid = "{62697F5D-3363-4d58-BC12-AC62B1B3A8D4}";
        internal const string SiteHeaderNodeGuid = "{6B58B689-CF67-4b38-9C3F-DDF86ED95CB1}";
        internal const string RoleNodeGuid = "{6DF85FEE-2FC0-4700-AB24-3BC82E8C0324}";
        internal const string RoleHeaderNodeGuid = "{6532733D-E3D1-4510-BB11-22045BA4BAE6}";
        internal const string ProfileNodeGuid = "{22CE4A6C-9F08-4f04-AF5F-F524BF8F73BB}";
        internal const string ProfileHeaderNodeGuid = "{C0BC2BE2-74B9-46ac-BC08-65CD053E47F6}";
        internal const string OrganisationNodeGuid = "{C0BC2BE2-74B9-46ac-BC08-65CD053E47F6}";
        internal const string EnterpriseManagementNodeGuid = "{0750222D-FC59-4a17-B157-A679651C2C77}";
        internal const string EnterpriseManagementSnapInGuid = "{A1D9130B-3588-4bcf-8ACA-9D72EAEAD160}";
        internal const string CustomsBadgeNodeGuid = "{98A729D2-5363-4e10-A346-24B3D3CEF614}";
        internal const string CustomsBadgeHeaderNodeGuid = "{B2F919D3-9100-4a5e-9438-57849FD4FC6B}";
        internal const string ErtsWarehouseLocationNodeGuid = "{925800DF-27A3-49b9-869A-F6C38E541376}";
        internal const string ErtsWarehouseLocationHeaderNodeGuid = "{BC93F813-B4EA-4887-A07C-E3A4FB7C71D7}";
        internal const string ConfigurationNodeGuid = "{991B0C7C-A33F-4AD3-8EE4-DF2433F8D925}";
        internal const string ItemFavouritesNodeGuid = "{372C84B3-CF41-41F7-817A-FD68AA6801C2}";
        internal const string JobReferenceFormatNodeGuid = "{2398B296-1F37-4D48-92BC-369AE295F699}";
        internal const string AccessAndSecurityNodeGuid = "{B3F18824-6F71-49F4-870D-F4D521F1CE06}";
        internal const string NctsProfileNodeGuid = "{52838B47-052C-4BE7-8F2B-D77E0D0E30BD}";
        internal const string NctsProfileHeaderNodeGuid = "{39A1D8BE-6F50-4A08-A111-3BBCC8C8FE96}";
        internal const string CfspStartDateConfigurationNodeGuid = "{6E402E6E-1F86-4A38-83BA-B4C59A165C43}";
        internal const string ShipmentConfigurationNodeGuid = "{535B51FE-FC1D-4192-86D3-9552B62ED742}";
        internal const string EmailConfigurationNodeGuid = "{A092F70F-F81B-4B86-A068-032344DF6334}";

        #endregion
        #region Common text used in both classes

        internal const string EnterpriseManagementSnapIn = "Enterprise Management Snap In";
        internal const string EnterpriseManagementSnapInfortheSequoiaManagementConsole = "Enterprise Management Snap In for the Sequoia Management Console";
        #endregion
        #region Image list index constants
        internal const int ImgEnterpriseManagementNode = 0;
        internal const int ImgSiteNode = 1;
        internal const int ImgUserNode = 2;
        internal const int ImgTeamNode = 3;
        internal const int ImgOrganisationNode = 4;
        internal const int ImgSiteHeaderNode = 5;
        internal const int ImgRoleNode = 6;
        internal const int ImgRoleHeaderNode = 7;
        internal const int ImgProfileNode = 8;
        internal const int ImgProfileHeaderNode = 9;
        internal const int ImgUserHeaderNode = 10;
        internal const int ImgTeamHeaderNode = 11;
        internal const int ImgDeactivated = 12;
        internal const int ImgEnterprise = 13;
        internal const int ImgCustomsBadge = 14;
        internal const int ImgCustomsBadges = 15;
        internal const string ImgRole = "role";

        internal const int ImgErtsWarehouseActivatedLocationNode = 16;
        internal const int ImgErtsWarehouseDeactivatedLocationNode = 17;

        internal const int ImgItemFavouritesConfigurationNode = 19;
        internal const int ImgConfigurationNode = 20;
        internal const int ImgJobReferenceFormatNode = 21;
        internal const int ImgAccessAndSecurityNode = 22;
        internal const int ImgNctsProfileHeaderNode = 23;
        internal const int ImgNctsProfileNode = 24;
        internal const int ImgCfsptartDateNode = 25;
        internal const int ImgShipmentConfigurationNode = 26;
        internal const int ImgEmailConfiguration = 27;
        #endregion
        #region Node Text constants
        internal const string ErrorListPrefix = " - ";

        #region Action Pane Buttons

        internal const string NewNode = "NewNode";

        internal const string CloneNode = "CloneNode";

        internal const string AddRemoveUser = "AddRemoveUser";

        internal const string AddExistingUser = "AddExistingUser";

        internal const string RemoveNode = "RemoveNode";

        internal const string DeactivateNode = "DeactivateNode";

        internal const string ChangeUserSite = "ChangeUserSite";

        internal const string ActivateNode = "ActivateNode";

        internal const string AddChildNode = "AddChildNode";
        #endregion
        #endregion
        #region File names

        internal const string LogFileName = "MMCSnapIn.Log";

        #endregion
        #region Strings

        internal const string Space = " ";

        internal const string Crlf = "\n\n";

        internal const string AddWindowsUser = "Add Windows Users...";

        internal const string SaveError = "Save Error";

        internal const string CountryNameField = "CountryName";

        internal const string TeamName = "TeamName";

        internal const string GatewayNameField = "GatewayName";

        internal const string BadgeTypeNameField = "BadgeTypeName";

        internal const string RoleTypeName = "RoleTypeName";

        internal const string OrganisationList = "OrganisationList";

        internal const string SiteList = "SiteList";

        internal const string TeamList = "TeamList";

        internal const string UserList = "UserList";

        internal const string BadgeList = "BadgeList";

        internal const string EnterpriseList = "EnterpriseList";

        internal const string ErtsWarehouseLocationList = "ErtsWarehouseLocationList";

        internal const string NctsProfileList = "NctsProfileList";

        internal const string FullName = "Full Name";

        internal const string SelectedListViewItemCollection = "System.Windows.Forms.ListView+SelectedListViewItemCollection";

        internal const string ErtsWarehouseLocationShowInactiveLocations = "ErtsWarehouseLocationShowInactiveLocations";

        internal const string ErtsWarehouseLocationHideInactiveLocations = "ErtsWarehouseLocationHideInactiveLocations";

        /// <summary>
        /// The value to return when the role type is set to EXPS.
        /// </summary>
        internal const string ExportAirRole = @"ExportAirRole";

        /// <summary>
        /// The value to return when the role type is set to IMPS.
        /// </summary>
        internal const string ImportAirRole = @"ImportAirRole";

        /// <summary>
        /// The value to return when the role type is set to JOBC.
        /// </summary>
        internal const string JobCostingRole = @"JobCostingRole";

        /// <summary>
        /// The value to return when the role type is set to EXPO.
        /// </summary>
        internal const string ExportOceanRole = @"ExportOceanRole";

        /// <summary>
        /// The value to return when the role type is set to IMPO.
        /// </summary>
        internal const string ImportOceanRole = @"ImportOceanRole";

        /// <summary>
        /// The value to return when the role type is set to CFSP.
        /// </summary>
        internal const string CfspRole = @"CFSPRole";

        /// <summary>
        /// The value to return when the role type is set to DEP.
        /// </summary>
        internal const string DepRole = @"DEPRole";

        /// <summary>
        /// The value to return when the role type is set to ERTS.
        /// </summary>
        internal const string ErtsRole = @"ERTSRole";

        /// <summary>
        /// The value to return when the role type is set to NCTS.
        /// </summary>
        internal const string NctsRole = @"NCTSRole";

        /// <summary>
        /// Used in the title displayed in the role saving validation error message.
        /// </summary>
        internal const string CantSaveTheRole = "Can't save the role";

        /// <summary>
        /// Used in the text displayed in the role saving validation error message.
        /// </summary>
        internal const string RoleTypeHasNotBeenSelected = @"Role Type has not been selected";

        /// <summary>
        /// The value to return when the role type is set to CostomsWarehouse.
        /// </summary>
        internal const string CustomsWarehouseRole = @"CustomsWarehouseRole";

        /// <summary>
        /// The category for UKS_AddJob/Edit.
        /// </summary>
        internal const string DeclarationCategory = @"Declarations";

        /// <summary>
        /// The key displayed on the tab for UKS_AddJob/Edit.
        /// </summary>
        internal const string AirWaybill = @"Air Waybill";

        /// <summary>
        /// The key displayed on the tab for UKS_AddJob/Edit.
        /// </summary>
        internal const string Manifest = @"Manifest";

        /// <summary>
        /// The category for UKS_AddJob/Edit.
        /// </summary>
        internal const string JobCostingCategory = @"Job Costing";

        /// <summary>
        /// The category for UKS_AddJob/Edit.
        /// </summary>
        internal const string Miscellaneous = @"Miscellaneous";

        /// <summary>
        /// The category for UKS_AddJob/Edit.
        /// </summary>
        internal const string Reports = @"Reports";

        /// <summary>
        /// The category for DEP.
        /// </summary>
        internal const string DepCategory = @"DEP Role Category";

        /// <summary>
        /// The category for ERTS.
        /// </summary>
        internal const string ErtsCategory = @"ERTS Role Category";

        /// <summary>
        /// The description for IsDefaultRepresentation.
        /// </summary>
        internal const string RepresentaionDescription = @"Default Representation for declarations";

        /// <summary>
        /// The key for IsDefaultRepresentation.
        /// </summary>
        internal const string DefaultRepresentation = @"Default Representation";

        /// <summary>
        /// The description for PrintProgressReports.
        /// </summary>
        internal const string ProgressReportsDescription = @"Print progress reports on 'OK to Proceed'";

        /// <summary>
        /// The Key for PrintProgressReports.
        /// </summary>
        internal const string PrintOnOkToProceed = @"Print on OK to proceed";

        /// <summary>
        /// The description for UseExportersDanByDefault.
        /// </summary>
        internal const string UseExportersDanByDefault = @"Use exporters DAN by default";

        /// <summary>
        /// The key for UseExportersDanByDefault.
        /// </summary>
        internal const string DefaultToExportersDan = @"Default To Exporters DAN";

        /// <summary>
        /// The description for RequireApplicationReference.
        /// </summary>
        internal const string SetApplicationReferenceMandatory = @"Set application reference mandatory";

        /// <summary>
        /// The Key for RequireApplicationReference.
        /// </summary>
        internal const string RequireApplicationReference = @"Require Application Reference";

        /// <summary>
        /// The key for CASSNumber.
        /// </summary>
        internal const string CassNumber = @"CASS Number";

        /// <summary>
        /// The key for IATAAgentCode.
        /// </summary>
        internal const string IataAgentCode = @"IATA Agent Code";

        /// <summary>
        /// The key for IATAAgentNumber.
        /// </summary>
        internal const string IataAgentNumber = @"IATA Agent Number";

        /// <summary>
        /// The description for AsAgreedInd.
        /// </summary>
        internal const string AsAgreedDescription = @"Use 'As Agreed' by default in Rate section of Air Waybill";

        /// <summary>
        /// The key for AsAgreedInd.
        /// </summary>
        internal const string AwbRateAsAgreed = @"AWB Rate As Agreed";

        /// <summary>
        /// The description for IsAuthorisedForSDP.
        /// </summary>
        internal const string AuthorisedForSdpDescription = @"Declarant authorised for SDP";

        /// <summary>
        /// The key for IsAuthorisedForSDP.
        /// </summary>
        internal const string AuthorisedForSdp = @"Authorised for SDP";

        /// <summary>
        /// The description for UseCCSImplementationForAMS.
        /// </summary>
        internal const string UseCcsImplementationForAms = @"Use CCS implementation for AMS";

        /// <summary>
        /// The key for UseCCSImplementationForAMS.
        /// </summary>
        internal const string UseCcsAms = @"Use CCS AMS";

        /// <summary>
        /// The key for IsSHIPRC18PrintLogo.
        /// </summary>
        internal const string PrintCompanyLogoOnHouseAirWaybill = @"Print Company Logo on House Air Waybill";

        /// <summary>
        /// The key for IsSHIPRC4PrintLogo.
        /// </summary>
        internal const string PrintCompanyLogoOnHawb = @"Print Company Logo on HAWB";

        /// <summary>
        /// The key for IsSHIPRC4PrintAddress.
        /// </summary>
        internal const string PrintCompanyAddressOnManifest = @"Print Company address on manifest";

        /// <summary>
        /// The key for IsSHIPRC25PrintLogo.
        /// </summary>
        internal const string PrintCompanyLogoOnManifest = @"Print Company Logo on manifest";

        /// <summary>
        /// The description for IsSHIPRC18BIFATradConds.
        /// </summary>
        internal const string UseBifaTradingConditionsOnHouseAirWaybill = @"Use BIFA trading conditions on House Air Waybill";

        /// <summary>
        /// The key for IsSHIPRC18BIFATradConds.
        /// </summary>
        internal const string BifaTradingConditions = @"Bifa Trading Conditions";

        /// <summary>
        /// The description for UseImportersDanByDefault.
        /// </summary>
        internal const string UseImportersDanByDefault = @"Use importers DAN by default";

        /// <summary>
        /// The key for UseImportersDanByDefault.
        /// </summary>
        internal const string DefaultToImportersDan = @"Default To Importers DAN";

        /// <summary>
        /// The key for JobRefFormat.
        /// </summary>
        internal const string JobRefFormat = @"Job Reference Format";

        /// <summary>
        /// The description for AccountOutputPath.
        /// </summary>
        internal const string AccountOutputPathDescription = @"Account Output Path";

        /// <summary>
        /// The key for AccountOutputPath.
        /// </summary>
        internal const string AccountOutputPathDisplayText = @"Account Output Path";

        /// <summary>
        /// The description for RequireCostCentreCode.
        /// </summary>
        internal const string RequireCostCentreCodeDescription = @"Requires Cost Centre Code";

        /// <summary>
        /// The key for RequireCostCentreCode.
        /// </summary>
        internal const string RequireCostCentreCodeDisplayText = @"Requires Cost Centre Code";

        /// <summary>
        /// The description for RollUpCostsByNominalCode.
        /// </summary>
        internal const string RollUpCostsByNominalCodeDescription = @"Roll Up Costs By Nominal Code";

        /// <summary>
        /// The key for RollUpCostsByNominalCode.
        /// </summary>
        internal const string RollUpCostsByNominalCodeDisplayText = @"Roll Up Costs By Nominal Code";

        /// <summary>
        /// The description for RollUpSalesByNominalCode.
        /// </summary>
        internal const string RollUpSalesByNominalCodeDescription = @"Roll Up Sales By Nominal Code";

        /// <summary>
        /// The key for RollUpSalesByNominalCode.
        /// </summary>
        internal const string RollUpSalesByNominalCodeDisplayText = @"Roll Up Sales By Nominal Code";

        /// <summary>
        /// The description for TransferCosts.
        /// </summary>
        internal const string TransferCostsDescription = @"Transfer Costs";

        /// <summary>
        /// The key for TransferCosts.
        /// </summary>
        internal const string TransferCostsDisplayText = @"Transfer Costs";

        /// <summary>
        /// The description for TransferNumber.
        /// </summary>
        internal const string TransferNumberDescription = @"Transfer Number";

        /// <summary>
        /// The key for TransferNumber.
        /// </summary>
        internal const string TransferNumberDisplayText = @"Transfer Number";

        /// <summary>
        /// The description for TransferSales.
        /// </summary>
        internal const string TransferSalesDescription = @"Transfer Sales";

        /// <summary>
        /// The key for TransferSales.
        /// </summary>
        internal const string TransferSalesDisplayText = @"Transfer Sales";

        /// <summary>
        /// The description for CompanyRegisteredNumber.
        /// </summary>
        internal const string CompanyRegisteredNumberDescription = @"Company Registered Number";

        /// <summary>
        /// The key for CompanyRegisteredNumber.
        /// </summary>
        internal const string CompanyRegisteredNumberDisplayText = @"Company Registered Number";

        /// <summary>
        /// The description for CompanyVatNumber.
        /// </summary>
        internal const string CompanyVatNumberDescription = @"VAT Number for Company";

        /// <summary>
        /// The key for CompanyVatNumber.
        /// </summary>
        internal const string CompanyVatNumberDisplayText = @"VAT Number for Company";

        /// <summary>
        /// The description for JobCostingStartDate.
        /// </summary>
        internal const string JobCostingStartDateDescription = @"Date to start Job costing from";

        /// <summary>
        /// The key for JobCostingStartDate.
        /// </summary>
        internal const string JobCostingStartDateDisplayText = @"Date to start Job costing from";

        /// <summary>
        /// The description for CurrentInvoicingPeriod.
        /// </summary>
        internal const string CurrentInvoicingPeriodDescription = @"Current invoicing period";

        /// <summary>
        /// The key for CurrentInvoicingPeriod.
        /// </summary>
        internal const string CurrentInvoicingPeriodDisplayText = @"Current invoicing period";

        /// <summary>
        /// The description for AutoPrintRevenueReport.
        /// </summary>
        internal const string AutoPrintCfspRevenueReportDescription = @"Automatically print CFSP revenue report on declaration acceptance";

        /// <summary>
        /// The key for AutoPrintRevenueReport.
        /// </summary>
        internal const string AutoPrintCfspRevenueReportDisplayText = @"Auto Print Revenue Report";

        /// <summary>
        /// The key for WarehouseId.
        /// </summary>
        internal const string WarehouseIdDisplayName = @"Warehouse ID";

        /// <summary>
        /// The description for WarehouseId.
        /// </summary>
        internal const string WarehouseIdDescription = @"Customs warehouse identification";

        /// <summary>
        /// The key for Type.
        /// </summary>
        internal const string TypeDisplayName = @"Type";

        /// <summary>
        /// The description for Type.
        /// </summary>
        internal const string TypeDescription = @"Type of Customs warehouse";

        /// <summary>
        /// The key for LastStockNumber.
        /// </summary>
        internal const string LastStockNumberDisplayName = @"Last Stock Number";

        /// <summary>
        /// The description for LastStockNumber.
        /// </summary>
        internal const string LastStockNumberDescription = @"Last Stock Number";

        /// <summary>
        /// The key for IsCostorageAllowed.
        /// </summary>
        internal const string CostorageAllowedDisplayName = @"Co-storage Allowed";

        /// <summary>
        /// The description for IsCostorageAllowed.
        /// </summary>
        internal const string CostorageAllowedDescription = @"Is co-storage allowed?";

        /// <summary>
        /// The key for IsTemporaryRemovalAllowed.
        /// </summary>
        internal const string TemporaryRemovalAllowedDisplayName = @"Temporary removal allowed";

        /// <summary>
        /// The description for IsTemporaryRemovalAllowed.
        /// </summary>
        internal const string TemporaryRemovalAllowedDescription = @"Is temporary removal allowed?";

        /// <summary>
        /// The key for CustomsOfficeName.
        /// </summary>
        internal const string CustomsOfficeNameDisplayName = @"Customs Office Name";

        /// <summary>
        /// The description for CustomsOfficeName.
        /// </summary>
        internal const string CustomsOfficeNameDescription = @"Names of customs office";

        /// <summary>
        /// The key for CustomsOfficeAddress.
        /// </summary>
        internal const string CustomsOfficeAddressDisplayName = @"Customs Office Address";

        /// <summary>
        /// The description for CustomsOfficeAddress.
        /// </summary>
        internal const string CustomsOfficeAddressDescription = @"Address of customs office";

        /// <summary>
        /// The key for Notes.
        /// </summary>
        internal const string NotesDisplayName = @"Notes";

        /// <summary>
        /// The description for Notes.
        /// </summary>
        internal const string NotesDescription = @"Notes";

        /// <summary>
        /// The key for IsMainAddress.
        /// </summary>
        internal const string MainAddressDisplayName = @"Main Address";

        /// <summary>
        /// The description for IsMainAddress.
        /// </summary>
        internal const string MainAddressDescription = @"Main address of customs office";

        #region Badge Code Types

        /// <summary>
        /// The guid for the ERTS badge code type
        /// </summary>
        internal const string BadgeCodeTypeErts = "91fc61d4-aea6-46e9-aef3-9a9d00ffc62e";

        /// <summary>
        /// The guid for the DEP badge code type
        /// </summary>
        internal const string BadgeCodeTypeDep = "119fa6a4-4380-44e5-ba68-9a9d00ffd293";

        /// <summary>
        /// The guid for the agent badge code type
        /// </summary>
        internal const string BadgeCodeTypeAgent = "d21323b2-c3c7-4d00-b193-9a9d00feedf6";

        #endregion

        #endregion

    }
}
