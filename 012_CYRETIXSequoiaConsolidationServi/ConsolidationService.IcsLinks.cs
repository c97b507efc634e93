/*
 * Maintains the association between an ICS declaration and a consolidation: linking, looking up
 * and unlinking. Link and unlink each write through m_ConsolidationAssociationDataProvider and
 * then publish a 'consignmentLinksUpdate' notification. The notification payload is the
 * binary-serialised domain identifier of the consolidation, so listeners learn which
 * consolidation's links changed. The lookup only reads and publishes nothing, and it yields at
 * most one consolidation per declaration. Unlink runs that same lookup first, because the data
 * provider's unlink takes only the declaration id, and the consolidation to announce has to be
 * known before the link disappears.
 */
using System.Linq;
using System.Security.Principal;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Task;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;

namespace CYRETIX.Sequoia.ConsolidationService
{
    public partial class ConsolidationService : IConsolidationService
    {
        /// <summary>
        /// Method to link an ICS declaration to a consolidation.
        /// </summary>
        /// <param name="request">Request object containing the details for the ICS declaration.</param>
        /// <returns>Response object containing the status of this request.</returns>
        [EventRaiser]
        [RunAsSequoiaUser]
        [OperationBehavior(TransactionScopeRequired = false)]
        public LinkIcsDeclarationToConsolidationResponse LinkIcsDeclarationToConsolidation(LinkIcsDeclarationToConsolidationRequest request)
        {
            // Logging reads EntityId straight from the request DTOs. Unlike the other two
            // operations, this one never maps the declaration identifier to a domain identifier.
            Logger.Debug(x => x.Message("Received request to associate ICS declaration Id: [{0}] task with Consolidation Id [{1}].",
                request.IcsDeclarationIdentifier.EntityId,
                request.ConsolidationIdentifier.EntityId));

            /*
             * Call the association data provider to link the ICS declaration to the 
             * consolidation in the Sequoia database
             */
            m_ConsolidationAssociationDataProvider.LinkIcsDeclarationToConsolidation(request.IcsDeclarationIdentifier.EntityId, request.ConsolidationIdentifier.EntityId);

            /*
             * Now we've associated the two entities, we need to construct a message to publish that the
             * publication service will consume.
             */
            Logger.Debug(x => x.Message("Calling publication service to publish 'consignmentLinksUpdate' event for Consolidation with id: [{0}]", request.ConsolidationIdentifier.EntityId));

            // The consolidation DTO identifier is mapped to a domain identifier before
            // serialising, so both link and unlink publish a serialised domain identifier rather
            // than the wire DTO.
            var messageBytes = Utilities.BinarySerializeObject(EntityIdentifierDtoMapper.ToDomain(request.ConsolidationIdentifier, m_DomainEntitiesProvider));
            // Publishing comes after the data-provider write, so a write that throws sends no
            // notification. The event name must match the literal used by unlink and by whatever
            // subscribes to it.
            PublishPublicationMessage(messageBytes, "consignmentLinksUpdate");
            // The response carries no data; success is signalled only by the absence of a fault.
            return new LinkIcsDeclarationToConsolidationResponse();
        }

        /// <summary>
        /// Method to get a Consolidation present in a declaration.
        /// </summary>
        /// <param name="request">Request object for GetConsolidationLinkedToDeclaration.</param>
        /// <returns>Response object containing the status of this request.</returns>
        [EventRaiser]
        [RunAsSequoiaUser]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetConsolidationLinkedToIcsDeclarationResponse GetConsolidationLinkedToIcsDeclaration(GetConsolidationLinkedToIcsDeclarationRequest request)
        {
            // The DTO is mapped to a domain identifier so that its Id can be passed to the data
            // provider and used in log messages.
            var icsDeclarationIdentifier = (IEntityIdentifier)EntityIdentifierDtoMapper.ToDomain(request.IcsDeclarationIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Received a request to GetConsolidationLinkedToIcsDeclaration for ICS declaration: [{0}]", icsDeclarationIdentifier.Id));

            // The data provider returns a nullable id, which is null when the declaration is
            // linked to no consolidation.
            var consolidationId = m_ConsolidationAssociationDataProvider.GetConsolidationLinkedToIcsDeclaration(icsDeclarationIdentifier.Id);

            // No link is not an error. The method returns an empty response with
            // ConsolidationIdentifier left unset, so callers must test that property rather than
            // wait for a fault.
            if (consolidationId == null)
            {
                Logger.Debug(x => x.Message("No consolidation found associated to ICS declaration id: [{0}]", icsDeclarationIdentifier.Id));

                return new GetConsolidationLinkedToIcsDeclarationResponse();
            }

            Logger.Debug(x => x.Message("Returning consolidation with ID: [{0}]", consolidationId));

            // The raw id is wrapped as an IConsolidation entity identifier and then converted back
            // to a DTO for the wire.
            return new GetConsolidationLinkedToIcsDeclarationResponse
            {
                ConsolidationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(consolidationId.Value).ToDto()
            };
        }

        /// <summary>
        /// Method to unlink an ICS declaration from a consolidation.
        /// </summary>
        /// <param name="request">Request object containing the details for the ICS declaration.</param>
        /// <returns>Response object containing the status of this request.</returns>
        [EventRaiser]
        [RunAsSequoiaUser]
        [OperationBehavior(TransactionScopeRequired = false)]
        public UnlinkIcsDeclarationFromConsolidationResponse UnlinkIcsDeclarationFromConsolidation(UnlinkIcsDeclarationFromConsolidationRequest request)
        {
            var icsDeclarationIdentifier = (IEntityIdentifier)EntityIdentifierDtoMapper.ToDomain(request.IcsDeclarationIdentifier, m_DomainEntitiesProvider);
            // The linked consolidation is read before unlinking. After the unlink this lookup
            // would return null and there would be no consolidation to notify about.
            var linkedConsolidation = m_ConsolidationAssociationDataProvider.GetConsolidationLinkedToIcsDeclaration(icsDeclarationIdentifier.Id);

            // When nothing is linked, the method returns before unlinking or publishing, so a
            // repeated unlink request is a quiet no-op and sends no event.
            if (linkedConsolidation == null)
            {
                Logger.Debug(x => x.Message("No Consolidation was found linked to ICS declaration ID: [{0}]", icsDeclarationIdentifier.Id));
                return new UnlinkIcsDeclarationFromConsolidationResponse();
            }

            Logger.Debug(x => x.Message("About to invoke data provider to unlink ICS declaration from Consolidation for ICS declaration ID: [{0}]", icsDeclarationIdentifier.Id));
            // The unlink is keyed by the declaration id alone; the consolidation id found above is
            // not passed.
            m_ConsolidationAssociationDataProvider.UnlinkIcsDeclarationFromConsolidation(icsDeclarationIdentifier.Id);
            
            Logger.Debug(x => x.Message("Calling publication service to publish 'consignmentLinksUpdate' event for Consolidation with id: [{0}]", linkedConsolidation.Value));

            // The payload is built from the id captured before the unlink. It has the same
            // domain-identifier form as the one LinkIcsDeclarationToConsolidation publishes.
            var messageBytes = Utilities.BinarySerializeObject(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(linkedConsolidation.Value));
            // The event name is the same as the one used on link, so subscribers cannot tell a
            // link from an unlink by name alone. They receive only the consolidation identifier.
            PublishPublicationMessage(messageBytes, "consignmentLinksUpdate");
            return new UnlinkIcsDeclarationFromConsolidationResponse();
        }
    }
}
