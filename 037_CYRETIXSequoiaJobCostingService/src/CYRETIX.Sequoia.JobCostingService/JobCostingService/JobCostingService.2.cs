using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobCostingService.ChargeLineImplementation;
using CYRETIX.Sequoia.JobCostingService.SalesInvoiceImplementation;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using System;
using System.Linq;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.JobCostingService {

    public partial class JobCostingService : IJobCostingService {
        #region IJobCostingService Members
        public GetChargeLinesResponse GetChargeLines(GetChargeLinesRequest request) {
            Logger.Debug(
              x => x.Message(string.Format("Request received to retrieve Charge Lines for Job Costing Header ID: [{0}] ",
                                           request.JobCostingHeaderIdentifier.EntityId)));

            IList<IChargeLineData> chargeLines = m_JobCostingDataProvider.GetChargeLines(request.JobCostingHeaderIdentifier.EntityId);

            if (chargeLines != null && chargeLines.Any()) {
                var chargeLine = new ChargeLineImpl(m_JobCostingDataProvider);
                chargeLine.CheckServerGeneratedChargeLines(chargeLines);
                var lookupCaches = new Dictionary<Type, Dictionary<Guid, ISequoiaEntity>>();

                return new GetChargeLinesResponse {
                    ChargeLines = chargeLines.Select(x => ToChargeLineResponseDto(x, lookupCaches)).ToList()
                };
            }

            return new GetChargeLinesResponse();
        }

        public SaveSalesInvoiceResponse SaveSalesInvoice(SaveSalesInvoiceRequest request) {
            var salesInvoice = SalesInvoiceDtoMapper.ToDomain(request.SalesInvoice, m_DomainEntitiesProvider);
            var salesInvoiceImpl = new SalesInvoiceImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, m_LookupService, m_JobCostingDataProvider);
            var savedInvoice = salesInvoiceImpl.SaveSalesInvoice(salesInvoice);

            //Convert the sales invoice to ISalesInvoiceData to Get the Distinct Job Costing Id
            var salesInvoicedata = salesInvoice.ToData();
            var jobCostingIds = salesInvoiceImpl.GetDinstinctjobCostingHeaderIds(salesInvoicedata);

            var pubsubEvent = new SalesInvoiceSavedEvent {
                JobCostingHeaderIds = jobCostingIds,
                SalesInvoiceId = savedInvoice.Id,
                SavedSales = savedInvoice.ChargeLines.Select(x => x.Sale.Id).ToList()
            };
            PublishPubSubEvents(pubsubEvent.BinarySerializeObject(), "salesInvoiceSavedEvent");

            return new SaveSalesInvoiceResponse {
                SavedSalesInvoice = savedInvoice.ToDto()
            };
        }

        public CreateSalesInvoiceResponse CreateSalesInvoice(CreateSalesInvoiceRequest request) {
            Logger.Debug(x => x.Message("Received a request to Create a Sales Invoice"));

            var requestedJobLevelSalesInvoiceHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobCostingHeaderIdentifier, m_DomainEntitiesProvider);
            var salesInvoice = new SalesInvoiceImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, m_LookupService, m_JobCostingDataProvider).ConstructSalesInvoice(requestedJobLevelSalesInvoiceHeaderIdentifier);
            return new CreateSalesInvoiceResponse {
              SalesInvoice = salesInvoice.ToDto()
            };
        }

        public PrintSalesInvoiceResponse PrintSalesInvoice(PrintSalesInvoiceRequest request) {
            Logger.Debug(x => x.Message("Received a request to Print a Sales Invoice"));

            var salesInvoice = SalesInvoiceDtoMapper.ToDomain(request.SalesInvoice, m_DomainEntitiesProvider);

            if (salesInvoice.IsConsolidated == true)
            {
              throw new InvalidOperationException("Cannot generate a standard invoice when the sales invoice is consolidated");
            }

            var salesInvoiceImpl = new SalesInvoiceImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, m_LookupService, m_JobCostingDataProvider);

            lock (m_SalesInvoiceNumberLock) {
              salesInvoiceImpl.GeneratePrintSalesInvoice(salesInvoice, false);
            }

            return new PrintSalesInvoiceResponse();
        }

        public GenerateSalesInvoiceResponse GenerateSalesInvoice(GenerateSalesInvoiceRequest request) {
            Logger.Debug(x => x.Message("Received a request to Generate a Sales Invoice"));

            var salesInvoice = SalesInvoiceDtoMapper.ToDomain(request.SalesInvoice, m_DomainEntitiesProvider);

            if (salesInvoice.IsConsolidated)
            {
              throw new InvalidOperationException("Cannot generate a standard invoice when the sales invoice is consolidated");
            }

            var salesInvoiceImpl = new SalesInvoiceImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, m_LookupService, m_JobCostingDataProvider);

            lock (m_SalesInvoiceNumberLock) {
              salesInvoiceImpl.GeneratePrintSalesInvoice(salesInvoice, true);
            }

            return new GenerateSalesInvoiceResponse();
        }

        public UpdateSalesStatusResponse UpdateSalesStatus(UpdateSalesStatusRequest request) {
            var salesIdentifiers =
              request.SalesIdentifiers.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();
            var status = request.SaleStatus.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(
              x =>
              x.Message("Received a request to Update Sales Status for Sales: {0} to status: [{1}]",
                        string.Join(", ", salesIdentifiers.Select(y => y.Id.ToString())), status.Description));
            var currentHeaderId =
                   salesIdentifiers.Select(x => x.Id).ToList();

            if (currentHeaderId.Any()) {
                m_JobCostingDataProvider.UpdateSalesStatus(currentHeaderId, status.Id);
            }

            return new UpdateSalesStatusResponse();
        }

        public CreatePurchaseInvoiceResponse CreatePurchaseInvoice(CreatePurchaseInvoiceRequest request) { 
            IPurchaseInvoice purchaseInvoice = PurchaseInvoiceDtoMapper.ToDomain(request.PurchaseInvoice, m_DomainEntitiesProvider);
             
             Logger.Debug(x => x.Message("Processing Request to Create a Purcahse Invoice"));
 
             var purchaseInvoiceValidationResult = ValidatePurchaseInvoice(purchaseInvoice);
             if (purchaseInvoiceValidationResult.Any()) {
                 throw new FaultException<PurchaseInvoiceValidationFault>(
                   new PurchaseInvoiceValidationFault { ValidationErrors = purchaseInvoiceValidationResult },
                   new FaultReason("Create Purchase Invoice failed validation"));
             }
 
             var pendingApprovalPurchaseInvoiceStatus = m_LookupService.GetSingleLookup<IPurchaseInvoiceStatusLookup>("Id = '{0}'", "4CFFA82C-90D3-4134-BCEA-394C718594FA");
             purchaseInvoice.PurchaseInvoiceStatus = pendingApprovalPurchaseInvoiceStatus;
             purchaseInvoice.CreatedOn = DateTime.Now;
             purchaseInvoice.CreatedBy = GetCredentialFromOperationContext(OperationContext.Current).UserId;
             purchaseInvoice.ModifiedOn = DateTime.Now;
             purchaseInvoice.ModifiedBy = GetCredentialFromOperationContext(OperationContext.Current).UserId;
 
             Logger.Debug(x => x.Message("About to call data provider to create new purchase invoice"));
             var dataResponse = m_JobCostingDataProvider.CreatePurchaseInvoice(PurchaseInvoiceExtensions.ToData(purchaseInvoice));
             purchaseInvoice.Id = dataResponse.PurchaseInvoiceId;
 
             return new CreatePurchaseInvoiceResponse { PurchaseInvoice = PurchaseInvoiceDtoMapper.ToDto(purchaseInvoice) };
        }


        public GetJobCostingSiteConfigurationResponse GetJobCostingSiteConfiguration(GetJobCostingSiteConfigurationRequest request) {
            var siteIdentifier = EntityIdentifierDtoMapper.ToDomain(request.SiteIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Request received to GetSiteConfiguration for SiteID: [{0}]", siteIdentifier.Id));
             
            IJobCostingSiteConfiguration jobCostingSiteConfiguration = JobCostingConfigurationServiceClient.GetSiteConfiguration(siteIdentifier);
            return new GetJobCostingSiteConfigurationResponse { JobCostingSiteConfiguration = (jobCostingSiteConfiguration != null) ? JobCostingSiteConfigurationDtoMapper.ToDto(jobCostingSiteConfiguration) : null };
        }

        #endregion
    }
}
