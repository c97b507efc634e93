/*
 * Wraps a remote IShipmentService channel so callers deal in domain shipment objects instead of
 * request and response DTOs. Each public method takes a disposable proxy from the ServiceClient
 * base, maps its arguments into one request with the static DTO mappers, and makes a single call
 * on proxy.Channel. Any reply is mapped back to domain form with the injected
 * IDomainEntitiesProvider. Because the proxy is disposed when each method returns, no channel is
 * kept between calls; the only state shared across calls is the provider and the static logger.
 * Most read methods return null when the reply carries no record instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Task;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.Shipment
{
    public class ShipmentServiceClient : ServiceClient<IShipmentService>, IShipmentServiceClient
    {
        #region Private vars

        /// <summary>
        /// One logger is shared by every instance. GetCurrentMethod().DeclaringType runs inside the
        /// static initializer, so it resolves to this class and the log category follows the class
        /// without naming it in a string.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region Private fields

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #endregion
        #region Public functions

        /// <summary>
        /// The endpoint name goes straight to the base class; this class only logs it.
        /// </summary>
        public ShipmentServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new ShipmentServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Same as the first constructor, but also forwards a credential to the base class.
        /// </summary>
        public ShipmentServiceClient(string configurationEndPointName, CYRETIX.Sequoia.Common.Domain.Entities.Identity.ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new ShipmentServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        public CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment CreateShipment(CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment shipmentToCreate)
        {
            // The proxy lives only for this call. The using block disposes it even when the
            // channel call or the mapping throws, and every method below follows the same pattern.
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.CreateShipment(new CreateShipmentRequest
                {
                    ShipmentRecord = ShipmentDtoMapper.ToDto(shipmentToCreate)
                });

                // A null ShipmentRecord yields null rather than a mapped shipment. The service may
                // therefore return a reply with no record, and callers must check for null.
                return response.ShipmentRecord == null ? null : ShipmentDtoMapper.ToDomain(response.ShipmentRecord, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// This overload looks up by reference string and calls GetShipment. The Guid overload
        /// below calls the separate GetShipmentById operation.
        /// </summary>
        public CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment GetShipment(string shipmentReference)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetShipment(new GetShipmentRequest
                {
                    ShipmentReference = shipmentReference
                });

                return response.ShipmentRecord == null ? null : ShipmentDtoMapper.ToDomain(response.ShipmentRecord, m_DomainEntitiesProvider);
            }
        }

        public CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment GetShipment(Guid shipmentId)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetShipmentById(new GetShipmentByIdRequest
                {
                    ShipmentId = shipmentId
                });

                // The null handling is the same as in the reference overload: no record gives
                // null.
                return response.ShipmentRecord == null ? null : ShipmentDtoMapper.ToDomain(response.ShipmentRecord, m_DomainEntitiesProvider);
            }
        }

        public CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment GetShipmentBySequoiaQuery(CYRETIX.Sequoia.Common.Domain.Entities.Query.ISequoiaQuery sequoiaQuery)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetShipmentBySequoiaQuery(new GetShipmentByQueryRequest
                {
                    Query = CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers.SequoiaQueryDtoMapper.ToDto(sequoiaQuery)
                });

                // The null-conditional operator guards both a null reply and a null record, so
                // either case returns null.
                return response?.ShipmentRecord == null ? null : ShipmentDtoMapper.ToDomain(response.ShipmentRecord, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Fire-and-send: the channel's return value is not read, so only an exception signals
        /// failure.
        /// </summary>
        public void UpdateShipment(CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment shipmentToUpdate)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateShipment(new UpdateShipmentRequest
                {
                    Shipment = ShipmentDtoMapper.ToDto(shipmentToUpdate)
                });
            }
        }

        /// <summary>
        /// The waybill prefix and master number travel as separate fields; this method does not
        /// join or check them.
        /// </summary>
        public CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment GetLatestShipmentByAirWaybillNumber(string prefix, string master)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetLatestShipmentByAirWaybillNumber(new GetLatestShipmentByAirWaybillNumberRequest
                {
                    Prefix = prefix,
                    Master = master
                });

                // This reply carries its record in Shipment, not ShipmentRecord. A null reply or a
                // null Shipment both give null.
                return (response != null && response.Shipment != null) ? ShipmentDtoMapper.ToDomain(response.Shipment, m_DomainEntitiesProvider) : null;
            }
        }

        /// <summary>
        /// The FHL status is an enum and goes into the request as-is. Compare UpdateFwbStatus
        /// below, whose status is a lookup entity and needs a mapper.
        /// </summary>
        public void UpdateFhlStatus(IEntityIdentifier shipmentIdentifier, CYRETIX.Sequoia.Common.Domain.Enum.FhlStatus fhlStatus)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateFhlStatus(new UpdateFhlStatusRequest
                {
                    ShipmentIdentifier = EntityIdentifierDtoMapper.ToDto(shipmentIdentifier),
                    FhlStatus = fhlStatus
                });
            }
        }


        /// <summary>
        /// Print and Generate below send the same identifier-only request shape to different
        /// operations.
        /// </summary>
        public void PrintManifest(IEntityIdentifier shipmentIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.PrintManifest(new PrintManifestRequest
                {
                    ShipmentIdentifier = EntityIdentifierDtoMapper.ToDto(shipmentIdentifier)
                });
            }
        }

        public void GenerateManifest(IEntityIdentifier shipmentIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.GenerateManifest(new GenerateManifestRequest
                {
                    ShipmentIdentifier = EntityIdentifierDtoMapper.ToDto(shipmentIdentifier)
                });
            }
        }

        public ICommunityTransitLookup GetCtStatus(IList<IEntityIdentifier> shipmentIdentifiers)
        {
            using (var proxy = GetDisposableProxy())
            {
                // Each identifier is mapped and ToList fixes the list before the request is sent.
                // An empty list goes out empty. A null list makes Select throw
                // ArgumentNullException before anything is sent, and the proxy is still disposed.
                var response = proxy.Channel.GetCtStatus(new GetCtStatusRequest { ShipmentIdentifiers = shipmentIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList() });
                // The lookup mapper comes from the LookupService contracts rather than the
                // shipment ones. A null reply or lookup gives null.
                return (response?.CommunityTransitLookup == null) ? null : CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers.CommunityTransitLookupDtoMapper.ToDomain(response.CommunityTransitLookup, m_DomainEntitiesProvider);
            }
        }

        public CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IHouseBillOfLadingLabel GetHouseBillOfLadingLabel(IEntityIdentifier shipmentIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetHouseBillOfLadingLabel(new GetHouseBillOfLadingLabelRequest
                {
                    ShipmentIdentifier = EntityIdentifierDtoMapper.ToDto(shipmentIdentifier)
                });

                // The label data is mapped only when present; a null reply or null LabelData gives
                // null.
                return (response?.LabelData == null) ? null : HouseBillOfLadingLabelDtoMapper.ToDomain(response.LabelData, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Sends only the identifier. Nothing is returned or awaited beyond the channel call
        /// itself.
        /// </summary>
        public void AfterShipmentSaved(IEntityIdentifier shipmentIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.AfterShipmentSaved(new AfterShipmentSavedRequest
                {
                    ShipmentIdentifier = EntityIdentifierDtoMapper.ToDto(shipmentIdentifier)
                });
            }
        }

        /// <summary>
        /// The whole fallback status is mapped to a DTO. GetShipmentFallbackStatus below reads it
        /// back through the same mapper.
        /// </summary>
        public void SaveFallbackStatus(CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipmentFallbackStatus shipmentFallbackStatus)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.SaveFallbackStatus(new SaveFallbackStatusRequest
                {
                    ShipmentFallbackStatusDto = ShipmentFallbackStatusDtoMapper.ToDto(shipmentFallbackStatus)
                });
            }
        }

        public CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment GetShipmentByMasterUcr(string mucr)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetShipmentByMasterUcr(new GetShipmentByMasterUcrRequest
                {
                    MasterUcr = mucr
                });

                // Looks up by master UCR. A null reply or a null Shipment both give null.
                return response?.Shipment == null ? null : ShipmentDtoMapper.ToDomain(response.Shipment, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// The FWB status is a lookup entity, so it is converted with FwbStatusLookupDtoMapper,
        /// unlike the FHL enum above.
        /// </summary>
        public void UpdateFwbStatus(IEntityIdentifier shipmentIdentifier, IFwbStatusLookup fwbStatus)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateFwbStatus(new UpdateFwbStatusRequest
                {
                    ShipmentIdentifier = EntityIdentifierDtoMapper.ToDto(shipmentIdentifier),
                    FwbStatus = CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers.FwbStatusLookupDtoMapper.ToDto(fwbStatus)
                });
            }
        }

        public CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipmentFallbackStatus GetShipmentFallbackStatus(IEntityIdentifier shipmentIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetShipmentFallbackStatus(new GetShipmentFallbackStatusRequest
                {
                    ShipmentIdentifier = EntityIdentifierDtoMapper.ToDto(shipmentIdentifier)
                });

                // A null reply or null fallback status gives null, matching the other
                // single-record reads.
                return response?.ShipmentFallbackStatus == null ? null : ShipmentFallbackStatusDtoMapper.ToDomain(response.ShipmentFallbackStatus, m_DomainEntitiesProvider);
            }
        }

        public CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipmentEnterpriseConfiguration GetEnterpriseConfiguration()
        {
            using (var proxy = GetDisposableProxy())
            {
                // The request carries no fields, so the result depends only on the service side.
                var response = proxy.Channel.GetEnterpriseConfiguration(new GetEnterpriseConfigurationRequest());

                // Only the configuration inside the reply is null-checked here; a null
                // configuration returns null.
                var config = response.ShipmentEnterpriseConfiguration;
                return config == null ? null : ShipmentEnterpriseConfigurationDtoMapper.ToDomain(config, m_DomainEntitiesProvider);
            }
        }

        public void AfterShipmentRemovedFromConsol(IEntityIdentifier shipmentIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.AfterShipmentRemovedFromConsol(new AfterShipmentRemovedFromConsolRequest { ShipmentIdentifier = EntityIdentifierDtoMapper.ToDto(shipmentIdentifier) });
            }
        }

        /// <summary>
        /// Master and house default to null and are sent unchanged, so omitting them leaves those
        /// fields empty in the request.
        /// </summary>
        public IList<CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment> GetFinalisableShipments(IShipmentTypeLookup shipmentType, string master = null, string house = null)
        {
            using (var proxy = GetDisposableProxy())
            {
                // Shipments is read straight off the reply inside the call expression.
                var response = proxy.Channel.GetFinalisableShipments(new GetFinalisableShipmentsRequest
                {
                    Master = master,
                    House = house,
                    ShipmentType = CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers.ShipmentTypeLookupDtoMapper.ToDto(shipmentType)
                }).Shipments;

                // A null Shipments list returns null, not an empty list. ToList maps every element
                // while the proxy is still open, before the using block disposes it.
                return response?.Select(x => ShipmentDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();
            }
        }

        public void FinaliseShipment(IEntityIdentifier shipmentIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.FinaliseShipment(new FinaliseShipmentRequest { ShipmentIdentifier = EntityIdentifierDtoMapper.ToDto(shipmentIdentifier) });
            }
        }

        /// <summary>
        /// The argument is a consolidation identifier, not a shipment identifier, even though this
        /// is the shipment channel.
        /// </summary>
        public void DisassociatePendingShipmentDucrsFromConsolidation(IEntityIdentifier consolidationIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.DisassociatePendingShipmentDucrsFromConsolidation(new DisassociatePendingShipmentDucrsFromConsolidationRequest { ConsolidationIdentifier = EntityIdentifierDtoMapper.ToDto(consolidationIdentifier) });
            }
        }

        /// <summary>
        /// AfterShipmentMucrClosed and CloseShipmentMucr below each send only the identifier. This
        /// client does not enforce any order between them.
        /// </summary>
        public void AfterShipmentMucrClosed(IEntityIdentifier shipmentIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.AfterShipmentMucrClosed(new AfterShipmentMucrClosedRequest
                {
                    ShipmentIdentifier = EntityIdentifierDtoMapper.ToDto(shipmentIdentifier)
                });
            }
        }

        public void CloseShipmentMucr(IEntityIdentifier shipmentIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.CloseShipmentMucr(new CloseShipmentMucrRequest
                {
                    ShipmentIdentifier = EntityIdentifierDtoMapper.ToDto(shipmentIdentifier)
                });
            }
        }

        /// <summary>
        /// Every identifier is mapped eagerly, as in GetCtStatus, and the state lookup is converted
        /// with its own mapper. A null message-log id is sent as null.
        /// </summary>
        public void UpdateStateForShipments(IList<IEntityIdentifier> shipmentIdentifiers, IShipmentStateLookup shipmentState, Guid? latestMessageLogId)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateStateForShipments(new UpdateStateForShipmentsRequest
                {
                    ShipmentIdentifiers = shipmentIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList(),
                    ShipmentState = CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers.ShipmentStateLookupDtoMapper.ToDto(shipmentState),
                    LatestMessageLogId = latestMessageLogId
                });
            }
        }

        /// <summary>
        /// The query is mapped to a DTO and nextPage is passed through unchanged; paging is left to
        /// the service.
        /// </summary>
        public GetAvailableShipmentsForCtcMovementResult GetAvailableShipmentsForCtcMovement(Common.Domain.Entities.Query.ISequoiaQuery query, int nextPage)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetAvailableShipmentsForCtcMovement(new CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts.GetAvailableShipmentsForCtcMovementRequest
                {
                    SequoiaQuery = CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers.SequoiaQueryDtoMapper.ToDto(query),
                    NextPage = nextPage
                });

                
                // Each DTO is copied field by field into ShipmentForCtcMovement instead of going
                // through a mapper. A null UnassignedShipments becomes an empty list, so the
                // result's list is never null. For example, a reply with IsLastPage true and no
                // shipments gives IsLastPage true and Count 0. The reply itself is read without a
                // null check.
                var serviceResponse = new GetAvailableShipmentsForCtcMovementResult
                {  
                    IsLastPage = response.IsLastPage,
                    UnassignedShipments = response.UnassignedShipments?.Select(dto => new ShipmentForCtcMovement
                    {
                        Destination = dto.Destination,
                        Origin = dto.Origin,
                        VehicleVessel = dto.VehicleVessel,
                        Master = dto.Master,
                        House = dto.House,
                        ShipmentId = dto.ShipmentId,
                        ShipmentReference = dto.ShipmentReference,
                        ShipmentType = dto.ShipmentType
                    }).ToList() ?? new List<ShipmentForCtcMovement>()

                };

                return serviceResponse;
            }
        }


        /// <summary>
        /// Every payload field is copied one-to-one into the request. A null payload throws
        /// NullReferenceException at the first property read, and the proxy is still disposed.
        /// </summary>
        public void ProcessShipmentFinalisationFailure(ProcessShipmentFinalisationFailurePayload payload)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.ProcessShipmentFinalisationFailure(new ProcessShipmentFinalisationFailureRequest
                {
                    Ucr = payload.Ucr,
                    Mucr = payload.Mucr,
                    ReceivedTime = payload.ReceivedTime,
                    ResponseType = payload.ResponseType,
                    Errors = payload.Errors,
                    MessageCode = payload.MessageCode,
                    ActionCode = payload.ActionCode,
                    MovementReference = payload.MovementReference,
                    OperationType = payload.OperationType,
                    LatestMessageLogId = payload.LatestMessageLogId
                });
            }
        }

        public IList<CYRETIX.Sequoia.Common.Domain.Entities.Task.IConsignmentTaskStatus> GetShipmentTasks(IEntityIdentifier shipmentEntityIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetShipmentTasks(new GetShipmentTasksRequest { ShipmentIdentifier = EntityIdentifierDtoMapper.ToDto(shipmentEntityIdentifier) });
                // A null reply or a null ShipmentTasks list returns null. Null elements stay null
                // instead of being dropped, so the result keeps the service's order and length.
                // For example, a, null, b maps to A, null, B.
                return response?.ShipmentTasks?.Select(x => (x == null) ? null : ConsignmentTaskStatusDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();
            }
        }


        /// <summary>
        /// Both identifiers are mapped in the same way and sent together in one request.
        /// </summary>
        public void LinkIcsDeclarationToShipment(IEntityIdentifier shipmentIdentifier, IEntityIdentifier icsDeclarationIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.LinkIcsDeclarationToShipment(new LinkIcsDeclarationToShipmentRequest
                {
                    ShipmentIdentifier = EntityIdentifierDtoMapper.ToDto(shipmentIdentifier),
                    IcsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(icsDeclarationIdentifier)
                });
            }
        }

        public IEntityIdentifier GetShipmentLinkedToIcsDeclaration(IEntityIdentifier icsDeclarationIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetShipmentLinkedToIcsDeclaration(new GetShipmentLinkedToIcsDeclarationRequest
                {
                    IcsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(icsDeclarationIdentifier)
                });

                // Returns the linked shipment's identifier mapped back to domain form, or null
                // when the reply or its identifier is null.
                return response?.ShipmentIdentifier == null ? null : EntityIdentifierDtoMapper.ToDomain(response.ShipmentIdentifier, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Unlinking needs only the declaration identifier; the shipment is not named in the
        /// request.
        /// </summary>
        public void UnlinkIcsDeclarationFromShipment(IEntityIdentifier icsDeclarationIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UnlinkIcsDeclarationFromShipment(new UnlinkIcsDeclarationFromShipmentRequest
                {
                    IcsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(icsDeclarationIdentifier)
                });
            }
        }
        #endregion
    }
}
