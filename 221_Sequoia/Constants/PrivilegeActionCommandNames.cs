namespace CYRETIX.Sequoia.Client.Job.Constants
{
    using Infrastructure.DevForce.Constants;

    /// <summary>
    /// All action command names for privileges.
    /// </summary>
    internal class PrivilegeActionCommandNames : Infrastructure.DevForce.Constants.PrivilegeActionCommandNames
    {
        /// <summary>
        /// The new job dialog URI
        /// </summary>
        internal const string NewJobDialog = "command://newJobDialog";

        /// <summary>
        /// The open job dialog URI
        /// </summary>
        internal const string OpenJobDialog = "command://openJobDialog";

        /// <summary>
        /// The create air export shipment action
        /// </summary>
        internal const string CreateAirExportShipment = "command://create//shipment//export//air";

        /// <summary>
        /// The create ocean export shipment action
        /// </summary>
        internal const string CreateOceanExportShipment = "command://create//shipment//export//ocean";

        /// <summary>
        /// The create ocean import shipment action
        /// </summary>
        internal const string CreateOceanImportShipment = "command://create//shipment//import//ocean";

        /// <summary>
        /// The open consolidation dialog URI
        /// </summary>
        internal const string NewConsolidationDialog = "command://newConsolidationDialog";

        /// <summary>
        /// The show external job reference types
        /// </summary>
        internal const string ShowExternalJobReferenceTypes = "command://showJobExternalReferenceList";

        // Actions
        #region Actions

        /// <summary>
        /// The import air lookup destination action URI.
        /// </summary>
        internal const string ImportAirLookupDestinationActionUri = "action://imports/importAir/lookupDestination";

        /// <summary>
        /// The import air lookup origin action URI.
        /// </summary>
        internal const string ImportAirLookupOriginActionUri = "action://imports/importAir/lookupOrigin";

        /// <summary>
        /// The import air lookup currency action URI.
        /// </summary>
        internal const string ImportAirLookupCurrencyActionUri = "action://imports/importAir/lookupCurrency";

        /// <summary>
        /// The import- link to agent inventory action URI.
        /// </summary>
        internal const string LinkToAgentInventoryActionUri = "action://jobs/maintainInventory/linkToAgentInventory";

        /// <summary>
        /// The import- delete link to agent inventory action URI.
        /// </summary>
        internal const string DeleteLinkToAgentInventoryActionUri ="action://jobs/maintainInventory/deleteLinkToAgentInventory";

        /// <summary>
        /// The open import air job action URI.
        /// </summary>
        internal const string OpenImportAirJobActionUri = "action://jobs/jobModule/openImportAirJob";

        /// <summary>
        /// The import ocean lookup destination action URI.
        /// </summary>
        internal const string ImportOceanLookupDestinationActionUri = "action://imports/importOcean/lookupDestination";

        /// <summary>
        /// The import ocean lookup origin action URI.
        /// </summary>
        internal const string ImportOceanLookupOriginActionUri = "action://imports/importOcean/lookupOrigin";

        /// <summary>
        /// The import ocean lookup currency action URI.
        /// </summary>
        internal const string ImportOceanLookupCurrencyActionUri = "action://imports/importOcean/lookupCurrency";

        /// <summary>
        /// The open import ocean job action URI.
        /// </summary>
        internal const string OpenImportOceanJobActionUri = "action://jobs/jobModule/openImportOceanJob";

        /// <summary>
        /// The delete job action URI.
        /// </summary>
        internal const string DeleteJobActionUri = "action://jobs/jobModule/deleteJob";

        /// <summary>
        /// The print job action.
        /// </summary>
        internal const string PrintJobActionUri = "action://jobs/jobEditor/printJob";

        /// <summary>
        /// The save job action URI.
        /// </summary>
        internal const string SaveJobActionUri = "action://jobs/jobEditor/saveJob";

        /// <summary>
        /// The create job action URI.
        /// </summary>
        internal const string CreateJobActionUri = "action://jobs/jobModule/createJob";

        /// <summary>
        /// The copy job action URI.
        /// </summary>
        internal const string CopyJobActionUri = "action://jobs/jobModule/copyJob";

        /// <summary>
        /// The create linked declaration action URI.
        /// </summary>
        internal const string CreateLinkedDeclarationActionUri = "action://jobs/jobEditor/createDeclaration";

        /// <summary>
        /// The link existing declaration to job action URI.
        /// </summary>
        internal const string LinkExistingDeclarationToJobActionUri = "action://jobs/jobEditor/linkExistingDeclaration";

        /// <summary>
        /// The remove declaration task action URI.
        /// </summary>
        internal const string RemoveDeclarationTaskActionUri = "actions://jobs/jobEditor/removeDeclarationTask";
        
        internal const string ViewStockRecord = "action://customsWarehouse/ViewStockRecord";

        #endregion Actions

        #region Administration Job External Reference

        /// <summary>
        /// The save job external reference type
        /// </summary>
        internal const string SaveJobExternalReferenceType = "command://saveJobExternalReference";

        /// <summary>
        /// The create job external reference type
        /// </summary>
        internal const string CreateJobExternalReferenceType = "command://newJobExternalReference";

        /// <summary>
        /// The delete job external reference type
        /// </summary>
        internal const string DeleteJobExternalReferenceType = "command://deleteJobExternalReference";

        /// <summary>
        /// The open the job external reference type
        /// </summary>
        internal const string OpenJobExternalReferenceType = "command://openJobExternalReference";

        #endregion Administration Job External Reference

        /// <summary>
        /// The main-create a safety and security declaration URI.
        /// </summary>
        internal const string CreateSafetyAndSecurityDeclaration = "action://safetyandsecurity/declaration/create";
        
        /// <summary>
        /// Action to link ics2 templates to an ICS1 declaration.
        /// </summary>
        internal const string UseIcsTemplateAction = "action://declaration/uk/useTemplates";

        /// <summary>
        /// The create a ics2 declaration action URI.
        /// </summary>
        internal const string CreateIcsDeclaration = "action://safetyandsecurity/ics2/declaration/create";

    }
}
