using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.CtcService.Mappers;
using CYRETIX.Sequoia.CtcService.Model;
using CYRETIX.Sequoia.CtcService.Model.HeliosContracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;

namespace CYRETIX.Sequoia.CtcService
{
    public partial class CtcService : ICtcService
        {
            private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            private static string m_CtcDataElementConditions = @"/lookup/ctcDataElementConditions";
            private static string m_CacheKeyForCtcTransitionalEndDate = "CtcTransitionalEndDate";
            public CreateMovementLocallyResponse CreateMovementLocally(CreateMovementLocallyRequest request)
            {
                if (string.IsNullOrEmpty(request.TraderReference))
                {
                    throw new InvalidOperationException("A trader reference is required to create a movement locally");
                }

                ICtcMovementData data = new CtcMovementData
                {
                    TraderReference = request.TraderReference
                };

                Logger.Debug(x => x.Message("Invoking data provider to upsert movement for TraderReference [{0}]", request.TraderReference));
                int movementId = m_DataProvider.UpsertCtcMovementInformation(data);

                Logger.Debug(x => x.Message("Movement created with ID:[{0}]", movementId));

                return new CreateMovementLocallyResponse
                {
                    MovementId = movementId
                };
            }

            public GetArrivalTemplateResponse GetArrivalTemplate(GetArrivalTemplateRequest request)
            {
                Logger.Debug(x => x.Message("Received request to GetArrivalTemplate with Name: {0} ", request.TemplateName));

                Logger.Debug(x => x.Message("Invoking Helios Gateway Service to GetArrivalTemplate"));
                GetArrivalTemplateResult getArrivalTemplateResult = HeliosGatewayServiceClient.GetArrivalTemplate(request.TemplateName);

                if (getArrivalTemplateResult == null ||
                    getArrivalTemplateResult.Errors.Any())
                {
                    throw new InvalidOperationException("Unable to get CTC Arrival template from Helios.");
                }

                Logger.Debug(x => x.Message("Invoking data provider to GetCtcArrivalTemplateByNaturalKey to map locally stored data to CTC Arrival with Template name: [{0}]", request.TemplateName));
                ICtcArrivalTemplateData locallyStoredTemplateData = m_DataProvider.GetCtcArrivalTemplateByNaturalKey(request.TemplateName);

                if (locallyStoredTemplateData != null)
                {
                    Logger.Debug(x => x.Message("Mapping locally stored data to CTC Arrival template with Name: [{0}]", locallyStoredTemplateData.Name));
                    MapLocallyStoredTemplateDataToCtcArrivalTemplate(getArrivalTemplateResult.CtcArrivalTemplate, locallyStoredTemplateData);
                }
                else
                {
                    Logger.Warn(x => x.Message("Arrival template data was not found in the local database for trader reference: [{0}]. Locally stored data will not be mapped to template", request.TemplateName));
                }

                return new GetArrivalTemplateResponse
                {
                    CtcArrivalTemplate = getArrivalTemplateResult.CtcArrivalTemplate == null
                        ? null
                        : CtcArrivalTemplateDtoMapper.ToDto(getArrivalTemplateResult.CtcArrivalTemplate)
                };
            }

            private void MapLocallyStoredTemplateDataToCtcArrivalTemplate(ICtcArrivalTemplate to, ICtcArrivalTemplateData from)
            {
                if (from.DestinationTraderId != null)
                {
                    to.ArrivalTemplate.DestinationTraderId = from.DestinationTraderId;
                }

                if (from.EconomicOperatorId != null)
                {
                    to.ArrivalTemplate.GoodsLocation.AssociatedAccountId = from.EconomicOperatorId;
                }

                to.Name = from.Name;
            }

            public GetLocallyStoredCtcDeclarationDetailsResponse GetLocallyStoredCtcDeclarationDetails(GetLocallyStoredCtcDeclarationDetailsRequest request)
            {
                Logger.Debug(x => x.Message("Received request to GetLocallyStoredCtcDeclarationDetails for CtcDeclaration with Id: {0} ", request.CtcDeclarationIdentifierDto.EntityId));

                ICtcDeclarationInformationData ctcDeclarationInformationData = m_DataProvider.GetLocallyStoredCtcDeclarationDetailsById(request.CtcDeclarationIdentifierDto.EntityId);

                return new GetLocallyStoredCtcDeclarationDetailsResponse
                {
                    LocalReferenceNumber = ctcDeclarationInformationData.LocalReferenceNumber,
                    TraderReference = ctcDeclarationInformationData.TraderReferenceNumber
                };
            }

