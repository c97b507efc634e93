/*
 * Declares the data contract that the job costing layer calls to read and write reference lists
 * (charge codes, exchange rates, terms of payment, VAT codes), CRM account defaults, job costing
 * headers and their charge lines, sales and purchase invoices, accruals, actual costs and transfer
 * batches. Most records are keyed by Guid, but a few transfer batch methods take an
 * IEntityIdentifier instead. The transfer batch methods all take a transferBatchId that the caller
 * must already hold. SaveTransferBatch and GetTransferBatchById are the members that hand back an
 * ITransferBatchData.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface IJobCostingDataProvider
    {
        // ChargeCode ddl
        IList<IJobCostingChargeCodeData> GetChargeCodes();
        /// <summary>
        /// Reads a single charge code by its Guid, while GetChargeCodes returns the whole list for
        /// the drop-down.
        /// </summary>
        IJobCostingChargeCodeData GetChargeCode(Guid chargeCodeId);
        /// <summary>
        /// Returns nothing, so after an update the caller only has the object it passed in.
        /// </summary>
        void UpdateChargeCode(IJobCostingChargeCodeData chargeCode);
        /// <summary>
        /// Unlike UpdateChargeCode, this hands back an IJobCostingChargeCodeData, so the result of
        /// an insert can be read from the return value.
        /// </summary>
        IJobCostingChargeCodeData AddChargeCode(IJobCostingChargeCodeData chargeCode);

        // Exchange Rate ddl
        IList<IJobCostingExchangeRateData> GetExchangeRates();
        /// <summary>
        /// The same get-list, get-one, update and add pattern repeats for exchange rates, terms of
        /// payment and VAT codes.
        /// </summary>
        IJobCostingExchangeRateData GetExchangeRate(Guid exchangeRateId);
        void UpdateExchangeRate(IJobCostingExchangeRateData exchangeRate);
        IJobCostingExchangeRateData AddExchangeRate(IJobCostingExchangeRateData exchangeRate);

        // TermsOfPayment ddl
        IList<IJobCostingTermsOfPaymentData> GetAllTermsOfPayment();
        IJobCostingTermsOfPaymentData GetTermsOfPayment(Guid termsOfPaymentId);
        void UpdateTermsOfPayment(IJobCostingTermsOfPaymentData termsOfPayment);
        IJobCostingTermsOfPaymentData AddTermsOfPayment(IJobCostingTermsOfPaymentData termsOfPayment);

        // VatCode ddl
        IList<IJobCostingVatCodeData> GetVatCodes();
        IJobCostingVatCodeData GetVatCode(Guid vatCodeId);
        void UpdateVatCode(IJobCostingVatCodeData vatCode);
        IJobCostingVatCodeData AddVatCode(IJobCostingVatCodeData vatCode);

        // CrmJobCostingDefault
        IJobCostingCrmJobCostingDefaultData GetCrmJobCostingDefault(Guid accountId);
        /// <summary>
        /// The CRM default is read by account id, but it is added and updated from a whole data
        /// object.
        /// </summary>
        IJobCostingCrmJobCostingDefaultData AddCrmJobCostingDefaultData(IJobCostingCrmJobCostingDefaultData dataToSave);
        void UpdateCrmJobCostingDefaultData(IJobCostingCrmJobCostingDefaultData dataToSave);

        // JobCostingHeader
        IJobCostingHeaderData GetJobCostingHeader(Guid jobCostingHeaderId);
        /// <summary>
        /// Create and update both return the header data, whereas the reference-data updates above
        /// return void.
        /// </summary>
        IJobCostingHeaderData CreateJobCostingHeader(IJobCostingHeaderData dataToSave);
        IJobCostingHeaderData UpdateJobCostingHeader(IJobCostingHeaderData dataToSave);

        /// <summary>
        /// This lookup is keyed by currency id, not by exchange rate id as in GetExchangeRate.
        /// </summary>
        IJobCostingExchangeRateData GetDefaultExchangeRateForCurrency(Guid currencyId);

        // ChargeLines for Job Costing Header
        IList<IChargeLineData> GetChargeLines(Guid jobCostingHeaderId);

        // ChargeLines available to be invoiced
        IList<IChargeLineData> GetChargeLinesAvailableToBeInvoiced(Guid jobCostingHeaderId);

        // create sales invoice
        ISalesInvoiceData CreateSalesInvoice(ISalesInvoiceData salesInvoice);
        /// <summary>
        /// Returns void, while CreateSalesInvoice returns the invoice data.
        /// </summary>
        void UpdateSalesInvoice(ISalesInvoiceData salesInvoice);

        // Sales
        IList<ISaleData> GetSalesAssociatedWithSalesInvoice(Guid salesInvoiceId);
        /// <summary>
        /// Takes full sale records, while UpdateSalesStatus below takes only ids.
        /// </summary>
        void UpdateSales(IList<ISaleData> saleRecordsToSave);        
        /// <summary>
        /// Gives every listed sale the same single status Guid.
        /// </summary>
        void UpdateSalesStatus(IList<Guid> saleIds, Guid saleStatusId);

        //PurchaseInvoice
        IPurchaseInvoiceData CreatePurchaseInvoice(IPurchaseInvoiceData dataToSave);
        IPurchaseInvoiceData GetPurchaseInvoiceById(Guid purchaseInvoiceId);
        /// <summary>
        /// Filters by both supplier and currency; the next method filters by currency alone.
        /// </summary>
        IList<IPurchaseInvoiceAccrualData> GetNewAccrualsMatchingSupplierAndCurrency(Guid supplierId, Guid currencyId);
        IList<IPurchaseInvoiceAccrualData> GetNewAccrualsMatchingCassSuppliersAndCurrency(Guid currencyId);
        /// <summary>
        /// The only delete here that also takes the id of the requesting user.
        /// </summary>
        void DeletePurchaseInvoice(Guid purchaseInvoiceId, Guid requestingUserId);
        /// <summary>
        /// Like CreatePurchaseInvoice, it returns the purchase invoice data after saving.
        /// </summary>
        IPurchaseInvoiceData SavePurchaseInvoice(IPurchaseInvoiceData dataToSave);

        //Finance Worklist Events
        void UpdateSalesInvoiceStatus(Guid salesInvoiceId, Guid status, Guid userId);
        ISaleData GetSaleRecord(Guid saleId);
        /// <summary>
        /// Returns Guid?, so callers must handle a null value for a sale with no linked invoice.
        /// </summary>
        Guid? GetSalesInvoiceAssociatedToSale(Guid saleId);
        ISalesInvoiceData GetSalesInvoiceById(Guid salesInvoiceId);
        /// <summary>
        /// Sets only the invoice number string on the invoice with the given id.
        /// </summary>
        void UpdateSalesInvoiceNumberById(Guid salesInvoiceId, string salesInvoiceNumber);

        //Control Configuration
        IJobCostingControlConfigurationData GetControlConfiguration();
        /// <summary>
        /// GetControlConfiguration takes no arguments, so one configuration is read and saved as a
        /// whole.
        /// </summary>
        void SaveJobCostingControlConfiguration(IJobCostingControlConfigurationData dataToSave);

        //Get Sales Invoices
        IList<ISalesInvoiceData> GetSalesInvoices(DateTime? dateFrom, DateTime? dateTo, IList<Guid> salesInvoiceStatusIds);

        //Batch Transfer
        ITransferBatchData SaveTransferBatch(ITransferBatchData batchData, Guid userId);
        /// <summary>
        /// The sales and actual cost updates each take the batch id alongside the records to attach
        /// to it.
        /// </summary>
        void UpdateSalesForTransferBatch(Guid transferBatchId, IList<ISaleData> sales);
        void UpdateActualCostsForTransferBatch(Guid transferBatchId, IList<IActualCostData> costs);
        void UpdateBatchStatus(Guid transferBatchId, Guid statusId);
        /// <summary>
        /// Turns sale records into IJobCostingBatchTransferData; PopulateTransferCosts does the
        /// same for actual costs.
        /// </summary>
        IList<IJobCostingBatchTransferData> PopulateTransferSales(IList<ISaleData> sales);
        IList<IJobCostingBatchTransferData> PopulateTransferCosts(IList<IActualCostData> costs);
        IList<IPurchaseInvoiceData> GetPurchaseInvoices(DateTime? dateFrom, DateTime? dateTo, IList<Guid> purchaseInvoiceStatsIds);

        //History
        ITransferBatchHistoryData AddJobCostingBatchTransferHistoryData(ITransferBatchHistoryData transferBatchHistoryData);
        /// <summary>
        /// Takes two status filters, one for invoices and one for their actual costs; both dates
        /// are nullable.
        /// </summary>
        IList<IPurchaseInvoiceData> GetPurchaseInvoicesWithActualCosts(DateTime? dateFrom, DateTime? dateTo, IList<Guid> purchaseInvoiceStatusIds, IList<Guid> actualCostsStatusIds);
        IList<ISalesInvoiceData> GetSalesInvoicesWithSales(DateTime? dateFrom, DateTime? dateTo, IList<Guid> salesInvoiceStatusIds, IList<Guid> salesStatusIds);
        /// <summary>
        /// Keyed by IEntityIdentifier, not by Guid as GetTransferBatchById is.
        /// </summary>
        IList<IPurchaseInvoiceData> GetPurchaseInvoicesWithActualCostsByTransferId(IEntityIdentifier transferBatchId);
        IList<ISalesInvoiceData> GetSalesInvoicesWithSalesByTransferId(IEntityIdentifier transferBatchId);
        /// <summary>
        /// Stores a file name against the batch given by IEntityIdentifier.
        /// </summary>
        void UpdateTransferBatchFilename(IEntityIdentifier transferBatchId, string fileName);
        ITransferBatchData GetTransferBatchById(Guid transferBatchId);
        void UpdateActualCosts(IEnumerable<IActualCostData> actualCostsToUpdate);
        void DeleteJobCostingHeader(Guid jobCostingHeaderId);
        IList<IPurchaseInvoiceData> GetPurchaseInvoicesByIdentifiers(IList<Guid> purchaseInvoiceIds);
        IList<ISalesInvoiceData> GetSalesInvoicesByIds(IList<Guid> salesInvoiceIds);

        void DeleteActuals(IList<Guid> oldActualsToDelete);
        void UpdateAccrualStatusList(IList<Guid> accrualsToUpdate, Guid accrualStatusId, Guid userId);
        /// <summary>
        /// Takes a list of actual costs, while UpdateActualCosts takes an IEnumerable.
        /// </summary>
        void UpsertActualCosts(IList<IActualCostData> dataToSave);

        IList<Guid> GetChargeLinesLinkedToCdsDeclaration(Guid declarationId);
        /// <summary>
        /// Links one declaration to many charge lines; DeleteCdsDeclarationChargeLineLink removes a
        /// link by charge line id alone.
        /// </summary>
        void LinkCdsDeclarationToChargeLines(Guid cdsDeclarationId, IList<Guid> chargeLineIds);
        void DeleteCdsDeclarationChargeLineLink(Guid chargeLineId);

        void SaveChargeLines(IList<IChargeLineData> chargeLines);
        ISalesInvoiceData GetSummaryInvoice(Guid summaryInvoiceId);
        /// <summary>
        /// The summary invoice is read by its own id, and its related sales invoices are read with
        /// the same id.
        /// </summary>
        IList<ISalesInvoiceData> GetSalesInvoicesRelatedToSummary(Guid summaryInvoiceId);
        IList<ISalesInvoiceData> GetSalesInvoicesAwaitingAllocation(Guid invoiceeId);
        void UpdateSummaryInvoice(ISalesInvoiceData summaryInvoice);
        IChargeLineData GetChargeLineForAccrual(Guid accrualId);
        /// <summary>
        /// Reads the child charge lines of the given parent charge line.
        /// </summary>
        IList<IChargeLineData> GetSubordinateChargeLines(Guid parentChargeLineId);
        /// <summary>
        /// Takes an ISequoiaQuery and a nullable latestCreatedOn, the same shape as GetJobRecords
        /// in IJobDataProvider.
        /// </summary>
        IList<IProfitAndLossSummaryData> GetProfitAndLossRecords(ISequoiaQuery sequoiaQuery, DateTime? latestCreatedOn);

        // FindJobCountPanelController
        IList<Guid> GetChargeLineIdsFromAccrualIds(IList<Guid> accrualIds);
        IList<string> GetSalesInvoiceNumbersAssociatedToJobCostingHeader(Guid jobCostingHeaderId);

        // Area: Job Costing: JobCostingChargeLineController
        void DeleteChargeLine(Guid chargeLineId);
        void UpdateAccrual(IAccrualData accrual);

        // FindSalesInvoiceController
        IList<IChargeLineData> GetChargeLinesWithApportionedAccruals(Guid jobCostingId);

        // FindSalesInvoiceController
        IList<ISalesInvoiceData> GetSalesInvoicesByInvoiceNumbers(IList<string> invoiceNumbers);

        /// <summary>
        /// Both methods return a non-nullable Guid, so there is no null result for an accrual or
        /// sale without a header.
        /// </summary>
        Guid GetJobCostingHeaderIdentifierAssociatedToAccural(Guid accuralIdentifier);
        Guid GetJobCostingHeaderIdentifierAssociatedToSale(Guid saleId);

        // Issue 28666: Summary Invoice Process Batch
        IList<IChargeLineData> GetChargeLinesWithInvoiceableSalesByInvoiceeAndDate(Guid invoiceeId, DateTime dateFrom, DateTime dateTo);

        // Issue 30572 - Validations when Finalising Job Costing Header
        bool GetJobCostingHeaderFinalisedStatus(Guid jobCostingHeaderId);

        // Area: SalesInvoiceScreenController, Flow: Find Sales
        IList<Guid> GetParentsAssociatedToSalesInvoice(Guid salesInvoiceId);
        /// <summary>
        /// Uses the same filter shape as GetSalesInvoicesWithSales but returns sale items shaped
        /// for transfer.
        /// </summary>
        IList<ISalesItemForTransferData> GetSalesItemsForTransfer(DateTime? dateFrom, DateTime? dateTo, IList<Guid> salesInvoiceStatusIds, IList<Guid> salesStatusIds);
        IList<ICostsItemForTransferData> GetCostsItemsForTransfer(DateTime? dateFrom, DateTime? dateTo, IList<Guid> purchaseInvoiceStatusIds, IList<Guid> actualCostsStatusIds);
        /// <summary>
        /// Reads back the items already placed in a batch, keyed by the batch Guid.
        /// </summary>
        IList<ISalesItemForTransferData> GetTransferredSalesByBatchId(Guid transferBatchId);
        IList<ICostsItemForTransferData> GetTransferredCostsByBatchId(Guid transferBatchId);
        /// <summary>
        /// Takes the ids chosen for transfer and returns the full actual cost records;
        /// GetListOfSalesToTransfer does the same for sales.
        /// </summary>
        IList<IActualCostData> GetListOfCostsToTransfer(IList<Guid> costsToTransfer);
        IList<ISaleData> GetListOfSalesToTransfer(IList<Guid> salesToTransfer);
    }
}
