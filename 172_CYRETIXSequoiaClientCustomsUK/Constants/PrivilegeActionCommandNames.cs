namespace CYRETIX.Sequoia.Client.Customs.UK.Constants
{
    /// <summary>
    /// Derives from the infrastructure class so callers reach the base constants and these through
    /// one class name.
    /// </summary>
    internal class PrivilegeActionCommandNames : CYRETIX.Sequoia.Client.Infrastructure.DevForce.Constants.PrivilegeActionCommandNames
    {
        internal const string UkC21DeclarationSave = "action://declaration/uk/c21/save";

        internal const string UkC21DeclarationSend = "action://declaration/uk/c21/send";

        internal const string UkC21DeclarationCopy = "action://declaration/uk/c21/copy";

        internal const string UkC21DeclarationUnlock = "action://declaration/uk/c21/unlock";

        internal const string UkC21DeclarationViewErrors = "action://declaration/uk/c21/viewErrors";

        internal const string UkC21DeclarationPrint = "action://declaration/uk/c21/print";

        /// <summary>
        /// From here to the end of the C21 group, every editing and lookup action, from FEC to
        /// itinerary deletion, reuses an amend URI rather than having a URI of its own.
        /// </summary>
        internal const string UkC21DeclarationFec = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationLookupGoodsLocation = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationLookupGoodsLocationShed = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationAddAiStatement = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationDeleteAiStatement = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationAddAiStatementFromClient = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationAddNewDocument = "action://declaration/uk/amend";

        internal const string UkC21DeclarationDeleteDocument = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationAddDocumentFromClient = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationAddNewPreviousDocument = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationDeletePreviousDocument = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationAddNewContainer = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationDeleteContainer = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationAddPackage = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationDeletePackage = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationAddTaxline = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationDeleteTaxline = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationAddSeal = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationDeleteSeal = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationAddItinerary = "action://declaration/uk/c21/amend";

        internal const string UkC21DeclarationDeleteItinerary = "action://declaration/uk/c21/amend";
     
        internal const string UkDeclarationSave = "action://declaration/uk/save";
        
        internal const string UkDeclarationSend = "action://declaration/uk/send";

        internal const string UkDeclarationCopy = "action://declaration/uk/copy";

        internal const string UkDeclarationCopyTemplate = "action://declaration/uk/copyTemplate";
        
        internal const string UkDeclarationUnlock = "action://declaration/uk/unlock";
        
        internal const string UkDeclarationViewErrors = "action://declaration/uk/viewErrors";
        
        internal const string UkDeclarationPrint = "action://declaration/uk/print";

        internal const string UkDeclarationCalcRevenue = "action://declaration/uk/calcRevenue";

        internal const string UkDeclarationFec = "action://declaration/uk/amend";

        internal const string UkDeclarationAddAiStatement = "action://declaration/uk/amend";

        internal const string UkDeclarationDeleteAiStatement = "action://declaration/uk/amend";

        internal const string UkDeclarationAddAiStatementFromClient = "action://declaration/uk/amend";

        internal const string UkDeclarationAddNewDocument = "action://declaration/uk/amend";

        internal const string UkDeclarationDeleteDocument = "action://declaration/uk/amend";

        internal const string UkDeclarationAddDocumentFromClient = "action://declaration/uk/amend";
        
        internal const string UkDeclarationLookupDispatchCountry = "action://declaration/uk/amend";

        internal const string UkDeclarationLookupGoodsLocation = "action://declaration/uk/amend";

        internal const string UkDeclarationLookupGoodsLocationShed = "action://declaration/uk/amend";

        internal const string UkDeclarationLookupInvoiceCurrency = "action://declaration/uk/amend";

        internal const string UkDeclarationLookupTransportCountry = "action://declaration/uk/amend";

        internal const string UkDeclarationLookupPreferenceCode = "action://declaration/uk/amend";
       
        internal const string UkDeclarationLookupOriginCountry = "action://declaration/uk/amend";

        internal const string UkDeclarationLookupDestinationCountry = "action://declaration/uk/amend";

        internal const string UkDeclarationExportHeaderPanelLookupOfficeOfExit = "action://declaration/uk/amend";

        internal const string UkDeclarationExportHeaderPanelLookupDestinationCountry = "action://declaration/uk/amend";

        internal const string UkDeclarationExportHeaderPanelAddSeal = "action://declaration/uk/amend";

        internal const string UkDeclarationExportHeaderPanelDeleteSeal = "action://declaration/uk/amend";

        internal const string UkDeclarationAddNewItem = "action://declaration/uk/amend";
        
        internal const string UkDeclarationDeleteItem = "action://declaration/uk/amend";

        internal const string UkDeclarationCopyItem = "action://declaration/uk/amend";

        internal const string UkDeclarationCopyItemToTemplate = "action://declaration/uk/amend";

        internal const string UkDeclarationAddItemFromTemplate = "action://declaration/uk/amend";

        internal const string UkDeclarationAddPreviousDocument = "action://declaration/uk/amend";
        
        internal const string UkDeclarationDeletePreviousDocument = "action://declaration/uk/amend";

        internal const string UkDeclarationAddContainer = "action://declaration/uk/amend";
        
        internal const string UkDeclarationDeleteContainer = "action://declaration/uk/amend";

        internal const string UkDeclarationAddPackage = "action://declaration/uk/amend";

        internal const string UkDeclarationDeletePackage = "action://declaration/uk/amend";

        internal const string UkDeclarationAddTaxline = "action://declaration/uk/amend";

        internal const string UkDeclarationDeleteTaxline = "action://declaration/uk/amend";

        /// <summary>
        /// Same value as CreateFsdDeclaration further down, so both names refer to one action.
        /// </summary>
        internal const string UkFsdDeclarationCreateNewItem = "action://cfsp/fsd/create";

        internal const string DeclarationCreateDeclarationDialog = "action://declaration/uk/createDeclarationDialog";

        /// <summary>
        /// The create, open and delete template URIs here are repeated by later members, so those
        /// pairs are one action each.
        /// </summary>
        internal const string DeclarationCreateTemplate = "action://declaration/uk/createTemplate";

        internal const string DeclarationOpenTemplate = "action://declaration/uk/openTemplate";

        internal const string DeclarationDeleteTemplate = "action://declaration/uk/deleteTemplate";

        internal const string DeclarationShowFullTemplateList = "action://declaration/uk/viewTemplateList";

        internal const string DeclarationShowItemTemplateList = "action://declaration/uk/viewItemTemplateList";

        /// <summary>
        /// CRM AI statement actions: view, create, open and delete each have their own URI, and the
        /// CRM documents set below follows the same pattern.
        /// </summary>
        internal const string ViewCrmAiStatements = "action://declaration/uk/viewCrmAiStatements";

        internal const string CreateCrmAiStatements = "action://declaration/uk/createCrmAiStatements";

        internal const string OpenCrmAiStatements = "action://declaration/uk/openCrmAiStatements";

        internal const string DeleteCrmAiStatements = "action://declaration/uk/deleteCrmAiStatements";

        internal const string ViewCrmDocuments = "action://declaration/uk/viewCrmDocuments";

        internal const string CreateCrmDocuments = "action://declaration/uk/createCrmDocuments";

        internal const string OpenCrmDocuments = "action://declaration/uk/openCrmDocuments";

        internal const string DeleteCrmDocuments = "action://declaration/uk/deleteCrmDocuments";

        /// <summary>
        /// Item favourites use viewFavourites and openFavourites for viewing and opening, while
        /// create and delete carry ItemFavourites in the URI.
        /// </summary>
        internal const string ViewItemFavourites = "action://declaration/uk/viewFavourites";

        internal const string CreateItemFavourites = "action://declaration/uk/createItemFavourites";

        internal const string OpenItemfavourites = "action://declaration/uk/openFavourites";

        internal const string DeleteItemFavourites = "action://declaration/uk/deleteItemFavourites";

        internal const string AmendCrmDeclarationDefaults = "action://declaration/uk/viewCrmDeclarationDefaults";

        internal const string ViewCrmTemplates = "action://declaration/uk/viewCrmTemplates";

        internal const string CreateDeclarationEfd = "action://declaration/uk/create/efd";

        internal const string CreateDeclarationEsp = "action://declaration/uk/create/esp";

        internal const string CreateDeclarationEsd = "action://declaration/uk/create/esd";

        internal const string CreateDeclarationElp = "action://declaration/uk/create/elp";

        internal const string CreateDeclarationEcr = "action://declaration/uk/create/ecr";

        internal const string CreateDeclarationIfd = "action://declaration/uk/create/ifd";

        internal const string CreateDeclarationIfw = "action://declaration/uk/create/ifw";

        internal const string CreateDeclarationIsd = "action://declaration/uk/create/isd";

        internal const string CreateDeclarationIsw = "action://declaration/uk/create/isw";

        internal const string CreateDeclarationSfd = "action://declaration/uk/create/sfd";

        internal const string CreateDeclarationIcr = "action://declaration/uk/create/icr";

        internal const string CreateDeclarationEidr = "action://declaration/uk/create/isd";

        internal const string CreateDeclarationOle = "action://declaration/uk/create/ole";

        internal const string CreateDeclarationOli = "action://declaration/uk/create/oli";

        /// <summary>
        /// Every CreateTemplate name holds the same createTemplate URI as
        /// DeclarationCreateTemplate, so template creation for every type, export and import items
        /// included, is one action.
        /// </summary>
        internal const string CreateTemplateEfd = "action://declaration/uk/createTemplate";

        internal const string CreateTemplateEsp = "action://declaration/uk/createTemplate";

        internal const string CreateTemplateEsd = "action://declaration/uk/createTemplate";

        internal const string CreateTemplateElp = "action://declaration/uk/createTemplate";

        internal const string CreateTemplateExportItem = "action://declaration/uk/createTemplate";

        internal const string CreateTemplateIfd = "action://declaration/uk/createTemplate";

        internal const string CreateTemplateIfw = "action://declaration/uk/createTemplate";

        internal const string CreateTemplateIsd = "action://declaration/uk/createTemplate";

        internal const string CreateTemplateIsw = "action://declaration/uk/createTemplate";

        internal const string CreateTemplateSfd = "action://declaration/uk/createTemplate";

        internal const string CreateTemplateImportItem = "action://declaration/uk/createTemplate";

        internal const string CreateDeclarationFromWorksheet = "action://worksheets/declaration/create";

        internal const string CreateDeclarationReport = "action://declaration/uk/createReport";

        /// <summary>
        /// Same values as DeclarationDeleteTemplate and DeclarationOpenTemplate above.
        /// </summary>
        internal const string DeleteTemplate = "action://declaration/uk/deleteTemplate";

        internal const string OpenTemplate = "action://declaration/uk/openTemplate";

        internal const string CreateFsdDeclaration = "action://cfsp/fsd/create";

        /// <summary>
        /// Send action under a userCreated segment, separate from UkDeclarationSend.
        /// </summary>
        internal const string UserCreatedUkDeclarationSend = "action://declaration/userCreated/uk/send";

        /// <summary>
        /// Using templates has its own useTemplates URI, separate from creating a template.
        /// </summary>
        internal const string CreateDeclarationFromTemplate = "action://declaration/uk/useTemplates";

        /// <summary>
        /// Differs from UkDeclarationCopy by its copyDeclaration URI, so the two names are separate
        /// actions.
        /// </summary>
        internal const string DeclarationCopy = "action://declaration/uk/copyDeclaration";

        internal const string AmendDeclarationUri = "action://declaration/uk/amend";
    }
}
