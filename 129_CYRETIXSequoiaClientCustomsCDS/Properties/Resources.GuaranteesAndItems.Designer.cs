namespace CYRETIX.Sequoia.Client.Customs.CDS.Properties {
    internal partial class Resources {
        
        internal static string GetOfflineExportXmlMessageInstruction {
            get {
                return ResourceManager.GetString("GetOfflineExportXmlMessageInstruction", resourceCulture);
            }
        }
        
        internal static string GetOfflineExportXmlMessageText {
            get {
                return ResourceManager.GetString("GetOfflineExportXmlMessageText", resourceCulture);
            }
        }
        
        internal static string GoodLocationDefaultsGridDescriptionColumnCaption {
            get {
                return ResourceManager.GetString("GoodLocationDefaultsGridDescriptionColumnCaption", resourceCulture);
            }
        }
        
        internal static string GoodLocationDefaultsGridGoodsLocationColumnCaption {
            get {
                return ResourceManager.GetString("GoodLocationDefaultsGridGoodsLocationColumnCaption", resourceCulture);
            }
        }
        
        internal static string GoodLocationDefaultsGridIdColumnCaption {
            get {
                return ResourceManager.GetString("GoodLocationDefaultsGridIdColumnCaption", resourceCulture);
            }
        }
        
        internal static string GoodLocationDefaultsGridShedColumnCaption {
            get {
                return ResourceManager.GetString("GoodLocationDefaultsGridShedColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Goods_Arrival_small {
            get {
                object obj = ResourceManager.GetObject("Goods_Arrival_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string GoodsDescriptionColumnCaption {
            get {
                return ResourceManager.GetString("GoodsDescriptionColumnCaption", resourceCulture);
            }
        }
        
        internal static string GoodsLocationDescriptionGridColumnCaption {
            get {
                return ResourceManager.GetString("GoodsLocationDescriptionGridColumnCaption", resourceCulture);
            }
        }
        
        internal static string GoodsLocationGridColumnCaption {
            get {
                return ResourceManager.GetString("GoodsLocationGridColumnCaption", resourceCulture);
            }
        }
        
        internal static string GoodsLocationListDescription {
            get {
                return ResourceManager.GetString("GoodsLocationListDescription", resourceCulture);
            }
        }
        
        internal static string GoodsLocationListTitle {
            get {
                return ResourceManager.GetString("GoodsLocationListTitle", resourceCulture);
            }
        }
        
        internal static string GoodsLocationMenuCaption {
            get {
                return ResourceManager.GetString("GoodsLocationMenuCaption", resourceCulture);
            }
        }
        
        internal static string GrossMassColumnCaption {
            get {
                return ResourceManager.GetString("GrossMassColumnCaption", resourceCulture);
            }
        }
        
        internal static string GuaranteeEntityFriendlyName {
            get {
                return ResourceManager.GetString("GuaranteeEntityFriendlyName", resourceCulture);
            }
        }
        
        internal static string GuaranteeGridAccessCodeColumnCaption {
            get {
                return ResourceManager.GetString("GuaranteeGridAccessCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string GuaranteeGridAmountColumnCaption {
            get {
                return ResourceManager.GetString("GuaranteeGridAmountColumnCaption", resourceCulture);
            }
        }
        
        internal static string GuaranteeGridCurrencyColumnCaption {
            get {
                return ResourceManager.GetString("GuaranteeGridCurrencyColumnCaption", resourceCulture);
            }
        }
        
        internal static string GuaranteeGridOfficeColumnCaption {
            get {
                return ResourceManager.GetString("GuaranteeGridOfficeColumnCaption", resourceCulture);
            }
        }
        
        internal static string GuaranteeGridOtherReferenceColumnCaption {
            get {
                return ResourceManager.GetString("GuaranteeGridOtherReferenceColumnCaption", resourceCulture);
            }
        }
        
        internal static string GuaranteeGridReferenceColumnCaption {
            get {
                return ResourceManager.GetString("GuaranteeGridReferenceColumnCaption", resourceCulture);
            }
        }
        
        internal static string GuaranteeGridTypeColumnCaption {
            get {
                return ResourceManager.GetString("GuaranteeGridTypeColumnCaption", resourceCulture);
            }
        }
        
        internal static string GuaranteesGridCaption {
            get {
                return ResourceManager.GetString("GuaranteesGridCaption", resourceCulture);
            }
        }
        
        internal static string HandleDeleteCdsDeclarationControllerUnlinkStockRemovalsCaption {
            get {
                return ResourceManager.GetString("HandleDeleteCdsDeclarationControllerUnlinkStockRemovalsCaption", resourceCulture);
            }
        }
        
        internal static string HandleDeleteCdsDeclarationControllerUnlinkStockRemovalsDetail {
            get {
                return ResourceManager.GetString("HandleDeleteCdsDeclarationControllerUnlinkStockRemovalsDetail", resourceCulture);
            }
        }
        
        internal static string HandleDeleteCdsDeclarationControllerUnlinkStockRemovalsMessage {
            get {
                return ResourceManager.GetString("HandleDeleteCdsDeclarationControllerUnlinkStockRemovalsMessage", resourceCulture);
            }
        }
        
        internal static string HeaderItemCaption {
            get {
                return ResourceManager.GetString("HeaderItemCaption", resourceCulture);
            }
        }
        
        internal static string ImportCustomsClearanceRequestEidrCaption {
            get {
                return ResourceManager.GetString("ImportCustomsClearanceRequestEidrCaption", resourceCulture);
            }
        }
        
        internal static string ImporterPartiesControlCaption {
            get {
                return ResourceManager.GetString("ImporterPartiesControlCaption", resourceCulture);
            }
        }
        
        internal static string ImportFullDeclarationCaption {
            get {
                return ResourceManager.GetString("ImportFullDeclarationCaption", resourceCulture);
            }
        }
        
        internal static string ImportSimplifiedDeclarationCaption {
            get {
                return ResourceManager.GetString("ImportSimplifiedDeclarationCaption", resourceCulture);
            }
        }
        
        internal static string ImportSupplementaryDeclarationCaption {
            get {
                return ResourceManager.GetString("ImportSupplementaryDeclarationCaption", resourceCulture);
            }
        }
        
        internal static string IncludedDeclarationTextCaption {
            get {
                return ResourceManager.GetString("IncludedDeclarationTextCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Info {
            get {
                object obj = ResourceManager.GetObject("Info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Info_black1 {
            get {
                object obj = ResourceManager.GetObject("Info_black1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string InvalidCurrencyCaption {
            get {
                return ResourceManager.GetString("InvalidCurrencyCaption", resourceCulture);
            }
        }
        
        internal static string InvalidCurrencyExplanation {
            get {
                return ResourceManager.GetString("InvalidCurrencyExplanation", resourceCulture);
            }
        }
        
        internal static string InvalidCurrencyMessage {
            get {
                return ResourceManager.GetString("InvalidCurrencyMessage", resourceCulture);
            }
        }
        
        internal static string InventoryLinkedExportsUnavailableCheckBoxCaption {
            get {
                return ResourceManager.GetString("InventoryLinkedExportsUnavailableCheckBoxCaption", resourceCulture);
            }
        }
        
        internal static string InventoryLinkedExportsUnavailableDeclarationCancelButtonActionCaption {
            get {
                return ResourceManager.GetString("InventoryLinkedExportsUnavailableDeclarationCancelButtonActionCaption", resourceCulture);
            }
        }
        
        internal static string InventoryLinkedExportsUnavailableDeclarationCreateButtonActionCaption {
            get {
                return ResourceManager.GetString("InventoryLinkedExportsUnavailableDeclarationCreateButtonActionCaption", resourceCulture);
            }
        }
        
        internal static string InventoryLinkedExportsUnavailableMainInstruction {
            get {
                return ResourceManager.GetString("InventoryLinkedExportsUnavailableMainInstruction", resourceCulture);
            }
        }
        
        internal static string InventoryLinkedExportsUnavailableMessageText {
            get {
                return ResourceManager.GetString("InventoryLinkedExportsUnavailableMessageText", resourceCulture);
            }
        }
        
        internal static string InventoryLinkedExportsUnavailableWindowsTitle {
            get {
                return ResourceManager.GetString("InventoryLinkedExportsUnavailableWindowsTitle", resourceCulture);
            }
        }
        
        internal static string IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNoAssociatedRoleDetail {
            get {
                return ResourceManager.GetString("IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNoAssociatedRoleDetail", resourceCulture);
            }
        }
        
        internal static string IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNoAssociatedRoleMessage {
            get {
                return ResourceManager.GetString("IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNoAssociatedRoleMessage", resourceCulture);
            }
        }
        
        internal static string IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNotAuthorisedCaption {
            get {
                return ResourceManager.GetString("IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNotAuthorisedCaption", resourceCulture);
            }
        }
        
        internal static string IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNotAuthorisedDetail {
            get {
                return ResourceManager.GetString("IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNotAuthorisedDetail", resourceCulture);
            }
        }
        
        internal static string IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNotAuthorisedMessage {
            get {
                return ResourceManager.GetString("IsAuthorisedToCreateCdsDeclarationsFromTemplatesManagerNotAuthorisedMessage", resourceCulture);
            }
        }
        
        internal static string IsAuthorisedToCreateCdsFsdDeclarationsNoAssociatedRoleDetail {
            get {
                return ResourceManager.GetString("IsAuthorisedToCreateCdsFsdDeclarationsNoAssociatedRoleDetail", resourceCulture);
            }
        }
        
        internal static string IsAuthorisedToCreateCdsFsdDeclarationsNoAssociatedRoleMessage {
            get {
                return ResourceManager.GetString("IsAuthorisedToCreateCdsFsdDeclarationsNoAssociatedRoleMessage", resourceCulture);
            }
        }
        
        internal static string IsAuthorisedToCreateCdsFsdDeclarationsNotAuthorisedCaption {
            get {
                return ResourceManager.GetString("IsAuthorisedToCreateCdsFsdDeclarationsNotAuthorisedCaption", resourceCulture);
            }
        }
        
        internal static string IsAuthorisedToCreateCdsFsdDeclarationsrNoPermissionDetail {
            get {
                return ResourceManager.GetString("IsAuthorisedToCreateCdsFsdDeclarationsrNoPermissionDetail", resourceCulture);
            }
        }
        
        internal static string IsdDeclarationType {
            get {
                return ResourceManager.GetString("IsdDeclarationType", resourceCulture);
            }
        }
        
        internal static string ItemAdditionsAndDeductionsGridCaption {
            get {
                return ResourceManager.GetString("ItemAdditionsAndDeductionsGridCaption", resourceCulture);
            }
        }
        
        internal static string ItemContainersGridCaption {
            get {
                return ResourceManager.GetString("ItemContainersGridCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesDialogViewCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesDialogViewCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesGridBuilderCommodityColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesGridBuilderCommodityColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesGridBuilderCountryOfPrefOriginColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesGridBuilderCountryOfPrefOriginColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesGridBuilderDestinationColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesGridBuilderDestinationColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesGridBuilderDispatchColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesGridBuilderDispatchColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesGridBuilderGoodsDescriptionColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesGridBuilderGoodsDescriptionColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesGridBuilderOriginColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesGridBuilderOriginColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesGridBuilderPreferenceColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesGridBuilderPreferenceColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesGridBuilderProcedureCodeColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesGridBuilderProcedureCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesLookupGridBuilderAdditionalCommodityCodesColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesLookupGridBuilderAdditionalCommodityCodesColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesLookupGridBuilderAdditionalProcedureCodeColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesLookupGridBuilderAdditionalProcedureCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesLookupGridBuilderCommodityColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesLookupGridBuilderCommodityColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesLookupGridBuilderDestinationCountryColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesLookupGridBuilderDestinationCountryColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesLookupGridBuilderDispatchCountryColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesLookupGridBuilderDispatchCountryColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesLookupGridBuilderGoodsDescriptionColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesLookupGridBuilderGoodsDescriptionColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesLookupGridBuilderOriginCountryColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesLookupGridBuilderOriginCountryColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesLookupGridBuilderPreferenceCodeColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesLookupGridBuilderPreferenceCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesLookupGridBuilderPreferenctialOriginCountryColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesLookupGridBuilderPreferenctialOriginCountryColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFavouritesLookupGridBuilderProcedureCodeColumnCaption {
            get {
                return ResourceManager.GetString("ItemFavouritesLookupGridBuilderProcedureCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemFiscalReferencesGridCaption {
            get {
                return ResourceManager.GetString("ItemFiscalReferencesGridCaption", resourceCulture);
            }
        }
        
        internal static string ItemNumberColumnCaption {
            get {
                return ResourceManager.GetString("ItemNumberColumnCaption", resourceCulture);
            }
        }
        
        internal static string ItemPackagesGridCaption {
            get {
                return ResourceManager.GetString("ItemPackagesGridCaption", resourceCulture);
            }
        }
        
        internal static string ItemPreviousDocumentsGridCaption {
            get {
                return ResourceManager.GetString("ItemPreviousDocumentsGridCaption", resourceCulture);
            }
        }
        
        internal static string ItemPriceColumnCaption {
            get {
                return ResourceManager.GetString("ItemPriceColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Items {
            get {
                object obj = ResourceManager.GetObject("Items", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ItemSupplyChainActorsGridCaption {
            get {
                return ResourceManager.GetString("ItemSupplyChainActorsGridCaption", resourceCulture);
            }
        }
        
        internal static string JobCostingDataMenuCaption {
            get {
                return ResourceManager.GetString("JobCostingDataMenuCaption", resourceCulture);
            }
        }
        
        internal static string LevelColumnCaption {
            get {
                return ResourceManager.GetString("LevelColumnCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap List_Check {
            get {
                object obj = ResourceManager.GetObject("List_Check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LookupAccountDescription {
            get {
                return ResourceManager.GetString("LookupAccountDescription", resourceCulture);
            }
        }
        
        internal static string LookupAccountTitle {
            get {
                return ResourceManager.GetString("LookupAccountTitle", resourceCulture);
            }
        }
        
        internal static string LookupLocationDescription {
            get {
                return ResourceManager.GetString("LookupLocationDescription", resourceCulture);
            }
        }
        
        internal static string LookupLocationTitle {
            get {
                return ResourceManager.GetString("LookupLocationTitle", resourceCulture);
            }
        }
        
        internal static string LookupLocationUnloadingTitle {
            get {
                return ResourceManager.GetString("LookupLocationUnloadingTitle", resourceCulture);
            }
        }
        
        internal static string LookupPackageTypeDescription {
            get {
                return ResourceManager.GetString("LookupPackageTypeDescription", resourceCulture);
            }
        }
        
        internal static string LookupPackageTypeTitle {
            get {
                return ResourceManager.GetString("LookupPackageTypeTitle", resourceCulture);
            }
        }
        
        internal static string LookupWarehouseAuthorisationDescription {
            get {
                return ResourceManager.GetString("LookupWarehouseAuthorisationDescription", resourceCulture);
            }
        }
        
        internal static string LookupWarehouseAuthorisationTitle {
            get {
                return ResourceManager.GetString("LookupWarehouseAuthorisationTitle", resourceCulture);
            }
        }
        
        internal static string MainInstructionsRemoveDefermentDetails {
            get {
                return ResourceManager.GetString("MainInstructionsRemoveDefermentDetails", resourceCulture);
            }
        }
        
        internal static string MainInstructionUpdateDucrFromImporter {
            get {
                return ResourceManager.GetString("MainInstructionUpdateDucrFromImporter", resourceCulture);
            }
        }
        
        internal static string MainInstructionUpdateDucrFromImporterOrDeclarant {
            get {
                return ResourceManager.GetString("MainInstructionUpdateDucrFromImporterOrDeclarant", resourceCulture);
            }
        }
        
        internal static string MeasurementUnitCaption {
            get {
                return ResourceManager.GetString("MeasurementUnitCaption", resourceCulture);
            }
        }
        
        internal static string MessageLogGridBuilderActionColumnCaption {
            get {
                return ResourceManager.GetString("MessageLogGridBuilderActionColumnCaption", resourceCulture);
            }
        }
        
        internal static string MessageLogGridBuilderCreatedOnColumnCaption {
            get {
                return ResourceManager.GetString("MessageLogGridBuilderCreatedOnColumnCaption", resourceCulture);
            }
        }
        
        internal static string MessageLogGridBuilderTimeColumnCaption {
            get {
                return ResourceManager.GetString("MessageLogGridBuilderTimeColumnCaption", resourceCulture);
            }
        }
        
        internal static string MessageLogViewerErrorActivityName {
            get {
                return ResourceManager.GetString("MessageLogViewerErrorActivityName", resourceCulture);
            }
        }
        
        internal static string MessageLogViewerErrorMessage {
            get {
                return ResourceManager.GetString("MessageLogViewerErrorMessage", resourceCulture);
            }
        }
        
        internal static string MessagePromptApportionmentModeRequiredMainInstruction {
            get {
                return ResourceManager.GetString("MessagePromptApportionmentModeRequiredMainInstruction", resourceCulture);
            }
        }
        
        internal static string MessagePromptApportionmentModeRequiredMessageText {
            get {
                return ResourceManager.GetString("MessagePromptApportionmentModeRequiredMessageText", resourceCulture);
            }
        }
        
        internal static string MessagePromptApportionmentModeRequiredWindowTitle {
            get {
                return ResourceManager.GetString("MessagePromptApportionmentModeRequiredWindowTitle", resourceCulture);
            }
        }
        
        internal static string MessageTextRemoveDefermentDetails {
            get {
                return ResourceManager.GetString("MessageTextRemoveDefermentDetails", resourceCulture);
            }
        }
        
        internal static string MessageUpdateDucrFromImporter {
            get {
                return ResourceManager.GetString("MessageUpdateDucrFromImporter", resourceCulture);
            }
        }
        
        internal static string MessageUpdateDucrFromImporterOrDeclarant {
            get {
                return ResourceManager.GetString("MessageUpdateDucrFromImporterOrDeclarant", resourceCulture);
            }
        }
        
        internal static string MissingDeclarantEoriDescription {
            get {
                return ResourceManager.GetString("MissingDeclarantEoriDescription", resourceCulture);
            }
        }
        
        internal static string MissingEoriDescription {
            get {
                return ResourceManager.GetString("MissingEoriDescription", resourceCulture);
            }
        }
        
        internal static string MissingEoriMessage {
            get {
                return ResourceManager.GetString("MissingEoriMessage", resourceCulture);
            }
        }
        
        internal static string MissingTraderReferenceAndEoriDescription {
            get {
                return ResourceManager.GetString("MissingTraderReferenceAndEoriDescription", resourceCulture);
            }
        }
        
        internal static string MissingTraderReferenceAndEoriMessage {
            get {
                return ResourceManager.GetString("MissingTraderReferenceAndEoriMessage", resourceCulture);
            }
        }
        
        internal static string MissingTraderReferenceDescription {
            get {
                return ResourceManager.GetString("MissingTraderReferenceDescription", resourceCulture);
            }
        }
        
        internal static string MissingTraderReferenceMessage {
            get {
                return ResourceManager.GetString("MissingTraderReferenceMessage", resourceCulture);
            }
        }
        
        internal static string ModuleName {
            get {
                return ResourceManager.GetString("ModuleName", resourceCulture);
            }
        }
        
        internal static string NetMassColumnCaption {
            get {
                return ResourceManager.GetString("NetMassColumnCaption", resourceCulture);
            }
        }
        
        internal static string NewButtonCaption {
            get {
                return ResourceManager.GetString("NewButtonCaption", resourceCulture);
            }
        }
        
        internal static string NewCdsDeclarationMenuCaption {
            get {
                return ResourceManager.GetString("NewCdsDeclarationMenuCaption", resourceCulture);
            }
        }
        
        internal static string NewCdsDeclarationMenuDescription {
            get {
                return ResourceManager.GetString("NewCdsDeclarationMenuDescription", resourceCulture);
            }
        }
        
        internal static string NoDataFoundForPeriodAndTraderPanelText {
            get {
                return ResourceManager.GetString("NoDataFoundForPeriodAndTraderPanelText", resourceCulture);
            }
        }
        
        internal static string Note {
            get {
                return ResourceManager.GetString("Note", resourceCulture);
            }
        }
        
        internal static string NotLicensedForCdsDeclarationsCaption {
            get {
                return ResourceManager.GetString("NotLicensedForCdsDeclarationsCaption", resourceCulture);
            }
        }
        
        internal static string NotLicensedForCdsDeclarationsDetail {
            get {
                return ResourceManager.GetString("NotLicensedForCdsDeclarationsDetail", resourceCulture);
            }
        }
        
        internal static string NotLicensedForCdsDeclarationsMessage {
            get {
                return ResourceManager.GetString("NotLicensedForCdsDeclarationsMessage", resourceCulture);
            }
        }
        
        internal static string NotLicensedForCustomsWarehousingCaption {
            get {
                return ResourceManager.GetString("NotLicensedForCustomsWarehousingCaption", resourceCulture);
            }
        }
        
        internal static string NotLicensedForCustomsWarehousingDetail {
            get {
                return ResourceManager.GetString("NotLicensedForCustomsWarehousingDetail", resourceCulture);
            }
        }
        
        internal static string NotLicensedForCustomsWarehousingMesage {
            get {
                return ResourceManager.GetString("NotLicensedForCustomsWarehousingMesage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Open {
            get {
                object obj = ResourceManager.GetObject("Open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string OpenButtonCaption {
            get {
                return ResourceManager.GetString("OpenButtonCaption", resourceCulture);
            }
        }
        
        internal static string OpenCdsOledeclarationAlertMessageMainInstruction {
            get {
                return ResourceManager.GetString("OpenCdsOledeclarationAlertMessageMainInstruction", resourceCulture);
            }
        }
        
        internal static string OpenCdsOledeclarationAlertMessageWindowCaption {
            get {
                return ResourceManager.GetString("OpenCdsOledeclarationAlertMessageWindowCaption", resourceCulture);
            }
        }
        
        internal static string OpenDeclarationButtonCaption {
            get {
                return ResourceManager.GetString("OpenDeclarationButtonCaption", resourceCulture);
            }
        }
        
        internal static string OpenDeletedCdsDeclarationMainInstructions {
            get {
                return ResourceManager.GetString("OpenDeletedCdsDeclarationMainInstructions", resourceCulture);
            }
        }
        
        internal static string OpenDeletedCdsDeclarationMessage {
            get {
                return ResourceManager.GetString("OpenDeletedCdsDeclarationMessage", resourceCulture);
            }
        }
        
        internal static string OpenDeletedCdsDeclarationWindowCaption {
            get {
                return ResourceManager.GetString("OpenDeletedCdsDeclarationWindowCaption", resourceCulture);
            }
        }
        
        internal static string OpenDocumentCaption {
            get {
                return ResourceManager.GetString("OpenDocumentCaption", resourceCulture);
            }
        }
        
        internal static string OpenDocumentFailureMessage {
            get {
                return ResourceManager.GetString("OpenDocumentFailureMessage", resourceCulture);
            }
        }
        
        internal static string OpenGoodsLocationCaption {
            get {
                return ResourceManager.GetString("OpenGoodsLocationCaption", resourceCulture);
            }
        }
        
        internal static string OpenGoodsLocationExplanation {
            get {
                return ResourceManager.GetString("OpenGoodsLocationExplanation", resourceCulture);
            }
        }
        
        internal static string OpenGoodsLocationMessage {
            get {
                return ResourceManager.GetString("OpenGoodsLocationMessage", resourceCulture);
            }
        }
        
        internal static string OpenJobButtonCaption {
            get {
                return ResourceManager.GetString("OpenJobButtonCaption", resourceCulture);
            }
        }
        
        internal static string OpenJobFromCdsOledeclarationAlertMessageWindowCaption {
            get {
                return ResourceManager.GetString("OpenJobFromCdsOledeclarationAlertMessageWindowCaption", resourceCulture);
            }
        }
        
        internal static string OpenJobFromCdsOledeclarationAlertMessageWindowMainInstruction {
            get {
                return ResourceManager.GetString("OpenJobFromCdsOledeclarationAlertMessageWindowMainInstruction", resourceCulture);
            }
        }
        
        internal static string OtherAdditionsAndDeductionsGridCaption {
            get {
                return ResourceManager.GetString("OtherAdditionsAndDeductionsGridCaption", resourceCulture);
            }
        }
        
        internal static string PackageEntityFriendlyName {
            get {
                return ResourceManager.GetString("PackageEntityFriendlyName", resourceCulture);
            }
        }
        
        internal static string PackagesGridBuilderNumberColumnCaption {
            get {
                return ResourceManager.GetString("PackagesGridBuilderNumberColumnCaption", resourceCulture);
            }
        }
        
        internal static string PackagesGridBuilderShippingMarks {
            get {
                return ResourceManager.GetString("PackagesGridBuilderShippingMarks", resourceCulture);
            }
        }
        
        internal static string PackagesGridBuilderTypeColumnCaption {
            get {
                return ResourceManager.GetString("PackagesGridBuilderTypeColumnCaption", resourceCulture);
            }
        }
        
        internal static string PermissionDeniedMainInstruction {
            get {
                return ResourceManager.GetString("PermissionDeniedMainInstruction", resourceCulture);
            }
        }
        
        internal static string PermissionDeniedMainMessageBoxCaption {
            get {
                return ResourceManager.GetString("PermissionDeniedMainMessageBoxCaption", resourceCulture);
            }
        }
        
        internal static string PermissionDeniedMessage {
            get {
                return ResourceManager.GetString("PermissionDeniedMessage", resourceCulture);
            }
        }
        
        internal static string PreviousDocumentEntityFriendlyName {
            get {
                return ResourceManager.GetString("PreviousDocumentEntityFriendlyName", resourceCulture);
            }
        }
        
        internal static string PreviousDocumentGridBuilderCategoryColumnCaption {
            get {
                return ResourceManager.GetString("PreviousDocumentGridBuilderCategoryColumnCaption", resourceCulture);
            }
        }
        
        internal static string PreviousDocumentIdentifierColumnCaption {
            get {
                return ResourceManager.GetString("PreviousDocumentIdentifierColumnCaption", resourceCulture);
            }
        }
        
        internal static string PreviousDocumentReferenceColumnCaption {
            get {
                return ResourceManager.GetString("PreviousDocumentReferenceColumnCaption", resourceCulture);
            }
        }
        
        internal static string PreviousDocumentsGridCaption {
            get {
                return ResourceManager.GetString("PreviousDocumentsGridCaption", resourceCulture);
            }
        }
        
        internal static string PreviousDocumentTypeColumnCaption {
            get {
                return ResourceManager.GetString("PreviousDocumentTypeColumnCaption", resourceCulture);
            }
        }
        
        internal static string PreviousDocumentTypeLookupGridBuilderUnionNationalColumnCaption {
            get {
                return ResourceManager.GetString("PreviousDocumentTypeLookupGridBuilderUnionNationalColumnCaption", resourceCulture);
            }
        }
        
        internal static string ProcedureCodeGridBuilderCodeColumnCaption {
            get {
                return ResourceManager.GetString("ProcedureCodeGridBuilderCodeColumnCaption", resourceCulture);
            }
        }
        
        internal static string ProducedDocumentCertificateGridBuilderDocumentNameColumnCaption {
            get {
                return ResourceManager.GetString("ProducedDocumentCertificateGridBuilderDocumentNameColumnCaption", resourceCulture);
            }
        }
        
        internal static string ProducedDocumentCertificateGridBuilderDocumentPartyColumnCaption {
            get {
                return ResourceManager.GetString("ProducedDocumentCertificateGridBuilderDocumentPartyColumnCaption", resourceCulture);
            }
        }
        
        internal static string RcvCdsMessageViewCancellationLodgedCaption {
            get {
                return ResourceManager.GetString("RcvCdsMessageViewCancellationLodgedCaption", resourceCulture);
            }
        }
        
        internal static string RecordDescription {
            get {
                return ResourceManager.GetString("RecordDescription", resourceCulture);
            }
        }
        
        internal static string RegimeDialogCaption {
            get {
                return ResourceManager.GetString("RegimeDialogCaption", resourceCulture);
            }
        }
        
        internal static string RegimeDialogTitle {
            get {
                return ResourceManager.GetString("RegimeDialogTitle", resourceCulture);
            }
        }
        
        internal static string RemoveDefermentDetailsButtonCaptionDontRemove {
            get {
                return ResourceManager.GetString("RemoveDefermentDetailsButtonCaptionDontRemove", resourceCulture);
            }
        }
    }
}
