/*
 * Handles reading, saving and deleting purchase invoices and reading sales invoices for the job
 * costing service. Each operation turns the request identifier or contract into its domain form
 * through m_DomainEntitiesProvider. It then reads or writes through m_JobCostingDataProvider and
 * maps the result back to a DTO with m_LookupService. A purchase invoice that is not in the
 * reconciled status is returned with candidate unassigned accruals attached. Deletion is validated
 * first, then it removes actual costs, updates accrual statuses, deletes the invoice and publishes
 * an event, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.JobCostingService.PurchaseInvoiceImplementation;
using CYRETIX.Sequoia.JobCostingService.SalesInvoiceImplementation;

namespace CYRETIX.Sequoia.JobCostingService
{
    public partial class JobCostingService : IJobCostingService
    {
        /// <summary>
        /// Returns the stored invoice unchanged when its status matches the reconciled Guid.
        /// Otherwise it appends the matching new accruals to the loaded PurchaseInvoiceAccruals
        /// collection before mapping. The response then mixes accruals already linked to the
        /// invoice with unlinked candidates, and nothing is saved here.
        /// </summary>
        public GetPurchaseInvoiceResponse GetPurchaseInvoice(GetPurchaseInvoiceRequest request)
        {            
            var purchaseInvoiceIdentifier = request.PurchaseInvoiceIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Request received to GetPurchaseInvoice for PurchaseInvoiceID: [{0}]", purchaseInvoiceIdentifier.Id));

            var purchaseInvoiceData = m_JobCostingDataProvider.GetPurchaseInvoiceById(purchaseInvoiceIdentifier.Id);

            // Only this exact status id takes the early return; every other status id goes on to
            // load candidate accruals.
            var purchaseInvoiceReconciledStatus = new Guid("660716F5-1BE6-4286-BBA7-5D97D7EFCD5F");

            if (purchaseInvoiceData.PurchaseInvoiceStatusId == purchaseInvoiceReconciledStatus)
            {
                Logger.Debug(x => x.Message("PurchaseInvoice has already been reconciled, no need to retrieve New Accrual Data. Returning Purchase Invoice"));

                return new GetPurchaseInvoiceResponse
                    {
                        PurchaseInvoice = purchaseInvoiceData.ToDto(m_LookupService)
                    };
            }
            
            // The enterprise configuration is read only on the unreconciled path, so a missing
            // configuration fails only reads of unreconciled invoices.
            var jobCostingEnterpriseConfiguration = JobCostingConfigurationServiceClient.GetEnterpriseConfiguration();
            
            if (jobCostingEnterpriseConfiguration == null)
            {
                throw new InvalidOperationException("JobCosting enterprise configuration does not exist");
            }

            var supplierShortCode = GetSupplierShortCode(m_LookupService, purchaseInvoiceData.SupplierId);
            
            IList<IPurchaseInvoiceAccrualData> newAccrualsMatchingPurchaseInvoiceSupplierAndCurrency;
            
            // The short codes are compared with invariant culture, ignoring case, so "ab1" and
            // "AB1" match. If either value is null or empty, the supplier branch is used instead.
            // For example, a supplier short code "AB1" with a configured value "ab1" takes the
            // CASS branch.
            if (!String.IsNullOrEmpty(supplierShortCode) 
                && !String.IsNullOrEmpty(jobCostingEnterpriseConfiguration.SupplierForCassInvoices)
                && supplierShortCode.Equals(jobCostingEnterpriseConfiguration.SupplierForCassInvoices, StringComparison.InvariantCultureIgnoreCase))
            {
                Logger.Debug(x => x.Message("Retrieving new accruals which have not been associated to a Purchase invoice, " + String.Format("and are associated to CASS shortcode : [{0}] with CurrencyID: [{1}]", supplierShortCode, purchaseInvoiceData.CurrencyId )));
                // Only the currency id is passed in this branch; the supplier id of the invoice
                // plays no part in the query.
                newAccrualsMatchingPurchaseInvoiceSupplierAndCurrency = m_JobCostingDataProvider.GetNewAccrualsMatchingCassSuppliersAndCurrency(purchaseInvoiceData.CurrencyId);
            }
            else
            {
                Logger.Debug(x => x.Message("Purchase invoice has not been reconciled yet. Retrieving new accruals which have not been associated to a Purchase invoice, " + String.Format("and are associated to SupplierID: [{0}] with CurrencyID: [{1}]", purchaseInvoiceData.SupplierId, purchaseInvoiceData.CurrencyId)));
                
                // Candidates here must match both the invoice's supplier id and its currency id.
                newAccrualsMatchingPurchaseInvoiceSupplierAndCurrency = m_JobCostingDataProvider.GetNewAccrualsMatchingSupplierAndCurrency(purchaseInvoiceData.SupplierId, purchaseInvoiceData.CurrencyId);
            }

            // Accruals are added to the existing collection rather than replacing it; an empty
            // result leaves the invoice's own accruals as they were.
            foreach (var newAccrual in newAccrualsMatchingPurchaseInvoiceSupplierAndCurrency)
            {
                purchaseInvoiceData.PurchaseInvoiceAccruals.Add(newAccrual);
            }

            Logger.Debug(x => x.Message("Returning Purchase Invoice"));
            
            return new GetPurchaseInvoiceResponse
            {
                PurchaseInvoice = purchaseInvoiceData.ToDto(m_LookupService)
            };
        }

        /// <summary>
        /// A new PurchaseInvoiceImpl is built for each call from the service's shared dependencies.
        /// The response is mapped from the invoice it returns, not from the request, so values set
        /// during saving reach the caller.
        /// </summary>
        public SavePurchaseInvoiceResponse SavePurchaseInvoice(SavePurchaseInvoiceRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to save a purchase Invoice"));
               
            var purchaseInvoice = request.PurchaseInvoice.ToDomain(m_DomainEntitiesProvider);

            var savedPurchaseInvoice = new PurchaseInvoiceImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, m_XmlSerialization, m_JobCostingDataProvider)
                .SavePurchaseInvoice(purchaseInvoice);

            return new SavePurchaseInvoiceResponse
                {
                    PurchaseInvoice = savedPurchaseInvoice.ToDto(m_LookupService)
                };
        }

        public CanDeletePurchaseInvoiceResponse CanDeletePurchaseInvoice(CanDeletePurchaseInvoiceRequest request)
        {
            Logger.Debug(x => x.Message("Determining if Purchase Invoice with ID [{0}] can be deleted", request.PurchaseInvoiceIdentifier.EntityId));

            var purchaseInvoice = m_JobCostingDataProvider.GetPurchaseInvoiceById(request.PurchaseInvoiceIdentifier.EntityId);

            var reasonsWhyDeletionIsInvalid = GetReasonsWhyPurchaseInvoiceCannotBeDeleted(purchaseInvoice);

            return new CanDeletePurchaseInvoiceResponse
                {
                    FailedValidationResults = reasonsWhyDeletionIsInvalid
                };
        }

        public DeletePurchaseInvoiceResponse DeletePurchaseInvoice(DeletePurchaseInvoiceRequest request)
        {
            Logger.Info(x => x.Message("Received request to delete a Purchase Invoice with ID: {0} ", request.PurchaseInvoiceIdentifier.EntityId));
            
            var purchaseInvoiceIdentifier = request.PurchaseInvoiceIdentifier.ToDomain(m_DomainEntitiesProvider);

            var purchaseInvoice = m_JobCostingDataProvider.GetPurchaseInvoiceById(purchaseInvoiceIdentifier.Id);

            var reasonsWhyDeletionIsInvalid = GetReasonsWhyPurchaseInvoiceCannotBeDeleted(purchaseInvoice);
            // Any single reason blocks the delete before any cost or accrual is touched. The
            // reasons travel to the client as the fault detail.
            if (reasonsWhyDeletionIsInvalid.Any())
            {
                var faultDetail = new CostAlreadyTransferredFault {ValidationErrors = reasonsWhyDeletionIsInvalid};
                var faultReason = new FaultReason("Costs have been transferred to an accounting system");
                throw new FaultException<CostAlreadyTransferredFault>(faultDetail, faultReason);
            }

            // The caller's credential supplies the UserId recorded on the deletion and is also
            // handed to the accrual status update.
            var requestCredential = GetCredentialFromOperationContext(OperationContext.Current);

            // Accruals with no ActualCostId add nothing to the list of costs to delete.
            var actualCostIdsToBeDeleted = purchaseInvoice.PurchaseInvoiceAccruals
                                              .Where(x => x.ActualCostId != null)
                                              .Select(x => x.ActualCostId.Value).ToList();

            // Only accruals whose ApportionmentMode is 0 have their ids collected for the status
            // update.
            var associatedApportionedAccrualIdsToBeUpdated = purchaseInvoice.PurchaseInvoiceAccruals
                                                                            .Where(x => x.ApportionmentMode == 0)
                                                                            .Select(x => x.AccrualId).ToList();
            var apportionedAndPartialAccruals = GetApportionedAccruals(purchaseInvoice);

            // Cost ids from the invoice's own accruals and from the apportioned accruals go in as
            // two separate lists.
            DeleteActualCosts(actualCostIdsToBeDeleted, apportionedAndPartialAccruals.Select(x=>x.ActualCostData.ActualCostId).ToList());

            UpdateAccrualStatuses(associatedApportionedAccrualIdsToBeUpdated, requestCredential, apportionedAndPartialAccruals);

            // The invoice row is deleted only after its costs and accrual statuses have been
            // handled.
            m_JobCostingDataProvider.DeletePurchaseInvoice(purchaseInvoiceIdentifier.Id, requestCredential.UserId);

            // The event is built from the invoice as loaded before deletion, together with the ids
            // of the apportioned accruals.
            new PurchaseInvoiceSavedEventPublisher(m_XmlSerialization).PublishPurchaseInvoiceSavedEvent(purchaseInvoice, apportionedAndPartialAccruals.Select(x=>x.AccrualId).ToList());

            return new DeletePurchaseInvoiceResponse();
        }

        /// <summary>
        /// A missing sales invoice yields a response whose SalesInvoice is null rather than an
        /// exception.
        /// </summary>
        public GetSalesInvoiceResponse GetSalesInvoice(GetSalesInvoiceRequest request)
        {
            var salesInvoiceIdentifier = request.SalesInvoiceIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Request received to GetSalesInvoice for salesInvoiceID: [{0}]", salesInvoiceIdentifier.Id));

            ISalesInvoiceData salesInvoiceData = m_JobCostingDataProvider.GetSalesInvoiceById(salesInvoiceIdentifier.Id);

            // A fresh, empty cache keyed by entity type and then by Guid is made for every call,
            // so nothing cached carries over between requests.
            var orderCache = new Dictionary<Type, Dictionary<Guid, Common.Domain.Entities.ISequoiaEntity>>();

            return new GetSalesInvoiceResponse
                {
                    SalesInvoice = (salesInvoiceData != null) ? salesInvoiceData.ToDto(m_DomainEntitiesProvider, m_LookupService, orderCache) : null
                };
        }
    }
}
