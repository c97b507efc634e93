namespace CYRETIX.Sequoia.Client.Ctc.Constants
{
    /// <summary>
    /// Its members are internal even though the class is public, so other assemblies see the class
    /// but none of its constants.
    /// </summary>
    public class ModuleConstants
    {
        /// <summary>
        /// Holds the module's own identifier; the entries below name the pages, queries and
        /// factories it uses.
        /// </summary>
        internal const string ModuleUri = "module://ctcModule";
        
        /// <summary>
        /// These three presenter identifiers name the find pages for movements, declaration
        /// templates and arrival templates.
        /// </summary>
        internal const string FindTransitMovementPageUri = "presenter://findTransitMovement";

        internal const string FindDeclarationTemplatePageUri = "presenter://findDeclarationTemplate";

        internal const string FindArrivalTemplatePageUri = "presenter://findArrivalTemplates";

        /// <summary>
        /// These are ordinary C# strings, so each "\\\\" escape yields two backslash characters. At
        /// run time this value reads query: followed by two backslashes and
        /// nctsTransitMovementFind.
        /// </summary>
        internal const string FindTransitMovementQueryRepositoryName = "query:\\\\nctsTransitMovementFind";

        internal const string FindTransitDeclarationTemplateQueryRepositoryName = "query:\\\\nctsTransitDeclarationTemplateFind";

        internal const string FindArrivalTemplateQueryRepositoryName = "query:\\\\nctsTransitArrivalTemplateFind";

        /// <summary>
        /// These four names identify service client endpoints: the main service, the builder, the
        /// lookup and the second endpoint. Each is an opaque name that is matched as written, not
        /// built from parts.
        /// </summary>
        internal const string CtcServiceClientEndpointName = "endPointCtcServiceNetTcp";

        internal const string CtcBuilderServiceClientEndpointName = "endPointCtcBuilderServiceNetTcp";

        internal const string CtcLookupServiceClientEndpointName = "endPointLookupServiceNetTcp";

        internal const string NctsServiceClientEndpointName = "endPointNctsServiceNetTcp";

        /// <summary>
        /// Here "\\" is one escaped backslash, so the run-time value contains a single backslash
        /// between the prefix and movementDetails. This differs from the double backslash in the
        /// query names.
        /// </summary>
        internal const string MovementDetailsPagePresenter = "transitMovementPagePresenter:\\movementDetails";

        internal const string DocumentsPagePresenter = "transitMovementPagePresenter:\\documents";

        internal const string MovementExternalReferencesPagePresenter = "transitMovementPageView:\\externalReferences";

        internal const string MovementDetailsPageView = "transitMovementPageView:\\movementDetails";

        internal const string DocumentsPageView = "transitMovementPageView:\\documents";

        internal const string CtcDeclarationExpandableItemListFactoryUri = "listFactory://CtcDeclaration";
        
        internal const string BlankRowRemovalSanitiserUri = "sanitiserFactory://BlankRowRemoval";

        internal const string CtcGuaranteeSanitisierUri = "sanitiserFactory://CtcGuarantee";

        internal const string CtcTransportEquipmentSanitiserUri = "sanitiserFactory://CtcTransportEquipment";

        /// <summary>
        /// There are three separate empty-string-to-null sanitiser identifiers, one each for
        /// declarations, arrivals and unloading remarks. Each entity type can therefore be
        /// registered with its own sanitiser.
        /// </summary>
        internal const string DeclarationEmptyStringToNullSanitiserSanitiserUri = "sanitiserFactory://DeclarationEmptyStringToNull";

        internal const string ArrivalEmptyStringToNullSanitiserSanitiserUri = "sanitiserFactory://ArrivalEmptyStringToNull";

        internal const string UnloadingRemarksEmptyStringToNullSanitiserSanitiserUri = "sanitiserFactory://UnloadingRemarksEmptyStringToNull";

        internal const string DeclarationTypeViewObjectPopulatorUri = "viewObjectPopulatorFactory://declarationType";

        internal const string AddtionalDeclarationTypeViewObjectPopulatorUri = "viewObjectPopulatorFactory://declarationAddtionalDeclarationType";

        internal const string ReducedDatasetItemsViewObjectPopulatorUri = "viewObjectPopulatorFactory://declarationReducedDatasetItemsViewObjectPopulatorUri";

        internal const string BindingItineraryItemsViewObjectPopulatorUri = "viewObjectPopulatorFactory://declarationBindingItineraryItemsViewObjectPopulatorUri";

        internal const string SpecificCircumstancesViewObjectPopulatorUri = "viewObjectPopulatorFactory://declarationSpecificCircumstancesViewObjectPopulatorUri";

        internal const string DeclarationTypeSecurityViewObjectPopulatorUri = "viewObjectPopulatorFactory://declarationTypeSecurity";

        internal const string BorderTransportModeViewObjectPopulatorUri = "viewObjectPopulatorFactory://declarationBorderTransportModeViewObjectPopulatorUri";

        internal const string InlandTransportModeViewObjectPopulatorUri = "viewObjectPopulatorFactory://declarationInlandTransportModeViewObjectPopulatorUri";

        internal const string RepresentativeStatusCodeViewObjectPopulatorUri = "viewObjectPopulatorFactory://declarationRepresentativeStatusCodeViewObjectPopulatorUri";
        
        internal const string TransportChargesMethodOfPaymentViewObjectPopulatorUri = "viewObjectPopulatorFactory://declarationTransportChargesMethodOfPaymentViewObjectPopulatorUri";
      
        internal const string GoodsLocationTypeViewObjectPopulatorUri = "viewObjectPopulatorFactory://declarationGoodsLocationTypeViewObjectPopulatorUriViewObjectPopulatorUri";
      
        internal const string GoodsLocationQualifierViewObjectPopulatorUri = "viewObjectPopulatorFactory://declarationGGoodsLocationQualifierViewObjectPopulatorUri";

        internal const string HouseConsignmentItemDeclarationTypeViewObjectPopulatorUri = "viewObjectPopulatorFactory://houseConsignmentItemDeclarationTypeViewObjectPopulatorUri";

        internal const string TransitionalEndDateViewObjectPopulatorUri = "viewObjectPopulatorFactory://transitionalEndDateViewObjectPopulatorUri";

        /// <summary>
        /// These two arrival goods-location populators are kept separate from the declaration
        /// goods-location ones above by their "arrival" prefix.
        /// </summary>
        internal const string ArrivalGoodsLocationTypeViewObjectPopulatorUri = "viewObjectPopulatorFactory://arrivalGoodsLocationTypeViewObjectPopulatorUriViewObjectPopulatorUri";

        internal const string ArrivalGoodsLocationQualifierViewObjectPopulatorUri = "viewObjectPopulatorFactory://arrivalGoodsLocationQualifierViewObjectPopulatorUri";
        

        /// <summary>
        /// These five query names use the same double-backslash form as the find queries above.
        /// They cover CDS declarations, jobs, shipments, consolidations and agent inventory not yet
        /// assigned to a movement.
        /// </summary>
        internal const string FindAvalilableCdsDeclarationsForCtcMovementRepostoryName = "query:\\\\findUnassignedCdsDeclarationsForCtcMovement";

        internal const string FindUnassignedJobsForCtcMovementName = "query:\\\\findUnassignedJobsForCtcMovement";

        internal const string FindUnassignedShipmentsForCtcMovementName = "query:\\\\findUnassignedShipmentsForCtcMovement";

        internal const string FindUnassignedConsolidationForCtcMovementName = "query:\\\\findUnassignedConsolidationsForCtcMovement";

        internal const string FindAvailableAgentInventoryForCtcMovementRepositoryName = "query:\\\\findUnassignedAgentInventoryForCtcMovement";


        internal const string ParentAddButtonUri = "movement://addGoodsUri";
        
        
        internal const string ParentOpenButtonUri = "movement://openGoodsUri";


        internal const string AddGoodsContextMenuUri = "menu://addGoodsUri";


        internal const string OpenGoodsContextMenuUri = "menu://openGoodsUri";



        /// <summary>
        /// These are the lookup presenters for declaration templates and arrival templates, plus
        /// the two unloading remarks presenters below.
        /// </summary>
        internal const string DeclarationTemplateLookupPresenterName = "presenter://declarationTemplateLookupPresenter";

        internal const string ArrivalTemplateLookupPresenterName = "presenter://arrivalTemplateLookupPresenter";


        internal const string UnloadingRemarksUnloadingInformationPresenterName = "presenter://unloadingRemarksUnloadingInformationPresenter";

        internal const string UnloadingRemarksUnloadingHosueItemPresenterName = "presenter://unloadingRemarksUnloadingHosueItemPresenter";


        /// <summary>
        /// Unloading remarks have their own blank-row and transport equipment sanitiser
        /// identifiers, separate from the declaration ones above.
        /// </summary>
        internal const string CtcUnlaodingRemarksBlankRowRemovalSanitiserUri = "sanitiserFactory://ctcUnlaodingRemarksBlankRowRemoval";

        internal const string CtcUnlaodingRemarksTransportEquipmentSanitiserUri = "sanitiserFactory://ctcUnlaodingRemarksTransportEquipment";

        /// <summary>
        /// A query-style name (double backslash at run time) for the guarantee report search
        /// criteria.
        /// </summary>
        internal const string CtGuaranteeReportSearchCriteriaUri = "query:\\\\ctGuaranteeReportCriteria";
    }

    /// <summary>
    /// The departure movement type is carried as the string "Declaration", and the combined type as
    /// "DeclarationAndArrival". The values do not match the member names.
    /// </summary>
    public class MovementType
    {
        internal const string Arrival = "Arrival";

        internal const string Departure = "Declaration";

        internal const string DepartureAndArrival = "DeclarationAndArrival"; 
        
    }

    public class PrivilegeActionCommandNames
    {
        internal const string NewTransitMovementDialog = "command://ncts/newMovementDialog";
        
        internal const string CreateNewTransitMovementAction = "action://ncts/createTransitMovement" ;

        internal const string AmendTransitMovementAction = "action://ncts/amendTransitMovement";

        /// <summary>
        /// Declaration actions sit under the "declaration/" path segment. The template, arrival and
        /// unloading remarks actions below each have their own segment.
        /// </summary>
        internal const string CreateNewDeclarationAction = "action://ncts/declaration/create";

        internal const string SendDeclarationAction = "action://ncts/declaration/send";

        internal const string DeleteDeclarationAction = "action://ncts/declaration/send";

        internal const string DeleteNctsDeclarationActionUri = "action://ncts/declaration/delete";

        internal const string DeleteMovementAction = "action://ncts/deleteTransitMovement";

        internal const string ManageTransitTemplateAction = "action://ncts/template/manage";

        internal const string DeleteDeclarationTemplateAction = "action://ncts/template/delete";

        internal const string ManageTemplateAction = "action://ncts/template/manage";

      
        /// <summary>
        /// This path segment holds the arrival lifecycle actions: create, open, save, send and
        /// delete.
        /// </summary>
        internal const string CreateNctsArrivalActionUri = "action://ncts/arrival/create";
        
        internal const string OpenNctsArrivalActionUri = "action://ncts/arrival/open"; 

        internal const string SaveNctsArrivalActionUri  = "action://ncts/arrival/save" ;
        
        internal const string SendNctsArrivalActionUri = "action://ncts/arrival/send" ;
        
        internal const string DeleteNctsArrivalActionUri = "action://ncts/arrival/delete";


        internal const string CreateNctsUnloadingRemarksActionUri = "action://ncts/unloadingRemarks/create"; 

        internal const string SendNctsUnloadingRemarksActionUri = "action://ncts/unloadingRemarks/send";

        /// <summary>
        /// The unsatisfactory send action extends the normal unloading remarks send path with
        /// "/unsatisfactory" and is a separate identifier.
        /// </summary>
        internal const string SendUnsatisfactoryUnloadingRemarks = "action://ncts/unloadingRemarks/send/unsatisfactory";

        /// <summary>
        /// Here are the movement-level actions for setting the transit status by hand, placing a
        /// movement into fallback and producing the guarantee report.
        /// </summary>
        internal const string ManuallySetStatusUri = "action://ncts/movement/setTransitStatus";

        internal const string FallbackProceedure = "action://ncts/placeMovementIntoFallback";

        internal const string ProduceCtGuaranteeReport = "action://ncts/produceCtGuaranteeReport";
    }

    /// <summary>
    /// These plain names, without a scheme prefix, label the validation rule contexts for sending a
    /// declaration, cancelling it, sending an arrival and sending unloading remarks.
    /// </summary>
    public class ValidationRuleContextNames
    {
        internal const string SendDeclaration = "SendDeclaration";

        /// <summary>
        /// The cancel context has the value "SendDeclarationCancellation", which does not match the
        /// member name CancelDeclaration.
        /// </summary>
        internal const string CancelDeclaration = "SendDeclarationCancellation";

        internal const string SendArrival = "SendArrival";

        internal const string SendUnloadingRemarks = "SendUnloadingRemarks";
    }

    /// <summary>
    /// Holds the name of the grid column that shows validation status and is not bound to a data
    /// field.
    /// </summary>
    public class UnboundGridConstants
    {
        internal const string UnboundValidationStatusColumn = "UnboundValidationStatusColumn";
    }
}
