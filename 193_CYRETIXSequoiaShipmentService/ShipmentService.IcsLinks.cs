/*
 * Handles linking an ICS declaration to a shipment, finding the shipment linked to a declaration,
 * and unlinking them, all through the shipment association data provider. Link and unlink publish
 * a "consignmentLinksUpdate" shipment event only after the data provider call returns, so a
 * failing write publishes nothing. The lookup and the unlink both return an empty response when no
 * shipment is linked.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using System.Linq.Expressions;
using CYRETIX.Sequoia.Common.AopPatterns;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Task;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

using CYRETIX.Sequoia.Service.Contracts.ShipmentService;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using domainUserIdentifier = CYRETIX.Sequoia.Common.Domain.Entities.User.IUserInformation;
using ShipmentDataContracts = CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Common;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Service.Contracts.UserService;

namespace CYRETIX.Sequoia.ShipmentService
{
    public partial class ShipmentService : IShipmentService
    {
        /// <summary>
        /// Passes the two raw EntityIds straight to the data provider without mapping them to
        /// domain identifiers. It then publishes the update and returns a fresh, empty object of
        /// the request type.
        /// </summary>
        [TraceContractMethod]
        private ShipmentDataContracts.LinkIcsDeclarationToShipmentRequest LinkIcsDeclarationToShipment2(ShipmentDataContracts.LinkIcsDeclarationToShipmentRequest request) {
            Logger.Debug(x => x.Message("Received request to associate ICS declaration Id: [{0}] task with Shipment Id [{1}].", request.IcsDeclarationIdentifier.EntityId, request.ShipmentIdentifier.EntityId));
            // The link is written before the event is published, so subscribers that reload the
            // shipment see the new link.
            this.m_ShipmentAssociationDataProvider.LinkIcsDeclarationToShipment(request.IcsDeclarationIdentifier.EntityId, request.ShipmentIdentifier.EntityId);
            PublishShipmentUpdated(
                EntityIdentifierDtoMapper.ToDomain(
                    request.ShipmentIdentifier,
                    this.m_DomainEntitiesProvider),
                    "consignmentLinksUpdate");
            return new ShipmentDataContracts.LinkIcsDeclarationToShipmentRequest();
        }
        /// <summary>
        /// Maps the declaration DTO to a domain identifier and asks the data provider for a
        /// nullable shipment id.
        /// </summary>
        [TraceContractMethod]
        private ShipmentDataContracts.GetShipmentLinkedToIcsDeclarationResponse GetShipmentLinkedToIcsDeclaration2(ShipmentDataContracts.GetShipmentLinkedToIcsDeclarationRequest request) {
            IEntityIdentifier icsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.IcsDeclarationIdentifier, this.m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(
                                        string.Format("Received a request to GetShipmentLinkedToIcsDeclaration for ICS declaration Identifier: [{0}]", icsDeclarationIdentifier.Id)));

            var shipmentId = this.m_ShipmentAssociationDataProvider.GetShipmentLinkedToIcsDeclaration(icsDeclarationIdentifier.Id);

            // When no shipment is linked, the response is returned with ShipmentIdentifier left
            // unset rather than raising a fault.
            if (!shipmentId.HasValue)
            {
                Logger.Debug(x => x.Message("No Shipment found associated to ICS declaration id: [{0}]", icsDeclarationIdentifier.Id));

                return new ShipmentDataContracts.GetShipmentLinkedToIcsDeclarationResponse();
            }
            Logger.Debug(x => x.Message("Returning Shipment with ID: [{0}]", shipmentId));

            // The Guid is wrapped as an IShipment identifier and mapped back to a DTO for the
            // response.
            return new ShipmentDataContracts.GetShipmentLinkedToIcsDeclarationResponse()
            {    ShipmentIdentifier = EntityIdentifierDtoMapper.ToDto(this.m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipmentId.Value))
            };
        }

        /// <summary>
        /// Looks up the linked shipment before unlinking, because the shipment id is needed for the
        /// event and the link that yields it is gone once removed.
        /// </summary>
        [TraceContractMethod]
        [CommandBoundaryErrorHandler]
        private ShipmentDataContracts.UnlinkIcsDeclarationFromShipmentResponse UnlinkIcsDeclarationFromShipment2(ShipmentDataContracts.UnlinkIcsDeclarationFromShipmentRequest request)
        {
            IEntityIdentifier icsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.IcsDeclarationIdentifier, this.m_DomainEntitiesProvider);

            var shipmentId = this.m_ShipmentAssociationDataProvider.GetShipmentLinkedToIcsDeclaration(icsDeclarationIdentifier.Id);

            // With nothing linked, neither the unlink call nor the event happens.
            if (!shipmentId.HasValue)
            {
                Logger.Debug(x => x.Message("No shipment was found linked to ICS declaration ID: [{0}]", icsDeclarationIdentifier.Id));
                return new ShipmentDataContracts.UnlinkIcsDeclarationFromShipmentResponse();
            }
            Logger.Debug(x => x.Message("About to invoke data provider to unlink ICS declaration from Shipment for ICS declaration ID: [{0}]", icsDeclarationIdentifier.Id));
            // The unlink is keyed by declaration id alone, since a declaration maps to at most one
            // shipment here.
            this.m_ShipmentAssociationDataProvider.UnlinkIcsDeclarationFromShipment(icsDeclarationIdentifier.Id);
            PublishShipmentUpdated(
                this.m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipmentId.Value),
                "consignmentLinksUpdate");
            return new ShipmentDataContracts.UnlinkIcsDeclarationFromShipmentResponse();
        }
    }
}
