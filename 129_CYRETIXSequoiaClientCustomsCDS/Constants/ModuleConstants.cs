namespace CYRETIX.Sequoia.Client.Customs.CDS.Constants
{
	public class ModuleConstants
	{
		/// <summary>
		/// Endpoint names; four are grouped here and two more follow the import presenter URIs, one
		/// of which lacks the NetTcp suffix.
		/// </summary>
		internal const string CdsDeclarationServiceClientEndpointName = "endPointCdsDeclarationServiceNetTcp";
		internal const string CustomsWarehouseServiceClientEndpointName = "endPointCustomsWarehousingServiceNetTcp";
		internal const string CdsDeclarationBuilderServiceClientEndpointName = "endPointCdsDeclarationBuilderServiceNetTcp";
		internal const string MessageLogServiceClientEndpointName = "endPointMessageLogServiceNetTcp";

		internal const string CdsImportDeclarationHeaderPresenterUri = "presenter://cdsDeclaration/import";
		internal const string CdsImportSimplifiedDeclarationHeaderPresenterUri = "presenter://cdsDeclaration/import/sfd";
		internal const string CdsC21DeclarationPresenterUri = "presenter://cdsDeclaration/c21/import";
		internal const string CdsEidrDeclarationPresenterUri = "presenter://cdsDeclaration/eidr/import";
		internal const string CdsMessageProcessingServiceClientEndpointName  = "endPointCdsMessageProcessingNetTcp";
		internal const string ExportMessageProcessingServiceEndPointName = "endPointExportMessageProcessing";

		internal const string CdsExportDeclarationHeaderPresenterUri = "presenter://cdsDeclaration/export";
		internal const string CdsExportDeclarationItemPresenterUri = "presenter://cdsDeclarationItem/export";

		internal const string CdsImportDeclarationItemPresenterUri = "presenter://cdsDeclarationItem/import";
		internal const string CdsImportSimplifiedDeclarationItemPresenterUri = "presenter://cdsDeclarationItem/import/sfd";

		/// <summary>
		/// These presenter keys use single-segment paths rather than the cdsDeclaration prefix;
		/// GoodsLocationListPresenterName is called a name but holds a presenter URI.
		/// </summary>
		internal const string ExpandingItemListPresenterUri = "presenter://declarationItemsSummary";
		internal const string ExpandingCommodityAdditionalCodeListPresenterUri = "presenter://commodityAdditionalCodes";
		internal const string ExpandingProcedureCodeListPresenterUri = "presenter://procedureCodes";
		internal const string GoodsLocationListPresenterName = "presenter://goodsLocations";

		internal const string CdsImportFullDeclarationCreationInfoUri = "res://DeclarationCreator/CdsImport/full";
		internal const string CdsSimplifiedFrontierDeclarationCreationInfoUri = "res://DeclarationCreator/CdsImport/simplified";
		internal const string CdsImportSupplementaryDeclarationCreationInfoUri = "res://DeclarationCreator/CdsImport/supplementary";
		internal const string CdsImportCustomsClearanceRequestEidrInfoUri = "res://DeclarationCreator/CdsImport/CdsImportCustomsClearanceRequestEidr";
		internal const string CdsImportOfflineDeclarationOliInfoUri = "res://DeclarationCreator/CdsImport/CdsImport/offlineDeclaration";
		internal const string CdsExportFullDeclarationCreationInfoUri = "res://DeclarationCreator/CdsExport/full";
		internal const string CdsSimplifiedDeclarationCreationInfoUri = "res://DeclarationCreator/CdsExport/simplified";
		internal const string CdsExportClearanceRequestDeclarationCreationInfoUri = "res://DeclarationCreator/CdsExport/clearanceRequest";
		internal const string CdsExportSupplementaryDeclarationCreationInfoUri = "res://DeclarationCreator/CdsExport/supplementary";
		internal const string CdsExportOfflineDeclarationOleInfoUri = "res://DeclarationCreator/CdsExport/CdsExport/offlineDeclaration";
		internal const string SafetyAndSecurityDeclarationInfoUri = "res://DeclarationCreator/SafetyAndSecurity/Import";

		/// <summary>
		/// Each of these eight entries mirrors a DeclarationCreator entry above, with
		/// DeclarationTraderDressRehearsalCreator as the first segment; the offline and
		/// SafetyAndSecurity entries have no such variant.
		/// </summary>
		internal const string CdsImportFullDeclarationTraderDressRehearsalCreationInfoUri = "res://DeclarationTraderDressRehearsalCreator/CdsImport/full";
		internal const string CdsSimplifiedFrontierDeclarationTraderDressRehearsalCreationInfoUri = "res://DeclarationTraderDressRehearsalCreator/CdsImport/simplified";
		internal const string CdsImportSupplementaryDeclarationTraderDressRehearsalCreationInfoUri = "res://DeclarationTraderDressRehearsalCreator/CdsImport/supplementary";
		internal const string CdsImportCustomsClearanceRequestEidrTraderDressRehearsalCreationInfoUri = "res://DeclarationTraderDressRehearsalCreator/CdsImport/CdsImportCustomsClearanceRequestEidr";
		internal const string CdsExportFullDeclarationTraderDressRehearsalCreationInfoUri = "res://DeclarationTraderDressRehearsalCreator/CdsExport/full";
		internal const string CdsSimplifiedDeclarationTraderDressRehearsalCreationInfoUri = "res://DeclarationTraderDressRehearsalCreator/CdsExport/simplified";
		internal const string CdsExportClearanceRequestDeclarationTraderDressRehearsalCreationInfoUri = "res://DeclarationTraderDressRehearsalCreator/CdsExport/clearanceRequest";
		internal const string CdsExportSupplementaryDeclarationTraderDressRehearsalCreationInfoUri = "res://DeclarationTraderDressRehearsalCreator/CdsExport/supplementary";

		internal const string CrmTemplatesPresenterUri = "presenter://crm/Templates";
		internal const string CrmItemFavouritesPresenterUri = "presenter://crm/ItemFavourites";
		internal const string CrmAiStatmentsPresenterUri = "presenter://crm/AiStatements";
		internal const string CrmAccountNotesPresenterUri = "presenter://crm/AccountNotes";
		internal const string CrmProducedDocumentsPresenterUri = "presenter://crm/ProducedDocuments";
		internal const string CrmClientRelationshipsPresenterUri = "presenter://crm/ClientRelationships";
		internal const string CrmProductsPresenterUri = "presenter://crm/Products";
		internal const string CrmDeclarationDefaultsPresenterUri = "presenter://crm/DeclarationDefaults";

		internal const string CdsCrmTemplateListNodeName = "cdsTemplates";
		internal const string CdsCrmItemFavouritesListNodeName = "cdsItemFavourites";

		internal const string CdsCrmAiStatmentsListNodeName = "cdsAiStatements";
		internal const string CdsCrmAccountNotesListNodeName = "cdsAccountNotes";
		internal const string CdsCrmProducedDocumentsListNodeName = "cdsProducedDocuments";

		internal const string CdsCrmCfspPresenterName = "presenter://cdsCrmCfspDefaultsPresenter";
		internal const string CdsGoodsLocationPresenterUri = "presenter://cdsGoodsLocationPresenter";
		internal const string CrmProducedDocumentSelectionPresenterUri = "presenter://cds/CrmProducedDocumentSelection";
		internal const string CrmAdditionalInformationSelectionPresenterUri = "presenter://cds/CrmAdditionalInformationSelection";
		/// <summary>
		/// View object builder URIs contain a double slash after viewObject, so the path segment
		/// between the slashes is empty; anything building or matching these keys must keep both
		/// slashes.
		/// </summary>
		internal const string CdsImportFullDeclarationViewObjectBuilderUri = "builder://viewObject//import/fullDeclaration";
		internal const string CdsImportSupplementaryDeclarationViewObjectBuilderUri = "builder://viewObject//import/supplementaryDeclaration";
		internal const string CdsImportSimplifiedDeclarationViewObjectBuilderUri = "builder://viewObject//import/simplifiedDeclaration";
		internal const string CdsImportC21DeclarationViewObjectBuilderUri = "builder://viewObject//import/c21Declaration";
		internal const string CdsImportEidrDeclarationViewObjectBuilderUri = "builder://viewObject//import/eidrDeclaration";
		internal const string ImportAirCustomsActionTaskKey = "jobTask://imports.air.customsAction/cds";

		internal const string ToggleCommodityCodesListBehaviourUri = "behaviour://toggle/commodityCodesList";
		internal const string ToggleCpcCodesListBehaviourUri = "behaviour://toggle/cpcCodesList";

		internal const string CdsExportDeclarationViewObjectBuilderUri = "builder://viewObject//export/fullDeclaration";

		internal const string CdsDeclarationOpenJobProvider = "CdsDeclarationOpenJobProvider";

		/// <summary>
		/// Includes a trailing space, so joining A and B with it gives "A, B".
		/// </summary>
		internal const string CommaDelimiter = ", ";
		internal const string CdsDeclarationExpandableListFactoryUri = "listFactory://CdsDeclaration";
		internal const string SafetyAndSecurityDeclarationExpandableListFactoryUri = "listFactory://SafetyAndSecurityDeclaration";

		/// <summary>
		/// Template names are plain identifiers without a scheme; the full and simplified export
		/// ones end in Template while the rest do not, so use the literal values as written.
		/// </summary>
		internal const string StandardFullImportDeclarationTemplate = "StandardFullImportDeclaration";
		internal const string SimplifiedFrontierDeclarationTemplate = "SimplifiedFrontierDeclaration";
		internal const string SupplementaryImportDeclarationTemplate = "SupplementaryImportDeclaration";
		internal const string FullExportDeclarationTemplate = "FullExportDeclarationTemplate";
		internal const string SimplifiedExportDeclarationTemplate = "SimplifiedExportDeclarationTemplate";
		internal const string SupplementaryExportDeclarationTemplate = "SupplementaryExportDeclaration";
		internal const string CdsDeclarationTemplateListPresenterUri = "presenter://CdsFullTemplates";
		/// <summary>
		/// Held as a string in GUID text form rather than as a Guid; Guid.ToString produces
		/// lower-case letters while this literal is upper case, so a direct string comparison with
		/// a formatted Guid must ignore case.
		/// </summary>
		internal const string ClearanceRequestRegimeId = "DB3419C1-C6E2-4D9E-AF44-CFA35EED5BC6";
		internal const string SafetyAndSecurityDeclarationCustomsActionTaskKey = "jobTask://imports.air.customsaction/safetyandsecurity";
		internal const string BlankRowRemovalSanitiserUri = "sanitiserFactory://safetyAndSecurityBlankRowRemoval";
		/// <summary>
		/// The @ prefix keeps both backslashes, so each of these query keys holds query: followed
		/// by two backslash characters, unlike the :// form of the other URI keys.
		/// </summary>
		internal const string FindSafetyAndSecurityDeclarationQueryRepositoryName = @"query:\\safetyAndSecurityDeclarationFind";
		internal const string FindSafetyAndSecurityDeclarationPageUri = "presenter://findSafetyAndSecurityDeclaration";
		internal const string FindCdsOleDeclarationQueryRepositoryName = @"query:\\findCdsOleDeclaration";
		internal const string FindCdsOleDeclarationPageUri = "presenter://ukCustomSearchOleDeclarationMainPage";
	}
}
