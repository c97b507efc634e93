/*
 * Holds private operations of the shipment WCF service that search for shipments still open for
 * finalisation, finalise a shipment, detach pending shipment DUCRs from a consolidation, and carry
 * out the follow-up work once a shipment's MUCR has closed. Each operation turns request DTOs into
 * domain values through mappers backed by the shared m_DomainEntitiesProvider, then reads or
 * writes through m_DataProvider or hands off to helpers and service clients on the rest of the
 * partial class. Each operation returns a new response object, and the search response is the only
 * one that carries data.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.ServiceModel;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using static CYRETIX.Common.Utilities;

using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

using CYRETIX.Sequoia.Common;

using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.ShipmentService.FinaliseShipmentImpl;

using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.ShipmentService
{
    /// <summary>
    ///     Exposes CRUD operations for the Shipment
    /// </summary>
    public partial class ShipmentService : IShipmentService
    {
        /// <summary>
        ///     Gets all not finalised shipments which match searche criteria
        /// </summary>
        /// <param name="request">
        ///     The request.
        /// </param>
        /// <returns>
        ///     The <see cref="GetFinalisableShipmentsResponse" />
        /// </returns>
        private GetFinalisableShipmentsResponse GetFinalisableShipments2(GetFinalisableShipmentsRequest request)
        {
            // The DTO shipment type is mapped to its domain lookup so that its Id can be sent to
            // the data provider and its Description can be logged.
            var shipmentType =
                ShipmentTypeLookupDtoMapper.ToDomain(request.ShipmentType, m_DomainEntitiesProvider);
            // A null master or house reference becomes an empty string, so the data provider never
            // receives null for these criteria.
            var masterToMatchOn = request.Master ?? string.Empty;
            var houseToMatchOn = request.House ?? string.Empty;

            Logger.Debug(m => m.Message($"A request has been received to GetFinalisableShipments for ShipmentType: [{shipmentType.Description}]" +
                               $"for Master: [{masterToMatchOn}] and House: [{houseToMatchOn}]. Invoking data provider to fetch finalisable shipments"));


            var matchingShipments = m_DataProvider.GetFinalisableShipments(shipmentType.Id, masterToMatchOn, houseToMatchOn);

            Logger.Debug(m => m.Message($"Found {matchingShipments.Count} shipments for given search criteria"));

            // If the provider returns no rows, the response holds an empty list rather than null.
            // Otherwise each row is converted by GetShipmentDtoFromShipmentData, in the order the
            // provider returned them.
            return new GetFinalisableShipmentsResponse
            {
                Shipments = (matchingShipments != null && matchingShipments.Any()
                    ? matchingShipments.Select(GetShipmentDtoFromShipmentData).ToList()
                    : new List<ShipmentDto>())
            };
        }

        /// <summary>
        ///     Directs the request towards the FinaliseShipmentImplementation
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        ///     The <see cref="FinaliseShipmentResponse" />
        /// </returns>
        private FinaliseShipmentResponse FinaliseShipment2(FinaliseShipmentRequest request)
        {
            Logger.Debug(m => m.Message("Received request to finalise shipment matching shipment ID: [{0}].",
                request.ShipmentIdentifier.EntityId));

            // A new implementation object is built for every request and given this service's data
            // provider, lookup service, client factory and identity service, so it holds no state
            // between calls.
            var finaliseShipmentImplementation = new FinaliseShipmentImplementation(m_DataProvider,
                m_DomainEntitiesProvider, this.m_LookupService, this.m_ServiceClientFactory,
                this.m_ClientIdentityService);

            finaliseShipmentImplementation.FinaliseShipment(request.ShipmentIdentifier);

            // The response carries no data, so the caller learns of success only because the call
            // returns.
            return new FinaliseShipmentResponse();
        }

        /// <summary>
        ///     Disassociates the shipment ducr from ilaca
        /// </summary>
        /// <param name="request">
        ///     The request.
        /// </param>
        /// <returns>
        ///     The <see cref="DisassociatePendingShipmentDucrsFromConsolidationResponse" />
        /// </returns>
        private DisassociatePendingShipmentDucrsFromConsolidationResponse DisassociatePendingShipmentDucrsFromConsolidation2(
            DisassociatePendingShipmentDucrsFromConsolidationRequest request)
        {
            // The mapped identifier's Id is the value logged here and passed on to whichever path
            // runs below.
            var consolidationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ConsolidationIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(m => m.Message("A request has been received to Disassociate Pending Shipment Ducrs From Consolidation for ConsolidationIdentifier: [{0}]",
                consolidationIdentifier.Id));

            // When this flag is on, the disassociation is handled directly and the method returns
            // early, so no credential or user lookup takes place.
            if (IsPhase1ILEMessagingEnabled())
            {
                HandleDisassociationFromConsolidation(consolidationIdentifier);
                return new DisassociatePendingShipmentDucrsFromConsolidationResponse();
            }

            // start the ilaca workflow
            Logger.Debug(m => m.Message("Retrieving GetCredentialFromOperationContext"));
            // The credential is read from the current WCF operation context, so this path relies
            // on running inside a service call. It has to be read before GetUserData, which takes
            // it as input.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            Logger.Debug(m => m.Message("Retrieving GetUserData"));
            var userInformation = GetUserData(credential);

            // The workflow receives the caller's user data along with the consolidation, which is
            // why that data is gathered first.
            InvokeDisassociationShipmentWorkflow(consolidationIdentifier, userInformation);
            return new DisassociatePendingShipmentDucrsFromConsolidationResponse();
        }


        /// <summary>
        ///     Update shipment and publish shipmentFinalisationStateUpdated event.
        /// </summary>
        /// <param name="request">
        ///     The request.
        /// </param>
        /// <returns>
        ///     The <see cref="AfterShipmentMucrClosedResponse" />.
        /// </returns>
        private AfterShipmentMucrClosedResponse AfterShipmentMucrClosed2(AfterShipmentMucrClosedRequest request)
        {
            var shipmentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ShipmentIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(m => m.Message("Received request to AfterShipmentMucrClosed for Shipment with id: [{0}]", shipmentIdentifier.Id));

            Logger.Debug(m => m.Message("Calling data provider to GetShipment for Shipment with id: [{0}]", shipmentIdentifier.Id));

            var shipmentToUpdate = this.m_DataProvider.GetShipmentById(shipmentIdentifier.Id);

            // A missing or soft-deleted shipment ends the call early, so no event is published, no
            // MUCR-close record is deleted, no cache entry is expired and no report process is
            // started.
            if (shipmentToUpdate == null || shipmentToUpdate.IsDeleted)
            {
                Logger.Debug(m => m.Message("GetShipment for Shipment with id: [{0}] retrieved deleted record. Nothing to update.", shipmentIdentifier.Id));
                return new AfterShipmentMucrClosedResponse();
            }

            // Only update it, if this record is anything other than "Finalise"

            if (shipmentToUpdate.ShipmentStateId != Guid.Parse("BA389D19-F453-4D10-ADAA-9E79011F884C"))
            {
                // The state is set to the same literal it was just compared with. A repeated call
                // for a shipment already in that state therefore skips both the update and the
                // job-task completion, while every step below still runs.
                UpdateShipmentState(shipmentToUpdate, Guid.Parse("BA389D19-F453-4D10-ADAA-9E79011F884C"));
                this.JobServiceClient.SetCompletionStateOfJobTask(shipmentIdentifier, isCompleted: true);
            }

            Logger.Debug(m => m.Message("Calling publication service to publish 'shipmentFinalisationStateUpdated' event for Shipment with id: [{0}]", shipmentIdentifier.Id));
            // The payload is the binary-serialised shipment identifier, not the shipment record.
            var serializedShipment = shipmentIdentifier.BinarySerializeObject();
            PublishPublicationMessage(serializedShipment, "shipmentFinalisationStateUpdated");

            Logger.Debug(m => m.Message("Calling data provider to DeleteShipmentMucrClose details for Shipment with id: [{0}]", shipmentIdentifier.Id));
            // This runs after the event is published, so subscribers act before the MUCR-close
            // details are removed.
            this.m_DataProvider.DeleteShipmentMucrClose(shipmentIdentifier.Id);

            Logger.Debug(m => m.Message("Calling caching service to expire record Shipment with id: [{0}] and Master UCR: [{1}]", shipmentIdentifier.Id, shipmentToUpdate.MasterUcr));

            // The key is built from the master UCR of the loaded record. For example, a MasterUcr
            // of "ABC" expires the entry "MucrClosure_ABC".
            var cacheKey = $"MucrClosure_{shipmentToUpdate.MasterUcr}";
            CacheServiceClient.Expire(cacheKey);

            // The report process is started for the user recorded in ModifiedBy on the record
            // loaded above, not for the caller of this operation.
            InvokeOrchesrationEngineServerProcess(shipmentIdentifier, processToInvoke: "process://print.shipmentadsreport.report", userId: shipmentToUpdate.ModifiedBy);

            return new AfterShipmentMucrClosedResponse();
        }

    }
}
