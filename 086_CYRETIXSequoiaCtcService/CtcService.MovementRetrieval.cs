  /*
   * Retrieves a CTC movement from the Helios gateway by trader reference and returns it as a
   * response DTO, together with its declaration, arrival and unloading-remarks summaries and the
   * entities linked to it. GetCtcMovement calls the gateway and throws if no movement comes back.
   * It then merges locally stored data into the returned objects, writing local IDs into the
   * summary objects in place. It reads the movement's associated entities from the data provider
   * and builds domain entities from them. Finally it maps everything to DTOs. The merge steps must
   * run before the DTOs are built, because the DTOs copy the IDs those steps write.
   */
  using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.UnloadingRemarks;

namespace CYRETIX.Sequoia.CtcService
{
    public partial class CtcService : ICtcService
    {
        public GetCtcMovementResponse GetCtcMovement(GetCtcMovementRequest request)
        {
            Logger.Debug(x => x.Message("Received request to GetCtcMovement with Trader Reference matching: {0}", request.TraderReference));
            Logger.Debug(x => x.Message("Invoking Helios Gateway Service to GetCtcMovement with Trader Reference matching: {0}", request.TraderReference));
            
            // The gateway result carries the movement and up to three summary lists, and any of
            // those lists may be null.
            var result = HeliosGatewayServiceClient.GetCtcMovement(request.TraderReference);

            // A missing result and a result without a movement are treated the same way and both
            // raise InvalidOperationException. Null summary lists are allowed to pass, because
            // later code checks each list before using it.
            if (result == null || result.CtcMovement == null)
            {
                Logger.Error(x => x.Message("Helios service did not return a movement with trader reference: [{0}]", request.TraderReference));
                throw new InvalidOperationException(string.Format("Movement with trader reference: [{0}] was not returned from Helios",
                    request.TraderReference));
            }

            Logger.Debug(x => x.Message("A movement was returned from the Helios gateway service. Mapping associated entities"));
            var ctcMovement = result.CtcMovement;
            var declarationSummaries = result.DeclarationSummaries;
            var arrivalSummaries = result.ArrivalSummaries;
            var unloadingRemarkSummaries = result.UnloadingRemarksSummaries;

            // Both merge calls change the movement and summary objects in place. They must run
            // before the response is built; otherwise the DTOs would carry the gateway's own ID
            // values instead of the local ones.
            MapLocallyStoredDataToCtcMovement(ctcMovement);
            MapLocallyStoredDataToAssociatedCtcEntities(ctcMovement, declarationSummaries, arrivalSummaries, unloadingRemarkSummaries);

            // Each summary list in the response is null when the gateway gave null, and an empty
            // list when the gateway gave an empty one. Each DTO is a field-by-field copy of the
            // merged summary object.
            return new GetCtcMovementResponse
                {
                    CtcMovement = CtcMovementDtoMapper.ToDto(ctcMovement),
                    CtcDeclarationSummaries = declarationSummaries != null
                        ? declarationSummaries.Select(x => new CtcDeclarationSummaryDto
                            {
                                IsSimplified = x.IsSimplified,
                                GuaranteeReference = x.GuaranteeReference,
                                LatestStatus = x.LatestStatus,
                                StatusCode = x.StatusCode,
                                LatestStatusTimeUtc = x.LatestStatusTimeUtc,
                                LocalReferenceNumber = x.LocalReferenceNumber,
                                MovementReferenceNumber = x.MovementReferenceNumber,
                                ReferenceAmount = x.ReferenceAmount,
                                DeclarationId = x.DeclarationId
                            }).ToList()
                        : null,
                    AssociatedEntities = GetCtcMovementAssociatedEntities(ctcMovement.Id)?.Select(x => CtcMovementAssociatedEntityDtoMapper.ToDto(x)).ToList(),
                    CtcArrivalSummaries = arrivalSummaries != null
                        ? arrivalSummaries.Select(x => new CtcArrivalSummaryDto
                            {
                                MovementReferenceNumber = x.MovementReferenceNumber,
                                ArrivalId = x.ArrivalId,
                                ArrivalType = x.ArrivalType,
                                LatestStatus = x.LatestStatus,
                                LatestStatusTimeUtc = x.LatestStatusTimeUtc
                            }).ToList()
                        : null,
                    CtcUnloadingRemarksSummaries = unloadingRemarkSummaries != null
                        ? unloadingRemarkSummaries.Select(x => new CtcUnloadingRemarksSummaryDto
                            {
                                UnloadingComplete = x.UnloadingComplete,
                                UnloadingDate = x.UnloadingDate,
                                MovementReferenceNumber = x.MovementReferenceNumber,
                                LatestStatus = x.LatestStatus,
                                LatestStatusTimeUtc = x.LatestStatusTimeUtc,
                                UnloadingRemarksId = x.UnloadingRemarksId
                            }).ToList()
                        : null
                };
        }

