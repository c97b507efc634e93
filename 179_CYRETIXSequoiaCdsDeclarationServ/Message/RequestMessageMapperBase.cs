/*
 * Base class for request mappers. MapMessage creates an empty ICdsMessageRequest through the
 * domain entities provider, copies the submission time and user from the stored request data, then
 * passes the raw RequestMessage text to the subclass's PopulateRequestFromSerialisedRequest, which
 * fills the fields specific to that message type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System;

namespace CYRETIX.Sequoia.CdsDeclarationService.Message
{
    internal abstract class RequestMessageMapperBase
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public RequestMessageMapperBase(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public ICdsMessageRequest MapMessage(ICdsMessageRequestData request, Guid cdsDeclarationId)
        {
            var cdsMessageRequest = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsMessageRequest>();
            cdsMessageRequest.SubmittedOn = request.SubmittedOn;
            cdsMessageRequest.SubmittedBy = request.SubmittedBy;
            // Runs after the common fields are set; subclasses also receive the declaration id so
            // they can do lookups such as the movement reference number.
            PopulateRequestFromSerialisedRequest(cdsMessageRequest, cdsDeclarationId, request.RequestMessage);
            return cdsMessageRequest;
        }

        public abstract void PopulateRequestFromSerialisedRequest(ICdsMessageRequest messageRequest,
            Guid cdsDeclarationId, string serialisedRequest);
        
    }
}
