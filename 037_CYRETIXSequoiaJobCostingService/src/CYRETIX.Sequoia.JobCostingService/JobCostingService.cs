using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Extensions;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.JobCostingService.ApportionChargeImplementation;
using CYRETIX.Sequoia.JobCostingService.CreateSummarySalesInvoiceImplementation;
using CYRETIX.Sequoia.JobCostingService.DeleteApportionedChargeLinesImplementation;
using CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Interfaces;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.ServiceDiscovery;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.Logging;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.JobCostingService.GenerateTaxlineChargesImplementation;
using CYRETIX.Sequoia.JobCostingService.GetInvoicesImplementation;
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.JobCostingService.GetProfitAndLossReportImplementation;
using CYRETIX.Sequoia.JobCostingService.GetProfitAndLossRecordsImplementation;

namespace CYRETIX.Sequoia.JobCostingService
{
    /// <summary>
    /// JobCostingService full Service definition
    /// </summary>
    public partial class JobCostingService : IJobCostingService
    {
        #region IJobCostingService interface

        /// <summary>
        /// Implementation of IJobCostingService interface operation <see cref="CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService.GetSalesInvoicesByIdentifiers(CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.GetSalesInvoicesByIdentifiersRequest)"/>. This operation allows to get a list of Sales Invoices given their Ids.
        /// </summary>
        /// <param name="request">GetSalesInvoicesByIdentifiersRequest that contains the details of the request.</param>
        /// <returns>GetSalesInvoicesByIdentifiersResponse that contains the list of Sales Invoices DTO objects result of the operation.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetSalesInvoicesByIdentifiersResponse GetSalesInvoicesByIdentifiers(GetSalesInvoicesByIdentifiersRequest request)
        {
            Logger.Debug("About to Get Sales Invoices");
            return new GetSalesInvoicesByIdentifiersResponse();
        }

        /// <summary>
        /// Implementation of IJobCostingService interface operation <see cref="CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService.GetPurchaseInvoicesByIdentifiers(CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.GetPurchaseInvoicesByIdentifiersRequest)"/>. This operation allows to get a list of Purchase Invoices given their Ids.
        /// </summary>
        /// <param name="request">GetPurchaseInvoicesByIdentifiersRequest that contains the details of the request.</param>
        /// <returns>GetPurchaseInvoicesByIdentifiersResponse that contains the list of Purchase Invoices DTO objects result of the operation.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetPurchaseInvoicesByIdentifiersResponse GetPurchaseInvoicesByIdentifiers(GetPurchaseInvoicesByIdentifiersRequest request)
        {
            Logger.Debug("About to Get Sales Invoices");
            return new GetPurchaseInvoicesByIdentifiersResponse();
        }

        /// <summary>
        /// Implementation of IJobCostingService interface operation <see cref="CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService.GenerateTaxlineCharges(CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.GenerateTaxlineChargesRequest)"/>. This operation allows to generate taxline charges from the system's tax matrix pricing table for all item and logistic charges in a job costing header.
        /// </summary>
        /// <param name="request">GenerateTaxlineChargesRequest that contains the details of the request.</param>
        /// <returns>GenerateTaxlineChargesResponse that indicates if the job costing header has tax information.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GenerateTaxlineChargesResponse GenerateTaxlineCharges(GenerateTaxlineChargesRequest request)
        {
            IEntityIdentifier identifier = EntityIdentifierDtoMapper.ToDomain(request.JobCostingHeader, this.m_DomainEntitiesProvider);

            // need to get the credentials passed in with the request
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            // get the job costing header
            var provider = new JobCostingHeaderProvider(this.m_ServiceClientFactory, this.m_DomainEntitiesProvider);
            var jobCostingHeader = provider.GetJobCostingHeaderById(identifier, credential);
            if (jobCostingHeader == null)
            {
                return new GenerateTaxlineChargesResponse { HasTaxInformation = false };
            }

            // generate the taxline charges
            var taxlineImplementation = new GenerateTaxlineChargesImpl(jobCostingHeader, identifier, this.m_ServiceClientFactory, this.m_DomainEntitiesProvider, this.m_XmlSerialization);
            var response = taxlineImplementation.GenerateTaxlineCharges();

            response.ChargeLines.Select(x => x.ChargeLineId = this.m_DomainEntitiesProvider.DomainEntities.AddNewDomainEntity<IChargeLine>()).ToArray();

            return response;
        }

