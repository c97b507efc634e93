/*
 * Exposes a WCF service whose operations create, remove and look up links between entities such as
 * jobs, shipments, consolidations, inventories, delivery and collection notes, barcodes,
 * declarations and job costings. Nearly every operation follows one path: the request is taken as
 * an ISequoiaSession, the request's ids are turned into IEntityIdentifier values through that
 * session, the matching EventService method does the work, and a response object is returned.
 * Instances are created per call (InstanceContextMode.PerCall), so nothing held on an instance
 * outlives one operation. Job links to shipments, consolidations and agent inventories are
 * followed by an ICS ETA edit-state notification, and most lookups return null when nothing is
 * linked.
 */
using System;
using System.ServiceModel;
using System.Transactions;

using CYRETIX.Sequoia.Common.AopPatterns.ContextualLogging;
using CYRETIX.Sequoia.Common.AopPatterns.HttpToCallbackRequestContext;
using CYRETIX.Sequoia.Common.AopPatterns.Logging;
using CYRETIX.Sequoia.Common.AopPatterns.UnitOfWork;
using CYRETIX.Sequoia.Common.Data.Contracts.Domain.Lookup;
using CYRETIX.Sequoia.Common.Data.Contracts.Repositories;
using CYRETIX.Sequoia.Common.Domain.Aop.Service.Boundary;
using CYRETIX.Sequoia.Common.Domain.Aop.Service.Boundary.Context;
using CYRETIX.Sequoia.Common.Domain.Entities.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Enums.Job;
using CYRETIX.Sequoia.Server.Client.Contracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.FaultContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class EntityLinkingService : IEntityLinkingService
    {
        #region ILinkingService

        #region Linking of JobRefs/CDISs to Events

        /// <summary>
        /// Links a job to a shipment. Both identifiers are built with the fluent
        /// CreateEntityIdentifier().WithId form, not the one-argument overload that most other
        /// methods here use. The ETA edit-state notification comes after the link call and is sent
        /// for the job identifier only. If the link call throws, the notification line is never
        /// reached.
        /// </summary>
        public LinkJobToShipmentResponse LinkJobToShipment(LinkJobToShipmentRequest request)
        {
            // The request itself serves as the session: it is assigned straight to
            // ISequoiaSession, so its type either implements that interface or converts to it
            // implicitly. Most operations below start this way, while lookups that name
            // repositories get their session from WithRepositories or
            // WithPersistedDomainRepository instead.
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobEntityIdentifier = sequoiaSession.CreateEntityIdentifier().WithId(request.JobEntityId);
            IEntityIdentifier shipmentEntityIdentifier = sequoiaSession.CreateEntityIdentifier().WithId(request.ShipmentEntityId);
            sequoiaSession.EventService.LinkJobToShipment(jobEntityIdentifier, shipmentEntityIdentifier);
            // The notification receives only the job identifier, so a shipment that is linked to
            // several jobs triggers it only for the job named in this request.
            sequoiaSession.EventService.NotifyIcsEtaEditState(jobEntityIdentifier);

            // The response carries no data; success is signalled by returning without an
            // exception.
            return new LinkJobToShipmentResponse();
        }

        /// <summary>
        /// Reverse of LinkJobToShipment, with the same two steps in the same order: unlink, then
        /// notify for the job. Here the ids go through the one-argument CreateEntityIdentifier
        /// overload instead of WithId.
        /// </summary>
        public UnlinkJobFromShipmentResponse UnlinkJobFromShipment(UnlinkJobFromShipmentRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobEntityId);
            IEntityIdentifier shipmentEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.ShipmentEntityId);
            sequoiaSession.EventService.UnlinkJobFromShipment(jobEntityIdentifier, shipmentEntityIdentifier);
            // The notification is sent for removals as well as additions, and always after the
            // EventService change has returned.
            sequoiaSession.EventService.NotifyIcsEtaEditState(jobEntityIdentifier);

            return new UnlinkJobFromShipmentResponse();
        }

        /// <summary>
        /// Same shape as LinkJobToShipment, with a consolidation as the second entity: link through
        /// EventService, then notify the ICS ETA edit state for the job.
        /// </summary>
        public LinkJobToConsolidationResponse LinkJobToConsolidation(LinkJobToConsolidationRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobEntityId);
            IEntityIdentifier consolidationEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.ConsolidationEntityId);
            // Argument order is job first, consolidation second, matching the method name.
            sequoiaSession.EventService.LinkJobToConsolidation(jobEntityIdentifier, consolidationEntityIdentifier);
            sequoiaSession.EventService.NotifyIcsEtaEditState(jobEntityIdentifier);

            return new LinkJobToConsolidationResponse();
        }

        /// <summary>
        /// Removes the job–consolidation link and then notifies for the job. If the unlink call
        /// throws, the notification is skipped.
        /// </summary>
        public UnlinkJobFromConsolidationResponse UnlinkJobFromConsolidation(UnlinkJobFromConsolidationRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobEntityId);
            IEntityIdentifier consolidationEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.ConsolidationEntityId);
            sequoiaSession.EventService.UnlinkJobFromConsolidation(jobEntityIdentifier, consolidationEntityIdentifier);
            sequoiaSession.EventService.NotifyIcsEtaEditState(jobEntityIdentifier);

            return new UnlinkJobFromConsolidationResponse();
        }

        #endregion

        #region Linking of Agent Inventories to Jobs/CDIDs
        /// <summary>
        /// Links an agent inventory to a job, notifies for the job, and then asks EventService
        /// which inventory is tied to the agent inventory so it can report it back. The three
        /// EventService calls run in this fixed order, so the lookup runs only after the link and
        /// the notification have returned. This is the only link operation here whose response
        /// carries data.
        /// </summary>
        public LinkAgentInventoryToJobResponse LinkAgentInventoryToJob(LinkAgentInventoryToJobRequest request)
        {
            // The request is converted to the session in the same way as in the job link methods
            // above.
            ISequoiaSession sequoiaSession = request;
            // The JobId and AgentInventoryId properties are wrapped with the WithId form, as in
            // LinkJobToShipment, rather than with the one-argument overload.
            IEntityIdentifier jobEntityIdentifier = sequoiaSession.CreateEntityIdentifier().WithId(request.JobId);
            IEntityIdentifier agentInventoryEntityIdentifier = sequoiaSession.CreateEntityIdentifier().WithId(request.AgentInventoryId);
            sequoiaSession.EventService.LinkAgentInventoryToJob(jobEntityIdentifier, agentInventoryEntityIdentifier);
            sequoiaSession.EventService.NotifyIcsEtaEditState(jobEntityIdentifier);

            // The lookup returns an identifier whose EntityName tells which kind of entity it
            // refers to. Its EntityId is returned whatever that kind is.
            var quanebexInventoryEntityId = sequoiaSession.EventService.GetQuanebexInventoryLinkedToAgentInventory(agentInventoryEntityIdentifier);
            // This is plain string equality, so it is case-sensitive. An identifier named
            // "AgentInventory" gives true, while "agentinventory" or any other entity name gives
            // false. For example, a lookup result with EntityName "AgentInventory" and EntityId G
            // produces a response built from (true, G).
            bool isAgentInventoryId = quanebexInventoryEntityId.EntityName == "AgentInventory";

            // The constructor arguments are positional: the flag first, then the entity id.
            return new LinkAgentInventoryToJobResponse(isAgentInventoryId, quanebexInventoryEntityId.EntityId);
        }

        /// <summary>
        /// Unlinks the agent inventory from the job and notifies for the job. Unlike the link
        /// operation, it does not look up or return the related inventory, so its response is
        /// empty.
        /// </summary>
        public UnlinkAgentInventoryFromJobResponse UnlinkAgentInventoryFromJob(UnlinkAgentInventoryFromJobRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobId);
            IEntityIdentifier agentInventoryEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.AgentInventoryId);
            sequoiaSession.EventService.UnlinkAgentInventoryFromJob(jobEntityIdentifier, agentInventoryEntityIdentifier);
            sequoiaSession.EventService.NotifyIcsEtaEditState(jobEntityIdentifier);

            return new UnlinkAgentInventoryFromJobResponse();
        }

        /// <summary>
        /// Finds the job linked to an agent inventory and adds the arrival and haulage dates taken
        /// from the log of that job's consignment. Missing data gives two different outcomes: no
        /// job gives a null response, while a job without a log gives a response with both dates
        /// null.
        /// </summary>
        public GetJobLinkedToAgentInventoryResponse GetJobLinkedToAgentInventory(GetJobLinkedToAgentInventoryRequest request)
        {
            // The session comes from WithRepositories with the repository name as a string, unlike
            // the link operations that use the request directly.
            ISequoiaSession sequoiaSession = request.WithRepositories(
                "IAgentInvJobDataQueryRepository");

            IEntityIdentifier agentInventory = sequoiaSession.CreateEntityIdentifier(request.AgentInventoryId);
            // The returned job record supplies the JobReference, the AgentRole and the
            // ConsignmentEntityId used further down.
            var job = sequoiaSession.EventService.GetJobLinkedToAgentInventory(agentInventory);

            // A missing link yields null rather than an empty response, so callers must check for
            // null before they read JobReference or AgentRole.
            if (job == null)
            {
                return null;
            }

            // The response is created through the session, as the other lookup responses are,
            // rather than with new.
            var response = sequoiaSession.CreateResponse<GetJobLinkedToAgentInventoryResponse>();
            response.JobReference = job.JobReference;
            response.AgentRole = job.AgentRole;

            // The log lookup is keyed by the consignment id from the job record, not by the agent
            // inventory id. The local name magentoLogId refers to that consignment identifier.
            IEntityIdentifier magentoLogId = sequoiaSession.CreateEntityIdentifier(job.ConsignmentEntityId);
            var magentoLog = sequoiaSession.EventService.GetMagentoLogForConsignment(magentoLogId);

            // Both dates are cleared explicitly, so the response holds no dates when there is no
            // log. JobReference and AgentRole are still returned in this case.
            if (magentoLog == null)
            {
                response.EstimatedArrivalDate = null;
                response.DateHaulageArranged = null;
                return response;
            }

            // Both dates pass through SetKindUnspecified before they are copied into the response.
            response.EstimatedArrivalDate = magentoLog.EstimatedArrivalDate.SetKindUnspecified();
            response.DateHaulageArranged = magentoLog.DateHaulageArranged.SetKindUnspecified();

            return response;
        }

        #endregion

        #region Linking of Stock Headers to Jobs/STLS
        /// <summary>
        /// Returns the job reference id linked to a stock header, or null when EventService finds
        /// none.
        /// </summary>
        public GetJobLinkedToStockHeaderResponse GetJobLinkedToStockHeader(GetJobLinkedToStockHeaderRequest request)
        {
            // The session is scoped with the named stock-detail repository through
            // WithRepositories.
            ISequoiaSession sequoiaSession = request.WithRepositories(
                "IJobHeaderStockDetailRepository");

            // The stock header id is wrapped in an identifier before the lookup, unlike the note
            // lookups below, which pass raw ids.
            IEntityIdentifier stockHeader = sequoiaSession.CreateEntityIdentifier(request.StockHeaderId);
            Guid? jobRefId = sequoiaSession.EventService.GetJobLinkedToStockHeader(stockHeader);

            // A null Guid? becomes a null response. A non-null one is unwrapped with .Value, which
            // is only reached after this check, so it cannot throw for a missing value.
            if (jobRefId == null)
            {
                return null;
            }

            var response = sequoiaSession.CreateResponse<GetJobLinkedToStockHeaderResponse>();
            response.JobRefId = jobRefId.Value;

            return response;
        }
        #endregion

        #region Linking CollectionNotes and DeliveryNotes to QUANEBEX Inventories

        /// <summary>
        /// Links a collection note to a QUANEBEX inventory. Unlike the job link operations, the
        /// note link operations make no ICS ETA notification, and the response is empty.
        /// </summary>
        public LinkCollectionNoteToQuanebexInventoryResponse LinkCollectionNoteToQuanebexInventory(LinkCollectionNoteToQuanebexInventoryRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier collectionNoteIdentifier = sequoiaSession.CreateEntityIdentifier(request.CollectionNoteId);
            IEntityIdentifier quanebexInventoryIdentifier = sequoiaSession.CreateEntityIdentifier(request.QuanebexInventoryId);
            // Argument order is collection note first, inventory second. The other note link and
            // unlink methods keep this order of the note first.
            sequoiaSession.EventService.LinkCollectionNoteToQuanebexInventory(collectionNoteIdentifier, quanebexInventoryIdentifier);

            return new LinkCollectionNoteToQuanebexInventoryResponse();
        }

        /// <summary>
        /// Same as the QUANEBEX variant, but with an agent inventory as the target.
        /// </summary>
        public LinkCollectionNoteToAgentInventoryResponse LinkCollectionNoteToAgentInventory(LinkCollectionNoteToAgentInventoryRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier collectionNoteIdentifier = sequoiaSession.CreateEntityIdentifier(request.CollectionNoteId);
            IEntityIdentifier agentInventoryIdentifier = sequoiaSession.CreateEntityIdentifier(request.AgentInventoryId);
            sequoiaSession.EventService.LinkCollectionNoteToAgentInventory(collectionNoteIdentifier, agentInventoryIdentifier);

            return new LinkCollectionNoteToAgentInventoryResponse();
        }

        /// <summary>
        /// Links a delivery note to a shipment, passing the delivery note first and the shipment
        /// second.
        /// </summary>
        public LinkDeliveryNoteToShipmentResponse LinkDeliveryNoteToShipment(LinkDeliveryNoteToShipmentRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier deliveryNoteIdentifier = sequoiaSession.CreateEntityIdentifier(request.DeliveryNoteId);
            IEntityIdentifier shipmentIdentifier = sequoiaSession.CreateEntityIdentifier(request.ShipmentId);
            sequoiaSession.EventService.LinkDeliveryNoteToShipment(deliveryNoteIdentifier, shipmentIdentifier);

            return new LinkDeliveryNoteToShipmentResponse();
        }

        /// <summary>
        /// Delivery-note counterpart for consolidations, with the same argument order.
        /// </summary>
        public LinkDeliveryNoteToConsolidationResponse LinkDeliveryNoteToConsolidation(LinkDeliveryNoteToConsolidationRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier deliveryNoteIdentifier = sequoiaSession.CreateEntityIdentifier(request.DeliveryNoteId);
            IEntityIdentifier consolidationIdentifier = sequoiaSession.CreateEntityIdentifier(request.ConsolidationId);
            sequoiaSession.EventService.LinkDeliveryNoteToConsolidation(deliveryNoteIdentifier, consolidationIdentifier);

            return new LinkDeliveryNoteToConsolidationResponse();
        }

        /// <summary>
        /// Removes the link made by LinkCollectionNoteToQuanebexInventory, using the same
        /// identifier construction and argument order.
        /// </summary>
        public UnlinkCollectionNoteFromQuanebexInventoryResponse UnlinkCollectionNoteFromQuanebexInventory(UnlinkCollectionNoteFromQuanebexInventoryRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier collectionNoteIdentifier = sequoiaSession.CreateEntityIdentifier(request.CollectionNoteId);
            IEntityIdentifier quanebexInventoryIdentifier = sequoiaSession.CreateEntityIdentifier(request.QuanebexInventoryId);
            sequoiaSession.EventService.UnlinkCollectionNoteFromQuanebexInventory(collectionNoteIdentifier, quanebexInventoryIdentifier);

            return new UnlinkCollectionNoteFromQuanebexInventoryResponse();
        }

        /// <summary>
        /// Removes the link made by LinkCollectionNoteToAgentInventory, with the note first and the
        /// agent inventory second.
        /// </summary>
        public UnlinkCollectionNoteFromAgentInventoryResponse UnlinkCollectionNoteFromAgentInventory(UnlinkCollectionNoteFromAgentInventoryRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier collectionNoteIdentifier = sequoiaSession.CreateEntityIdentifier(request.CollectionNoteId);
            IEntityIdentifier agentInventoryIdentifier = sequoiaSession.CreateEntityIdentifier(request.AgentInventoryId);
            sequoiaSession.EventService.UnlinkCollectionNoteFromAgentInventory(collectionNoteIdentifier, agentInventoryIdentifier);

            return new UnlinkCollectionNoteFromAgentInventoryResponse();
        }

        /// <summary>
        /// Removes the delivery-note–shipment link, built the same way as the link call.
        /// </summary>
        public UnlinkDeliveryNoteFromShipmentResponse UnlinkDeliveryNoteFromShipment(UnlinkDeliveryNoteFromShipmentRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier deliveryNoteIdentifier = sequoiaSession.CreateEntityIdentifier(request.DeliveryNoteId);
            IEntityIdentifier shipmentIdentifier = sequoiaSession.CreateEntityIdentifier(request.ShipmentId);
            sequoiaSession.EventService.UnlinkDeliveryNoteFromShipment(deliveryNoteIdentifier, shipmentIdentifier);

            return new UnlinkDeliveryNoteFromShipmentResponse();
        }

        /// <summary>
        /// Removes the delivery-note–consolidation link, built the same way as the link call.
        /// </summary>
        public UnlinkDeliveryNoteFromConsolidationResponse UnlinkDeliveryNoteFromConsolidation(UnlinkDeliveryNoteFromConsolidationRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier deliveryNoteIdentifier = sequoiaSession.CreateEntityIdentifier(request.DeliveryNoteId);
            IEntityIdentifier consolidationIdentifier = sequoiaSession.CreateEntityIdentifier(request.ConsolidationId);
            sequoiaSession.EventService.UnlinkDeliveryNoteFromConsolidation(deliveryNoteIdentifier, consolidationIdentifier);

            return new UnlinkDeliveryNoteFromConsolidationResponse();
        }

        /// <summary>
        /// Both ids here go through EntityIdentifierConverterService.BuildIdentifier and come from
        /// the generic EntityId and ParentEntityId fields. EntityId is the delivery note and
        /// ParentEntityId is the job.
        /// </summary>
        public UnlinkDeliveryNoteFromJobResponse UnlinkDeliveryNoteFromJob(UnlinkDeliveryNoteFromJobRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier deliveryNoteIdentifier = sequoiaSession.EntityIdentifierConverterService.BuildIdentifier(request.EntityId);
            IEntityIdentifier jobIdentifier = sequoiaSession.EntityIdentifierConverterService.BuildIdentifier(request.ParentEntityId);
            // The delivery note identifier is passed first and the job identifier second.
            sequoiaSession.EventService.UnlinkDeliveryNoteFromJob(deliveryNoteIdentifier, jobIdentifier);

            return new UnlinkDeliveryNoteFromJobResponse();
        }

        /// <summary>
        /// Same pattern as UnlinkDeliveryNoteFromJob: EntityId is the collection note and
        /// ParentEntityId is the job, and both are built by BuildIdentifier.
        /// </summary>
        public UnlinkCollectionNoteFromJobResponse UnlinkCollectionNoteFromJob(UnlinkCollectionNoteFromJobRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier collectionNoteIdentifier = sequoiaSession.EntityIdentifierConverterService.BuildIdentifier(request.EntityId);
            IEntityIdentifier jobIdentifier = sequoiaSession.EntityIdentifierConverterService.BuildIdentifier(request.ParentEntityId);
            sequoiaSession.EventService.UnlinkCollectionNoteFromJob(collectionNoteIdentifier, jobIdentifier);

            return new UnlinkCollectionNoteFromJobResponse();
        }

        #region collection note

        /// <summary>
        /// Looks up the collection note for a QUANEBEX inventory id. The request's raw
        /// QuanebexInvId is passed straight to EventService, with no identifier built first.
        /// </summary>
        public GetCollectionNoteForQuanebexInventoryResponse GetCollectionNoteForQuanebexInventory(GetCollectionNoteForQuanebexInventoryRequest request)
        {
            ISequoiaSession sequoiaSession = request.WithRepositories(
                "ICollectionNoteDomainRepository");

            var collectionNoteId = sequoiaSession.EventService.GetCollectionNoteForQuanebexInventory(request.QuanebexInvId);
            // No note gives a null response. Otherwise the Guid is unwrapped into
            // CollectionNoteId, which is safe only because of this check.
            if (collectionNoteId == null)
            {
                return null;
            }

            var response = sequoiaSession.CreateResponse<GetCollectionNoteForQuanebexInventoryResponse>();
            response.CollectionNoteId = collectionNoteId.Value;

            return response;
        }

        /// <summary>
        /// Agent-inventory counterpart of the lookup above, with the same outcomes of null or a
        /// response.
        /// </summary>
        public GetCollectionNoteForAgentInventoryResponse GetCollectionNoteForAgentInventory(GetCollectionNoteForAgentInventoryRequest request)
        {
            // The same collection-note repository name is given to WithRepositories, here on one
            // line.
            ISequoiaSession sequoiaSession = request.WithRepositories("ICollectionNoteDomainRepository");
            Guid? collectionNoteId = sequoiaSession.EventService.GetCollectionNoteForAgentInventory(request.AgentInvId);
            if (collectionNoteId == null)
            {
                return null;
            }

            var response = sequoiaSession.CreateResponse<GetCollectionNoteForAgentInventoryResponse>();
            response.CollectionNoteId = collectionNoteId.Value;

            return response;
        }

        #endregion collection note

        #region delivery note

        /// <summary>
        /// Looks up the delivery note for a shipment. The request's ShipmentId goes to EventService
        /// unchanged, and no delivery note gives a null response.
        /// </summary>
        public GetDeliveryNoteForShipmentResponse GetDeliveryNoteForShipment(GetDeliveryNoteForShipmentRequest request)
        {
            ISequoiaSession sequoiaSession = request.WithRepositories(
                "IDeliveryNoteDomainRepository");

            var deliveryNoteId = sequoiaSession.EventService.GetDeliveryNoteForShipment(request.ShipmentId);
            if (deliveryNoteId == null)
            {
                return null;
            }

            var response = sequoiaSession.CreateResponse<GetDeliveryNoteForShipmentResponse>();
            response.DeliveryNoteId = deliveryNoteId.Value;

            return response;
        }

        /// <summary>
        /// Consolidation counterpart of GetDeliveryNoteForShipment: the raw ConsolidationId is
        /// passed through, and a missing note gives null.
        /// </summary>
        public GetDeliveryNoteForConsolidationResponse GetDeliveryNoteForConsolidation(GetDeliveryNoteForConsolidationRequest request)
        {
            ISequoiaSession sequoiaSession = request.WithRepositories(
                "IDeliveryNoteDomainRepository");

            var deliveryNoteId = sequoiaSession.EventService.GetDeliveryNoteForConsolidation(request.ConsolidationId);
            if (deliveryNoteId == null)
            {
                return null;
            }

            var response = sequoiaSession.CreateResponse<GetDeliveryNoteForConsolidationResponse>();
            response.DeliveryNoteId = deliveryNoteId.Value;

            return response;
        }

        /// <summary>
        /// Looks up the collection note for a job reference id. It uses the collection-note
        /// repository and returns null when nothing is linked.
        /// </summary>
        public GetCollectionNoteForJobResponse GetCollectionNoteForJob(GetCollectionNoteForJobRequest request)
        {
            ISequoiaSession sequoiaSession = request.WithRepositories(
                "ICollectionNoteDomainRepository");

            Guid? collectionNoteId = sequoiaSession.EventService.GetCollectionNoteForJob(request.JobRefId);
            if (collectionNoteId == null)
            {
                return null;
            }

            var response = sequoiaSession.CreateResponse<GetCollectionNoteForJobResponse>();
            response.CollectionNoteId = collectionNoteId.Value;

            return response;
        }

        /// <summary>
        /// Looks up the delivery note for a job reference id. It uses the delivery-note repository
        /// and returns null when nothing is linked.
        /// </summary>
        public GetDeliveryNoteForJobResponse GetDeliveryNoteForJob(GetDeliveryNoteForJobRequest request)
        {
            ISequoiaSession sequoiaSession = request.WithRepositories(
                "IDeliveryNoteDomainRepository");

            Guid? deliveryNoteId = sequoiaSession.EventService.GetDeliveryNoteForJob(request.JobRefId);
            if (deliveryNoteId == null)
            {
                return null;
            }

            var response = sequoiaSession.CreateResponse<GetDeliveryNoteForJobResponse>();
            response.DeliveryNoteId = deliveryNoteId.Value;

            return response;
        }

        #endregion delivery note

        #region collection note

        /// <summary>
        /// Finds the QUANEBEX inventory related to a collection note through
        /// GetRelatedEntityIdentifierToCollectionNote, called on the request's
        /// CollectionNoteIdentifier. The type argument IETSFInventory picks the kind of related
        /// entity.
        /// </summary>
        public GetQuanebexInventoryIdentifierRelatedToCollectionNoteResponse GetQuanebexInventoryIdentifierRelatedToCollectionNote(GetQuanebexInventoryIdentifierRelatedToCollectionNoteRequest request)
        {
            // The session is obtained with WithPersistedDomainRepository, naming the repository by
            // its interface type rather than by a string.
            ISequoiaSession sequoiaSession = request.WithPersistedDomainRepository<ICollectionNoteDomainRepository>();

            // The two methods that follow differ from this one only in the type argument and in
            // the response property that is filled.
            Guid? quanebexInventoryId = request.CollectionNoteIdentifier.GetRelatedEntityIdentifierToCollectionNote<IETSFInventory>(sequoiaSession);

            var response = sequoiaSession.CreateResponse<GetQuanebexInventoryIdentifierRelatedToCollectionNoteResponse>();
            // The nullable id is copied as it is, so a missing relation gives a response whose
            // identifier is null rather than a null response. This differs from the Get...For...
            // lookups above.
            response.QuanebexInventoryIdentifier = quanebexInventoryId;

            return response;
        }

        /// <summary>
        /// Same lookup as above, with IAgentInventory selecting the related agent inventory.
        /// </summary>
        public GetAgentInventoryIdentifierRelatedToCollectionNoteResponse GetAgentInventoryIdentifierRelatedToCollectionNote(GetAgentInventoryIdentifierRelatedToCollectionNoteRequest request)
        {
            ISequoiaSession sequoiaSession = request.WithPersistedDomainRepository<ICollectionNoteDomainRepository>();

            Guid? agentInventoryId = request.CollectionNoteIdentifier.GetRelatedEntityIdentifierToCollectionNote<IAgentInventory>(sequoiaSession);

            var response = sequoiaSession.CreateResponse<GetAgentInventoryIdentifierRelatedToCollectionNoteResponse>();
            response.AgentInventoryIdentifier = agentInventoryId;

            return response;
        }

        /// <summary>
        /// Same lookup, with IJobHeader selecting the related job header. The result goes into
        /// JobHeaderRefId.
        /// </summary>
        public GetJobHeaderIdentifierRelatedToCollectionNoteResponse GetJobHeaderIdentifierRelatedToCollectionNote(GetJobHeaderIdentifierRelatedToCollectionNoteRequest request)
        {
            ISequoiaSession sequoiaSession = request.WithPersistedDomainRepository<ICollectionNoteDomainRepository>();

            Guid? jobHeaderId = request.CollectionNoteIdentifier.GetRelatedEntityIdentifierToCollectionNote<IJobHeader>(sequoiaSession);

            var response = sequoiaSession.CreateResponse<GetJobHeaderIdentifierRelatedToCollectionNoteResponse>();
            response.JobHeaderRefId = jobHeaderId;

            return response;
        }

        #endregion collection note

        #region delivery note

        /// <summary>
        /// Delivery-note counterpart: it uses the delivery-note repository and
        /// GetRelatedEntityIdentifierToDeliveryNote, with IJobHeader as the related type.
        /// </summary>
        public GetJobHeaderIdentifierRelatedToDeliveryNoteResponse GetJobHeaderIdentifierRelatedToDeliveryNote(GetJobHeaderIdentifierRelatedToDeliveryNoteRequest request)
        {
            ISequoiaSession sequoiaSession = request.WithPersistedDomainRepository<IDeliveryNoteDomainRepository>();

            Guid? jobHeaderId = request.DeliveryNoteIdentifier.GetRelatedEntityIdentifierToDeliveryNote<IJobHeader>(sequoiaSession);

            var response = sequoiaSession.CreateResponse<GetJobHeaderIdentifierRelatedToDeliveryNoteResponse>();
            response.JobHeaderRefId = jobHeaderId;

            return response;
        }

        /// <summary>
        /// Finds the shipment related to a delivery note. A missing relation still returns a
        /// response, with ShipmentIdentifier null.
        /// </summary>
        public GetShipmentIdentifierRelatedToDeliveryNoteResponse GetShipmentIdentifierRelatedToDeliveryNote(GetShipmentIdentifierRelatedToDeliveryNoteRequest request)
        {
            ISequoiaSession sequoiaSession = request.WithPersistedDomainRepository<IDeliveryNoteDomainRepository>();

            Guid? shipmentId = request.DeliveryNoteIdentifier.GetRelatedEntityIdentifierToDeliveryNote<IShipment>(sequoiaSession);

            var response = sequoiaSession.CreateResponse<GetShipmentIdentifierRelatedToDeliveryNoteResponse>();
            response.ShipmentIdentifier = shipmentId;

            return response;
        }

        /// <summary>
        /// Finds the consolidation related to a delivery note, with the same rule that null is
        /// copied into the response.
        /// </summary>
        public GetConsolidationIdentifierRelatedToDeliveryNoteResponse GetConsolidationIdentifierRelatedToDeliveryNote(GetConsolidationIdentifierRelatedToDeliveryNoteRequest request)
        {
            ISequoiaSession sequoiaSession = request.WithPersistedDomainRepository<IDeliveryNoteDomainRepository>();

            Guid? consolidationId = request.DeliveryNoteIdentifier.GetRelatedEntityIdentifierToDeliveryNote<IConsolidation>(sequoiaSession);

            var response = sequoiaSession.CreateResponse<GetConsolidationIdentifierRelatedToDeliveryNoteResponse>();
            response.ConsolidationIdentifier = consolidationId;

            return response;
        }

        #endregion delivery note

        #endregion Linking CollectionNotes and DeliveryNotes to QUANEBEX Inventories

        #region Linking multi-consolidation shipments

        /// <summary>
        /// Lists the shipment identifiers related to one consolidation, of which there can be
        /// several. The domain identifiers are mapped to DTOs with EntityIdentifierDtoMapper.ToDto
        /// before they are returned.
        /// </summary>
        public GetShipmentIdentifersRelatedToConsolidationResponse GetShipmentIdentifersRelatedToConsolidation(GetShipmentIdentifersRelatedToConsolidationRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            // BuildIdentifier from the converter service is used here instead of
            // CreateEntityIdentifier.
            IEntityIdentifier consolidationIdentifier = sequoiaSession.EntityIdentifierConverterService.BuildIdentifier(request.ConsolidationEntityId);
            var shipmentEntityIds = sequoiaSession.EventService.GetShipmentIdentifersRelatedToConsolidation(consolidationIdentifier);
            var shipmentEntityIdDtos = EntityIdentifierDtoMapper.ToDto(shipmentEntityIds);
            return new GetShipmentIdentifersRelatedToConsolidationResponse { ShipmentEntityIds = shipmentEntityIdDtos };
        }

        /// <summary>
        /// Inverse lookup: lists the consolidation identifiers related to one shipment.
        /// </summary>
        public GetConsolidationIdentifersRelatedToShipmentResponse GetConsolidationIdentifersRelatedToShipment(GetConsolidationIdentifersRelatedToShipmentRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier shipmentEntityIdentifier = sequoiaSession.EntityIdentifierConverterService.BuildIdentifier(request.ShipmentEntityId);
            var consolidationEntityIds = sequoiaSession.EventService.GetConsolidationIdentifersRelatedToShipment(shipmentEntityIdentifier);
            // The local shipmentEntityIdDtos holds the mapped consolidation identifiers and is
            // assigned to ConsolidationEntityIds.
            var shipmentEntityIdDtos = EntityIdentifierDtoMapper.ToDto(consolidationEntityIds);
            return new GetConsolidationIdentifersRelatedToShipmentResponse { ConsolidationEntityIds = shipmentEntityIdDtos };
        }

        #endregion Linking multi-consolidation shipments

        #region Linking AirWaybills, Consolidations & Shipments

        /// <summary>
        /// Returns the shipment linked to an air waybill. The request is used twice, first as the
        /// session and then, through a second conversion, as the air waybill identifier itself, so
        /// no id property is read from it.
        /// </summary>
        public GetShipmentLinkedToAirWaybillResponse GetShipmentLinkedToAirWaybill(GetShipmentLinkedToAirWaybillRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier airWaybillIdentifier = request;
            var shipmentIdentifier = sequoiaSession.EventService.GetShipmentLinkedToAirWaybill(airWaybillIdentifier);
            // The id is read through SafelyGetValue with a lambda rather than by direct member
            // access.
            return new GetShipmentLinkedToAirWaybillResponse { ShipmentId = shipmentIdentifier.SafelyGetValue(x => x.EntityId) };
        }

        /// <summary>
        /// Consolidation counterpart of GetShipmentLinkedToAirWaybill, with the same double use of
        /// the request.
        /// </summary>
        public GetConsolidationLinkedToAirWaybillResponse GetConsolidationLinkedToAirWaybill(GetConsolidationLinkedToAirWaybillRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier airWaybillIdentifier = request;
            var consolidationIdentifier = sequoiaSession.EventService.GetConsolidationLinkedToAirWaybill(airWaybillIdentifier);
            // The consolidation EntityId is also read through SafelyGetValue.
            return new GetConsolidationLinkedToAirWaybillResponse { ConsolidationId = consolidationIdentifier.SafelyGetValue(x => x.EntityId) };
        }

        #endregion

        #region Linking Barcodes, Consolidations & Shipments

        /// <summary>
        /// Links a barcode label to a shipment, passing the barcode identifier first. No
        /// notification follows.
        /// </summary>
        public LinkBarcodeLabelToShipmentResponse LinkBarcodeLabelToShipment(LinkBarcodeLabelToShipmentRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier barcodeIdentifier = sequoiaSession.CreateEntityIdentifier(request.BarcodeId);
            IEntityIdentifier shipmentIdentifier = sequoiaSession.CreateEntityIdentifier(request.ShipmentId);

            sequoiaSession.EventService.LinkBarcodeLabelToShipment(barcodeIdentifier, shipmentIdentifier);

            return new LinkBarcodeLabelToShipmentResponse();
        }

        /// <summary>
        /// Removes the barcode-label–shipment link, with the same argument order as the link call.
        /// </summary>
        public UnlinkBarcodeLabelFromShipmentResponse UnlinkBarcodeLabelFromShipment(UnlinkBarcodeLabelFromShipmentRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier barcodeIdentifier = sequoiaSession.CreateEntityIdentifier(request.BarcodeId);
            IEntityIdentifier shipmentIdentifier = sequoiaSession.CreateEntityIdentifier(request.ShipmentId);

            sequoiaSession.EventService.UnlinkBarcodeLabelFromShipment(barcodeIdentifier, shipmentIdentifier);

            return new UnlinkBarcodeLabelFromShipmentResponse();
        }

        /// <summary>
        /// Returns the barcode entity id for a shipment by reading it from the link record that
        /// EventService returns.
        /// </summary>
        public GetBarcodeLabelLinkedToShipmentResponse GetBarcodeLabelLinkedToShipment(GetBarcodeLabelLinkedToShipmentRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier shipmentIdentifier = sequoiaSession.CreateEntityIdentifier(request.ShipmentId);

            // The result is a link record (ILinkBarcodeShipment) rather than an identifier, and
            // the barcode side is reached through its BarcodeIdentifier.
            ILinkBarcodeShipment linkBarcodeShipment = sequoiaSession.EventService.GetBarcodeLabelLinkedToShipment(shipmentIdentifier);

            return new GetBarcodeLabelLinkedToShipmentResponse()
            {
                BarcodeEntityId = linkBarcodeShipment.BarcodeIdentifier.EntityId
            };
        }


        /// <summary>
        /// Links a barcode label to a consolidation, barcode first.
        /// </summary>
        public LinkBarcodeLabelToConsolidationResponse LinkBarcodeLabelToConsolidation(LinkBarcodeLabelToConsolidationRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier barcodeIdentifier = sequoiaSession.CreateEntityIdentifier(request.BarcodeId);
            IEntityIdentifier consolidationIdentifier = sequoiaSession.CreateEntityIdentifier(request.ConsolidationId);

            sequoiaSession.EventService.LinkBarcodeLabelToConsolidation(barcodeIdentifier, consolidationIdentifier);

            return new LinkBarcodeLabelToConsolidationResponse();
        }

        /// <summary>
        /// Removes the barcode-label–consolidation link.
        /// </summary>
        public UnlinkBarcodeLabelFromConsolidationResponse UnlinkBarcodeLabelFromConsolidation(UnlinkBarcodeLabelFromConsolidationRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier barcodeIdentifier = sequoiaSession.CreateEntityIdentifier(request.BarcodeId);
            IEntityIdentifier consolidationIdentifier = sequoiaSession.CreateEntityIdentifier(request.ConsolidationId);

            sequoiaSession.EventService.UnlinkBarcodeLabelFromConsolidation(barcodeIdentifier, consolidationIdentifier);

            return new UnlinkBarcodeLabelFromConsolidationResponse();
        }

        /// <summary>
        /// Consolidation counterpart of GetBarcodeLabelLinkedToShipment: it reads
        /// BarcodeIdentifier.EntityId from the ILinkBarcodeConsolidation record.
        /// </summary>
        public GetBarcodeLabelLinkedToConsolidationResponse GetBarcodeLabelLinkedToConsolidation(GetBarcodeLabelLinkedToConsolidationRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier consolidationIdentifier = sequoiaSession.CreateEntityIdentifier(request.ConsolidationId);

            ILinkBarcodeConsolidation linkBarcodeConsolidation = sequoiaSession.EventService.GetBarcodeLabelLinkedToConsolidation(consolidationIdentifier);

            return new GetBarcodeLabelLinkedToConsolidationResponse()
            {
                BarcodeEntityId = linkBarcodeConsolidation.BarcodeIdentifier.EntityId
            };
        }

        #endregion Linking Barcodes, Consolidations & Shipments

        #region Linking CSDs & Shipments or Consolidations

        /// <summary>
        /// Links a CSD declaration to a shipment, with the CSD identifier first and the shipment
        /// identifier second.
        /// </summary>
        public LinkCsdDeclarationToShipmentResponse LinkCsdDeclarationToShipment(LinkCsdDeclarationToShipmentRequest request)
        {
            //Build Event identifiers
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier csdEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.CsdId);
            IEntityIdentifier shipmentEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.ShipmentId);

            //Make Call to Link event
            sequoiaSession.EventService.LinkCsdDeclarationToShipment(csdEntityIdentifier, shipmentEntityIdentifier);

            return new LinkCsdDeclarationToShipmentResponse();
        }

        /// <summary>
        /// Removes the CSD–shipment link, with the same identifiers and order as the link call.
        /// </summary>
        public UnlinkCsdDeclarationFromShipmentResponse UnlinkCsdDeclarationFromShipment(UnlinkCsdDeclarationFromShipmentRequest request)
        {
            //Build Event identifiers
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier csdEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.CsdId);
            IEntityIdentifier shipmentEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.ShipmentId);

            sequoiaSession.EventService.UnlinkCsdDeclarationFromShipment(csdEntityIdentifier, shipmentEntityIdentifier);

            return new UnlinkCsdDeclarationFromShipmentResponse();
        }
        #region CsdConsignment

        /// <summary>
        /// Links a CSD declaration to a consignment. The consignment id comes from the request's
        /// ConsignmentId.
        /// </summary>
        public LinkCsdDeclarationToConsignmentResponse LinkCsdDeclarationToConsignment(LinkCsdDeclarationToConsignmentRequest request)
        {
            //Build Event identifiers
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier csdEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.CsdId);
            IEntityIdentifier consignmentEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.ConsignmentId);

            //Make Call to Link event
            sequoiaSession.EventService.LinkCsdDeclarationToConsignment(csdEntityIdentifier, consignmentEntityIdentifier);

            return new LinkCsdDeclarationToConsignmentResponse();
        }

        /// <summary>
        /// Removes the CSD–consignment link, with the CSD first.
        /// </summary>
        public UnlinkCsdDeclarationFromConsignmentResponse UnlinkCsdDeclarationFromConsignment(UnlinkCsdDeclarationFromConsignmentRequest request)
        {
            //Build Event identifiers
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier csdEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.CsdId);
            IEntityIdentifier consignmentEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.ConsignmentId);

            //Make Call to Unlink event
            sequoiaSession.EventService.UnlinkCsdDeclarationFromConsignment(csdEntityIdentifier, consignmentEntityIdentifier);

            return new UnlinkCsdDeclarationFromConsignmentResponse();
        }

        #endregion

        #region CsdConsolidation

        /// <summary>
        /// Links a CSD declaration to a consolidation.
        /// </summary>
        public LinkCsdDeclarationToConsolidationResponse LinkCsdDeclarationToConsolidation(LinkCsdDeclarationToConsolidationRequest request)
        {
            //Build Event identifiers
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier csdEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.CsdId);
            IEntityIdentifier consolidationIdentifier = sequoiaSession.CreateEntityIdentifier(request.ConsolidationId);

            //Make Call to Link event
            sequoiaSession.EventService.LinkCsdDeclarationToConsolidation(csdEntityIdentifier, consolidationIdentifier);

            return new LinkCsdDeclarationToConsolidationResponse();
        }

        /// <summary>
        /// Removes the CSD–consolidation link.
        /// </summary>
        public UnlinkCsdDeclarationFromConsolidationResponse UnlinkCsdDeclarationFromConsolidation(UnlinkCsdDeclarationFromConsolidationRequest request)
        {
            //Build Event identifiers
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier csdEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.CsdId);
            IEntityIdentifier consolidationIdentifier = sequoiaSession.CreateEntityIdentifier(request.ConsolidationId);

            sequoiaSession.EventService.UnlinkCsdDeclarationFromConsolidation(csdEntityIdentifier, consolidationIdentifier);

            return new UnlinkCsdDeclarationFromConsolidationResponse();
        }

        #endregion

        #region Jobs 
        /// <summary>
        /// Although the method name puts the job first, EventService.LinkJobToCsdDeclaration
        /// receives the CSD identifier first and the job identifier second. Keep this order when
        /// changing the call.
        /// </summary>
        public LinkJobToCsdDeclarationResponse LinkJobToCsdDeclaration(LinkJobToCsdDeclarationRequest request)
        {
            //Build Event identifiers
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier csdEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.CsdId);
            // The job identifier is built from the request's JobReferenceId.
            IEntityIdentifier jobEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobReferenceId);

            //Make Call to Link event
            sequoiaSession.EventService.LinkJobToCsdDeclaration(csdEntityIdentifier, jobEntityIdentifier);

            return new LinkJobToCsdDeclarationResponse();
        }

        /// <summary>
        /// The locals csdId and jobReferenceId hold identifiers, not raw ids. The CSD again goes
        /// first.
        /// </summary>
        public UnlinkJobFromCsdDeclarationResponse UnlinkJobFromCsdDeclaration(UnlinkJobFromCsdDeclarationRequest request)
        {
            //Build Event identifiers
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier csdId = sequoiaSession.CreateEntityIdentifier(request.CsdId);
            IEntityIdentifier jobReferenceId = sequoiaSession.CreateEntityIdentifier(request.JobReferenceId);

            //Make Call to Unlink event
            sequoiaSession.EventService.UnlinkJobFromCsdDeclaration(csdId, jobReferenceId);

            return new UnlinkJobFromCsdDeclarationResponse();
        }

        #endregion

        #region Jobs & Destinations

        /// <summary>
        /// Links a job to a destination, with the job identifier first.
        /// </summary>
        public LinkJobToDestinationResponse LinkJobToDestination(LinkJobToDestinationRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobId);
            IEntityIdentifier destinationIdentifier = sequoiaSession.CreateEntityIdentifier(request.DestinationId);

            sequoiaSession.EventService.LinkJobToDestination(jobIdentifier, destinationIdentifier);

            return new LinkJobToDestinationResponse();
        }

        /// <summary>
        /// Removes the job–destination link, built the same way as the link call.
        /// </summary>
        public UnlinkJobFromDestinationResponse UnlinkJobFromDestination(UnlinkJobFromDestinationRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobId);
            IEntityIdentifier destinationIdentifier = sequoiaSession.CreateEntityIdentifier(request.DestinationId);

            sequoiaSession.EventService.UnlinkJobFromDestination(jobIdentifier, destinationIdentifier);

            return new UnlinkJobFromDestinationResponse();
        }

        #endregion

        #region Linking Pin and Destinations to Shipment item(Job)

        /// <summary>
        /// Links a job to a destination global id. The global id is wrapped in an identifier like
        /// any other entity id, and the job comes from JobRefId.
        /// </summary>
        public LinkJobToDestinationGlobalIdResponse LinkJobToDestinationGlobalId(LinkJobToDestinationGlobalIdRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobRefId);
            IEntityIdentifier destinationIdentifier = sequoiaSession.CreateEntityIdentifier(request.DestinationGlobalId);
            sequoiaSession.EventService.LinkJobToDestinationGlobalId(jobIdentifier, destinationIdentifier);
            return new LinkJobToDestinationGlobalIdResponse();
        }

        /// <summary>
        /// Removes the job–destination-global-id link, with the same argument order.
        /// </summary>
        public UnlinkJobFromDestinationGlobalIdResponse UnlinkJobFromDestinationGlobalId(UnlinkJobFromDestinationGlobalIdRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobRefId);
            IEntityIdentifier destinationIdentifier = sequoiaSession.CreateEntityIdentifier(request.DestinationGlobalId);
            sequoiaSession.EventService.UnlinkJobFromDestinationGlobalId(jobIdentifier, destinationIdentifier);
            return new UnlinkJobFromDestinationGlobalIdResponse();
        }

        #endregion

        #region Linking oceanDocument and Shipment or Consolidation events

        /// <summary>
        /// Links an ocean document to a shipment, with the document first.
        /// </summary>
        public LinkOceanDocumentToShipmentResponse LinkOceanDocumentToShipment(LinkOceanDocumentToShipmentRequest request)
        {
            //Build Event identifiers
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier oceanDocumentEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.OceanDocumentId);
            IEntityIdentifier shipmentEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.ShipmentId);

            //Make Call to Link event
            sequoiaSession.EventService.LinkOceanDocumentToShipment(oceanDocumentEntityIdentifier, shipmentEntityIdentifier);

            return new LinkOceanDocumentToShipmentResponse();
        }

        /// <summary>
        /// Unlike the link method, the unlink builds both identifiers through
        /// EntityIdentifierConverterService.BuildIdentifier.
        /// </summary>
        public UnlinkOceanDocumentFromShipmentResponse UnlinkOceanDocumentFromShipment(UnlinkOceanDocumentFromShipmentRequest request)
        {
            //Build Event identifiers
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier oceanDocumentEntityIdentifier = sequoiaSession.EntityIdentifierConverterService.BuildIdentifier(request.OceanDocumentId);
            IEntityIdentifier shipmentEntityIdentifier = sequoiaSession.EntityIdentifierConverterService.BuildIdentifier(request.ShipmentId);

            sequoiaSession.EventService.UnlinkOceanDocumentFromShipment(oceanDocumentEntityIdentifier, shipmentEntityIdentifier);

            return new UnlinkOceanDocumentFromShipmentResponse();
        }

        /// <summary>
        /// Links an ocean document to a consolidation, using CreateEntityIdentifier.
        /// </summary>
        public LinkOceanDocumentToConsolidationResponse LinkOceanDocumentToConsolidation(LinkOceanDocumentToConsolidationRequest request)
        {
            //Build Event identifiers
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier oceanDocumentEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.OceanDocumentId);
            IEntityIdentifier consolidationEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.ConsolidationId);

            //Make Call to Link event
            sequoiaSession.EventService.LinkOceanDocumentToConsolidation(oceanDocumentEntityIdentifier, consolidationEntityIdentifier);

            return new LinkOceanDocumentToConsolidationResponse();
        }

        /// <summary>
        /// Removes the ocean-document–consolidation link. The identifiers are built with
        /// BuildIdentifier, as in the other ocean-document unlinks.
        /// </summary>
        public UnlinkOceanDocumentFromConsolidationResponse UnlinkOceanDocumentFromConsolidation(UnlinkOceanDocumentFromConsolidationRequest request)
        {
            //Build Event identifiers
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier oceanDocumentEntityIdentifier = sequoiaSession.EntityIdentifierConverterService.BuildIdentifier(request.OceanDocumentId);
            IEntityIdentifier consolidationEntityIdentifier = sequoiaSession.EntityIdentifierConverterService.BuildIdentifier(request.ConsolidationId);

            sequoiaSession.EventService.UnlinkOceanDocumentFromConsolidation(oceanDocumentEntityIdentifier, consolidationEntityIdentifier);

            return new UnlinkOceanDocumentFromConsolidationResponse();
        }

        /// <summary>
        /// Links an ocean document to a job taken from the request's JobId.
        /// </summary>
        public LinkOceanDocumentToJobResponse LinkOceanDocumentToJob(LinkOceanDocumentToJobRequest request)
        {
            //Build Event identifiers
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier oceanDocumentEntityIdentifier = sequoiaSession.CreateEntityIdentifier(request.OceanDocumentId);
            IEntityIdentifier jobIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobId);

            sequoiaSession.EventService.LinkOceanDocumentToJob(oceanDocumentEntityIdentifier, jobIdentifier);

            return new LinkOceanDocumentToJobResponse();
        }

        /// <summary>
        /// Removes the ocean-document–job link. The job here is taken from the request's ParentId,
        /// not JobId.
        /// </summary>
        public UnlinkOceanDocumentFromJobResponse UnlinkOceanDocumentFromJob(UnlinkOceanDocumentFromJobRequest request)
        {
            //Build Event identifiers
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier oceanDocumentEntityIdentifier = sequoiaSession.EntityIdentifierConverterService.BuildIdentifier(request.OceanDocumentId);
            IEntityIdentifier jobIdentifier = sequoiaSession.EntityIdentifierConverterService.BuildIdentifier(request.ParentId);

            sequoiaSession.EventService.UnlinkOceanDocumentFromJob(oceanDocumentEntityIdentifier, jobIdentifier);

            return new UnlinkOceanDocumentFromJobResponse();
        }
        #endregion

        #region Linking job costings

        /// <summary>
        /// Finds the job costing header for a parent entity in two steps: first the job header
        /// associated with the parent, then the job costing header for the parent and that job
        /// header. When the first step finds nothing, an empty response is returned instead of
        /// null, unlike most lookups here.
        /// </summary>
        public GetJobCostingHeaderIdentifierAssociatedToParentResponse GetJobCostingHeaderIdentifierAssociatedToParent(GetJobCostingHeaderIdentifierAssociatedToParentRequest request)
        {
            // The session is scoped to the job-header operating-plan repository by type.
            ISequoiaSession sequoiaSession = request.WithPersistedDomainRepository<IJobHeaderOperatingPlanRepository>();
            var jobHeaderIdentifier = sequoiaSession.EventService.GetJobIdentifierAssociatedToParent(request.ParentIdentifier);
            // For example, a parent with no associated job header returns a response whose
            // identifier fields keep their default values, and the second lookup is skipped.
            if (jobHeaderIdentifier == null)
                return sequoiaSession.CreateResponse<GetJobCostingHeaderIdentifierAssociatedToParentResponse>();

            // The second lookup receives both the raw parent identifier and the job header
            // identifier found by the first step.
            var jobCostingHeaderIdentifier = sequoiaSession.EventService.GetJobCostingHeaderIdentifierAssociatedToParent(request.ParentIdentifier, jobHeaderIdentifier);
            var response = sequoiaSession.CreateResponse<GetJobCostingHeaderIdentifierAssociatedToParentResponse>();

            // JobCostingHeaderIdentifier gets the costing header's EntityId, while
            // JobCostingHeaderIdentifierNotFlagged gets the EntityId of the job header from the
            // first step.
            response.JobCostingHeaderIdentifier = jobCostingHeaderIdentifier.EntityId;
            response.JobCostingHeaderIdentifierNotFlagged = jobHeaderIdentifier.EntityId;

            return response;
        }

        /// <summary>
        /// EventService receives only the job identifier; no second entity is supplied.
        /// </summary>
        public LinkJobCostingGlobalIdToJobResponse LinkJobCostingGlobalIdToJob(LinkJobCostingGlobalIdToJobRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobIdentifier);

            sequoiaSession.EventService.LinkJobCostingGlobalIdToJob(jobIdentifier);

            return new LinkJobCostingGlobalIdToJobResponse();
        }
        /// <summary>
        /// Links a job costing header to its parent, with the header identifier first.
        /// </summary>
        public LinkJobCostingHeaderToParentResponse LinkJobCostingHeaderToParent(LinkJobCostingHeaderToParentRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobCostingHeaderIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobCostingHeaderIdentifier);
            IEntityIdentifier jobCostingParentIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobCostingParentIdentifier);

            sequoiaSession.EventService.LinkJobCostingHeaderToParent(jobCostingHeaderIdentifier, jobCostingParentIdentifier);

            return new LinkJobCostingHeaderToParentResponse();
        }

        /// <summary>
        /// Links a job costing header to a shipment. The request property JobCostingHeaderIdenfier
        /// is used as it is spelled on the request type.
        /// </summary>
        public LinkJobCostingHeaderToShipmentResponse LinkJobCostingHeaderToShipment(LinkJobCostingHeaderToShipmentRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobCostingHeaderIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobCostingHeaderIdenfier);
            IEntityIdentifier shipmentIdentifier = sequoiaSession.CreateEntityIdentifier(request.ShipmentIdentifier);

            sequoiaSession.EventService.LinkJobCostingHeaderToShipment(jobCostingHeaderIdentifier, shipmentIdentifier);

            return new LinkJobCostingHeaderToShipmentResponse();
        }
        /// <summary>
        /// Links a job costing header to a consolidation, using the same JobCostingHeaderIdenfier
        /// property.
        /// </summary>
        public LinkJobCostingHeaderToConsolidationResponse LinkJobCostingHeaderToConsolidation(LinkJobCostingHeaderToConsolidationRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobCostingHeaderIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobCostingHeaderIdenfier);
            IEntityIdentifier consolidationIdentifier = sequoiaSession.CreateEntityIdentifier(request.ConsolidationIdentifier);

            sequoiaSession.EventService.LinkJobCostingHeaderToConsolidation(jobCostingHeaderIdentifier, consolidationIdentifier);

            return new LinkJobCostingHeaderToConsolidationResponse();
        }

        /// <summary>
        /// Passes only the movement identifier to EventService.
        /// </summary>
        public LinkJobCostingMovementIdToMovementResponse LinkJobCostingMovementIdToMovement(LinkJobCostingMovementIdToMovementRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier movementIdentifier = sequoiaSession.CreateEntityIdentifier(request.MovementIdentifier);

            sequoiaSession.EventService.LinkJobCostingMovementIdToMovement(movementIdentifier);

            return new LinkJobCostingMovementIdToMovementResponse();
        }

        /// <summary>
        /// Links a job-costing movement to a shipment, with the movement first.
        /// </summary>
        public LinkJobCostingMovementToShipmentResponse LinkJobCostingMovementToShipment(LinkJobCostingMovementToShipmentRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier movementIdentifier = sequoiaSession.CreateEntityIdentifier(request.MovementIdentifier);
            IEntityIdentifier shipmentIdentifier = sequoiaSession.CreateEntityIdentifier(request.ShipmentIdentifier);

            sequoiaSession.EventService.LinkJobCostingMovementToShipment(movementIdentifier, shipmentIdentifier);

            return new LinkJobCostingMovementToShipmentResponse();
        }

        /// <summary>
        /// Links a job-costing movement to a consolidation, with the movement first.
        /// </summary>
        public LinkJobCostingMovementToConsolidationResponse LinkJobCostingMovementToConsolidation(LinkJobCostingMovementToConsolidationRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier movementIdentifier = sequoiaSession.CreateEntityIdentifier(request.MovementIdentifier);
            IEntityIdentifier consolidationIdentifier = sequoiaSession.CreateEntityIdentifier(request.ConsolidationIdentifier);

            sequoiaSession.EventService.LinkJobCostingMovementToConsolidation(movementIdentifier, consolidationIdentifier);

            return new LinkJobCostingMovementToConsolidationResponse();
        }

        /// <summary>
        /// Passes only the movement identifier, as LinkJobCostingMovementIdToMovement does.
        /// </summary>
        public LinkJobCostingAgentInventoryToMovementResponse LinkJobCostingAgentInventoryToMovement(LinkJobCostingAgentInventoryToMovementRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier movementIdentifier = sequoiaSession.CreateEntityIdentifier(request.MovementIdentifier);

            sequoiaSession.EventService.LinkJobCostingAgentInventoryToMovement(movementIdentifier);

            return new LinkJobCostingAgentInventoryToMovementResponse();
        }

        /// <summary>
        /// Passes only the agent inventory identifier to EventService.
        /// </summary>
        public LinkJobCostingAgentInventoryToJobResponse LinkJobCostingAgentInventoryToJob(LinkJobCostingAgentInventoryToJobRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier agentInventoryIdentifier = sequoiaSession.CreateEntityIdentifier(request.AgentInventoryIdentifier);
            sequoiaSession.EventService.LinkJobCostingAgentInventoryToJob(agentInventoryIdentifier);

            return new LinkJobCostingAgentInventoryToJobResponse();
        }

        /// <summary>
        /// Links a job costing header to a QUANEBEX inventory, with the header first. The request
        /// property is named QUANEBEXInventoryIdentifier.
        /// </summary>
        public LinkJobCostingQUANEBEXInventoryToJobResponse LinkJobCostingQUANEBEXInventoryToJob(LinkJobCostingQUANEBEXInventoryToJobRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobCostingHeaderIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobCostingHeaderIdentifier);
            IEntityIdentifier quanebexInventoryIdentifier = sequoiaSession.CreateEntityIdentifier(request.QUANEBEXInventoryIdentifier);
            sequoiaSession.EventService.LinkJobCostingQUANEBEXInventoryToJob(jobCostingHeaderIdentifier, quanebexInventoryIdentifier);

            return new LinkJobCostingQUANEBEXInventoryToJobResponse();
        }

        /// <summary>
        /// Deletes a job costing through EventService, given only its header identifier, and
        /// returns an empty response.
        /// </summary>
        public DeleteJobCostingResponse DeleteJobCosting(DeleteJobCostingRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobCostingHeaderIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobCostingHeaderIdentifier);
            sequoiaSession.EventService.DeleteJobCosting(jobCostingHeaderIdentifier);

            return new DeleteJobCostingResponse();
        }

        #endregion

        #region Linking Declarations and  Delivery Notes

        /// <summary>
        /// Passes the request's DeliveryNoteId and ShipmentId to
        /// EventService.LinkDeliveryNoteToConsignment. The locals named declarationIdentifier and
        /// consolidationIdentifier hold those two ids, in that order.
        /// </summary>
        public LinkDeclarationItemToRemovalsResponse LinkDeclarationItemToRemovals(LinkDeclarationItemToRemovalsRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier declarationIdentifier = sequoiaSession.CreateEntityIdentifier(request.DeliveryNoteId);
            IEntityIdentifier consolidationIdentifier = sequoiaSession.CreateEntityIdentifier(request.ShipmentId);

            sequoiaSession.EventService.LinkDeliveryNoteToConsignment(declarationIdentifier, consolidationIdentifier);

            return new LinkDeclarationItemToRemovalsResponse();
        }

        #endregion Linking Declarations and  Delivery Notes

        #region Linking JobCosting services to  Delivery Notes and CollectionNotes

        /// <summary>
        /// Links a job costing service to a delivery note, with the job costing identifier first.
        /// </summary>
        public LinkJobCostingServiceToDeliveryNoteResponse LinkJobCostingServiceToDeliveryNote(LinkJobCostingServiceToDeliveryNoteRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobCostingIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobCostingIdentifier);
            IEntityIdentifier deliveryNoteIdentifier = sequoiaSession.CreateEntityIdentifier(request.DeliveryNoteIdentifier);

            sequoiaSession.EventService.LinkJobCostingServiceToDeliveryNote(jobCostingIdentifier, deliveryNoteIdentifier);

            return new LinkJobCostingServiceToDeliveryNoteResponse();
        }

        /// <summary>
        /// Links a job costing service to a collection note, with the job costing identifier first.
        /// </summary>
        public LinkJobCostingServiceToCollectionNoteResponse LinkJobCostingServiceToCollectionNote(LinkJobCostingServiceToCollectionNoteRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobCostingIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobCostingIdentifier);
            IEntityIdentifier collectionNoteIdentifier = sequoiaSession.CreateEntityIdentifier(request.CollectionNoteIdentifier);

            sequoiaSession.EventService.LinkJobCostingServiceToCollectionNote(jobCostingIdentifier, collectionNoteIdentifier);

            return new LinkJobCostingServiceToCollectionNoteResponse();
        }

        /// <summary>
        /// Removes the job-costing–delivery-note link, with the same order as the link call.
        /// </summary>
        public UnlinkJobCostingServiceFromDeliveryNoteResponse UnlinkJobCostingServiceFromDeliveryNote(UnlinkJobCostingServiceFromDeliveryNoteRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobCostingIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobCostingIdentifier);
            IEntityIdentifier deliveryNoteIdentifier = sequoiaSession.CreateEntityIdentifier(request.DeliveryNoteIdentifier);

            sequoiaSession.EventService.UnlinkJobCostingServiceFromDeliveryNote(jobCostingIdentifier, deliveryNoteIdentifier);

            return new UnlinkJobCostingServiceFromDeliveryNoteResponse();
        }

        /// <summary>
        /// Removes the job-costing–collection-note link.
        /// </summary>
        public UnlinkJobCostingServiceFromCollectionNoteResponse UnlinkJobCostingServiceFromCollectionNote(UnlinkJobCostingServiceFromCollectionNoteRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            IEntityIdentifier jobCostingIdentifier = sequoiaSession.CreateEntityIdentifier(request.JobCostingIdentifier);
            IEntityIdentifier collectionNoteIdentifier = sequoiaSession.CreateEntityIdentifier(request.CollectionNoteIdentifier);

            sequoiaSession.EventService.UnlinkJobCostingServiceFromCollectionNote(jobCostingIdentifier, collectionNoteIdentifier);

            return new UnlinkJobCostingServiceFromCollectionNoteResponse();
        }

        #endregion

        #region Linking ICS Declarations and CDS Declarations

        /// <summary>
        /// Links a CDS declaration to an ICS declaration. Both identifiers are built first, ICS and
        /// then CDS, but EventService receives the CDS identifier as its first argument.
        /// </summary>
        public LinkCdsDeclarationToIcsDeclarationResponse LinkCdsDeclarationToIcsDeclaration(LinkCdsDeclarationToIcsDeclarationRequest request)
        {
            ISequoiaSession sequoiaSession = request;

            IEntityIdentifier icsDeclarationIdentifier = sequoiaSession.CreateEntityIdentifier(request.IcsDeclarationId);
            IEntityIdentifier cdsDeclarationIdentifier = sequoiaSession.CreateEntityIdentifier(request.CdsDeclarationId);

            // The argument order is CDS first and ICS second, the reverse of the order in which
            // they were built.
            sequoiaSession.EventService.LinkCdsDeclarationToIcsDeclaration(cdsDeclarationIdentifier, icsDeclarationIdentifier);

            return new LinkCdsDeclarationToIcsDeclarationResponse();
        }

        /// <summary>
        /// Unlinking needs only the CDS identifier; no ICS identifier is built or passed.
        /// </summary>
        public UnlinkCdsDeclarationFromIcsDeclarationResponse UnlinkCdsDeclarationFromIcsDeclaration(UnlinkCdsDeclarationFromIcsDeclarationRequest request)
        {
            ISequoiaSession sequoiaSession = request;

            IEntityIdentifier cdsDeclarationIdentifier = sequoiaSession.CreateEntityIdentifier(request.CdsDeclarationId);

            sequoiaSession.EventService.UnlinkCdsDeclarationFromIcsDeclaration(cdsDeclarationIdentifier);

            return new UnlinkCdsDeclarationFromIcsDeclarationResponse();
        }

        #endregion

        //---- Temporary Methods added to avoid 'no method in contract to implement that is not yet supported' error.....

        #region Tact Entity

        public LinkShipmentToTactEntityResponse LinkShipmentToTactEntity(LinkShipmentToTactEntityRequest request)
        {
            // Builds the response through the session and returns it without any EventService
            // call, so no link is recorded.
            ISequoiaSession sequoiaSession = request;
            return sequoiaSession.CreateResponse<LinkShipmentToTactEntityResponse>();
        }

        /// <summary>
        /// Same as LinkShipmentToTactEntity: it returns a session-created response and makes no
        /// EventService call.
        /// </summary>
        public UnlinkShipmentFromTactEntityResponse UnlinkShipmentFromTactEntity(UnlinkShipmentFromTactEntityRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            return sequoiaSession.CreateResponse<UnlinkShipmentFromTactEntityResponse>();
        }

        /// <summary>
        /// Returns a session-created response only; the request's ids are not read.
        /// </summary>
        public LinkJobToTactEntityResponse LinkJobToTactEntity(LinkJobToTactEntityRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            return sequoiaSession.CreateResponse<LinkJobToTactEntityResponse>();
        }

        /// <summary>
        /// Returns a session-created response only.
        /// </summary>
        public UnlinkJobFromTactEntityResponse UnlinkJobFromTactEntity(UnlinkJobFromTactEntityRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            return sequoiaSession.CreateResponse<UnlinkJobFromTactEntityResponse>();
        }

        /// <summary>
        /// Returns a session-created response without touching EventService.
        /// </summary>
        public LinkJobCostingHeaderToTactEntityResponse LinkJobCostingHeaderToTactEntity(LinkJobCostingHeaderToTactEntityRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            return sequoiaSession.CreateResponse<LinkJobCostingHeaderToTactEntityResponse>();
        }

        /// <summary>
        /// Returns a session-created response without touching EventService.
        /// </summary>
        public UnlinkJobCostingHeaderFromTactEntityResponse UnlinkJobCostingHeaderFromTactEntity(UnlinkJobCostingHeaderFromTactEntityRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            return sequoiaSession.CreateResponse<UnlinkJobCostingHeaderFromTactEntityResponse>();
        }

        /// <summary>
        /// Returns a session-created response; nothing is linked to an import procedure code.
        /// </summary>
        public LinkCsdDeclarationToImportProcedureCodeResponse LinkCsdDeclarationToImportProcedureCode(LinkCsdDeclarationToImportProcedureCodeRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            return sequoiaSession.CreateResponse<LinkCsdDeclarationToImportProcedureCodeResponse>();
        }

        /// <summary>
        /// Returns a session-created response; nothing is unlinked.
        /// </summary>
        public UnlinkCsdDeclarationFromImportProcedureCodeResponse UnlinkCsdDeclarationFromImportProcedureCode(UnlinkCsdDeclarationFromImportProcedureCodeRequest request)
        {
            ISequoiaSession sequoiaSession = request;
            return sequoiaSession.CreateResponse<UnlinkCsdDeclarationFromImportProcedureCodeResponse>();
        }

        #endregion Tact Entity
        #endregion

        #region UnLink CSD Declarations - not linked previously

        /// <summary>
        /// Removes the link between a CSD declaration and a job. ParentId becomes the job
        /// identifier and EntityId the declaration identifier, both through BuildIdentifier.
        /// EventService.UnlinkCdsDeclarationFromJob receives the declaration first and the job
        /// second.
        /// </summary>
        public UnlinkCsdDeclarationFromJobResponse UnlinkCsdDeclarationFromJob(UnlinkCsdDeclarationFromJobRequest request)
        {
            ISequoiaSession sequoiaSession = request;

            IEntityIdentifier jobIdentifier = sequoiaSession.EntityIdentifierConverterService.BuildIdentifier(request.ParentId);
            IEntityIdentifier cdsDeclarationIdentifier = sequoiaSession.EntityIdentifierConverterService.BuildIdentifier(request.EntityId);

            sequoiaSession.EventService.UnlinkCdsDeclarationFromJob(cdsDeclarationIdentifier, jobIdentifier);

            return new UnlinkCsdDeclarationFromJobResponse();
        }

        #endregion
        #endregion
    }
}
