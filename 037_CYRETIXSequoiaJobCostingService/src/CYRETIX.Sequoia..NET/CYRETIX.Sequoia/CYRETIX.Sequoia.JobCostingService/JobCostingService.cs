#region Using Directives

using System.ServiceModel;
using System.Transactions;
using CYRETIX.Sequoia.Common.AopPatterns.UserPermission;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool.SynchronousFaultHandling;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Services.Interface;
using CYRETIX.Sequoia.Common.AopPatterns.Exceptions;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Services.JobCosting;

#endregion

namespace CYRETIX.Sequoia.JobCostingService
{
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public partial class JobCostingService : IJobCostingService
    {
        /// <summary>
        /// <para>Returns the JobHeaderId from JCJobHeader table based on the Accrual number provided</para>
        ///  <para>Returns null if there is no JobHeader with the provided accrual number</para>
        /// <para>If thrown, returns DALExceptionFault (which can be caught and dealt with appropriately in the UI), otherwise, returns the fault as-is</para>
        /// </summary>
        /// <param name="request">GetJobCostingHeaderIdentifierAssociatedAccrualRequest</param>
        /// <returns>GetJobCostingHeaderIdentifierAssociatedAccrualResponse</returns>
        public GetJobCostingHeaderIdentifierAssociatedAccrualResponse GetJobCostingHeaderIdentifierAssociatedAccrual(GetJobCostingHeaderIdentifierAssociatedAccrualRequest request)
        {
            return ServiceManagerInstance.JobCosting.GetJobCostingHeaderIdentifierAssociatedAccrual(request);
        }

        /// <summary>
        /// <para>Returns the JobHeaderId from JCJobHeader table based on the SaleId provided</para>
        /// <para>Returns null if there is no JobHeader with the provided SaleId</para>
        /// <para>If thrown, returns DALExceptionFault (which can be caught and dealt with appropriately in the UI), otherwise, returns the fault as-is</para>
        /// </summary>
        /// <param name="request">GetJobCostingHeaderIdentifierAssociatedToSaleRequest</param>
        /// <returns>GetJobCostingHeaderIdentifierAssociatedToSaleResponse</returns>
        public GetJobCostingHeaderIdentifierAssociatedToSaleResponse GetJobCostingHeaderIdentifierAssociatedToSale(GetJobCostingHeaderIdentifierAssociatedToSaleRequest request)
        {
            return ServiceManagerInstance.JobCosting.GetJobCostingHeaderIdentifierAssociatedToSale(request);
        }

        /// <summary> 
        /// <para>Get sales including documents which aren't already invoiced on the requested job</para>
        /// <para>This method will only retrieve the header and address info requested. To get further detail, implementing systems
        /// must call the GetReadForEditSale* methods in the Sales Service</para>
        /// <para>Associated Tables: UOrder, CIName</para>
        /// <para>If thrown, exception fault returned. DALExceptionFault faults may be used to provide feedback to the user, other fault
        /// types should be mapped to a suitable error message.</para>
        /// </summary>
        /// <param name="request">GetSalesAvailableToBeInvoicedRequest</param>
        /// <returns>GetSalesAvailableToBeInvoicedResponse.</returns>
        public GetSalesAvailableToBeInvoicedResponse GetSalesAvailableToBeInvoiced(
            GetSalesAvailableToBeInvoicedRequest request)
        {
            return ServiceManagerInstance.JobCosting.GetSalesAvailableToBeInvoiced(request);
        }

        /// <summary>
        /// <para>Get Accruals which aren't already invoiced on the requested job</para>
        /// <para>This method will only retrieve the header and address info requested. To get further detail, implementing systems
        /// must call the GetReadForEditAccrual* methods in the Sales Service</para>
        /// <para>Associated Tables: UOrder, CIName</para>
        /// <para>If thrown, exception fault returned. DALExceptionFault faults may be used to provide feedback to the user, other fault
        /// types should be mapped to a suitable error message.</para>
        /// </summary>
        /// <param name="request">GetAvailableAccrualsRequest</param>
        /// <returns>GetAvailableAccrualsResponse.</returns>
        public GetAvailableAccrualsResponse GetAvailableAccruals(
           GetAvailableAccrualsRequest request)
        {
            return ServiceManagerInstance.JobCosting.GetAvailableAccruals(request);
        }

        /// <summary>
        /// <para>Given a list of sales invoice identifiers, gets the matching Sales Invoices</para>
        /// <para>If thrown, exception fault returned. DALExceptionFault faults may be used to provide feedback to the user, other fault
        /// types should be mapped to a suitable error message.</para>
        /// <para>PreAuthorise:SecuritySalesInvoiceRead</para> 
        /// </summary>
        /// <param name="request">GetSalesInvoicesByIdentifiersRequest</param>
        /// <returns>GetSalesInvoicesByIdentifiersResponse.</returns>
        [Authorise(UserFunction.SecuritySalesInvoiceRead)]
        public GetSalesInvoicesByIdentifiersResponse GetSalesInvoicesByIdentifiers(
            GetSalesInvoicesByIdentifiersRequest request)
        {
            return ServiceManagerInstance.JobCosting.GetSalesInvoicesByIdentifiers(request);
        }

        /// <summary>
        /// <para>Given a list of purchase invoice identifiers, gets the matching Purchase Invoices</para>
        /// <para>If thrown, exception fault returned. DALExceptionFault faults may be used to provide feedback to the user, other fault
        /// types should be mapped to a suitable error message.</para>
        /// </summary>
        /// <param name="request">GetPurchaseInvoicesByIdentifiersRequest</param>
        /// <returns>GetPurchaseInvoicesByIdentifiersResponse.</returns>
        public GetPurchaseInvoicesByIdentifiersResponse GetPurchaseInvoicesByIdentifiers(
            GetPurchaseInvoicesByIdentifiersRequest request)
        {
            return ServiceManagerInstance.JobCosting.GetPurchaseInvoicesByIdentifiers(request);
        }

        /// <summary>
        /// <para>Generate taxline charges to a product invoice containing all tax complicated information</para>
        /// <para>If thrown, returns DALExceptionFault (which can be caught and dealt with appropriately in the UI),
        /// otherwise, returns the fault as-is.</para>
        /// </summary>
        /// <param name="request">GenerateTaxlineChargesRequest</param>
        /// <returns>GenerateTaxlineChargesResponse.</returns>
        public GenerateTaxlineChargesResponse GenerateTaxlineCharges(
            GenerateTaxlineChargesRequest request)
        {
            return ServiceManagerInstance.JobCosting.GenerateTaxlineCharges(request);
        }

        /// <summary>
        /// <para>Creates a summary sales invoice based on the document numbers provided and stores it against the specified Job.</para>
        /// <para>If thrown, exception fault returned. DALExceptionFault faults may be used to provide feedback to the user, other fault types should be mapped to a suitable error message.</para>
        /// <para>PreAuthorise: SecuritySalesInvoiceGenerate</para> 
        /// </summary>
        /// <param name="request">CreateSummarySalesInvoiceRequest</param>
        /// <returns><see cref="CreateSummarySalesInvoiceResponse"/>> of <see cref="CreateSummarySalesInvoice"/>.</returns>
        [Authorise(UserFunction.SecuritySalesInvoiceGenerate)]
        [UnitOfWorkAOP(TransactionScopeOption.RequiresNew, IsolationLevel.ReadCommitted)]
        public CreateSummarySalesInvoiceResponse CreateSummarySalesInvoice(CreateSummarySalesInvoiceRequest request)
        {
            return ServiceManagerInstance.JobCosting.CreateSummarySalesInvoice(request);
        }
        
        /// <summary>
        /// Returns a list of <see cref="GetProfitAndLossRecordsResponse"/> containing gross margin and profit loss values
        /// </summary>
        public GetProfitAndLossRecordsResponse GetProfitAndLossRecords(GetProfitAndLossRecordsRequest request)
        {
            return ServiceManagerInstance.JobCosting.GetProfitAndLossRecords(request);
        }

        /// <summary>
        /// <para>Returns a list of SalesInvoice that are coming from the job cost heading.</para>
        /// <para>JCJobHeaderId provided as request parameter.</para>
        /// </summary>
        /// <param name="request">GetSalesInvoiceNumbersForJobCostingHeaderRequest</param>
        /// <returns><see cref="GetSalesInvoiceNumbersForJobCostingHeaderResponse"/>.</returns>
        public GetSalesInvoiceNumbersForJobCostingHeaderResponse GetSalesInvoiceNumbersForJobCostingHeader(
            GetSalesInvoiceNumbersForJobCostingHeaderRequest request)
        {
            return ServiceManagerInstance.JobCosting.GetSalesInvoiceNumbersForJobCostingHeader(request);
        }

        /// <summary>
        /// <para>Returns the JobCosting Status.</para>
        /// <para>Please note, Status field can not be calculated or validated using FluentValidation only.</para>
        /// <para>Please use GetDocumentStatus method in <see cref="AopHelpers.DocStatusHelper"/></para> 
        /// <para>Associated Tables: JCJobHeader</para>
        /// <para>Associated StoreProcedures: procUJCJobHeaderSelectForStatusUpdate</para>
        /// </summary>
        /// <returns>JCJobHeader Datasets.</returns>
        public GetJobCostingStatusResponse GetJobCostingStatus(GetJobCostingStatusRequest request)
        {
           return ServiceManagerInstance.JobCosting.GetJobCostingStatus(request);
        }

        /// <summary>
        /// <para>Deletes all of the specific apportioned charge lines, but leaves the apportioned lines</para>
        /// <para>If thrown, exception fault returned. DALExceptionFault faults may be used to provide feedback to the user, other fault types should be mapped to a suitable error message.</para>
        /// </summary>
        /// <param name="request">DeleteApportionedChargeLinesRequest</param>
        /// <returns>DeleteApportionedChargeLinesResponse.</returns>
        public DeleteApportionedChargeLinesResponse DeleteApportionedChargeLines(DeleteApportionedChargeLinesRequest request)
        {
            return ServiceManagerInstance.JobCosting.DeleteApportionedChargeLines(request);
        }

        /// <summary>
        /// <para>Creates a consolidated sales invoice from the document numbers provided and stores it against the specified Job</para>
        /// <para>If thrown, exception fault returned. DALExceptionFault faults may be used to provide feedback to the user, other fault types should be mapped to a suitable error message.</para>
        /// <para>PreAuthorise:SecuritySalesInvoiceGenerate</para>
        /// </summary>
        /// <param name="request">BuildConsolidatedSalesInvoiceRequest</param>
        /// <returns>BuildConsolidatedSalesInvoiceResponse.</returns>
        [Authorise(UserFunction.SecuritySalesInvoiceGenerate)]
        [UnitOfWorkAOP(TransactionScopeOption.RequiresNew, IsolationLevel.ReadCommitted)]
        public BuildConsolidatedSalesInvoiceResponse BuildConsolidatedSalesInvoice(BuildConsolidatedSalesInvoiceRequest request)
        {
            return ServiceManagerInstance.JobCosting.BuildConsolidatedSalesInvoice(request);
        }

        /// <summary>
        /// <para>Get sales that are available to be added to the requested consolidated invoice. Excludes both quotes
        /// and sales that have already been invoiced on the requested job.</para>
        /// <para>This method will only retrieve the header and address info requested. To get further detail, implementing systems
        /// must call the GetReadForEditSale* methods in the Sales Service.</para>
        /// <para>If thrown, exception fault returned. DALExceptionFault faults may be used to provide feedback to the user, other fault
        /// types should be mapped to a suitable error message.</para>
        /// </summary>
        /// <param name="request">GetSalesAvailableToBeAddedToConsolidatedInvoiceRequest</param>
        /// <returns>GetSalesAvailableToBeAddedToConsolidatedInvoiceResponse.</returns>
        public GetSalesAvailableToBeAddedToConsolidatedInvoiceResponse GetSalesAvailableToBeAddedToConsolidatedInvoice(
            GetSalesAvailableToBeAddedToConsolidatedInvoiceRequest request)
        {
            return ServiceManagerInstance.JobCosting.GetSalesAvailableToBeAddedToConsolidatedInvoice(request);
        }

        /// <summary>
        /// <para>
        /// Adds multiple sale documents to an existing consolidated product invoice 
        /// including creating Job Costing Detail and summed New Lines.
        /// </para>
        /// <para>If thrown, exception fault returned. DALExceptionFault faults may be used to provide feedback to the user, other fault types should be mapped to a suitable error message.</para>
        /// <para>PreAuthorise:SecuritySalesInvoiceGenerate</para>
        /// </summary>
        [Authorise(UserFunction.SecuritySalesInvoiceGenerate)]
        [UnitOfWorkAOP(TransactionScopeOption.RequiresNew, IsolationLevel.ReadCommitted)]
        public GenerateConsolidatedInvoiceResponse GenerateConsolidatedInvoice(
            GenerateConsolidatedInvoiceRequest request)
        {
            return ServiceManagerInstance.JobCosting.GenerateConsolidatedInvoice(request);
        }

        /// <summary>
        /// Call the Job Costing Service to generate Invoice Summary.
        /// </summary>
        /// <param name="request"><see cref="GetConsolidatedInvoiceDetailRequest"/></param>
        /// <returns><see cref="GetConsolidatedInvoiceDetailResponse"/></returns>
        public GetConsolidatedInvoiceDetailResponse GetConsolidatedInvoiceDetail(GetConsolidatedInvoiceDetailRequest request)
        {
            return ServiceManagerInstance.JobCosting.GetConsolidatedInvoiceDetail(request);
        }

        /// <summary>
        /// <para>Given a salesInvoice and associated JcDetailId, then retrieves all relevant Parents.</para>
        /// <para>Parent is defined via a relationship, generally stored within the job costing tables.</para>
        /// <para>Examples of Parents: TaxLine charge, PricingLine, TransferCharge</para>
        /// <para>Examples of non-Parent: Allocation Change, Stock Children</para>
        /// <para>Associated Tables: UJCJobCost</para>
        /// <para>If thrown, exception fault returned. DALExceptionFault faults may be used to provide feedback to the user, other fault types should be mapped to a suitable error message.</para>
        /// </summary>
        /// <param name="request">GetParentsAssociatedToSalesInvoiceRequest.</param>
        /// <returns>GetParentsAssociatedToSalesInvoiceResponse.</returns>
        public GetParentsAssociatedToSalesInvoiceResponse GetParentsAssociatedToSalesInvoice(GetParentsAssociatedToSalesInvoiceRequest request)
        {
            return ServiceManagerInstance.JobCosting.GetParentsAssociatedToSalesInvoice(request);
        }

        /// <summary>
        /// <para>Retrieves details of available line items for transfer from either purchase or sales invoices</para>
        /// <para>If thrown, exception fault returned. DALExceptionFault faults may be used to provide feedback to the user, other fault types should be mapped to a suitable error message.</para>
        /// </summary>
        /// <param name="request">GetAvailableItemsForTransferRequest</param>
        /// <returns>GetAvailableItemsForTransferResponse.</returns>
        public GetAvailableItemsForTransferResponse GetAvailableItemsForTransfer(
              GetAvailableItemsForTransferRequest request)
        {
            return ServiceManagerInstance.JobCosting.GetAvailableItemsForTransfer(request);
        }

        /// <summary>
        /// <para>Retrieves details of items that have previously been flagged as transferred</para>
        /// <para>If thrown, exception fault returned. DALExceptionFault faults may be used to provide feedback to the user, other fault types should be mapped to a suitable error message.</para>
        /// </summary>
        /// <param name="request">GetItemsTransferredRequest</param>
        /// <returns>GetItemsTransferredResponse.</returns>
        public GetItemsTransferredResponse GetItemsTransferred(GetItemsTransferredRequest request)
        {
            return ServiceManagerInstance.JobCosting.GetItemsTransferred(request);
        }
    }
}