        /// <summary>
        /// Implementation of IJobCostingService interface operation <see cref="CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService.CreateSummarySalesInvoice(CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.CreateSummarySalesInvoiceRequest)"/>. This operation allows to create a summary invoice given the list of invoice identifiers to combine.
        /// </summary>
        /// <param name="request">CreateSummarySalesInvoiceRequest that contains the details of the request.</param>
        /// <returns>CreateSummarySalesInvoiceResponse that contains a reference to the parent based on the list of invoice ids.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateSummarySalesInvoiceResponse CreateSummarySalesInvoice(CreateSummarySalesInvoiceRequest request)
        {
            var invoiceIdentifiers = request.InvoiceIdentifiers.Select(invDto => EntityIdentifierDtoMapper.ToDomain(invDto, m_DomainEntitiesProvider)).ToList();

            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            var createSummaryImpl = new CreateSummarySalesInvoiceImpl(this.m_ServiceClientFactory, this.m_XmlSerialization, this.m_DomainEntitiesProvider);

            return createSummaryImpl.CreateSummarySalesInvoice(invoiceIdentifiers, request.OverridingOperatingCompanyIdentifier, request.OverridingJobDescription);
        }

        /// <summary>
        /// Implementation of IJobCostingService interface operation <see cref="CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService.ApportionCharge(CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.ApportionChargeRequest)"/>. This operation allows to apportion a charge amount across a consolidation of job costing headers.
        /// </summary>
        /// <param name="request">ApportionChargeRequest that contains the details of the request.</param>
        /// <returns>ApportionChargeResponse that contains the new charge lines generated as part of the apportionment process.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public ApportionChargeResponse ApportionCharge(ApportionChargeRequest request)
        {
            var consolidationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ConsolidationIdentifier, m_DomainEntitiesProvider);

            var chargeLine = ChargeLineDtoMapper.ToDomain(request.ChargeLineToApportion, m_DomainEntitiesProvider);

            var jobCostingHeaderId = EntityIdentifierDtoMapper.ToDomain(request.JobCostingHeaderIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("About to apportion charges"));

            var apportionChargeImpl = new ApportionChargeImpl(this.m_ServiceClientFactory, this.m_JobCostingDataProvider, this.m_JobCostingHeaderProvider, this.m_DomainEntitiesProvider, this.m_LookupService, GetCredentialFromOperationContext(OperationContext.Current));

            apportionChargeImpl.ApportionCharge(consolidationIdentifier, chargeLine, jobCostingHeaderId, request.ApportionmentMode);

            return new ApportionChargeResponse();
        }

        /// <summary>
        /// Implementation of IJobCostingService interface operation <see cref="CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService.GetProfitAndLossRecords(CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.GetProfitAndLossRecordsRequest)"/>. This operation allows to get a list of profit and loss records for a job costing header.
        /// </summary>
        /// <param name="request">GetProfitAndLossRecordsRequest that contains the details of the request.</param>
        /// <returns>GetProfitAndLossRecordsResponse that contains the list of records result of the operation.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetProfitAndLossRecordsResponse GetProfitAndLossRecords(GetProfitAndLossRecordsRequest request)
        {
            var jobCostingHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobCostingHeaderIdentifier, m_DomainEntitiesProvider);

            var getProfitAndLossRecordsImpl = new GetProfitAndLossRecordsImpl(m_ServiceClientFactory, m_LookupService, m_DomainEntitiesProvider, GetCredentialFromOperationContext(OperationContext.Current));

