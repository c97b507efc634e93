/*
 * Creates a movement guarantee and reads guarantees, their items and the amount already allocated
 * against a guarantee reference. Creation builds a new guarantee entity with audit fields and a
 * fixed initial status id. It links the guarantee to the requested movement and to the transit
 * guarantee found by reference, then stores it through the data provider. The
 * AddGuaranteeToNctsDeclaration flag set here is the one SaveMovementGuarantee later checks before
 * touching the declaration. Every method returns a DTO built from what the data provider or
 * implementation object hands back.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.AopPatterns.ErrorHandling;
using CYRETIX.Sequoia.Common.AopPatterns.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.NctsService.Impl;
using CYRETIX.Sequoia.NctsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers;

namespace CYRETIX.Sequoia.NctsService
{
    // the class attributes ([WorkerThreadPoolBehavior], [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)], [ServiceBoundaryErrorHandler]) stand once, in NctsService.cs
    public partial class NctsService : INctsService
    {
        [SequoiaEventSourceLogger]
        [ErrorHandlerAspect]
        public CreateMovementGuaranteeResponse CreateMovementGuarantee(CreateMovementGuaranteeRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to create a movement guarantee"));

            // Only the audit fields, status, movement and transit guarantee are set below before
            // the entity is stored.
            var movementGuarantee = m_DomainEntitiesProvider.CreateSequoiaEntity<IMovementGuarantee>();
            // Local server time, matching the timestamps used elsewhere in this service.
            movementGuarantee.CreatedOn = DateTime.Now;

            var credential = this.GetCredentialFromOperationContext(OperationContext.Current);
            movementGuarantee.CreatedBy = credential.UserId;
           
            Logger.Debug(x => x.Message("Seetting the Movement Guarantee Status to Created"));
            // A new lookup entity is created and only its Id is set to the fixed initial status
            // id; its other fields keep whatever the factory gave them.
            movementGuarantee.MovementGuaranteeStatus = m_DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Lookup.IMovementGuaranteeStatusLookup>();
            movementGuarantee.MovementGuaranteeStatus.Id = new Guid("F3805DBC-A547-4829-A9EE-D57B25C22871");

            // The movement is represented by an entity carrying only the requested id; it is not
            // loaded from storage here.
            var nctsMovement = this.m_DomainEntitiesProvider.CreateSequoiaEntity<INctsMovement>(request.NctsMovementIdentifier.EntityId);
            movementGuarantee.NctsMovement = nctsMovement;

            Logger.Debug(x => x.Message("Fetching NCTS transit guarantee with reference: {0}", request.GuaranteeReference));

            // Fetched by guarantee reference, unlike the id-based lookup of the same name used
            // when saving.
            var transitGuarantees = this.m_DataProvider.GetNctsTransitGuarantee(request.GuaranteeReference);
            var transitGuarantee = transitGuarantees.ToDomain(this.m_DomainEntitiesProvider);

            movementGuarantee.TransitGuarantee = transitGuarantee;
            // The flag is copied from the transit guarantee at creation time, so later changes to
            // the transit guarantee do not alter this movement guarantee.
            movementGuarantee.AddGuaranteeToNctsDeclaration = transitGuarantee.AddGuaranteeToNctsDeclaration;

            var data = movementGuarantee.ToData();
            // The response maps the record returned by the data provider rather than the in-memory
            // entity, so any values the store assigns are included.
            var newMovementGuarantee = this.m_DataProvider.CreateMovementGuarantee(data);

            var response = new CreateMovementGuaranteeResponse()
            {
                MovementGuarantee = newMovementGuarantee.ToDto(this.m_DomainEntitiesProvider, this.m_LookupService, this.m_DataProvider)
            };

            return response;
        }

        [SequoiaEventSourceLogger]
        [ErrorHandlerAspect]
        public GetAllocatedGuaranteeAmountResponse GetAllocatedGuaranteeAmount(GetAllocatedGuaranteeAmountRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to GetAllocatedGuaranteeAmount for GuaranteeReference: [{0}]", request.GuaranteeReference));

            // Sums duty, VAT and other amounts across every allocated item, treating each null as
            // zero. For example, items (10, null, 2) and (null, 5, null) give 17, and no items
            // give 0.
            var potentialGuaranteeAmount = m_DataProvider
                .GetAllocatedMovementGuaranteeItems(request.GuaranteeReference)
                .Aggregate(decimal.Zero, (current, item) => current + (item.PotentialDuty ?? decimal.Zero)
                                                            + (item.PotentialVat ?? decimal.Zero)
                                                                + (item.PotentialOther ?? decimal.Zero));

            var response = new GetAllocatedGuaranteeAmountResponse()
                               {
                                   AllocatedGuaranteeAmount = potentialGuaranteeAmount
                               };


            return response;
        }

        [SequoiaEventSourceLogger]
        [ErrorHandlerAspect]
        public GetMovementGuaranteeResponse GetMovementGuarantee(GetMovementGuaranteeRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to get a movement guarantee linked to NctsMovementID: [{0}]", request.NctsMovementIdentifier.EntityId));

            // The request identifier is mapped to a domain entity and back to an identifier so
            // that its Id can be used for the lookup.
            var nctsMovementIdentifier = this.m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(request.NctsMovementIdentifier.ToDomain(this.m_DomainEntitiesProvider));
            var movementGuarantee = this.m_DataProvider.GetMovementGuaranteeAssociatedToNctsMovement(nctsMovementIdentifier.Id);

            // No guarantee linked to the movement gives a response with MovementGuarantee left
            // unset.
            if (movementGuarantee == null)
            {
                Logger.Debug(x => x.Message("Unable to find movement guarantee associated to NctsMovementID: [{0}]", nctsMovementIdentifier.Id));
                return new GetMovementGuaranteeResponse();
            }

            var response = new GetMovementGuaranteeResponse()
            {
                MovementGuarantee = movementGuarantee.ToDto(m_DomainEntitiesProvider, m_LookupService, m_DataProvider)
            };

            return response;
        }

        [ErrorHandlerAspect]
        [SequoiaEventSourceLogger]
        public GetMovementGuaranteeItemsResponse GetMovementGuaranteeItems(GetMovementGuaranteeItemsRequest request)
        {
            // The guarantee is taken from the request as sent and is not reloaded before its items
            // are fetched.
            var movementGuarantee = request.MovementGuarantee.ToDomain(this.m_DomainEntitiesProvider);
            // A fresh implementation object is built per call with the service client factory,
            // entity provider, data provider and lookup service, and produces the items for this
            // guarantee.
            var items = new GetMovementGuaranteeItemsImpl(this.m_ServiceClientFactory, this.m_DomainEntitiesProvider, this.m_DataProvider, this.m_LookupService)
                .GetMovementGuaranteeItems(movementGuarantee);

            var response = new GetMovementGuaranteeItemsResponse()
                               {
                                   MovementGuaranteeItem = items.Select(x => x.ToDto()).ToList()
                               };
            return response;
        }
    }
}
