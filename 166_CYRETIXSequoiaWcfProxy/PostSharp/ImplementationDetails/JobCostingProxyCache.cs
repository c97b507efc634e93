// Written for the build: what the PostSharp weaver generated for the woven proxy files (the aspect instances and
// method handles their calls hand on, and the method bindings); no file held it. Each aspect is the product's
// ProxyAspectAttribute, which forwards the call to the service behind the endpoint named after its contract.

using System.Reflection;
using CYRETIX.Sequoia.WcfProxy;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;

namespace PostSharp.ImplementationDetails
{
    /// <summary>
    /// Keeps one reflected method handle and one ProxyAspectAttribute for each IJobCostingService
    /// operation it lists, all bound to the "JobCostingService" endpoint. The fields are paired by
    /// name, so XMethod sits beside XAspect, and that shared prefix is the only link between the
    /// two. Every field is static readonly. The class's static initialization fills them once, in
    /// textual order, before any of them is first read, and nothing in this class assigns them
    /// again. If any GetMethod call here throws, the initialization fails. Every later read of any
    /// field in the class, not just the failing pair, then throws TypeInitializationException.
    /// </summary>
    internal static class JobCostingProxyCache
    {
        /// <summary>
        /// GetMethod(string) looks only at public instance and static members and matches the name
        /// exactly, including case. If nothing matches it returns null, and the field silently
        /// holds null. If the interface declares two methods with this name, it throws
        /// AmbiguousMatchException instead.
        /// </summary>
        internal static readonly MethodBase GetJobCostingStatusMethod = typeof(IJobCostingService).GetMethod("GetJobCostingStatus");
        /// <summary>
        /// Each aspect is its own object, built from the same contract type and endpoint string as
        /// its neighbours. No two fields in this class point to the same instance, so per-operation
        /// state inside the attribute, if it keeps any, is not shared across operations.
        /// </summary>
        internal static readonly ProxyAspectAttribute GetJobCostingStatusAspect = new ProxyAspectAttribute(typeof(IJobCostingService), "JobCostingService");
        /// <summary>
        /// The operation name is a plain string literal, so the compiler does not check it.
        /// Renaming DeleteApportionedChargeLines on the interface leaves this lookup stale and
        /// gives null rather than a build error.
        /// </summary>
        internal static readonly MethodBase DeleteApportionedChargeLinesMethod = typeof(IJobCostingService).GetMethod("DeleteApportionedChargeLines");
        internal static readonly ProxyAspectAttribute DeleteApportionedChargeLinesAspect = new ProxyAspectAttribute(typeof(IJobCostingService), "JobCostingService");
        internal static readonly MethodBase GetInvoicesMethod = typeof(IJobCostingService).GetMethod("GetInvoices");
        internal static readonly ProxyAspectAttribute GetInvoicesAspect = new ProxyAspectAttribute(typeof(IJobCostingService), "JobCostingService");
        /// <summary>
        /// On an interface type, GetMethod does not search the interfaces it inherits. An operation
        /// declared on a base contract rather than on IJobCostingService itself would come back
        /// null here even though callers can invoke it.
        /// </summary>
        internal static readonly MethodBase GetJobCostingHeaderIdentifierAssociatedAccrualMethod = typeof(IJobCostingService).GetMethod("GetJobCostingHeaderIdentifierAssociatedAccrual");
        internal static readonly ProxyAspectAttribute GetJobCostingHeaderIdentifierAssociatedAccrualAspect = new ProxyAspectAttribute(typeof(IJobCostingService), "JobCostingService");
        internal static readonly MethodBase GetJobCostingHeaderIdentifierAssociatedToSaleMethod = typeof(IJobCostingService).GetMethod("GetJobCostingHeaderIdentifierAssociatedToSale");
        internal static readonly ProxyAspectAttribute GetJobCostingHeaderIdentifierAssociatedToSaleAspect = new ProxyAspectAttribute(typeof(IJobCostingService), "JobCostingService");
        /// <summary>
        /// Each initializer stands alone and reads no other field. Moving a pair up or down the
        /// list therefore changes only when it is built within the single static initialization,
        /// not what it holds.
        /// </summary>
        internal static readonly MethodBase BuildConsolidatedSalesInvoiceMethod = typeof(IJobCostingService).GetMethod("BuildConsolidatedSalesInvoice");
        internal static readonly ProxyAspectAttribute BuildConsolidatedSalesInvoiceAspect = new ProxyAspectAttribute(typeof(IJobCostingService), "JobCostingService");
        internal static readonly MethodBase GetSalesAvailableToBeAddedToConsolidatedInvoiceMethod = typeof(IJobCostingService).GetMethod("GetSalesAvailableToBeAddedToConsolidatedInvoice");
        internal static readonly ProxyAspectAttribute GetSalesAvailableToBeAddedToConsolidatedInvoiceAspect = new ProxyAspectAttribute(typeof(IJobCostingService), "JobCostingService");
        /// <summary>
        /// To add an operation, add both fields under matching names. Pass the same contract type
        /// to GetMethod and to the aspect constructor so the handle and the aspect describe the
        /// same contract.
        /// </summary>
        internal static readonly MethodBase GenerateConsolidatedInvoiceMethod = typeof(IJobCostingService).GetMethod("GenerateConsolidatedInvoice");
        internal static readonly ProxyAspectAttribute GenerateConsolidatedInvoiceAspect = new ProxyAspectAttribute(typeof(IJobCostingService), "JobCostingService");
        internal static readonly MethodBase GetConsolidatedInvoiceDetailMethod = typeof(IJobCostingService).GetMethod("GetConsolidatedInvoiceDetail");
        internal static readonly ProxyAspectAttribute GetConsolidatedInvoiceDetailAspect = new ProxyAspectAttribute(typeof(IJobCostingService), "JobCostingService");
        internal static readonly MethodBase GetParentsAssociatedToSalesInvoiceMethod = typeof(IJobCostingService).GetMethod("GetParentsAssociatedToSalesInvoice");
        internal static readonly ProxyAspectAttribute GetParentsAssociatedToSalesInvoiceAspect = new ProxyAspectAttribute(typeof(IJobCostingService), "JobCostingService");
        internal static readonly MethodBase GetAvailableItemsForTransferMethod = typeof(IJobCostingService).GetMethod("GetAvailableItemsForTransfer");
        internal static readonly ProxyAspectAttribute GetAvailableItemsForTransferAspect = new ProxyAspectAttribute(typeof(IJobCostingService), "JobCostingService");
        internal static readonly MethodBase GetItemsTransferredMethod = typeof(IJobCostingService).GetMethod("GetItemsTransferred");
        internal static readonly ProxyAspectAttribute GetItemsTransferredAspect = new ProxyAspectAttribute(typeof(IJobCostingService), "JobCostingService");
        /// <summary>
        /// From here on the contract is written with its full namespace. This form refers only to
        /// the IJobCostingService in the ServiceContracts namespace, whatever the using directives
        /// above bring into scope.
        /// </summary>
        internal static readonly MethodBase GenerateTaxlineChargesMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService).GetMethod("GenerateTaxlineCharges");
        /// <summary>
        /// The endpoint name is repeated as a separate literal in every aspect. Renaming the
        /// endpoint therefore means editing each aspect line, and one missed line leaves that
        /// single operation bound to the old name.
        /// </summary>
        internal static readonly ProxyAspectAttribute GenerateTaxlineChargesAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService), "JobCostingService");
        internal static readonly MethodBase GetSalesInvoiceNumbersForJobCostingHeaderMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService).GetMethod("GetSalesInvoiceNumbersForJobCostingHeader");
        internal static readonly ProxyAspectAttribute GetSalesInvoiceNumbersForJobCostingHeaderAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService), "JobCostingService");
        internal static readonly MethodBase GetSalesAvailableToBeInvoicedMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService).GetMethod("GetSalesAvailableToBeInvoiced");
        internal static readonly ProxyAspectAttribute GetSalesAvailableToBeInvoicedAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService), "JobCostingService");
        internal static readonly MethodBase GetSalesTransferredMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService).GetMethod("GetSalesTransferred");
        internal static readonly ProxyAspectAttribute GetSalesTransferredAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService), "JobCostingService");
        internal static readonly MethodBase ReverseTransferBatchMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService).GetMethod("ReverseTransferBatch");
        internal static readonly ProxyAspectAttribute ReverseTransferBatchAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService), "JobCostingService");
        internal static readonly MethodBase GetTransferBatchMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService).GetMethod("GetTransferBatch");
        internal static readonly ProxyAspectAttribute GetTransferBatchAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService), "JobCostingService");
        /// <summary>
        /// CanDeleteJobCostingHeader and DeleteJobCostingHeader are resolved and wrapped
        /// separately. Nothing in this class enforces calling one before the other.
        /// </summary>
        internal static readonly MethodBase CanDeleteJobCostingHeaderMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService).GetMethod("CanDeleteJobCostingHeader");
        internal static readonly ProxyAspectAttribute CanDeleteJobCostingHeaderAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService), "JobCostingService");
        internal static readonly MethodBase DeleteJobCostingHeaderMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService).GetMethod("DeleteJobCostingHeader");
        internal static readonly ProxyAspectAttribute DeleteJobCostingHeaderAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService), "JobCostingService");
        internal static readonly MethodBase DeleteSalesInvoiceMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService).GetMethod("DeleteSalesInvoice");
        internal static readonly ProxyAspectAttribute DeleteSalesInvoiceAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService), "JobCostingService");
        internal static readonly MethodBase GetAvailableAccrualsMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService).GetMethod("GetAvailableAccruals");
        internal static readonly ProxyAspectAttribute GetAvailableAccrualsAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService), "JobCostingService");
        /// <summary>
        /// The lookup is case-sensitive. "GetPurchaseInvoicesByIdentifiers" must match the
        /// interface declaration letter for letter, for example "Identifiers" and not
        /// "identifiers", or the handle is null.
        /// </summary>
        internal static readonly MethodBase GetPurchaseInvoicesByIdentifiersMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService).GetMethod("GetPurchaseInvoicesByIdentifiers");
        internal static readonly ProxyAspectAttribute GetPurchaseInvoicesByIdentifiersAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService), "JobCostingService");
        internal static readonly MethodBase GetSalesInvoicesByIdentifiersMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService).GetMethod("GetSalesInvoicesByIdentifiers");
        internal static readonly ProxyAspectAttribute GetSalesInvoicesByIdentifiersAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService), "JobCostingService");
        internal static readonly MethodBase CreateSummarySalesInvoiceMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService).GetMethod("CreateSummarySalesInvoice");
        internal static readonly ProxyAspectAttribute CreateSummarySalesInvoiceAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService), "JobCostingService");
        internal static readonly MethodBase ApportionChargeMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService).GetMethod("ApportionCharge");
        internal static readonly ProxyAspectAttribute ApportionChargeAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService), "JobCostingService");
        /// <summary>
        /// This is the last of the twenty-seven method and aspect pairs in this class. All of them
        /// use the same contract type and the same endpoint string.
        /// </summary>
        internal static readonly MethodBase GetProfitAndLossRecordsMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService).GetMethod("GetProfitAndLossRecords");
        internal static readonly ProxyAspectAttribute GetProfitAndLossRecordsAspect = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService), "JobCostingService");
    }
}