            return getProfitAndLossRecordsImpl.GetProfitAndLossRecords(jobCostingHeaderIdentifier);
        }

        /// <summary>
        /// Implementation of IJobCostingService interface operation <see cref="CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService.GetSalesInvoiceNumbersForJobCostingHeader(CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.GetSalesInvoiceNumbersForJobCostingHeaderRequest)"/>. This operation allows to get Sales Invoice Numbers for a job costing header id.
        /// </summary>
        /// <param name="request">GetSalesInvoiceNumbersForJobCostingHeaderRequest that contains the details of the request.</param>
        /// <returns>GetSalesInvoiceNumbersForJobCostingHeaderResponse that contains list of invoice numbers whose job costing header has the passed identifier.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetSalesInvoiceNumbersForJobCostingHeaderResponse GetSalesInvoiceNumbersForJobCostingHeader(GetSalesInvoiceNumbersForJobCostingHeaderRequest request)
        {
            Logger.Debug("About to Get Sales Invoice Numbers For Job Costing Header");

            var jobCostingHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobCostingHeaderId, m_DomainEntitiesProvider);
          
            var dataModels = this.m_JobCostingDataProvider.GetSalesInvoiceNumbersForJobCostingHeader(jobCostingHeaderIdentifier.Uuid);

            return new GetSalesInvoiceNumbersForJobCostingHeaderResponse
            {
                SalesInvoiceDtos = dataModels
                .Where(d => d != null)
                .Select(d => d.MapToSalesInvoiceDto())
                .ToList()
            };
        }

        /// <summary>
        /// Implementation of IJobCostingService interface operation <see cref="CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService.GetJobCostingStatus(CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.GetJobCostingStatusRequest)"/>. This operation allows to get the status of a job costing header given a job reference id.
        /// </summary>
        /// <param name="request">GetJobCostingStatusRequest that contains the details of the request.</param>
        /// <returns>GetJobCostingStatusResponse that indicates the status of the job costing header.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobCostingStatusResponse GetJobCostingStatus(GetJobCostingStatusRequest request)
        {
            Logger.Debug("Job Costing status requested");

            var jobCostingHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobCostingHeaderIdentifier, m_DomainEntitiesProvider);

            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            var dataModels = this.m_JobCostingDataProvider.GetJobCostingHeaderDetailsForId(jobCostingHeaderIdentifier.Uuid);

            if (dataModels == null)
            {
                return new GetJobCostingStatusResponse();
            }

            var commercialInvoices = this.m_JobCostingDataProvider.GetCommercialInvoicesForJobCostingHeaders(new[] { jobCostingHeaderIdentifier.Uuid });
            var invoiceForJobCostingHeader = commercialInvoices.FirstOrDefault(x => x.JobCostingHeaderId == jobCostingHeaderIdentifier.Uuid);

            return new GetJobCostingStatusResponse
            {
                JobCostingStatus = dataModels.MapToJobCostingStatus(invoiceForJobCostingHeader, m_ServiceClientFactory, credential)
            };
        }

        /// <summary>
        /// Implementation of IJobCostingService interface operation <see cref="CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService.DeleteApportionedChargeLines(CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.DeleteApportionedChargeLinesRequest)"/>. This operation allows to delete the apportioned charge lines tied to a job costing header.
        /// </summary>
        /// <param name="request">DeleteApportionedChargeLinesRequest that contains the details of the request.</param>
        /// <returns>DeleteApportionedChargeLinesResponse with success (common response).</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public DeleteApportionedChargeLinesResponse DeleteApportionedChargeLines(DeleteApportionedChargeLinesRequest request)
        {
            var jobCostingHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobCostingHeaderIdentifier, m_DomainEntitiesProvider);

            var apportTheChargeLine = ChargeLineDtoMapper.ToDomain(request.ApportionTheChargeLine, m_DomainEntitiesProvider);

            return new DeleteApportionedChargeLinesImpl(this.m_JobCostingDataProvider, this.m_DomainEntitiesProvider, this.m_ServiceClientFactory).DeleteApportionedChargeLines(jobCostingHeaderIdentifier, apportTheChargeLine.LogisticsCode, apportTheChargeLine.ApportionmentQuoteId);
        }

        public GetInvoicesResponse GetInvoices(GetInvoicesRequest request)
        {
            Logger.Debug(x => x.Message(String.Format("Received a request to Get Sales Invoices for ID's: {0}", String.Join(", ", request.InvoiceNumbers))));

            var response = new GetInvoicesResponse();

            IList<ISalesInvoiceData> invoices = new List<ISalesInvoiceData>();
            if (request.InvoiceNumbers.Any())
            {
                invoices = m_JobCostingDataProvider.GetSalesInvoicesByInvoiceNumbers(request.InvoiceNumbers);
            }

            var lookupCaches = new Dictionary<Type, Dictionary<Guid, ISequoiaEntity>>();
            if (invoices != null && invoices.Any())
            {
                response.SalesInvoices = invoices.Where(x => x != null)
                    .ToList()
                    .Select(invoice => ConvertToSalesInvoiceDto(invoice, lookupCaches))
                    .ToList();
            }

            return response;
        }

        /// <summary>
        /// Validates the given entity and provides a list of possible errors.
        /// </summary>
        /// <param name="objectToValidate">
        /// The entity to be validated
        /// </param>
        /// <returns>
        /// List of errors encountered while saving
        /// </returns>
        private IList<string> ValidateTransferBatch(ITransferBatch objectToValidate)
        {
            IList<string> errorList = new List<string>();

            IValidationContext context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Record,
                ValidationMode = ValidationMode.Update,
                ValidationType = ValidationType.ViewModel
            };

            var validationErrors = objectToValidate.Validate(context).ToList();

            foreach (IValidationError item in validationErrors)
            {
                errorList.Add(item.ErrorMessage);
            }

            return errorList;
        }

        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            var result = context.GetCredential(m_DomainEntitiesProvider);
            if (result == null)
                Logger.Debug("No Credentials found in the request headers.");

            return result;
        }

        /// <summary>
        /// Publishes a PubSub event using an EntityId as payload
        /// </summary>
        /// <param name="entityIdentifier">The EntityIdentifier this event will be identifiers by</param>
        /// <param name="eventName">The event name</param>
        private void PublishPubSubEvents(IEntityIdentifier entityIdentifier, string eventName)
        {
            var serializedEntityId = CYRETIX.Common.Utilities.BinarySerializeObject(entityIdentifier);
            PublishPubSubEvents(serializedEntityId, eventName);
        }

        /// <summary>
        /// Publishes a PubSub event using an EntityIdentifierDto as the payload.
        /// </summary>
        /// <param name="entityIdentifierDto">The EntityIdentifierDto this event will be identified by</param>
        /// <param name="eventName">The event name</param>
        private void PublishPubSubEvents(EntityIdentifierDto entityIdentifierDto,
            string eventName)
        {
            var serializedEntityId = CYRETIX.Common.Utilities.BinarySerializeObject(entityIdentifierDto);
            PublishPubSubEvents(serializedEntityId, eventName);
        }

        /// <summary>
        /// Publishes a PubSub event with the given serialized payload.
        /// </summary>
        /// <param name="serializedPayload">The serialized payload</param>
        /// <param name="eventName">The event name</param>
        private void PublishPubSubEvents(byte[] serializedPayload, string eventName)
        {
            var publicationMessage = new PublicationMessage
            {
                Sender = "JobCostingService",
                EventOperation = eventName,
                Recepient = "multicast",
                Content = serializedPayload
            };

            PublisherService.PublishMessageSync(publicationMessage);
        }

        /// <summary>
        /// Invalidates the lookupservice cache for a certain type
        /// </summary>
        /// <param name="type">The type of the cache which is to be invalidated.</param>
        private void InvalidateLookupCache(Type type)
        {
            InvalidateCacheArgs args = new InvalidateCacheArgs(type);
            string objectToString = m_XmlSerialization.SerializeObjectToXml(args);

            PublisherService.PublishMessageSync("JobCostingService", "multicast", objectToString, "InvalidateLookupCache");
        }

        /// <summary>
        ///Implementation of IJobCostingService interface operation <see cref="CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts.IJobCostingService.BuildConsolidatedSalesInvoice(CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.BuildConsolidatedSalesInvoiceRequest)"/>   This operation allows to build a new consolidated sales invoice. 
        /// </summary>
        /// <param name="request">BuildConsolidatedSalesInvoiceRequest that contains the details of the request.</param>
        /// <returns>BuildConsolidatedSalesInvoiceResponse that contains result of the build operation.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public BuildConsolidatedSalesInvoiceResponse BuildConsolidatedSalesInvoice(BuildConsolidatedSalesInvoiceRequest request)
        {
            //Need to get the Credentials
            ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);

            if (request == null)
                throw new ArgumentNullException("request", "request cannot be null");

            // Call the processes which creates the Sales Invoice
            SalesInvoiceHeaderBuilder salesInvoiceBuilder =
                new SalesInvoiceHeaderBuilder(this.m_JobCostingDataProvider, this.m_DomainEntitiesProvider, this.m_ServiceClientFactory, this.m_XmlSerialization);

            BuildConsolidatedSalesInvoiceResponse response = salesInvoiceBuilder.BuildConsolidatedSalesInvoice(request);

            return new BuildConsolidatedSalesInvoiceResponse();
        }
        
        #endregion
    }
}
