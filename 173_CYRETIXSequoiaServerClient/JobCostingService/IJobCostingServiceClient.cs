/*
 * Declares, on top of IServiceClient, the calls a job-costing client exposes: reference data, job
 * costing headers, sales and purchase invoices, transfer batches, apportionment and consolidated
 * invoices. Almost every lookup is keyed by an IEntityIdentifier, while a few calls take raw Guid
 * lists, nullable date ranges or an ISequoiaQuery. Deletion comes in pairs, where a CanDelete
 * method returning a list of strings sits beside a Delete method taking the same identifier. The
 * interface holds no state and fixes no call order, so any ordering rules live in its
 * implementations.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Server.Client.JobCostingService
{
    public interface IJobCostingServiceClient : IServiceClient
    {
        /// <summary>
        /// The charge code, exchange rate, terms of payment and VAT code groups share one shape: a
        /// list getter, a get by identifier, an Update returning void and an Add returning the
        /// entity type, so only Add hands an instance back to the caller.
        /// </summary>
        IList<IChargeCode> GetChargeCodes();
        IChargeCode GetChargeCode(IEntityIdentifier chargeCodeIdentifier);
        void UpdateChargeCode(IChargeCode chargeCode);
        IChargeCode AddChargeCode(IChargeCode chargeCode);

        IList<IExchangeRate> GetExchangeRates();
        IExchangeRate GetExchangeRate(IEntityIdentifier exchangeRateIdentifier);
        void UpdateExchangeRate(IExchangeRate exchangeRate);
        IExchangeRate AddExchangeRate(IExchangeRate exchangeRate);

        /// <summary>
        /// The list getter in this group is named GetAllTermsOfPayment rather than following the
        /// plural Get...s pattern of the neighbouring groups.
        /// </summary>
        IList<ITermsOfPayment> GetAllTermsOfPayment();
        ITermsOfPayment GetTermsOfPayment(IEntityIdentifier paymentTermIdentifier);
        void UpdateTermsOfPayment(ITermsOfPayment termsOfPayment);
        ITermsOfPayment AddTermsOfPayment(ITermsOfPayment termsOfPayment);

        IList<IVatCode> GetVatCodes();
        IVatCode GetVatCode(IEntityIdentifier vatCodeIdentifier);
        void UpdateVatCode(IVatCode vatCode);
        IVatCode AddVatCode(IVatCode vatCode);

        /// <summary>
        /// The CRM default and the job costing header each offer only Get and Save, and Save
        /// returns the entity type, unlike the void Update methods above.
        /// </summary>
        ICrmJobCostingDefault GetCrmJobCostingDefault(IEntityIdentifier accountIdentifier);
        ICrmJobCostingDefault SaveCrmJobCostingDefault(ICrmJobCostingDefault crmJobCostingDefault);

        /// <summary>
        /// Takes the identifier of a parent entity rather than of the header itself;
        /// CanDeleteJobCostingHeader and DeleteJobCostingHeader take the same kind of parent
        /// identifier.
        /// </summary>
        IJobCostingHeader GetJobCostingHeader(IEntityIdentifier parent);
        IJobCostingHeader SaveJobCostingHeader(IJobCostingHeader jobCostingHeader);

        IJobCostingEnterpriseConfiguration GetEnterpriseConfiguration();
        IExchangeRate GetDefaultExchangeRateForCurrency(ICurrencyLookup currency);

        /// <summary>
        /// Allocate returns an allocation object, while Expire takes the same kind of related
        /// identifier and returns nothing.
        /// </summary>
        IJobCostingCacheAllocation AllocateJobCostingCacheKey(IEntityIdentifier jobCostingRelatedIdentifier);
        void ExpireJobCostingCache(IEntityIdentifier jobCostingRelatedIdentifier);

        IList<IChargeLine> GetChargeLines(IEntityIdentifier jobCostingHeaderIdentifier);

        ISalesInvoice SaveSalesInvoice(ISalesInvoice salesInvoice);
        ISalesInvoice CreateSalesInvoice(IEntityIdentifier jobCostingHeaderIdentifier);
        void PrintSalesInvoice(ISalesInvoice salesInvoice);
        void GenerateSalesInvoice(ISalesInvoice salesInvoice);
        /// <summary>
        /// Applies one status lookup to a whole list of sale identifiers in a single call.
        /// </summary>
        void UpdateSalesStatus(IList<IEntityIdentifier> salesIdentifiers, ISaleStatusLookup saleStatus);

        IPurchaseInvoice CreatePurchaseInvoice(IPurchaseInvoice purchaseInvoice);

        IJobCostingSiteConfiguration GetSiteConfiguration(IEntityIdentifier siteIdentifier);

        IPurchaseInvoice GetPurchaseInvoice(IEntityIdentifier purchaseInvoiceIdentifier);
        IPurchaseInvoice SavePurchaseInvoice(IPurchaseInvoice purchaseInvoice);
        /// <summary>
        /// Returns strings rather than a bool, and pairs with DeletePurchaseInvoice on the same
        /// identifier; CanDeleteJobCostingHeader follows the same pattern.
        /// </summary>
        IList<string> CanDeletePurchaseInvoice(IEntityIdentifier purchaseInvoiceIdentifier);
        void DeletePurchaseInvoice(IEntityIdentifier purchaseInvoiceIdentifier);

        ISalesInvoice GetSalesInvoice(IEntityIdentifier salesInvoiceIdentifier);
        IEntityIdentifier GetSalesInvoiceAssociatedToSale(IEntityIdentifier saleIdentifier);
        void UpdateSalesInvoiceStatus(IEntityIdentifier salesInvoiceIdentifier, IJobCostingSalesInvoiceStatusLookup saleInvoiceStatus);

        IJobCostingControlConfiguration GetJobCostingControlConfiguration();
        void SaveJobCostingControlConfiguration(IJobCostingControlConfiguration jobCostingControlConfiguration);

        /// <summary>
        /// Both date bounds are nullable, so either end of the range can be left open. The
        /// consolidated-invoice calls further down take non-nullable dates instead.
        /// </summary>
        IList<ISalesInvoice> GetSalesInvoices(DateTime? dateFrom, DateTime? dateTo, IList<IJobCostingSalesInvoiceStatusLookup> invoiceStatuses);
        IList<IPurchaseInvoice> GetPurchaseInvoices(DateTime? dateFrom, DateTime? dateTo, IList<IPurchaseInvoiceStatusLookup> invoiceStatuses);

        /// <summary>
        /// Unlike most calls here, the items to transfer are passed as two raw Guid lists, one for
        /// sales and one for actual costs, alongside the batch. The batch type is returned.
        /// </summary>
        ITransferBatch TransferSalesToAccountingSystem(ITransferBatch transferBatch, IList<Guid> salesIdsToTransfer, IList<Guid> actualCostsIdsToTransfer);
        IList<IPurchaseInvoice> GetActualCostsTransferred(IEntityIdentifier transferBatchIdentifier);
        IList<ISalesInvoice> GetSalesTransferred(IEntityIdentifier transferBatchIdentifier);
        ITransferBatch GetTransferBatch(IEntityIdentifier transferBatchIdentifier);
        /// <summary>
        /// Reversal returns a transfer batch rather than void, so the caller receives an instance
        /// back.
        /// </summary>
        ITransferBatch ReverseTransferBatch(IEntityIdentifier transferBatchIdentifier);

        IList<string> CanDeleteJobCostingHeader(IEntityIdentifier parentIdentifier);
        void DeleteJobCostingHeader(IEntityIdentifier parentIdentifier);

        void DeleteSalesInvoice(IEntityIdentifier salesInvoiceIdentifier);

        IList<IChargeLine> GetSalesAvailableToBeInvoiced(IEntityIdentifier jobCostingHeaderIdentifier);
        IList<IPurchaseInvoiceAccrual> GetAvailableAccruals(IEntityIdentifier supplierIdentifier, IEntityIdentifier currencyIdentifier);
        IList<ISalesInvoice> GetSalesInvoicesByIdentifiers(IList<IEntityIdentifier> salesInvoiceIdentifiers);
        IList<IPurchaseInvoice> GetPurchaseInvoicesByIdentifiers(IList<IEntityIdentifier> purchaseInvoiceIdentifiers);

        void GenerateTaxlineCharges(IJobCostingCdsTaxDetails jobCostingCdsTaxDetails);

        ISummaryInvoice CreateSummarySalesInvoice(IEntityIdentifier invoiceeIdentifier);
        /// <summary>
        /// Takes a consolidation identifier, the charge line, the target header and an
        /// ApportionmentMode enum value. DeleteApportionedChargeLines is keyed by the header
        /// identifier alone.
        /// </summary>
        void ApportionCharge(IEntityIdentifier consolidationIdentifier, IChargeLine chargeToApportion, IEntityIdentifier jobCostingHeaderIdentifier, ApportionmentMode apportionmentMode);

        /// <summary>
        /// Pairs an ISequoiaQuery with a nullable latestCreatedOn, the same parameter shape as
        /// FindMatchingJobs on the job service client.
        /// </summary>
        IList<IProfitAndLossSummary> GetProfitAndLossRecords(ISequoiaQuery query, DateTime? latestCreatedOn);

        IList<string> GetSalesInvoiceNumbersForJobCostingHeader(IEntityIdentifier jobCostingHeaderIdentifier);
        IJobCostingStatusLookup GetJobCostingStatus(IEntityIdentifier jobCostingHeaderIdentifier);

        void DeleteApportionedChargeLines(IEntityIdentifier jobCostingHeaderIdentifier);

        IList<ISalesInvoice> GetInvoices(IList<string> invoiceNumbers);
        IEntityIdentifier GetJobCostingHeaderIdentifierAssociatedAccrual(IEntityIdentifier accuralIdentifier);
        IEntityIdentifier GetJobCostingHeaderIdentifierAssociatedToSale(IEntityIdentifier saleIdentifier);
        /// <summary>
        /// Build and the available-sales query take an invoicee and a closed date range.
        /// GenerateConsolidatedInvoice then works from the invoice identifier and a suppressPrint
        /// flag.
        /// </summary>
        ISalesInvoice BuildConsolidatedSalesInvoice(IAccountLookup invoicee, DateTime dateFrom, DateTime dateTo);
        IList<IChargeLine> GetSalesAvailableToBeAddedToConsolidatedInvoice(IAccountLookup invoicee, DateTime dateFrom, DateTime dateTo);
        void GenerateConsolidatedInvoice(IEntityIdentifier salesInvoiceIdentifier, bool suppressPrint);

        /// <summary>
        /// Returns nested types from ConsolidatedInvoice and TransferInvoice rather than domain
        /// interfaces, so callers bind to those concrete shapes.
        /// </summary>
        ConsolidatedInvoice.ConsolidatedSalesInvoiceDetail GetConsolidatedInvoiceDetail(IEntityIdentifier salesInvoiceIdentifier);
        IList<IEntityIdentifier> GetParentsAssociatedToSalesInvoice(IEntityIdentifier salesInvoiceIdentifier);

        IList<TransferInvoice.ItemForTransfer> GetAvailableItemsForTransfer(DateTime? dateFrom, DateTime? dateTo);
        IList<TransferInvoice.ItemForTransfer> GetItemsTransferred(IEntityIdentifier batchIdentifier);
    }
}
