/*
 * Declares a WCF service contract made entirely of request-reply operations, each taking one
 * request message type and returning a matching response type from the job costing data contracts
 * namespace. The contract holds no state and imposes no call order; each call stands alone, and
 * the server alone decides how requests relate to one another. Every operation but one allows a
 * client's transaction to flow with the call. Operations that write data mostly declare typed
 * validation or conflict faults, while the read operations declare none.
 */
#region Using Directives

using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts
{
    /// <summary>
    /// The interface name and namespace, together with each operation name, make up the default
    /// SOAP action, so renaming any of them changes the action clients send and breaks existing
    /// proxies. Adding new operations leaves existing calls unchanged.
    /// </summary>
    [ServiceContract]
    public interface IJobCostingService
    {
        /// <summary>
        /// IsOneWay = false makes the caller block until a reply or fault returns. TransactionFlow
        /// Allowed lets a caller's transaction travel with the call when the binding enables
        /// transaction flow; on a binding without it the call simply runs with no flowed
        /// transaction.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetChargeCodesResponse GetChargeCodes(GetChargeCodesRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetChargeCodeResponse GetChargeCode(GetChargeCodeRequest request);

        /// <summary>
        /// Declaring JobCostingChargeCodeValidationFault lets the service throw FaultException of
        /// that detail type and have the client catch it typed. A FaultException whose detail type
        /// is not declared here does not reach the client as that type.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(JobCostingChargeCodeValidationFault))]
        UpdateChargeCodeResponse UpdateChargeCode(UpdateChargeCodeRequest request);

        /// <summary>
        /// Add shares the update operation's fault type, so clients can handle validation failures
        /// from both write paths with one handler.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(JobCostingChargeCodeValidationFault))]
        AddChargeCodeResponse AddChargeCode(AddChargeCodeRequest request);

        /// <summary>
        /// Exchange rates follow the same four-operation shape as charge codes: a list read, a
        /// single read, then update and add, which alone declare a validation fault.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetExchangeRatesResponse GetExchangeRates(GetExchangeRatesRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetExchangeRateResponse GetExchangeRate(GetExchangeRateRequest request);

        /// <summary>
        /// Both exchange rate writes report validation problems through
        /// JobCostingExchangeRateValidationFault, the only fault either declares.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(JobCostingExchangeRateValidationFault))]
        UpdateExchangeRateResponse UpdateExchangeRate(UpdateExchangeRateRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(JobCostingExchangeRateValidationFault))]
        AddExchangeRateResponse AddExchangeRate(AddExchangeRateRequest request);
     
        /// <summary>
        /// Terms of payment repeat the list, single, update and add shape, with faults declared
        /// only on the two writes.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAllTermsOfPaymentResponse GetAllTermsOfPayment(GetAllTermsOfPaymentRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetTermsOfPaymentResponse GetTermsOfPayment(GetTermsOfPaymentRequest request);

        /// <summary>
        /// The terms of payment validation fault is declared on both update and add and on no other
        /// operation here.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(JobCostingTermsOfPaymentValidationFault))]
        UpdateTermsOfPaymentResponse UpdateTermsOfPayment(UpdateTermsOfPaymentRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(JobCostingTermsOfPaymentValidationFault))]
        AddTermsOfPaymentResponse AddTermsOfPayment(AddTermsOfPaymentRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetVatCodesResponse GetVatCodes(GetVatCodesRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetVatCodeResponse GetVatCode(GetVatCodeRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(JobCostingVatCodeValidationFault))]
        UpdateVatCodeResponse UpdateVatCode(UpdateVatCodeRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(JobCostingVatCodeValidationFault))]
        AddVatCodeResponse AddVatCode(AddVatCodeRequest request);

        /// <summary>
        /// The default read declares no fault, so any error the service raises reaches the client
        /// as an untyped fault.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCrmJobCostingDefaultResponse GetCrmJobCostingDefault(GetCrmJobCostingDefaultRequest request);

        /// <summary>
        /// Unlike the reference data above, the defaults use a single save operation, so one call
        /// and one validation fault type cover both the create and change cases.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(JobCostingCrmJobCostingDefaultValidationFault))]
        SaveCrmJobCostingDefaultResponse SaveCrmJobCostingDefault(SaveCrmJobCostingDefaultRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobCostingHeaderResponse GetJobCostingHeader(GetJobCostingHeaderRequest request);

        /// <summary>
        /// Two faults are declared, so a client handling this save should catch each detail type
        /// separately: JobCostingHeaderValidationFault and JobCostingParentNoLongerExistsFault.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(JobCostingHeaderValidationFault))]
        [FaultContract(typeof(JobCostingParentNoLongerExistsFault))]
        SaveJobCostingHeaderResponse SaveJobCostingHeader(SaveJobCostingHeaderRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobCostingEnterpriseConfigurationResponse GetEnterpriseConfiguration(GetJobCostingEnterpriseConfigurationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDefaultExchangeRateForCurrencyResponse GetDefaultExchangeRateForCurrency(GetDefaultExchangeRateForCurrencyRequest request);

        /// <summary>
        /// Neither cache operation declares a fault, so any service error from them arrives as an
        /// untyped fault.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        AllocateJobCostingCacheKeyResponse AllocateJobCostingCacheKey(AllocateJobCostingCacheKeyRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        ExpireJobCostingCacheResponse ExpireJobCostingCache(ExpireJobCostingCacheRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetChargeLinesResponse GetChargeLines(GetChargeLinesRequest request);

        /// <summary>
        /// Saving a sales invoice can fail typed in two ways, with
        /// JobCostingSalesInvoiceValidationFault or with SaleAlreadyTransferredFault; both detail
        /// types must stay declared for clients to receive them as typed faults.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(JobCostingSalesInvoiceValidationFault))]
        [FaultContract(typeof(SaleAlreadyTransferredFault))]
        SaveSalesInvoiceResponse SaveSalesInvoice(SaveSalesInvoiceRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CreateSalesInvoiceResponse CreateSalesInvoice(CreateSalesInvoiceRequest request);

        /// <summary>
        /// Printing and generating share SalesInvoiceValidationFault, a different detail type from
        /// the JobCostingSalesInvoiceValidationFault declared on the save operation.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(SalesInvoiceValidationFault))]
        PrintSalesInvoiceResponse PrintSalesInvoice(PrintSalesInvoiceRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(SalesInvoiceValidationFault))]
        GenerateSalesInvoiceResponse GenerateSalesInvoice(GenerateSalesInvoiceRequest request);
        
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateSalesStatusResponse UpdateSalesStatus(UpdateSalesStatusRequest request);

        /// <summary>
        /// Create declares PurchaseInvoiceValidationFault, which SavePurchaseInvoice also declares.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(PurchaseInvoiceValidationFault))]
        CreatePurchaseInvoiceResponse CreatePurchaseInvoice(CreatePurchaseInvoiceRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobCostingSiteConfigurationResponse GetSiteConfiguration(GetJobCostingSiteConfigurationRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetPurchaseInvoiceResponse GetPurchaseInvoice(GetPurchaseInvoiceRequest request);

        /// <summary>
        /// The purchase invoice save declares two faults, UnableToAllocateCostFault and
        /// PurchaseInvoiceValidationFault, so clients can tell a failure to allocate cost apart
        /// from a validation error.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(UnableToAllocateCostFault))]
        [FaultContract(typeof(PurchaseInvoiceValidationFault))]
        SavePurchaseInvoiceResponse SavePurchaseInvoice(SavePurchaseInvoiceRequest request);

        /// <summary>
        /// The check returns an ordinary response and declares no fault. DeletePurchaseInvoice
        /// still declares CostAlreadyTransferredFault, so the delete reports its own refusal
        /// whether or not a client checks first.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CanDeletePurchaseInvoiceResponse CanDeletePurchaseInvoice(CanDeletePurchaseInvoiceRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CostAlreadyTransferredFault))]
        DeletePurchaseInvoiceResponse DeletePurchaseInvoice(DeletePurchaseInvoiceRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSalesInvoiceResponse GetSalesInvoice(GetSalesInvoiceRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSalesInvoiceAssociatedToSaleResponse GetSalesInvoiceAssociatedToSale(GetSalesInvoiceAssociatedToSaleRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateSalesInvoiceStatusResponse UpdateSalesInvoiceStatus(UpdateSalesInvoiceStatusRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobCostingControlConfigurationResponse GetJobCostingControlConfiguration(GetJobCostingControlConfigurationRequest request);

        /// <summary>
        /// When the request type is not a message contract, WCF builds the body element from the
        /// parameter name. Renaming the parameter can then change the wire format and break
        /// existing clients, so it stays as written.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveJobCostingControlConfigurationResponse SaveJobCostingControlConfiguration(SaveJobCostingControlConfigurationResquest resquest);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSalesInvoicesResponse GetSalesInvoices(GetSalesInvoicesRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetPurchaseInvoicesResponse GetPurchaseInvoices(GetPurchaseInvoicesRequest request);

        /// <summary>
        /// Attribute order has no effect, so FaultContract placed before TransactionFlow behaves
        /// the same as the other orderings here; both transfer and reverse use
        /// TransferBatchValidationFault.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(TransferBatchValidationFault))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        TransferSalesToAccountingSystemResponse TransferSalesToAccountingSystem(TransferSalesToAccountingSystemRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetActualCostsTransferredResponse GetActualCostsTransferred(GetActualCostsTransferredRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSalesTransferredResponse GetSalesTransferred(GetSalesTransferredRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetTransferBatchResponse GetTransferBatch(GetTransferBatchRequest request);

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(TransferBatchValidationFault))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        ReverseTransferBatchResponse ReverseTransferBatch(ReverseTransferBatchRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CanDeleteJobCostingHeaderResponse CanDeleteJobCostingHeader(CanDeleteJobCostingHeaderRequest request);

        /// <summary>
        /// OperationContract with no arguments defaults IsOneWay to false, so this and the later
        /// operations are request-reply exactly like those that state it explicitly.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(JobCostingHeaderValidationFault))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteJobCostingHeaderResponse DeleteJobCostingHeader(DeleteJobCostingHeaderRequest request);

        /// <summary>
        /// A sales invoice delete can fail typed as SaleAlreadyTransferredFault or
        /// JobCostingCompleteFault, and clients should catch each detail type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SaleAlreadyTransferredFault))]
        [FaultContract(typeof(JobCostingCompleteFault))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteSalesInvoiceResponse DeleteSalesInvoice(DeleteSalesInvoiceRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSalesAvailableToBeInvoicedResponse GetSalesAvailableToBeInvoiced(GetSalesAvailableToBeInvoicedRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAvailableAccrualsResponse GetAvailableAccruals(GetAvailableAccrualsRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSalesInvoicesByIdentifiersResponse GetSalesInvoicesByIdentifiers(GetSalesInvoicesByIdentifiersRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetPurchaseInvoicesByIdentifiersResponse GetPurchaseInvoicesByIdentifiers(GetPurchaseInvoicesByIdentifiersRequest request);
            
        /// <summary>
        /// Parameter names vary across the later operations. Each request parameter is still the
        /// single body part, so the naming only matters when the request type is not a message
        /// contract.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GenerateTaxlineChargesResponse GenerateTaxlineCharges(GenerateTaxlineChargesRequest generateTaxlineChargesRequest);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CreateSummarySalesInvoiceResponse CreateSummarySalesInvoice(CreateSummarySalesInvoiceRequest createSummarySalesInvoiceRequest);

        /// <summary>
        /// This is the only operation without a TransactionFlow attribute, so WCF's default of
        /// NotAllowed applies and a caller's transaction does not flow into it, even on a binding
        /// that enables flow. It also declares no fault.
        /// </summary>
        [OperationContract]
        ApportionChargeResponse ApportionCharge(ApportionChargeRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetProfitAndLossRecordsResponse GetProfitAndLossRecords(GetProfitAndLossRecordsRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSalesInvoiceNumbersForJobCostingHeaderResponse GetSalesInvoiceNumbersForJobCostingHeader(GetSalesInvoiceNumbersForJobCostingHeaderRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobCostingStatusResponse GetJobCostingStatus(GetJobCostingStatusRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteApportionedChargeLinesResponse DeleteApportionedChargeLines(DeleteApportionedChargeLinesRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetInvoicesResponse GetInvoices(GetInvoicesRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobCostingHeaderIdentifierAssociatedAccrualResponse GetJobCostingHeaderIdentifierAssociatedAccrual(GetJobCostingHeaderIdentifierAssociatedAccrualRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobCostingHeaderIdentifierAssociatedToSaleResponse GetJobCostingHeaderIdentifierAssociatedToSale(
            GetJobCostingHeaderIdentifierAssociatedToSaleRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        BuildConsolidatedSalesInvoiceResponse BuildConsolidatedSalesInvoice(BuildConsolidatedSalesInvoiceRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSalesAvailableToBeAddedToConsolidatedInvoiceResponse GetSalesAvailableToBeAddedToConsolidatedInvoice(
            GetSalesAvailableToBeAddedToConsolidatedInvoiceRequest request);


        /// <summary>
        /// Consolidated invoice generation reuses SalesInvoiceValidationFault, the same detail type
        /// the print and generate sales invoice operations declare.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(SalesInvoiceValidationFault))]
        GenerateConsolidatedInvoiceResponse GenerateConsolidatedInvoice(GenerateConsolidatedInvoiceRequest generateConsolidatedInvoiceRequest);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetConsolidatedInvoiceDetailResponse GetConsolidatedInvoiceDetail(GetConsolidatedInvoiceDetailRequest getConsolidatedInvoiceDetailRequest);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetParentsAssociatedToSalesInvoiceResponse GetParentsAssociatedToSalesInvoice(GetParentsAssociatedToSalesInvoiceRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAvailableItemsForTransferResponse GetAvailableItemsForTransfer(GetAvailableItemsForTransferRequest request);

        /// <summary>
        /// Like the other read operations at the end of the contract, this one declares no fault
        /// and allows transaction flow.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetItemsTransferredResponse GetItemsTransferred(GetItemsTransferredRequest request);

    }
}
