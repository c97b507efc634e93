/*
 * Updates a CTC movement from a request. The request's DTO is mapped to a domain object and
 * validated at commit level, and any error is sent back to the caller as a validation fault
 * listing the messages. When a credential is present, the modifying user's full name is recorded.
 * The LRN is then checked against existing Phase 4 declarations, and only after that is the
 * movement upserted. The ID returned by the upsert drives MaintainAssociatedEntities, which
 * removes stored links the request no longer lists and adds new ones. The Helios gateway is
 * updated last.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.CtcService.Model;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.NctsService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace CYRETIX.Sequoia.CtcService
{
    public partial class CtcService : ICtcService
    {
        /// <summary>
        /// Validation failures throw before any credential lookup, LRN check or write, so a
        /// rejected movement leaves nothing stored.
        /// </summary>
        public UpdateNctsCtcMovementResponse UpdateMovement(UpdateNctsCtcMovementRequest request)
        {
            Logger.Debug(x => x.Message("About to perform domain validation on CtcMovement"));

            var domain = CtcMovementDtoMapper.ToDomain(
                request.CtcMovement,
                m_DomainEntitiesProvider
            );

            // The context requests commit-time validation up to the Error level. Any entry that
            // comes back, whatever it is, blocks the update below.
            var validationContext = new ValidationContext
            {
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit,
                ValidationLevel = ValidationLevel.Error
            };

            // The result is materialised once so that Any and the Select in the fault read the
            // same list without running validation again.
            var validationErrors = domain.Validate(validationContext).ToList();

            if (validationErrors.Any())
            {
                throw new FaultException<CtcMovementValidationFault>(
                    new CtcMovementValidationFault
                    {
                        ValidationErrors = validationErrors.Select(x => x.ErrorMessage).ToList()
                    }
                );
            }

            // Without a credential, ModifiedBy keeps whatever value the mapped DTO carried.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            if (credential != null)
            {
                var userInformation = UserServiceClient.GetUserInformationById(credential.UserId);
                domain.ModifiedBy = userInformation.FullName;
            }

            Logger.Debug(x => x.Message("Converting CTC domain to a data object for TraderReference [{0}]", domain.TraderReference));

            var dataObject = domain.ToData();

            Logger.Debug(x => x.Message("Invoking data provider to upsert movement for TraderReference [{0}]", domain.TraderReference));

            // This check sits after ToData but before the upsert, so a duplicate LRN throws while
            // nothing has yet been written.
            VerifyPhase4NctsLrnAlreadyUsed(request);

            // The returned ID is the key that the association reconciliation below reads and
            // writes against.
            var ctcMovementId = m_DataProvider.UpsertCtcMovementInformation(dataObject);

            // AssociatedEntities must not be null, or Select throws. An empty list makes every
            // existing association unmatched, so all of them are disassociated and none are added.
            var entitiesToProcess = request.AssociatedEntities
                .Select(x => CtcMovementAssociatedEntityDtoMapper.ToDomain(x, m_DomainEntitiesProvider))
                .ToList();

            MaintainAssociatedEntities(ctcMovementId, entitiesToProcess);

            Logger.Debug(x => x.Message("About to invoke HeliosGateway to update Ctc Movement"));

            // If the gateway call throws, the upsert and the association changes above have
            // already been made.
            InvokeHeliosGatewayToUpdateMovement(domain);
            return new UpdateNctsCtcMovementResponse();
        }

        /// <summary>
        /// Looks up a Phase 4 declaration by the movement's LRN and throws a validation fault
        /// naming the LRN when a live one exists.
        /// </summary>
        private void VerifyPhase4NctsLrnAlreadyUsed(UpdateNctsCtcMovementRequest request)
        {
            INctsDeclaration declaration = null;
            try
            {
                var nctsServiceClient = m_ServiceClientFactory.GetServiceClient<INctsServiceClient>();

                declaration = nctsServiceClient.GetDeclaration(request.CtcMovement.LocalReferenceNumber);

                // A declaration whose Id is Guid.Empty is treated as none found, and deleted
                // declarations do not count as a clash.
                if (declaration.Id != Guid.Empty && !declaration.IsDeleted)
                {
                    Logger.Error(x => x.Message("LRN is not unique, Phase 4 declaration with the same LRN already exists."));
                    throw new FaultException<CtcMovementValidationFault>(
                        new CtcMovementValidationFault
                        {
                            ValidationErrors = new List<string>() { $"Declaration with LRN: {request.CtcMovement.LocalReferenceNumber} already exists." }
                        });
                }
            }
            catch (Exception e)
            {
                // The catch also receives the duplicate-LRN fault thrown above, so that case is
                // logged here as well before it propagates.
                Logger.Error(x => x.Message("An unexpected error occurred when invoking NCTS Service Client to to get Phase 4 declaration. See error logs").
                                Exception(e));
                // A bare throw keeps the original exception and stack, so callers still get the
                // FaultException with its validation list.
                throw;
            }
        }

        /// <summary>
        /// Reconciles the stored links of a movement against the requested set. It disassociates
        /// the links no requested entity matches and inserts the requested entities no kept link
        /// matches.
        /// </summary>
        private void MaintainAssociatedEntities(
            Guid ctcMovementId,
            IList<ICtcMovementAssociatedEntity> entitiesToProcess
        )
        {
            Logger.Debug(x => x.Message("Processing entities to associate/disassociate for CTC movement with ID: [{0}]", ctcMovementId));

            var existingEntities = m_DataProvider.GetEntitiesAssociatedToCtcMovement(ctcMovementId);

            // An existing link is kept when any requested entity shares any one non-null
            // identifier with it: CDS declaration, job header, shipment, consolidation, agent
            // inventory, CDS OLE declaration or LRN. For example, a stored link with ShipmentId S1
            // is kept if any request carries ShipmentIdentifier S1, even if its other identifiers
            // differ.
            var matchingEntities = existingEntities.Where(x =>
                    entitiesToProcess.Any(y =>
                            (x.CdsDeclarationId != null && y.CdsDeclarationIdentifier != null && y.CdsDeclarationIdentifier.Id == x.CdsDeclarationId)
                        || (x.JobHeaderId != null && y.JobIdentifier != null && y.JobIdentifier.Id == x.JobHeaderId)
                        || (x.ShipmentId != null && y.ShipmentIdentifier != null && y.ShipmentIdentifier.Id == x.ShipmentId)
                        || (x.ConsolidationId != null && y.ConsolidationIdentifier != null && y.ConsolidationIdentifier.Id == x.ConsolidationId)
                        || (x.AgentInventoryId != null && y.AgentInventoryIdentifier != null && y.AgentInventoryIdentifier.Id == x.AgentInventoryId)
                        || (x.CdsOleDeclarationId != null && y.CdsOleDeclarationIdentifier != null && y.CdsOleDeclarationIdentifier.Id == x.CdsOleDeclarationId)
                        || (x.LocalReferenceNumber != null && x.LocalReferenceNumber == y.LocalReferenceNumber)
                )
            ).ToList();

            // matchingEntities holds objects taken from existingEntities, so Except leaves just
            // the unmatched links. Being a set operation, it also drops duplicates among them.
            var entitiesToDissociate = existingEntities.Except(matchingEntities).ToList();

            if (entitiesToDissociate.Any())
            {
                Logger.Debug(x => x.Message(
                    "About to disassociate [{0}] entities from CTC movement with ID: [{1}]",
                    entitiesToDissociate.Count,
                    ctcMovementId
                ));

                m_DataProvider.DisassociateEntitiesFromCtcMovement(ctcMovementId, entitiesToDissociate);
            }

            // A requested entity is inserted only if, for every kept link, each identifier is null
            // on one side or differs, which is the exact negation of the match rule above. So a
            // request with ShipmentIdentifier S1 is skipped when a kept link has S1, while one
            // with S2 is inserted. Duplicate new requests are each inserted.
            var entitiesToInsert = entitiesToProcess.Where(x =>
                    matchingEntities.All(y =>
                            (x.CdsDeclarationIdentifier == null || y.CdsDeclarationId == null || y.CdsDeclarationId != x.CdsDeclarationIdentifier.Id)
                        && (x.JobIdentifier == null || y.JobHeaderId == null || y.JobHeaderId != x.JobIdentifier.Id)
                        && (x.ShipmentIdentifier == null || y.ShipmentId == null || y.ShipmentId != x.ShipmentIdentifier.Id)
                        && (x.ConsolidationIdentifier == null || y.ConsolidationId == null || y.ConsolidationId != x.ConsolidationIdentifier.Id)
                        && (x.AgentInventoryIdentifier == null || y.AgentInventoryId == null || y.AgentInventoryId != x.AgentInventoryIdentifier.Id)
                        && (x.CdsOleDeclarationIdentifier == null || y.CdsOleDeclarationId == null || y.CdsOleDeclarationId != x.CdsOleDeclarationIdentifier.Id)
                        && (x.LocalReferenceNumber == null || x.LocalReferenceNumber != y.LocalReferenceNumber)
                )
            ).ToList();

            if (entitiesToInsert.Any())
            {
                Logger.Debug(x => x.Message(
                    "About to create [{0}] associations to CTC movement with ID: [{1}]",
                    entitiesToInsert.Count,
                    ctcMovementId
                ));

                // Identifiers a request lacks stay null in the new link row through the
                // null-conditional reads, so each row carries only the keys that were supplied.
                m_DataProvider.AssociateEntitiesToCtcMovement(
                    ctcMovementId,
                    entitiesToInsert
                        .Select(insert => new CtcMovementLinkedEntityData
                        {
                            CdsDeclarationId = insert.CdsDeclarationIdentifier?.Id,
                            JobHeaderId = insert.JobIdentifier?.Id,
                            ShipmentId = insert.ShipmentIdentifier?.Id,
                            ConsolidationId = insert.ConsolidationIdentifier?.Id,
                            AgentInventoryId = insert.AgentInventoryIdentifier?.Id,
                            LocalReferenceNumber = insert.LocalReferenceNumber,
                            CdsOleDeclarationId = insert.CdsOleDeclarationIdentifier?.Id
                        })
                        .Cast<ICtcMovementLinkedEntityData>()
                        .ToList()
                );
            }
        }
    }
}
