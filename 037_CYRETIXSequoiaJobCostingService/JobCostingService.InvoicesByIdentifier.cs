/*
 * Returns purchase accruals and sales or purchase invoices as DTOs, querying the job costing data
 * provider and mapping each result through the lookup service. Accrual lookup picks one of two
 * queries, depending on whether the supplier's short code equals the enterprise configuration's
 * supplier for CASS invoices. The two invoice queries skip the data provider when no ids are
 * given. A null provider result becomes an empty list for accruals and purchase invoices, and an
 * unset list for sales invoices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;

namespace CYRETIX.Sequoia.JobCostingService
{
    public partial class JobCostingService : IJobCostingService
    {
        public GetAvailableAccrualsResponse GetAvailableAccruals(GetAvailableAccrualsRequest request)
        {
            var supplierIdentifier = request.SupplierIdentifier.ToDomain(m_DomainEntitiesProvider);
            var currencyIdentifier = request.CurrencyIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message(string.Format("Request received to GetAvailableAccruals for SupplierID: [{0}] and CurrencyID: [{1}]",
                supplierIdentifier.Id, currencyIdentifier.Id)));

            // A missing configuration throws InvalidOperationException, unlike
            // GetEnterpriseConfiguration, which returns an empty response.
            var enterpriseConfiguration = JobCostingConfigurationServiceClient.GetEnterpriseConfiguration();

            if (enterpriseConfiguration == null)
            {
                throw new InvalidOperationException("JobCosting enterprise configuration does not exist");
            }

            // GetSupplierShortCode returns an empty string when the supplier lookup finds nothing,
            // which sends the call down the supplier-specific branch.
            var supplierShortCode = GetSupplierShortCode(m_LookupService, supplierIdentifier.Id);

            //If accrual reconcilation is in progress after generating purchase invoice, we have to fetch invoices associate to cass supplier
            IList<IPurchaseInvoiceAccrualData> accruals;
            // The match ignores case, so a short code "cass01" against a configured "CASS01" takes
            // the CASS branch. That query filters only by currency, not by the requesting
            // supplier.
            if (!string.IsNullOrEmpty(supplierShortCode) && !string.IsNullOrEmpty(enterpriseConfiguration.SupplierForCassInvoices)
                    && supplierShortCode.Equals(enterpriseConfiguration.SupplierForCassInvoices, StringComparison.InvariantCultureIgnoreCase))
            {
                Logger.Debug(x => x.Message("Retrieving new accruals which have not been associated to a Purchase invoice, " +
                                            string.Format("and are associated to CASS shortcode : [{0}] with CurrencyID: [{1}]", supplierShortCode, currencyIdentifier.Id)));
                accruals = m_JobCostingDataProvider.GetNewAccrualsMatchingCassSuppliersAndCurrency(currencyIdentifier.Id);
            }
            else
            {
                Logger.Debug(x => x.Message("Purchase invoice has not been reconciled yet. Retrieving new accruals which have not been associated to a Purchase invoice, " +
                                            string.Format("and are associated to SupplierID: [{0}] with CurrencyID: [{1}]", supplierIdentifier.Id, currencyIdentifier.Id)));
                accruals = m_JobCostingDataProvider.GetNewAccrualsMatchingSupplierAndCurrency(supplierIdentifier.Id, currencyIdentifier.Id);
            }

            Logger.Debug(x => x.Message("Returning Purchase Invoice Accruals"));
            // A null accrual list becomes null here and is replaced by an empty list in the
            // response.
            var purchaseInvoiceAccrualDtos = accruals?.Select(x => x.ToDto(m_LookupService)).ToList();

            return new GetAvailableAccrualsResponse { PurchaseInvoiceAccruals = purchaseInvoiceAccrualDtos ?? new List<PurchaseInvoiceAccrualDto>() };
        }

        public GetSalesInvoicesByIdentifiersResponse GetSalesInvoicesByIdentifiers(GetSalesInvoicesByIdentifiersRequest request)
        {
            var salesInvoiceIdentifiers = request.SalesInvoiceIdentifiers.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();
            Logger.Debug(x => x.Message(string.Format("Received a request to Get Sales Invoices for ID's: {0}", String.Join(", ", salesInvoiceIdentifiers.Select(y => y.Id.ToString())))));
            var salesInvoiceIds = salesInvoiceIdentifiers.Select(x => x.Id).ToList();
            var response = new GetSalesInvoicesByIdentifiersResponse();
            IList<ISalesInvoiceData> salesInvoiceDataProviderList = new List<ISalesInvoiceData>();
            // An empty id list keeps the empty list and never calls the data provider.
            if (salesInvoiceIds.Any())
            {
                salesInvoiceDataProviderList = m_JobCostingDataProvider.GetSalesInvoicesByIds(salesInvoiceIds);
            }

            // A new dictionary is created for each request, and the same instance is passed to
            // every invoice's ToDto call in it.
            var lookupCaches = new Dictionary<Type, Dictionary<Guid, ISequoiaEntity>>();
            // Null entries are dropped. With no invoices, SalesInvoices keeps whatever default the
            // response constructor gives it.
            if (salesInvoiceDataProviderList != null && salesInvoiceDataProviderList.Any())
            {
                response.SalesInvoices = salesInvoiceDataProviderList.Where(x => x != null).ToList().Select(x => x.ToDto(m_DomainEntitiesProvider, m_LookupService, lookupCaches)).ToList();
            }
            return response;
        }

        public GetPurchaseInvoicesByIdentifiersResponse GetPurchaseInvoicesByIdentifiers(GetPurchaseInvoicesByIdentifiersRequest request)
        {
            // A null or empty identifier list returns before any mapping, logging or data access.
            if (request.PurchaseInvoiceIdentifiers == null || !request.PurchaseInvoiceIdentifiers.Any())
            {
                return new GetPurchaseInvoicesByIdentifiersResponse();
            }

            var purchaseInvoiceIdentifiers = request.PurchaseInvoiceIdentifiers.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();
            Logger.Debug(x => x.Message(string.Format("Received a request to get most purchase invoices with IDs {0}", String.Join(", ", purchaseInvoiceIdentifiers.Select(y => y.Id)))));
            var purchaseInvoiceIds = purchaseInvoiceIdentifiers.Select(x => x.Id).ToList();
            // A null provider result becomes an empty list, so PurchaseInvoices is always set on
            // this path.
            var purchaseInvoiceDtos = m_JobCostingDataProvider.GetPurchaseInvoicesByIdentifiers(purchaseInvoiceIds)?.Select(x => x.ToDto(m_LookupService)).ToList()
                                        ?? new List<PurchaseInvoiceDto>();
            return new GetPurchaseInvoicesByIdentifiersResponse { PurchaseInvoices = purchaseInvoiceDtos };
        }
    }
}
