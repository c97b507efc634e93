/*
 * Gathers the string identifiers the customs warehousing module uses to reach its parts by name.
 * These cover error codes for failed fetches, grid builder names, unbound grid column names,
 * presenter, view, query and lookup URIs, removal state keys and subscription message names. None
 * of these types has behaviour. A value matters only in that it must equal the text used wherever
 * the other side registers it or looks it up, so changing a value here means changing the matching
 * registration too.
 */
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.Constants
{
    /// <summary>
    /// Error codes for failed fetches and processing steps, kept as strings and numbered 780000 to
    /// 780009 with no gaps.
    /// </summary>
    internal class ErrorCodes
    {
        internal const string IncompleteStockDetailsFetchDataError = "780000";
        internal const string StockRemovalExceptionsListFetchDataError = "780001";
        internal const string StockRemovalDeclarationsProcessingError = "780002";
        internal const string StockItemFetchDataError = "780003";
        internal const string DeclarationsAwaitingAcceptanceFetchDataError = "780004";
        internal const string RemoveByProductCodeInitialFetchDataError = "780005";
        internal const string RemoveByProductCodeFetchStockItemsError = "780006";
        internal const string RemoveByProductCodeFetchProductCodesError = "780007";
        internal const string ExternalRemovalsListFetchDataError = "780008";
        internal const string ImportedRemovalsFetchDataError = "780009";
    }

    internal class GridBuilderNames
    {
        public const string WarehouseStockSearchGridBuilderName = "grid://warehouseStockSearchList";
        public const string IncompleteStockDetailsGridBuilderName = "grid://incompleteStockDetailsList";
        public const string StockItemsGridBuilderName = "grid://stockItemsList";
        public const string StockRemovalExceptionsGridBuilderName = "grid://stockRemovalExceptionsList";
        public const string WarehouseSiteLookupGridBuilderName = "grid://IWarehouseSiteLookupSequoiaEntityLookupGrid";
        public const string StockItemRecordAiStatementGridBuilderName = "grid://stockItemRecordAiStatementList";
        public const string StockItemRecordDocumentGridBuilderName = "grid://stockItemRecordDocumentList";
        public const string StockItemRecordRemovalGridBuilderName = "grid://stockItemRecordRemovalList";
        public const string StockItemRecordRemovalForCdsGridBuilderName = "grid://stockItemRecordRemovalForCdsList";
        public const string StockEventGridBuilderName = "grid://stockEventList";
        public const string WarehouseRemovalsSearchGridBuilderName = "grid://warehouseRemovalsSearchList";
        public const string DutyAndVatLiabilityReportGridBuilderName = "grid://dutyVatLiabilityReportGrid";
        public const string AuditReportGridBuilderName = "grid://auditReportGrid";
        public const string DeclarationsAwaitingAcceptanceGridBuilderName = "grid://declarationsAwaitingAcceptanceGridBuilderName";
        public const string RemovalReportGridBuilderName = "grid://removalReportGridBuilderName";
        public const string StockItemProductCodeLookupGridBuilder = "grid://IStockItemProductCodeSequoiaEntityLookupGrid";
        public const string StockItemsAvailableForRemovalGridBuilderName = "grid://stockItemsAvailableForRemovalGrid";
        public const string ExternalRemovalDataListGridBuilderName = "grid://externalRemovalDataListGridBuilder";
        public const string StockDeclarationAdditionsAndDeductionsGridBuilder = "grid://additionsAndDeductionsGridBuilder";
    }

    /// <summary>
    /// Field names for grid columns with no property behind them. A DevExpress unbound column gets
    /// its values from code, such as a converter whose ConvertsTo gives the column type, rather
    /// than from the row object.
    /// </summary>
    public class GridConstants
    {
        public const string UnboundRemovalDate = "UnboundRemovalDate";
        public const string UnboundInvoiceExchangeRate = "UnboundInvoiceExchangeRate";
    }

    public class ModuleConstants
    {
        internal const string CustomsWarehousingServiceEndPointName = "endPointCustomsWarehousingServiceNetTcp";
        internal const string CustomsWarehouseTaskKey = "jobTask://customswarehouse.stockHeader";
        /// <summary>
        /// The doubled backslashes are C# escapes, so the stored value is
        /// query:\\warehouseStockFind with two backslashes, not the :// form used by the other
        /// URIs. RemovalFindQueryRepositoryName follows the same form.
        /// </summary>
        internal const string StockFindQueryRepositoryName = "query:\\\\warehouseStockFind";
        /// <summary>
        /// FindStockUri holds the same presenter URI, so both names reach the same presenter and
        /// must change together.
        /// </summary>
        internal const string FindWarehouseStockRecordPageUri = "presenter://findWarehouseStockRecord";
        internal const string ModuleUri = "module://customsWarehousing";
        internal const string IncompleteStockListUri = "presenter://incompleteStock";
        internal const string FindStockUri = "presenter://findWarehouseStockRecord";
        internal const string StockRemovalExceptionsListUri = "presenter://stockRemovalExceptions";
        internal const string LookupStockItemOwnerController = "lookupController://stockItemOwner";
        internal const string LookupStockItemWarehouseSiteController = "lookupController://stockItemWarehouseSite";
        internal const string StockItemRemovalGridBuilderContextMenu = "contextMenu://stockItemRemovalContextMenu";
        internal const string LookupWorksheetPresenterName = "presenter://lookupWorksheetList";
        internal const string FindWarehouseStockRemovalPageUri = "presenter://findWarehouseStockRemoval";
        internal const string GetListOfRemovalsUri = "presenter://getListOfRemovals";
        internal const string RemovalFindQueryRepositoryName = "query:\\\\warehouseStockRemovalFind";
        /// <summary>
        /// Parameter names for the available worksheet lookup. The spelling Paramater appears only
        /// in the constant names, not in the values DeclarationType and Customer.
        /// </summary>
        internal const string AvailableWorksheetLookupDeclarationTypeParamaterName = "DeclarationType";
        internal const string AvailableWorksheetLookupCustomerParamaterName = "Customer";
        internal const string DeclarationsAwaitingAcceptancePageUri = "presenter://declarationsAwaitingAcceptance";
        internal const string ExternalStockRemovalsProcessingListPageUri = "presenter://externalStockRemovalsProcessing";
        internal const string ProductCodeLookupPresenterUri = "presenter://productCodeLookupPresenter";
        internal const string RemoveByProductCodePageUri = "presenter://removeByProductCodePageUri";
        internal const string StockRecordDeclarationExpandableListFactoryUri = "listFactory://StockRecordDeclaration";
        /// <summary>
        /// From here down, removal state keys are GUIDs held as text, in mixed case: Finalised,
        /// Deleted and AwaitingExportDetails are upper case and the rest lower case. Guid.Parse
        /// accepts either case, but a plain string comparison with Guid.ToString(), which writes
        /// lower case, matches only the lower-case ones.
        /// </summary>
        internal const string Finalised = "AC95A95C-67E3-422C-A262-C0F0C316BC22";
        internal const string NotProcessed = "e2940fc1-b977-45cf-b17a-a46600bea1aa";
        internal const string Processing = "321edede-339c-4bdf-9b87-a46600beaf78";
        internal const string Processed = "4afe3fc5-8270-4a5e-9ca1-a46600becaa2";
        internal const string GroupingError = "0b94c27c-0aeb-4e45-891a-a46600bed884";
        internal const string DeclarationBuildError = "7541d65c-acfa-4725-ae6c-a46600bee81d";
        internal const string ConfigurationError = "b9df27cf-7bb6-4c0c-b2e6-8982cf1e951b";
        internal const string Deleted = "976110C4-F7D4-4316-9A3E-920ABFF2F363";
        internal const string AwaitingExportDetails = "EC93BB15-BC05-4364-A42D-891C56F57CC7";
    }

    /// <summary>
    /// Most view names end in '/', but the two stock record removal views and the removal
    /// declarations view do not, so code that joins text onto a view name must allow for both
    /// forms.
    /// </summary>
    internal class ViewNames
    {
        internal const string StockRecordEditor = "view://stockRecordEditor/";
        internal const string StockRecordRemovalFromSingleStockItem = "view://stockRecordRemoval/singleStockItem";
        internal const string StockItemRecordEditor = "view://stockItemRecordEditor/";
        internal const string ProcessRemovalDeclarationsEditor = "view://processRemovalDeclarations";
        internal const string StockAdjustmentEventRecordEditor = "view://stockAdjustmentEventRecordEditor/";
        internal const string StockItemOwnerChangeEventRecordEditor = "view://stockItemOwnerChangeEventRecordEditor/";
        internal const string CreateStockRecordItemEvent = "view://createStockRecordItemEvent/";
        internal const string ViewStockRemovals = "view://viewStockRemovals/";
        internal const string StockRecordRemovalByProductCode = "view://stockRecordRemoval/productCode";
        internal const string ImportedRemoval = "view://importedRemovalsEditor/";
    }

    /// <summary>
    /// Like ActionCommandNames, these are static fields rather than constants. They are read at run
    /// time and can't be used where C# needs a constant, such as a case label or an attribute
    /// argument.
    /// </summary>
    internal static class SubscriptionMessageNames
    {
        internal static string StockItemUpdatedMessageName = "stockItemUpdated";
        internal static string StockRemovalDeletedMessageName = "stockRemovalDeleted";
        internal static string StockRemovalUpdatedMessageName = "stockRemovalUpdated";
        internal static string DeclarationAwaitingAcceptanceDeletedName = "declarationDeleted";
        internal static string CdsDeclarationAwaitingAcceptanceDeletedName = "cdsDeclarationDeleted";
    }
}
