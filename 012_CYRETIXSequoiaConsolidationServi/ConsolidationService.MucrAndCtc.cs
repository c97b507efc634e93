/*
 * Handles both halves of closing a consolidation's MUCR, plus a paged lookup of consolidations for
 * CTC movements. CloseConsolidationMucr only records a pending close: the consolidation id and a
 * wait period 30 seconds ahead, upserted through m_DataProvider. AfterConsolidationMucrClosed
 * works through a fixed sequence. It moves the consolidation to the consolidationFinalisedStateId
 * value if needed, then publishes 'consolidationFinalisationStateUpdated'. It then deletes the
 * pending-close record, updates associated shipments, expires the 'MucrClosure_' cache entry and
 * starts a print process in the orchestration engine. GetAvailableConsolidationsForCtcMovement
 * passes a query and paging key to the data provider and copies each returned row into a DTO.
 */
namespace CYRETIX.Sequoia.ConsolidationService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using CYRETIX.Sequoia.Common.AopPatterns;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.ConsolidationService.Model;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Server.Client.CacheService;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using Omu.ValueInjecter;

    public partial class ConsolidationService : IConsolidationService
    {
        /// <summary>
        /// Finalises the consolidation after its MUCR has been closed and updates the related shipments.
        /// </summary>
        /// <param name="request">The request dto containing the identifier of the consolidation whose MUCR was closed.</param>
        /// <returns>The response dto</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        [CheckAuthenticationAspect("Mucr", "Close")]
        public AfterConsolidationMucrClosedResponse AfterConsolidationMucrClosed(AfterConsolidationMucrClosedRequest request)
        {
            // The DTO identifier is mapped once; the resulting domain identifier feeds the
            // data-provider calls, the published payload, the shipment update and the
            // orchestration call.
            var consolidationIdentifier = request.ConsolidationIdentifier.ToDomain(this.m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Received request to AfterConsolidationMucrClosed for Consolidation with id: [{0}]", consolidationIdentifier.Id));

            // get consolidation first.
            Logger.Debug(x => x.Message("Calling data provider to GetConsolidation for Consolidation with id: [{0}]", consolidationIdentifier.Id));
            var consolidationToUpdate = m_DataProvider.GetConsolidation(consolidationIdentifier.Id);

            // A missing or soft-deleted consolidation ends the call with an empty response. None
            // of the later steps run: no publish, no cleanup of the pending close, no shipment
            // update and no print.
            if (consolidationToUpdate == null || consolidationToUpdate.IsDeleted)
            {
                Logger.Debug(x => x.Message("GetConsolidation for Consolidation with id: [{0}] retrieved deleted record. Nothing to update.", consolidationIdentifier.Id));
                return new AfterConsolidationMucrClosedResponse { };
            }

            var consolidationFinalisedStateId = Guid.Parse("06B1694F-6C97-46A6-BE0F-9E4B00E27B61");

            // The state is written only when it differs, so a repeated call does not rewrite the
            // state. Every other step below still runs on each call.
            if (consolidationToUpdate.ConsolidationStateId != consolidationFinalisedStateId)
            {
                this.UpdateConsolidationState(consolidationToUpdate, consolidationFinalisedStateId);
            }

            Logger.Debug(x => x.Message("Calling publication service to publish 'consolidationFinalisationStateUpdated' event for Consolidation with id: [{0}]", consolidationIdentifier.Id));
            // The payload is the serialised consolidation identifier, and it is published after
            // the state update so listeners see the new state.
            var consolidationIdentifierBuffer = consolidationIdentifier.BinarySerializeObject();
            this.PublishPublicationMessage(consolidationIdentifierBuffer, "consolidationFinalisationStateUpdated");

            // delete the MUCR close details
            Logger.Debug(x => x.Message("Calling data provider to DeleteConsolidationMucrClose details for Consolidation with id: [{0}]", consolidationIdentifier.Id));
            // This removes the pending-close record that CloseConsolidationMucr upserted for the
            // same consolidation id.
            m_DataProvider.DeleteConsolidationMucrClose(consolidationIdentifier.Id);

            // A fixed process id is passed on to UpdateAssociatedShipments as it stands.
            var orchestrationEngineServerProcessId = Guid.Parse("BA389D19-F453-4D10-ADAA-9E79011F884C");

            // Update the shipment state also
            UpdateAssociatedShipments(consolidationIdentifier, orchestrationEngineServerProcessId,  consolidationToUpdate.ModifiedBy ?? consolidationToUpdate.CreatedBy, null);

            // expire the cached MUCR closure record
            Logger.Debug(x => x.Message("Calling caching service to expire record Consolidation with id: [{0}] and Master UCR: [{1}]", consolidationIdentifier.Id, consolidationToUpdate.MasterUcr));
            // The key is the literal prefix joined to the consolidation's MasterUcr. For example,
            // a MasterUcr of ABC123 gives the key MucrClosure_ABC123.
            var cacheKey = string.Format("MucrClosure_{0}", consolidationToUpdate.MasterUcr);
            this.CacheServiceClient.Expire(cacheKey);

            // call orchestration engine
            var processUrl = "process://print.consolidationadsreport.report";
            // The user passed on is the last modifier, or the creator when ModifiedBy is null.
            // This is the same fallback used for the shipment update above.
            InvokeOrchestrationEngineServerProcess(consolidationIdentifier, processUrl, consolidationToUpdate.ModifiedBy ?? consolidationToUpdate.CreatedBy);

            // An empty response is returned whether or not the state actually changed.
            return new AfterConsolidationMucrClosedResponse { };
        }

        /// <summary>
        /// Records a request to close the consolidation's MUCR after a wait period.
        /// </summary>
        /// <param name="request">The request dto containing the identifier of the consolidation to close</param>
        /// <returns>The response dto</returns>
        [EventRaiser]
        [RunAsSequoiaUser]
        [OperationBehavior(TransactionScopeRequired = false)]
        public CloseConsolidationMucrResponse CloseConsolidationMucr(CloseConsolidationMucrRequest request)
        {
            // Nothing is closed here. The request only becomes a stored record that carries a wait
            // period.
            var consolidationIdentifier = request.ConsolidationIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Received request to CloseConsolidationMucr for Consolidation with id: [{0}]", consolidationIdentifier.Id));

            Logger.Debug(x => x.Message("Invoking data provider to Update Consolidation MUCR Close Details.", new object[] { }));
            // DateTime.Now is local server time, not UTC. A request at 14:00:00 gives a WaitPeriod
            // of 14:00:30, so anything comparing against it must use the same local clock.
            var waitPeriod = DateTime.Now.AddSeconds(30);
            var consolidationMucrCloseData = new ConsolidationMucrCloseData { ConsolidationId = consolidationIdentifier.Id, WaitPeriod = waitPeriod };
            // The upsert is keyed by the consolidation id, the same key that
            // AfterConsolidationMucrClosed later uses to delete the record.
            m_DataProvider.UpsertConsolidationMucrClose(consolidationMucrCloseData);

            return new CloseConsolidationMucrResponse { };
        }
        
        /// <summary>
        /// Gets a page of consolidations available for a CtcMovement.
        /// </summary>
        /// <param name="request">The request dto with the query and paging key</param>
        /// <returns>The response dto</returns>
        [EventRaiser]
        [RunAsSequoiaUser]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetAvailableConsolidationsForCtcMovementResponse GetAvailableConsolidationsForCtcMovement(GetAvailableConsolidationsForCtcMovementRequest request)
        {
            Logger.Info(x => x.Message("Received request to get available consolidations for a CtcMovement - using paging key [{0}]", request.NextPage));

            // Both the query and the paging key pass straight to the data provider, which returns
            // one page together with an IsLastPage flag.
            var returnedConsolidations = this.m_DataProvider.GetAvailableConsolidationsForCtcMovement(request.SequoiaQuery.ToDomain(), request.NextPage);

            var response = new GetAvailableConsolidationsForCtcMovementResponse();
            var responseUnassignedConsolidations = new List<ConsolidationForCtcMovementDto>();

            foreach (var unassignedConsolidation in returnedConsolidations.Consolidations)
            {
                var consolidationForCtcMovementDto = new ConsolidationForCtcMovementDto();
                // InjectFrom copies the properties whose names and types match between the row and
                // the DTO.
                consolidationForCtcMovementDto.InjectFrom(unassignedConsolidation);
                // InternalRef is set by hand because its name differs from the source's
                // InternalReference, so InjectFrom would not copy it.
                consolidationForCtcMovementDto.InternalRef = unassignedConsolidation.InternalReference;

                responseUnassignedConsolidations.Add(consolidationForCtcMovementDto);
            }

            response.UnassignedConsolidations = responseUnassignedConsolidations;
            // IsLastPage tells the caller whether to send another request with the next paging
            // key.
            response.IsLastPage = returnedConsolidations.IsLastPage;

            // The count logged is the number of rows on this page, not the total number of
            // matches.
            Logger.Info(x => x.Message("Returning [{0}] matching consolidations", response.UnassignedConsolidations.Count));
            return response;
        }
    }
}
