using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.JobCostingService.ApportionChargeImplementation;
using CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Interfaces;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.JobCostingService.GenerateTaxlineChargesImplementation;
using CYRETIX.Sequoia.JobCostingService.Model;
using System;
using System.Linq;
using System.ServiceModel;

namespace CYRETIX.Sequoia.JobCostingService
{
    /// <summary>
    /// JobCostingService full Service definition
    /// </summary>
    public partial class JobCostingService : IJobCostingService
    {
        #region IJobCostingService interface

        // CreateSummarySalesInvoice: copy of another version (its request members and CreateSummarySalesInvoiceImpl are in no file); the operation is in JobCostingService.CreateSummarySalesInvoice.cs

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

        // GetProfitAndLossRecords, GetSalesInvoiceNumbersForJobCostingHeader, GetJobCostingStatus, DeleteApportionedChargeLines: copies of another version (other request and response members); the ones that build are in JobCostingService.ChargeLines.cs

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
                    .Select(invoice => invoice.ToDto(m_DomainEntitiesProvider, m_LookupService, lookupCaches))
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
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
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

        // BuildConsolidatedSalesInvoice: copies of another version (other request and response members); the ones that build are in JobCostingService.ChargeLines.cs
        
        #endregion
    }
}