        /// <summary>
        /// Each summary is matched to a local record by its natural key plus the movement's trader
        /// reference. Declarations are matched by local reference number, while arrivals and
        /// unloading remarks are matched by movement reference number. A null list is skipped.
        /// </summary>
        private void MapLocallyStoredDataToAssociatedCtcEntities(ICtcMovement movement,
            IList<CtcDeclarationSummary> declarationSummaries,
            IList<CtcArrivalSummary> arrivalSummaries,
            IList<CtcUnloadingRemarksSummary> unloadingRemarkSummaries)
        {
            if (declarationSummaries != null)
            {
                foreach (CtcDeclarationSummary declarationSummary in declarationSummaries)
                {
                    Logger.Debug(x => x.Message("About to invoke data provider to attempt to get associated declaration with LRN: [{0}] to obtain the declarationID", declarationSummary.LocalReferenceNumber));
                
                    // If no local declaration matches, DeclarationId keeps whatever value the
                    // gateway supplied. For example, a summary with LRN "A1" and no local match
                    // keeps its incoming ID.
                    ICtcDeclarationData distDeclaration = m_DataProvider.GetCtcDeclarationByNaturalKey(declarationSummary.LocalReferenceNumber, movement.TraderReference);
                
                    if (distDeclaration != null)
                    {
                        declarationSummary.DeclarationId = distDeclaration.CtcDeclarationId;
        }
                }
            }

            if (arrivalSummaries != null)
            {
                foreach (var arrivalSummary in arrivalSummaries)
                {
                    // The key is the pair of movement reference number and trader reference. If
                    // several arrival summaries share one MRN, each of them gets the same local
                    // arrival ID.
                    var distArrival = m_DataProvider.GetCtcArrival(arrivalSummary.MovementReferenceNumber, movement.TraderReference);
                    if (distArrival != null)
                    {
                        // This ID is only overwritten when a local arrival exists; otherwise the
                        // gateway value stays.
                        arrivalSummary.ArrivalId = distArrival.CtcArrivalId;
                    }
                }
            }
            
            if (unloadingRemarkSummaries != null)
            {
                foreach (var unloadingRemarkSummary in unloadingRemarkSummaries)
                {
                    // Uses the same lookup pattern as arrivals, keyed by movement reference number
                    // and trader reference, and it likewise leaves the ID unchanged when no match
                    // is found.
                    var distUnloadingRemarks = m_DataProvider.GetCtcUnloadingRemarks(unloadingRemarkSummary.MovementReferenceNumber,
                                                                                    movement.TraderReference);
                    if (distUnloadingRemarks != null)
                    {
                        unloadingRemarkSummary.UnloadingRemarksId = distUnloadingRemarks.CtcUnloadingRemarksId;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the link rows stored for the movement ID and turns each one into an
        /// ICtcMovementAssociatedEntity, keeping the provider's order. The result holds exactly one
        /// entity per row, so the count logged below equals the length of the returned list.
        /// </summary>
        private IList<ICtcMovementAssociatedEntity> GetCtcMovementAssociatedEntities(Guid ctcMovementId)
        {
            Logger.Debug(x => x.Message("Invoking data provider to get associated entities for CTC Movement ID:[{0}]", ctcMovementId));
            var associatedEntities = m_DataProvider.GetEntitiesAssociatedToCtcMovement(ctcMovementId);
            // Count is read directly from the provider's result, so this line relies on that
            // result being a non-null collection.
            Logger.Debug(x => x.Message("Data provider found [{0}] entities associated to CTC Movement ID:[{1}]", associatedEntities.Count, ctcMovementId));

            return associatedEntities.Select(
                data =>
                {
                    // The domain entity takes the link row's own ID, not the ID of the movement or
                    // of the linked record.
                    var associatedEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcMovementAssociatedEntity>(data.CtcMovementLinkedEntityId);

                    // Each nullable foreign key sets its identifier only when it holds a value. A
                    // row can carry several keys at once; for example, with JobHeaderId and
                    // ShipmentId set and the rest null, only JobIdentifier and ShipmentIdentifier
                    // are assigned. Identifiers for the other keys keep whatever the newly created
                    // entity started with.
                    if (data.CdsDeclarationId.HasValue)
                    {
                        // MakeEntityIdentifier is given the target entity type, so the identifier
                        // records both the ID and the kind of entity it points at.
                        associatedEntity.CdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(data.CdsDeclarationId.Value);
                    }
                    if (data.JobHeaderId.HasValue)
                    {
                        associatedEntity.JobIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(data.JobHeaderId.Value);
                    }
                    if (data.ShipmentId.HasValue)
                    {
                        associatedEntity.ShipmentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(data.ShipmentId.Value);
                    }
                    if (data.ConsolidationId.HasValue)
                    {
                        associatedEntity.ConsolidationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(data.ConsolidationId.Value);
                    }
                    if (data.AgentInventoryId.HasValue)
                    {
                        associatedEntity.AgentInventoryIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAgentInventory>(data.AgentInventoryId.Value);
                    }
                    if (data.CdsOleDeclarationId.HasValue)
                    {
                        associatedEntity.CdsOleDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineExportDeclaration>(data.CdsOleDeclarationId.Value);
                    }

                    // Descriptive fields are copied unconditionally, null values included. This
                    // differs from the identifiers above, which are guarded by HasValue checks.
                    associatedEntity.Type = data.Type;
                    associatedEntity.JobReference = data.JobReference;
                    associatedEntity.ShipmentReference = data.ShipmentReference;
                    associatedEntity.ConsolidationReference = data.ConsolidationReference;
                    associatedEntity.MovementReferenceNumber = data.MovementReferenceNumber;
                    associatedEntity.DeclarationUcr = data.DeclarationUcr;
                    // Packages and GrossWeight are copied as stored on the link row; no
                    // recalculation is done from the linked shipment or job.
                    associatedEntity.Packages = data.Packages;
                    associatedEntity.GrossWeight = data.GrossWeight;
                    associatedEntity.LocalReferenceNumber = data.LocalReferenceNumber;                    

                    // The lambda returns a fresh entity for each row. ToList then materialises the
                    // sequence, so the provider data is read once here and not again each time the
                    // caller enumerates the result.
                    return associatedEntity;
                })
                .ToList();
        }
    }
}
