/*
 * Exposes job-costing operations as a WCF service, where each public method turns a request
 * contract into a response contract by handing the work to a business-logic object. Every
 * operation follows the same order: build an empty response, resolve
 * IJobCostingServiceBusinessLogic through InstanceProvider, pass selected request fields to it,
 * store what it returns on the response, run ValidateStrongly on the response, and return it. The
 * class keeps no fields of its own. The PerCall instance mode gives each call its own service
 * object, so nothing carries over between calls. The two transferred-items queries also read
 * TotalItemsNumber back from the same business-logic instance after the query runs.
 */
using System;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;

using CYRETIX.Sequoia.Service.Common.Aop;
using CYRETIX.Sequoia.Service.Common.Faults;
using CYRETIX.Sequoia.Service.Common.Security;
using CYRETIX.Sequoia.Service.Common.Validation;

using CYRETIX.Sequoia.Service.Business.JobCosting;

namespace CYRETIX.Sequoia.JobCostingService
{
    [CYRETIX.Sequoia.Service.Common.WorkerThreadPool.WorkerThreadPoolBehaviorAttribute]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public partial class JobCostingService : IJobCostingService
    {
        /// <summary>
        /// Creates a sales invoice
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public CreateSalesInvoiceResponse CreateSalesInvoice(CreateSalesInvoiceRequest request)
        {
            // The response is created first so that ValidateStrongly below always receives a
            // non-null object, even if the business call sets nothing on it.
            var response = new CreateSalesInvoiceResponse();
            // The business logic is resolved inside each operation rather than held in a field,
            // which matches the PerCall lifetime; an exception from InstanceProvider propagates
            // before the business layer runs.
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // Seven request fields are forwarded by position, so their order must match the
            // parameter order of CreateSalesInvoice in the business interface; a null request
            // throws NullReferenceException here because its members are read without a check.
            response.Items = service.CreateSalesInvoice(request.UserId, request.CreationDate, request.JobCosting,
                request.AllResources, request.OnlyUninvoicedText, request.IgnoreSalesItemsIds, request.SelectedSalesItemsPages);

            // Validation runs after Items is assigned, so it sees the filled response; an
            // exception from it propagates and no response is returned.
            ValidateStrongly(response);

            return response;
        }

        public PrintSalesInvoiceResponse PrintSalesInvoice(PrintSalesInvoiceRequest request)
        {
            var response = new PrintSalesInvoiceResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // Only UserId and Id reach the business layer, and the print result is returned as-is
            // in SalesInvoicePrintResult.
            response.SalesInvoicePrintResult = service.PrintSalesInvoice(request.UserId, request.Id);

            ValidateStrongly(response);

            return response;
        }

        /// <summary>
        /// GenerateSalesInvoice
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GenerateSalesInvoiceResponse GenerateSalesInvoice(GenerateSalesInvoiceRequest request)
        {
            var response = new GenerateSalesInvoiceResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // Unlike PrintSalesInvoice, this passes the invoice data and the request's
            // GenerateSalesInvoice value rather than a user and an id, yet it fills the same
            // SalesInvoicePrintResult property.
            response.SalesInvoicePrintResult = service.GenerateSalesInvoice(request.SalesInvoiceData, request.GenerateSalesInvoice);

            ValidateStrongly(response);

            return response;
        }

        /// <summary>
        /// UpdateSalesStatus
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public UpdateSalesStatusResponse UpdateSalesStatus(UpdateSalesStatusRequest request)
        {
            var response = new UpdateSalesStatusResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // Value and NewStatusValue go straight through, and the business call's return value
            // replaces response.Value.
            response.Value = service.UpdateSalesStatus(request.Value, request.NewStatusValue);

            ValidateStrongly(response);

            return response;
        }

        public CreatePurchaseInvoiceResponse CreatePurchaseInvoice(CreatePurchaseInvoiceRequest request)
        {
            var response = new CreatePurchaseInvoiceResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // Mirrors CreateSalesInvoice for purchases: five request fields are forwarded by
            // position, with ignored and selected resource-request items in place of the
            // sales-item lists, so the order must match the business method's parameters.
            response.Items = service.CreatePurchaseInvoice(request.UserId, request.CreationDate, request.JobCosting,
                request.IgnoreResourceRequestItemsIds, request.SelectedResourceRequestItemsPages);

            ValidateStrongly(response);

            return response;
        }

        public GetJobCostingSiteConfigurationResponse GetJobCostingSiteConfiguration(GetJobCostingSiteConfigurationRequest request)
        {
            var response = new GetJobCostingSiteConfigurationResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            response.JobCostingSiteConfiguration = service.GetJobCostingSiteConfiguration(request.Id);

            ValidateStrongly(response);

            return response;
        }

        public GetPurchaseInvoiceResponse GetPurchaseInvoice(GetPurchaseInvoiceRequest request)
        {
            var response = new GetPurchaseInvoiceResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // The invoice is looked up by the request's Id and returned unchanged in
            // PurchaseInvoice.
            response.PurchaseInvoice = service.GetPurchaseInvoice(request.Id);

            ValidateStrongly(response);

            return response;
        }

        public SavePurchaseInvoiceResponse SavePurchaseInvoice(SavePurchaseInvoiceRequest request)
        {
            var response = new SavePurchaseInvoiceResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // The caller receives the invoice returned by the business layer after saving, not the
            // object it sent in the request.
            response.PurchaseInvoice = service.SavePurchaseInvoice(request.PurchaseInvoice);

            ValidateStrongly(response);

            return response;
        }

        public CanDeletePurchaseInvoiceResponse CanDeletePurchaseInvoice(CanDeletePurchaseInvoiceRequest request)
        {
            var response = new CanDeletePurchaseInvoiceResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // Only the check result is returned and nothing is deleted here; DeletePurchaseInvoice
            // below does not call this check, so a caller wanting it must make this call first.
            response.Value = service.CanDeletePurchaseInvoice(request.Id);

            ValidateStrongly(response);

            return response;
        }

        public DeletePurchaseInvoiceResponse DeletePurchaseInvoice(DeletePurchaseInvoiceRequest request)
        {
            var response = new DeletePurchaseInvoiceResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // No result of the delete is kept, so the response goes back with no field set by this
            // method, and success is shown by returning normally.
            service.DeletePurchaseInvoice(request.Id);

            ValidateStrongly(response);

            return response;
        }

        public GetSalesInvoiceResponse GetSalesInvoice(GetSalesInvoiceRequest request)
        {
            var response = new GetSalesInvoiceResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // The sales invoice is fetched by its own Id; GetSalesInvoiceAssociatedToSale below
            // looks one up from a sale instead.
            response.Item = service.GetSalesInvoice(request.Id);

            ValidateStrongly(response);

            return response;
        }

        /// <summary>
        /// GetSalesInvoiceAssociatedToSale
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetSalesInvoiceAssociatedToSaleResponse GetSalesInvoiceAssociatedToSale(GetSalesInvoiceAssociatedToSaleRequest request)
        {
            var response = new GetSalesInvoiceAssociatedToSaleResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // The lookup key here is SaleId rather than an invoice Id.
            response.Item = service.GetSalesInvoiceAssociatedToSale(request.SaleId);

            ValidateStrongly(response);

            return response;
        }

        /// <summary>
        /// Use UpdateSalesStatus instead of the old one
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [System.Obsolete("UpdateSalesInvoiceStatus is obsolete and should not be used. Use UpdateSalesStatus instead.", false)]
        public UpdateSalesInvoiceStatusResponse UpdateSalesInvoiceStatus(UpdateSalesInvoiceStatusRequest request)
        {
            var response = new UpdateSalesInvoiceStatusResponse();

            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // The Obsolete attribute's error flag is false, so callers still compile with only a
            // warning; this forwards to the business layer's UpdateSalesInvoiceStatus, not to
            // UpdateSalesStatus.
            response.Value = service.UpdateSalesInvoiceStatus(request.Value, request.NewStatusValue);

            ValidateStrongly(response);

            return response;
        }

        /// <summary>
        /// GetJobCostingControlConfiguration
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetJobCostingControlConfigurationResponse GetJobCostingControlConfiguration(GetJobCostingControlConfigurationRequest request)
        {
            var response = new GetJobCostingControlConfigurationResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // The request is never read, so this operation works even when request is null; the
            // business call takes no arguments.
            response.Item = service.GetJobCostingControlConfiguration();

            ValidateStrongly(response);
            return response;
        }

        /// <summary>
        /// SaveJobCostingControlConfiguration
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SaveJobCostingControlConfigurationResponse SaveJobCostingControlConfiguration(SaveJobCostingControlConfigurationResquest request)
        {
            var response = new SaveJobCostingControlConfigurationResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // The configuration returned by the business layer after saving is what goes back in
            // Item.
            response.Item = service.SaveJobCostingControlConfiguration(request.JobCostingControlConfiguration);

            ValidateStrongly(response);
            return response;
        }

        /// <summary>
        /// GetSalesInvoices
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetSalesInvoicesResponse GetSalesInvoices(GetSalesInvoicesRequest request)
        {
            var response = new GetSalesInvoicesResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // OnlySales and OnlyCreditNotes are passed as separate filters alongside the
            // job-costing id; how they combine is decided by the business layer.
            response.Items = service.GetSalesInvoices(request.JobCostingId, request.OnlySales, request.OnlyCreditNotes);

            ValidateStrongly(response);
            return response;
        }

        /// <summary>
        /// GetPurchaseInvoices
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetPurchaseInvoicesResponse GetPurchaseInvoices(GetPurchaseInvoicesRequest request)
        {
            var response = new GetPurchaseInvoicesResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // Same shape as GetSalesInvoices, with OnlyPurchases in place of OnlySales.
            response.Items = service.GetPurchaseInvoices(request.JobCostingId, request.OnlyPurchases, request.OnlyCreditNotes);

            ValidateStrongly(response);
            return response;
        }

        /// <summary>
        /// TransferSalesToAccountingSystem
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public TransferSalesToAccountingSystemResponse TransferSalesToAccountingSystem(TransferSalesToAccountingSystemRequest request)
        {
            var response = new TransferSalesToAccountingSystemResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // Ten request values go through by position: the user, the sales-item ids, the
            // transfer type, the from and until dates, and five flags; swapping two flags of the
            // same type would still compile but would pass each value into the other's parameter.
            response.Item = service.TransferSalesToAccountingSystem( request.UserId, request.SalesItemIds, request.Type, request.SalesDateTimeFrom
                                                                    , request.SalesDateTimeUntil, request.TransferSalesToCostActuals, request.TransferSalesToCreditors,
                                                                    request.TransferSalesToDebtors, request.TransferSalesToSalesLedger, request.TransferAccrualsAsForeignCurrencies); ;

            ValidateStrongly(response);
            return response;

        }

        /// <summary>
        /// GetActualCostsTransferred
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetActualCostsTransferredResponse GetActualCostsTransferred(GetActualCostsTransferredRequest request)
        {
            var response = new GetActualCostsTransferredResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

           // The page of items is fetched first, on this particular business-logic instance.
           response.Items = service.GetActualCostsTransferred(request.ActualCostsByTransferBatchData);
            // TotalItemsNumber is read from the same instance after the query, so it reflects the
            // state that query left on it; moving this line before the call would read the value
            // from before the query ran.
            response.TotalItemsNumber = service.TotalItemsNumber;

            ValidateStrongly(response);
            return response;

        }

        /// <summary>
        /// GetSalesTransferred
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetSalesTransferredResponse GetSalesTransferred(GetSalesTransferredRequest request)
        {
            var response = new GetSalesTransferredResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            response.Items = service.GetSalesTransferred(request.SalesByTransferBatchData);
            // Same order as GetActualCostsTransferred: the total is read only after
            // GetSalesTransferred has run on this instance.
            response.TotalItemsNumber = service.TotalItemsNumber;

            ValidateStrongly(response);
            return response;

        }

        public GetTransferBatchResponse GetTransferBatch(GetTransferBatchRequest request)
        {
            var response = new GetTransferBatchResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // The request is not read, so a null request is accepted; the batches returned by the
            // business layer go back in TransferBatchs.
            response.TransferBatchs = service.GetTransferBatchs();

            ValidateStrongly(response);
            return response;
        }

        public ReverseTransferBatchResponse ReverseTransferBatch(ReverseTransferBatchRequest request)
        {
            var response = new ReverseTransferBatchResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // Only the batch number identifies what is reversed, and the business result is
            // returned in Item.
            response.Item = service.ReverseTransferBatch(request.TransferBatchNumber);

            ValidateStrongly(response);
            return response;
        }

        /// <summary>
        /// CanDeleteJobCostingHeader
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public CanDeleteJobCostingHeaderResponse CanDeleteJobCostingHeader(CanDeleteJobCostingHeaderRequest request)
        {
            var response = new CanDeleteJobCostingHeaderResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // Same pattern as CanDeletePurchaseInvoice: it is a pre-check the caller must make
            // itself, since DeleteJobCostingHeader below does not call it.
            response.Value = service.CanDeleteJobCostingHeader(request.Id);

            ValidateStrongly(response);

            return response;
        }

        /// <summary>
        /// DeleteJobCostingHeader
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public DeleteJobCostingHeaderResponse DeleteJobCostingHeader(DeleteJobCostingHeaderRequest request)
        {
            var response = new DeleteJobCostingHeaderResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // The response is returned with no field set here, so completing without an exception
            // is the only sign that the delete succeeded.
            service.DeleteJobCostingHeader(request.Id);

            ValidateStrongly(response);

            return response;
        }

        /// <summary>
        /// DeleteSalesInvoice
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public DeleteSalesInvoiceResponse DeleteSalesInvoice(DeleteSalesInvoiceRequest request)
        {
            var response = new DeleteSalesInvoiceResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // As with the other deletes, no result is stored and the response goes back with no
            // field set by this method.
            service.DeleteSalesInvoice(request.Id);

            ValidateStrongly(response);

            return response;
        }

        public GetJobCostingHeaderIdentifierAssociatedAccrualResponse GetJobCostingHeaderIdentifierAssociatedAccrual(GetJobCostingHeaderIdentifierAssociatedAccrualRequest request)
        {
            var response = new GetJobCostingHeaderIdentifierAssociatedAccrualResponse();
            var service = InstanceProvider.GetInstance<IJobCostingServiceBusinessLogic>();

            // An accrual id is mapped to the identifier of its job-costing header, which is
            // returned unchanged.
            response.JobCostingHeaderIdentifier = service.GetJobCostingHeaderIdentifierAssociatedAccrual(request.AccrualId);

            ValidateStrongly(response);

            return response;
        }
    }
}
