/*
 * Service operations that link, unlink and look up jobs against shipments, agent inventories,
 * stock headers and declarations. The two write paths validate the request first. They then take
 * the calling user's ID from the credential of the current WCF OperationContext and pass it to the
 * data provider for auditing. The lookups ask the data provider for a key and, where a job header
 * is needed, fetch it through the job service client and map it to a DTO. A missing job, shipment
 * or link gives an empty response, while a forbidden combination of input throws
 * InvalidOperationException.
 */
using System;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;
using System.ServiceModel;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    public partial class EntityLinkingService : IEntityLinkingService
    {
        public UnlinkAgentInventoryFromDeclarationResponse UnlinkAgentInventoryFromDeclaration(UnlinkAgentInventoryFromDeclarationRequest request)
        {
            // Both IDs are optional, so each absent one is logged as placeholder text instead of a
            // value.
            Logger.Info(_ => _.Message("Processing request to unlink AgentInventory ID [{0}] from Declaration ID [{1}]", request.AgentInventoryId.HasValue ? request.AgentInventoryId.Value.ToString() : "No AgentInventoryID", request.DeclarationHeaderId.HasValue ? request.DeclarationHeaderId.Value.ToString() : "No DeclarationID"));
            //Validation, only one can be null, never both
            if (!request.AgentInventoryId.HasValue && !request.DeclarationHeaderId.HasValue) throw new InvalidOperationException("Missing mandatory AgentInventoryID or DeclarationID");



            //Audit User 
            var  credential = GetCredentialFromOperationContext(OperationContext.Current);

            //Data Provider call
            if (request.AgentInventoryId.HasValue)
            {
                // When both IDs are supplied, the agent inventory ID wins and the declaration ID
                // is ignored. For example, with both set, only UnlinkAgentInventoryFromDeclaration
                // is called.
                m_DataProvider.UnlinkAgentInventoryFromDeclaration(request.AgentInventoryId.Value,credential.UserId);
            }
            else
            {
                // This is reached only when AgentInventoryId is absent, and the validation above
                // then guarantees DeclarationHeaderId has a value, so .Value cannot throw here.
                m_DataProvider.UnlinkDeclarationFromAgentInventory(request.DeclarationHeaderId.Value, credential.UserId);
            }

            // The response carries no data; failure shows up only as an exception.
            return new UnlinkAgentInventoryFromDeclarationResponse();
        }

        public LinkJobToShipmentResponse LinkJobToShipment(LinkJobToShipmentRequest request)
        {
            // This single empty response object is returned on every exit path, whether or not a
            // link was written.
            LinkJobToShipmentResponse response = new LinkJobToShipmentResponse();

            //Obtain the job reference
            IJobHeader job = JobServiceClient.GetJob(request.JobReference);
            // An unknown job reference returns quietly with nothing linked, and the response does
            // not tell the caller which case happened.
            if (job == null)
            {
                Logger.Debug(_ => _.Message("Job does not exist for reference [{0}]", request.JobReference));
                return response;
            }

            //Cannot link if job is an Air Import
            if (job.Mode.Equals(("air"), StringComparison.InvariantCultureIgnoreCase) && job.Type.Equals("import", System.StringComparison.InvariantCultureIgnoreCase))
            {
                // The mode and type comparisons ignore case, so "AIR" with "Import" is rejected
                // too. The check runs before the shipment lookup, so such jobs never trigger a
                // shipment service call.
                throw new InvalidOperationException("Shipment cannot  be associated to an Air Import job record");
            }

            //Get the shipment
            IShipment shipment = ShipmentServiceClient.GetShipment(request.ShipmentReference);
            if (shipment == null)
            {
                // An unknown shipment reference is handled like an unknown job: logged, nothing
                // linked, empty response.
                Logger.Debug(_ => _.Message("Shipment does not exist for reference [{0}]", request.ShipmentReference));
                return response;
            }

            //Validate shipment against job
            ValidateShipment(shipment, job);

            //Audit User 
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            //Data Provider call
            m_DataProvider.LinkJobToShipment(request.JobReference, request.ShipmentReference, credential.UserId);

            // This is reached only after ValidateShipment returned and the link was written with
            // the caller's user ID.
            return response;
        }

        public GetJobLinkedToAgentInventoryResponse GetJobLinkedToAgentInventory(GetJobLinkedToAgentInventoryRequest request)
        {
            // These five parts are mandatory and are checked before any data access.
            // HouseAirWaybillNumber and SplitReferenceNumber are optional and may be null.
            Check.PropertyNotNull(request.NominatedAgentCode, "NominatedAgentCode");
            Check.PropertyNotNull(request.ShedCode, "ShedCode");
            Check.PropertyNotNull(request.AirportCode, "AirportCode");
            Check.PropertyNotNull(request.AirWaybillPrefix, "AirWaybillPrefix");
            Check.PropertyNotNull(request.MasterAirWaybillNumber, "MasterAirWaybillNumber");

            // Missing optional parts are logged as empty strings so the composite key still prints
            // in a fixed layout.
            Logger.Debug(_ => _.Message("Getting Job reference which is associated with AgentInventory [{0}{1} {2}-{3} {4} {5} Nominated to: {6}]", request.ShedCode, request.AirportCode, request.AirWaybillPrefix, request.MasterAirWaybillNumber, request.HouseAirWaybillNumber ?? string.Empty, request.SplitReferenceNumber ?? string.Empty, request.NominatedAgentCode));
            // All seven key parts go to the data provider, including any null optional ones.
            string jobReference = m_DataProvider.GetJobReferenceLinkedToAgentInventory(request.NominatedAgentCode, request.ShedCode, request.AirportCode, request.AirWaybillPrefix, request.MasterAirWaybillNumber, request.HouseAirWaybillNumber, request.SplitReferenceNumber);
            // The cast to object lets ?? substitute the placeholder text in the log only; the
            // response below still carries null when no job is linked.
            Logger.Debug(_ => _.Message("Returning response with Job Reference [{0}]", (object)jobReference ?? "no job reference associated"));

            // JobReference is whatever the provider returned, so it is null when no job is linked.
            return new GetJobLinkedToAgentInventoryResponse { JobReference = jobReference };
        }

        public GetJobLinkedToStockHeaderResponse GetJobLinkedToStockHeader(GetJobLinkedToStockHeaderRequest request)
        {
            Logger.Debug(_ => _.Message("Processing request to get Job linked with Stock Header ID [{0}]", request.StockHeaderIdentifier.EntityId));

            GetJobLinkedToStockHeaderResponse response = new GetJobLinkedToStockHeaderResponse();

            //Get the job header ID according to the stock header ID
            Guid? jobHeaderId = m_DataProvider.GetJobLinkedToStockHeader(request.StockHeaderIdentifier.EntityId);

            // With no linked job, the response goes back with JobHeader unset and the job service
            // is not called.
            if (!jobHeaderId.HasValue)
            {
                Logger.Debug(_ => _.Message("No Job linked with Stock Header ID [{0}]", request.StockHeaderIdentifier.EntityId));
                return response;
            }

            Logger.Debug(_ => _.Message("Invoking Job Service to get Job Header with ID [{0}] (linked with Stock Header ID [{1}]", jobHeaderId, request.StockHeaderIdentifier.EntityId));

            //Get the job header object according to the job ID
            IJobHeader jobHeader = JobServiceClient.GetJob(jobHeaderId.Value, m_DomainEntitiesProvider);

            //Set response
            response.JobHeader = JobHeaderDtoMapper.ToDto(jobHeader);

            // JobHeader holds the mapped result of the job service lookup for the linked ID.
            return response;
        }

        public GetJobLinkedToDeclarationResponse GetJobLinkedToDeclaration(GetJobLinkedToDeclarationRequest request)
        {
            //extract declaration header id

            EntityIdentifierDto declarationIdentifierDto = request.DeclarationIdentifier;

            // Only the DTO's EntityId is used; its entity type is not checked.
            Guid? jobHeaderId = m_DataProvider.GetJobHeaderIdLinkedToDeclaration(declarationIdentifierDto.EntityId);

            if (!jobHeaderId.HasValue)
            {
                // A declaration with no linked job gets a response with JobHeaderDto unset.
                return new GetJobLinkedToDeclarationResponse();
            }

            GetJobLinkedToDeclarationResponse getJobLinkedToDeclarationResponse = new GetJobLinkedToDeclarationResponse();

            // The job header is fetched by the linked ID through the job service client, and
            // whatever comes back is mapped to the DTO.
            IJobHeader jobHeader = JobServiceClient.GetJob(jobHeaderId.Value, m_DomainEntitiesProvider);

            getJobLinkedToDeclarationResponse.JobHeaderDto = JobHeaderDtoMapper.ToDto(jobHeader);

            return getJobLinkedToDeclarationResponse;
        }
    }
}