            private CtcMovementFindResultDto Sel(PagedResult pagedResult)
            {
                var item = new CtcMovementFindResultDto
                {
                    Type = GetMovementTypeString(pagedResult.IsArrival, pagedResult.IsDeparture),
                    TraderReference = pagedResult.TraderReference,
                    LocalReferenceNumber = pagedResult.LocalReferenceNumber,
                    ConsigneeName = pagedResult.ConsigneeName,
                    ConsignorName = pagedResult.ConsignorName,
                    CreatedBy = pagedResult.CreatedBy,
                    CreatedOn = pagedResult.CreatedOn,
                    CustomerName = pagedResult.CustomerName,
                    GuaranteeAmount = pagedResult.GuaranteeAmount,
                    GuaranteeCurrency = pagedResult.GuaranteeCurrency,
                    GuaranteeReferenceNumber = pagedResult.GuaranteeReference,
                    ModifiedBy = pagedResult.ModifiedBy,
                    ModifiedOn = pagedResult.ModifiedOn,
                    MovementReferenceNumber = pagedResult.MovementReferenceNumber,
                    Procedure = pagedResult.IsSimplified == null ? (string)null : pagedResult.IsSimplified == false ? "Normal" : "Simplified",
                    Status = pagedResult.StatusCodeDescription,
                    StatusDateTime = pagedResult.StatusDateTimeUtc,
                    TotalGrossMass = pagedResult.TotalGrossMass,
                    TransportCountry = pagedResult.TransportCountry,
                    TransportDateTime = pagedResult.TransportDateUtc,
                    TransportIdentity = pagedResult.TransportIdentity,
                    WriteOffDateTime = pagedResult.WriteOffDateTime,
                    IntoTransitDateTime = pagedResult.IntoTransitDateTime,
                    DepartureCustomsOffice = pagedResult.DepartureCustomsOffice,
                    DestinationCustomsOffice = pagedResult.DestinationCustomsOffice,
                    ExternalReferences = (IList<CtcMovementExternalReferenceDto>)ExternalReferenceToDtoMapper.ToDtoList(pagedResult.ExternalReferences)
                };
                return item;
            }

            private ICtcMovementAssociatedEntity CreateCtcMovementAssociatedEntity(CtcMovementAssociatedEntityDto x)
            {
                return CtcMovementAssociatedEntityDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
            }

            private ICtcMovementAssociatedEntity ToDomain(ICtcMovementLinkedEntityData data)
            {
                ICtcMovementAssociatedEntity result = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcMovementAssociatedEntity>(data.CtcMovementLinkedEntityId);

                if (data.CdsDeclarationId.HasValue)
                {
                    result.CdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(data.CdsDeclarationId.Value);
                }

                if (data.JobHeaderId.HasValue)
                {
                    result.JobIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(data.JobHeaderId.Value);
                }

                if (data.ShipmentId.HasValue)
                {
                    result.ShipmentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(data.ShipmentId.Value);
                }

                if (data.ConsolidationId.HasValue)
                {
                    result.ConsolidationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(data.ConsolidationId.Value);
                }

                if (data.AgentInventoryId.HasValue)
                {
                    result.AgentInventoryIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAgentInventory>(data.AgentInventoryId.Value);
                }

                if (data.CdsOleDeclarationId.HasValue)
                {
                    result.CdsOleDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineExportDeclaration>(data.CdsOleDeclarationId.Value);
                }

                result.Type = data.Type;
                result.JobReference = data.JobReference;
                result.ShipmentReference = data.ShipmentReference;
                result.ConsolidationReference = data.ConsolidationReference;
                result.MovementReferenceNumber = data.MovementReferenceNumber;
                result.DeclarationUcr = data.DeclarationUcr;
                result.Packages = data.Packages;
                result.GrossWeight = data.GrossWeight;
                result.LocalReferenceNumber = data.LocalReferenceNumber;

                return result;
            }

            public class CtcUserRportLink
            {
                public Guid CtcCtGuaranteeUserId { get; set; }
                public Guid UserId { get; set; }
                public Guid ConversationId { get; set; }
            }
        }
    }
