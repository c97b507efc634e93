/*
 * Routes each job-costing service call on this partial proxy through a PostSharp
 * method-interception aspect instead of running a body of its own. Every method follows the same
 * path. It puts the request into an Arguments holder and wraps that, with this proxy instance, in
 * a MethodInterceptionArgsImpl. It then tags the wrapper with a numeric declaration identifier, a
 * cached MethodInfo and a binding singleton for that operation, and hands it to the matching
 * aspect held in JobCostingProxyCache. The method returns whatever typed value the interception
 * args hold after OnInvoke. The only shared state is the static cache entries and binding
 * singletons; no instance fields are read or written here.
 */
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService;
using PostSharp.Aspects.Internals;
using PostSharp.ImplementationDetails;
using PostSharp.Reflection;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class JobCostingServiceProxy : IJobCostingService
    {
        #region IJobCostingService Members

        /// <summary>
        /// Gets the job cost status.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetJobCostingStatusResponse GetJobCostingStatus(GetJobCostingStatusRequest request)
        {
            // The request goes in unchanged and unchecked, so a null request reaches the aspect as
            // Arg0 just as a populated one would.
            var arguments = new Arguments<GetJobCostingStatusRequest> { Arg0 = request };
            // Passing this makes the proxy instance the target of the interception, which is the
            // object the binding calls on when the aspect proceeds to the real operation.
            var interceptionArgs = new MethodInterceptionArgsImpl<GetJobCostingStatusResponse>(this, arguments);
            // Each method in this file has its own identifier, rising by one per method in
            // declaration order, from this value up to the one in GetItemsTransferred. A body
            // copied from here without changing the number would share an identifier with another
            // operation.
            interceptionArgs.DeclarationIdentifier = new DeclarationIdentifier(8093356121120833596L);
            // The MethodInfo comes from the static cache instead of a reflection lookup on every
            // call, so the aspect can inspect the intercepted method at no per-call lookup cost.
            interceptionArgs.Method = JobCostingProxyCache.GetJobCostingStatusMethod;
            // This binding is what actually runs the operation if the aspect proceeds. Pairing it
            // with another operation's binding would route the call there while the Method field
            // still named this one.
            interceptionArgs.TypedBinding = GetJobCostingStatusBinding.singleton;
            // Every field above has to be set before OnInvoke, because the aspect reads them
            // during the call; the response exists only once it returns.
            JobCostingProxyCache.GetJobCostingStatusAspect.OnInvoke(interceptionArgs);
            // Returns whatever the aspect or the bound call stored; if neither stores a value, the
            // caller receives the default of the response type.
            return interceptionArgs.TypedReturnValue;
        }


        /// <summary>
        /// Deletes the apportioned job costing.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public DeleteApportionedChargeLinesResponse DeleteApportionedChargeLines(DeleteApportionedChargeLinesRequest request)
        {
            // Same wrapping as GetJobCostingStatus; the request type, identifier, cached method,
            // binding and aspect must all refer to DeleteApportionedChargeLines together.
            var arguments = new Arguments<DeleteApportionedChargeLinesRequest> { Arg0 = request };
            var interceptionArgs = new MethodInterceptionArgsImpl<DeleteApportionedChargeLinesResponse>(this, arguments);
            // One above GetJobCostingStatus in the identifier sequence.
            interceptionArgs.DeclarationIdentifier = new DeclarationIdentifier(8093356121120833597L);
            interceptionArgs.Method = JobCostingProxyCache.DeleteApportionedChargeLinesMethod;
            interceptionArgs.TypedBinding = DeleteApportionedChargeLinesBinding.singleton;
            // The proxy adds no try or catch around the aspect, so any exception from OnInvoke
            // propagates straight to the caller.
            JobCostingProxyCache.DeleteApportionedChargeLinesAspect.OnInvoke(interceptionArgs);
            return interceptionArgs.TypedReturnValue;
        }

        /// <summary>
        /// Gets the invoices.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetInvoicesResponse GetInvoices(GetInvoicesRequest request)
        {
            var arguments = new Arguments<GetInvoicesRequest> { Arg0 = request };
            // The generic argument fixes the type of TypedReturnValue, so it has to match
            // GetInvoicesResponse for the return below to compile.
            var interceptionArgs = new MethodInterceptionArgsImpl<GetInvoicesResponse>(this, arguments);
            interceptionArgs.DeclarationIdentifier = new DeclarationIdentifier(8093356121120833598L);
            interceptionArgs.Method = JobCostingProxyCache.GetInvoicesMethod;
            interceptionArgs.TypedBinding = GetInvoicesBinding.singleton;
            // Whether the invoices are fetched, and in what form, is decided inside this aspect
            // and its binding, not in the proxy.
            JobCostingProxyCache.GetInvoicesAspect.OnInvoke(interceptionArgs);
            return interceptionArgs.TypedReturnValue;
        }

        /// <summary>
        /// Gets the job costing header identifier associated accrual.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetJobCostingHeaderIdentifierAssociatedAccrualResponse GetJobCostingHeaderIdentifierAssociatedAccrual(
            GetJobCostingHeaderIdentifierAssociatedAccrualRequest request)
        {
            // The request type appears both here and in the signature; renaming the contract type
            // means changing both.
            var arguments = new Arguments<GetJobCostingHeaderIdentifierAssociatedAccrualRequest> { Arg0 = request };
            var interceptionArgs = new MethodInterceptionArgsImpl<GetJobCostingHeaderIdentifierAssociatedAccrualResponse>(this, arguments);
            interceptionArgs.DeclarationIdentifier = new DeclarationIdentifier(8093356121120833599L);
            interceptionArgs.Method = JobCostingProxyCache.GetJobCostingHeaderIdentifierAssociatedAccrualMethod;
            interceptionArgs.TypedBinding = GetJobCostingHeaderIdentifierAssociatedAccrualBinding.singleton;
            // As elsewhere, nothing after OnInvoke inspects or adjusts the result before it is
            // returned.
            JobCostingProxyCache.GetJobCostingHeaderIdentifierAssociatedAccrualAspect.OnInvoke(interceptionArgs);
            return interceptionArgs.TypedReturnValue;
        }

        /// <summary>
        /// Gets the job costing header identifier associated to sale.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetJobCostingHeaderIdentifierAssociatedToSaleResponse GetJobCostingHeaderIdentifierAssociatedToSale(
            GetJobCostingHeaderIdentifierAssociatedToSaleRequest request)
        {
            // Arguments holds exactly one slot, Arg0, matching the single request parameter of
            // this operation.
            var arguments = new Arguments<GetJobCostingHeaderIdentifierAssociatedToSaleRequest> { Arg0 = request };
            var interceptionArgs = new MethodInterceptionArgsImpl<GetJobCostingHeaderIdentifierAssociatedToSaleResponse>(this, arguments);
            interceptionArgs.DeclarationIdentifier = new DeclarationIdentifier(8093356121120833600L);
            interceptionArgs.Method = JobCostingProxyCache.GetJobCostingHeaderIdentifierAssociatedToSaleMethod;
            interceptionArgs.TypedBinding = GetJobCostingHeaderIdentifierAssociatedToSaleBinding.singleton;
            // The aspect instance comes from the static cache, so every call through any proxy
            // instance reaches the same aspect object for this operation.
            JobCostingProxyCache.GetJobCostingHeaderIdentifierAssociatedToSaleAspect.OnInvoke(interceptionArgs);
            return interceptionArgs.TypedReturnValue;
        }

        /// <summary>
        /// Builds the consolidated sales invoice.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public BuildConsolidatedSalesInvoiceResponse BuildConsolidatedSalesInvoice(
            BuildConsolidatedSalesInvoiceRequest request)
        {
            // The consolidated-invoice operations from here down use the same pattern with their
            // own request and response types.
            var arguments = new Arguments<BuildConsolidatedSalesInvoiceRequest> { Arg0 = request };
            var interceptionArgs = new MethodInterceptionArgsImpl<BuildConsolidatedSalesInvoiceResponse>(this, arguments);
            interceptionArgs.DeclarationIdentifier = new DeclarationIdentifier(8093356121120833601L);
            interceptionArgs.Method = JobCostingProxyCache.BuildConsolidatedSalesInvoiceMethod;
            interceptionArgs.TypedBinding = BuildConsolidatedSalesInvoiceBinding.singleton;
            // The build result exists only in the interception args after this call, and the next
            // line reads it from there.
            JobCostingProxyCache.BuildConsolidatedSalesInvoiceAspect.OnInvoke(interceptionArgs);
            return interceptionArgs.TypedReturnValue;
        }

        /// <summary>
        /// Gets the sales available to be added to consolidated invoice.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetSalesAvailableToBeAddedToConsolidatedInvoiceResponse GetSalesAvailableToBeAddedToConsolidatedInvoice(
            GetSalesAvailableToBeAddedToConsolidatedInvoiceRequest request)
        {
            // The request is passed as-is; filtering of which sales are available happens beyond
            // the aspect, not in this proxy.
            var arguments = new Arguments<GetSalesAvailableToBeAddedToConsolidatedInvoiceRequest> { Arg0 = request };
            var interceptionArgs = new MethodInterceptionArgsImpl<GetSalesAvailableToBeAddedToConsolidatedInvoiceResponse>(this, arguments);
            interceptionArgs.DeclarationIdentifier = new DeclarationIdentifier(8093356121120833602L);
            interceptionArgs.Method = JobCostingProxyCache.GetSalesAvailableToBeAddedToConsolidatedInvoiceMethod;
            interceptionArgs.TypedBinding = GetSalesAvailableToBeAddedToConsolidatedInvoiceBinding.singleton;
            // Uses the aspect cached for GetSalesAvailableToBeAddedToConsolidatedInvoice, matching
            // the Method and binding set just above.
            JobCostingProxyCache.GetSalesAvailableToBeAddedToConsolidatedInvoiceAspect.OnInvoke(interceptionArgs);
            return interceptionArgs.TypedReturnValue;
        }

        /// <summary>
        /// Generates the consolidated invoice.
        /// </summary>
        /// <param name="generateConsolidatedInvoiceRequest">The generateconsolidatedinvoicerequest.</param>
        /// <returns></returns>
        public GenerateConsolidatedInvoiceResponse GenerateConsolidatedInvoice(GenerateConsolidatedInvoiceRequest generateConsolidatedInvoiceRequest)
        {
            // The parameter has a longer name than elsewhere, but it fills the same single Arg0
            // slot.
            var arguments = new Arguments<GenerateConsolidatedInvoiceRequest> { Arg0 = generateConsolidatedInvoiceRequest };
            var interceptionArgs = new MethodInterceptionArgsImpl<GenerateConsolidatedInvoiceResponse>(this, arguments);
            interceptionArgs.DeclarationIdentifier = new DeclarationIdentifier(8093356121120833603L);
            // The cached MethodInfo must name GenerateConsolidatedInvoice so that anything the
            // aspect does based on the method matches the binding that runs.
            interceptionArgs.Method = JobCostingProxyCache.GenerateConsolidatedInvoiceMethod;
            interceptionArgs.TypedBinding = GenerateConsolidatedInvoiceBinding.singleton;
            JobCostingProxyCache.GenerateConsolidatedInvoiceAspect.OnInvoke(interceptionArgs);
            return interceptionArgs.TypedReturnValue;
        }

        /// <summary>
        /// Gets the consolidated invoice detail.
        /// </summary>
        /// <param name="getConsolidatedInvoiceDetailRequest">The getconsolidatedinvoicedetailrequest.</param>
        /// <returns></returns>
        public GetConsolidatedInvoiceDetailResponse GetConsolidatedInvoiceDetail(GetConsolidatedInvoiceDetailRequest getConsolidatedInvoiceDetailRequest)
        {
            // Only the parameter name differs from the other methods; the wrapping steps are the
            // same.
            var arguments = new Arguments<GetConsolidatedInvoiceDetailRequest> { Arg0 = getConsolidatedInvoiceDetailRequest };
            var interceptionArgs = new MethodInterceptionArgsImpl<GetConsolidatedInvoiceDetailResponse>(this, arguments);
            interceptionArgs.DeclarationIdentifier = new DeclarationIdentifier(8093356121120833604L);
            interceptionArgs.Method = JobCostingProxyCache.GetConsolidatedInvoiceDetailMethod;
            interceptionArgs.TypedBinding = GetConsolidatedInvoiceDetailBinding.singleton;
            // OnInvoke runs synchronously here, so the detail response is complete when the return
            // below reads it.
            JobCostingProxyCache.GetConsolidatedInvoiceDetailAspect.OnInvoke(interceptionArgs);
            return interceptionArgs.TypedReturnValue;
        }

        /// <summary>
        /// Gets the parent records for the sales invoice specified.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetParentsAssociatedToSalesInvoiceResponse GetParentsAssociatedToSalesInvoice(GetParentsAssociatedToSalesInvoiceRequest request)
        {
            // The request is wrapped without any check that it names a sales invoice; validation,
            // if any, lies beyond the aspect.
            var arguments = new Arguments<GetParentsAssociatedToSalesInvoiceRequest> { Arg0 = request };
            var interceptionArgs = new MethodInterceptionArgsImpl<GetParentsAssociatedToSalesInvoiceResponse>(this, arguments);
            interceptionArgs.DeclarationIdentifier = new DeclarationIdentifier(8093356121120833605L);
            interceptionArgs.Method = JobCostingProxyCache.GetParentsAssociatedToSalesInvoiceMethod;
            interceptionArgs.TypedBinding = GetParentsAssociatedToSalesInvoiceBinding.singleton;
            // Hands the populated args to the aspect cached for this parent lookup.
            JobCostingProxyCache.GetParentsAssociatedToSalesInvoiceAspect.OnInvoke(interceptionArgs);
            return interceptionArgs.TypedReturnValue;
        }

        /// <summary>
        /// Gets the available items for transfer.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetAvailableItemsForTransferResponse GetAvailableItemsForTransfer(GetAvailableItemsForTransferRequest request)
        {
            // The request for items available for transfer is wrapped the same way as the rest.
            var arguments = new Arguments<GetAvailableItemsForTransferRequest> { Arg0 = request };
            var interceptionArgs = new MethodInterceptionArgsImpl<GetAvailableItemsForTransferResponse>(this, arguments);
            interceptionArgs.DeclarationIdentifier = new DeclarationIdentifier(8093356121120833606L);
            interceptionArgs.Method = JobCostingProxyCache.GetAvailableItemsForTransferMethod;
            interceptionArgs.TypedBinding = GetAvailableItemsForTransferBinding.singleton;
            // The returned value is whatever this aspect and its binding leave in
            // TypedReturnValue.
            JobCostingProxyCache.GetAvailableItemsForTransferAspect.OnInvoke(interceptionArgs);
            return interceptionArgs.TypedReturnValue;
        }

        /// <summary>
        /// Gets the items transferred.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetItemsTransferredResponse GetItemsTransferred(GetItemsTransferredRequest request)
        {
            var arguments = new Arguments<GetItemsTransferredRequest> { Arg0 = request };
            var interceptionArgs = new MethodInterceptionArgsImpl<GetItemsTransferredResponse>(this, arguments);
            // The last and highest identifier in this file's sequence.
            interceptionArgs.DeclarationIdentifier = new DeclarationIdentifier(8093356121120833607L);
            interceptionArgs.Method = JobCostingProxyCache.GetItemsTransferredMethod;
            interceptionArgs.TypedBinding = GetItemsTransferredBinding.singleton;
            JobCostingProxyCache.GetItemsTransferredAspect.OnInvoke(interceptionArgs);
            // Returns the transferred-items response exactly as stored in the interception args,
            // with no post-processing.
            return interceptionArgs.TypedReturnValue;
        }

        #endregion
    }
}
