// Written for the build: what the PostSharp weaver generated for the woven proxy files (the aspect instances and
// method handles their calls hand on, and the method bindings); no file held it. Each aspect is the product's
// ProxyAspectAttribute, which forwards the call to the service behind the endpoint named after its contract.

using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class JobCostingServiceProxy
    {
        /// <summary>
        /// Each nested class in this file pairs the proxy with one job costing operation by
        /// deriving from ProxyMethodBinding, whose type argument is that operation's response type.
        /// The class is private and sealed, so only JobCostingServiceProxy can reach it and nothing
        /// can derive from it. Its single instance lives in the static readonly singleton field.
        /// The CLR runs that field initializer once, before the field is first used, under its
        /// type-initialization lock, so threads racing to the first call all get the same object.
        /// </summary>
        private sealed class GetJobCostingStatusBinding : ProxyMethodBinding<GetJobCostingStatusResponse> { public static readonly GetJobCostingStatusBinding singleton = new GetJobCostingStatusBinding(); }
        /// <summary>
        /// The binding classes declare no fields apart from singleton. Sharing the one instance
        /// among all calls therefore adds no per-call state in these classes themselves.
        /// </summary>
        private sealed class DeleteApportionedChargeLinesBinding : ProxyMethodBinding<DeleteApportionedChargeLinesResponse> { public static readonly DeleteApportionedChargeLinesBinding singleton = new DeleteApportionedChargeLinesBinding(); }
        private sealed class GetInvoicesBinding : ProxyMethodBinding<GetInvoicesResponse> { public static readonly GetInvoicesBinding singleton = new GetInvoicesBinding(); }
        private sealed class GetJobCostingHeaderIdentifierAssociatedAccrualBinding : ProxyMethodBinding<GetJobCostingHeaderIdentifierAssociatedAccrualResponse> { public static readonly GetJobCostingHeaderIdentifierAssociatedAccrualBinding singleton = new GetJobCostingHeaderIdentifierAssociatedAccrualBinding(); }
        private sealed class GetJobCostingHeaderIdentifierAssociatedToSaleBinding : ProxyMethodBinding<GetJobCostingHeaderIdentifierAssociatedToSaleResponse> { public static readonly GetJobCostingHeaderIdentifierAssociatedToSaleBinding singleton = new GetJobCostingHeaderIdentifierAssociatedToSaleBinding(); }
        /// <summary>
        /// The four consolidated invoice operations each get their own binding typed by their own
        /// response class: build, list available sales, generate and detail. They are told apart by
        /// type rather than through a shared binding.
        /// </summary>
        private sealed class BuildConsolidatedSalesInvoiceBinding : ProxyMethodBinding<BuildConsolidatedSalesInvoiceResponse> { public static readonly BuildConsolidatedSalesInvoiceBinding singleton = new BuildConsolidatedSalesInvoiceBinding(); }
        private sealed class GetSalesAvailableToBeAddedToConsolidatedInvoiceBinding : ProxyMethodBinding<GetSalesAvailableToBeAddedToConsolidatedInvoiceResponse> { public static readonly GetSalesAvailableToBeAddedToConsolidatedInvoiceBinding singleton = new GetSalesAvailableToBeAddedToConsolidatedInvoiceBinding(); }
        private sealed class GenerateConsolidatedInvoiceBinding : ProxyMethodBinding<GenerateConsolidatedInvoiceResponse> { public static readonly GenerateConsolidatedInvoiceBinding singleton = new GenerateConsolidatedInvoiceBinding(); }
        private sealed class GetConsolidatedInvoiceDetailBinding : ProxyMethodBinding<GetConsolidatedInvoiceDetailResponse> { public static readonly GetConsolidatedInvoiceDetailBinding singleton = new GetConsolidatedInvoiceDetailBinding(); }
        private sealed class GetParentsAssociatedToSalesInvoiceBinding : ProxyMethodBinding<GetParentsAssociatedToSalesInvoiceResponse> { public static readonly GetParentsAssociatedToSalesInvoiceBinding singleton = new GetParentsAssociatedToSalesInvoiceBinding(); }
        private sealed class GetAvailableItemsForTransferBinding : ProxyMethodBinding<GetAvailableItemsForTransferResponse> { public static readonly GetAvailableItemsForTransferBinding singleton = new GetAvailableItemsForTransferBinding(); }
        private sealed class GetItemsTransferredBinding : ProxyMethodBinding<GetItemsTransferredResponse> { public static readonly GetItemsTransferredBinding singleton = new GetItemsTransferredBinding(); }
        /// <summary>
        /// From here on the classes end in Interceptor instead of Binding, yet they have the same
        /// base class and the same singleton field, so code reaching them through singleton treats
        /// them alike. Their response types are written with the full
        /// JobCostingService.DataContracts namespace. That fixes them there even though this file
        /// also imports the Service.Contracts and JobCostingService namespaces, where a type with
        /// the same short name would make the reference ambiguous.
        /// </summary>
        private sealed class GenerateTaxlineChargesInterceptor : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.GenerateTaxlineChargesResponse> { public static readonly GenerateTaxlineChargesInterceptor singleton = new GenerateTaxlineChargesInterceptor(); }
        private sealed class GetSalesInvoiceNumbersForJobCostingHeaderInterceptor : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.GetSalesInvoiceNumbersForJobCostingHeaderResponse> { public static readonly GetSalesInvoiceNumbersForJobCostingHeaderInterceptor singleton = new GetSalesInvoiceNumbersForJobCostingHeaderInterceptor(); }
        private sealed class GetSalesAvailableToBeInvoicedInterceptor : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.GetSalesAvailableToBeInvoicedResponse> { public static readonly GetSalesAvailableToBeInvoicedInterceptor singleton = new GetSalesAvailableToBeInvoicedInterceptor(); }
        private sealed class GetSalesTransferredInterceptor : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.GetSalesTransferredResponse> { public static readonly GetSalesTransferredInterceptor singleton = new GetSalesTransferredInterceptor(); }
        private sealed class ReverseTransferBatchInterceptor : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.ReverseTransferBatchResponse> { public static readonly ReverseTransferBatchInterceptor singleton = new ReverseTransferBatchInterceptor(); }
        private sealed class GetTransferBatchInterceptor : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.GetTransferBatchResponse> { public static readonly GetTransferBatchInterceptor singleton = new GetTransferBatchInterceptor(); }
        /// <summary>
        /// CanDeleteJobCostingHeader and DeleteJobCostingHeader are bound separately with distinct
        /// response types. The check and the delete are therefore two operations, each with its own
        /// binding.
        /// </summary>
        private sealed class CanDeleteJobCostingHeaderInterceptor : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.CanDeleteJobCostingHeaderResponse> { public static readonly CanDeleteJobCostingHeaderInterceptor singleton = new CanDeleteJobCostingHeaderInterceptor(); }
        private sealed class DeleteJobCostingHeaderInterceptor : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.DeleteJobCostingHeaderResponse> { public static readonly DeleteJobCostingHeaderInterceptor singleton = new DeleteJobCostingHeaderInterceptor(); }
        private sealed class DeleteSalesInvoiceInterceptor : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.DeleteSalesInvoiceResponse> { public static readonly DeleteSalesInvoiceInterceptor singleton = new DeleteSalesInvoiceInterceptor(); }
        private sealed class GetAvailableAccrualsInterceptor : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.GetAvailableAccrualsResponse> { public static readonly GetAvailableAccrualsInterceptor singleton = new GetAvailableAccrualsInterceptor(); }
        private sealed class GetPurchaseInvoicesByIdentifiersInterceptor : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.GetPurchaseInvoicesByIdentifiersResponse> { public static readonly GetPurchaseInvoicesByIdentifiersInterceptor singleton = new GetPurchaseInvoicesByIdentifiersInterceptor(); }
        private sealed class GetSalesInvoicesByIdentifiersInterceptor : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.GetSalesInvoicesByIdentifiersResponse> { public static readonly GetSalesInvoicesByIdentifiersInterceptor singleton = new GetSalesInvoicesByIdentifiersInterceptor(); }
        private sealed class CreateSummarySalesInvoiceInterceptor : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.CreateSummarySalesInvoiceResponse> { public static readonly CreateSummarySalesInvoiceInterceptor singleton = new CreateSummarySalesInvoiceInterceptor(); }
        private sealed class ApportionChargeInterceptor : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.ApportionChargeResponse> { public static readonly ApportionChargeInterceptor singleton = new ApportionChargeInterceptor(); }
        /// <summary>
        /// Each of the 27 classes in this file has this one-line shape and differs only in name and
        /// response type. The class name appears three times in each line: as the class, as the
        /// field type and as the constructed type. When a line is copied for another operation, all
        /// three must change together.
        /// </summary>
        private sealed class GetProfitAndLossRecordsInterceptor : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.GetProfitAndLossRecordsResponse> { public static readonly GetProfitAndLossRecordsInterceptor singleton = new GetProfitAndLossRecordsInterceptor(); }
    }
}
