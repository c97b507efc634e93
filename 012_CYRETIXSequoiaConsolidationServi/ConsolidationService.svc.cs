/*
 * Handles three consolidation operations: deleting a consolidation, linking a shipment to one, and
 * finalising one. Deletion loads the consolidation through the data provider and rejects two
 * specific state identifiers with a typed fault. Otherwise it unlinks every associated shipment
 * through the entity linking client, then deletes the record. Linking validates the consolidation
 * and then the shipment, records the link in the entity linking service, and writes the shipment
 * back with its parent set. Finalising runs inside a transaction scope and hands the request to a
 * new FinaliseConsolidationImpl built from the class's shared providers and clients.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.AopPatterns;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.ConsolidationService.FinaliseConsolidationImpl;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.ConsolidationService
{
    public partial class ConsolidationService : IConsolidationService
    {
        #region Private Methods

        /// <summary>
        /// These aspects check that the caller is authenticated and allowed the
        /// "Consolidation"/"Delete" action before the body runs.
        /// </summary>
        [CheckAuthenticationAspect("CYRETIX.Sequoia.ConsolidationService.ConsolidationService.DeleteConsolidation")]
        [CheckAuthorisationAspect("Consolidation", "Delete")]
        public DeleteConsolidationResponse DeleteConsolidation(DeleteConsolidationRequest request)
        {

            Logger.Debug(x => x.Message(string.Format(
                "A request has been received to Delete Consolidation with ID: [{0}]", request.ConsolidationIdentifier.EntityId)));
            
            // The DTO identifier becomes a domain identifier, and its Id is the key for every data
            // provider and linking call below.
            var consolidationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ConsolidationIdentifier, m_DomainEntitiesProvider);

            // Get Consolidation by ID - Data Provider
            Logger.Debug(x => x.Message(string.Format(
                "Invoking Data provider to Get Consolidation by ID: [{0}]", consolidationIdentifier.Id)));
            var consolidation = m_DataProvider.GetConsolidation(consolidationIdentifier.Id);
            
            // Only these two state identifiers block deletion; any other state goes on. The check
            // comes before any unlinking, so a refused delete leaves all links in place.
            if (consolidation.ConsolidationStateId == Guid.Parse("06B1694F-6C97-46A6-BE0F-9E4B00E27B61") || consolidation.ConsolidationStateId == Guid.Parse("EAC03B2E-7C0C-4E88-8AD0-9E4B00E274B7"))
            {
                // The fault gives the client a list of validation messages plus a reason string.
                throw new FaultException<UnableToDeleteConsolidationFault>(new UnableToDeleteConsolidationFault()
                    {
                        ValidationErrors = new List<string>() {"Current status prevents deletion of the Consolidation"}
                    }, "Consolidation status prohibits deletion");
            }

            // Get Shipments linked to consolidation - entity linking
            Logger.Debug(x => x.Message(string.Format(
                "Invoking Entity Linking Service to get Shipments associated with Consolidation: [{0}]", consolidationIdentifier.Id)));
            // A null result is handled below as if no shipments were linked.
            var associatedShipments = EntityLinkingServiceClient.GetShipmentsAssociatedToConsolidation(consolidationIdentifier);

            // Unlink the Shipments from the Consolidation - loop and entity linking
            if (associatedShipments != null)
            {
                foreach (var associatedShipment in associatedShipments)
                {
                    Logger.Debug(x => x.Message(string.Format(
                        "Invoking Entity Linking Service to Unlink shipment: [{0}] from Consolidation: [{1}]", associatedShipment.Id, 
                        consolidationIdentifier.Id)));
                    // Each unlink is a separate call, and this method has no transaction
                    // attribute. If one call throws, earlier unlinks stay done and the
                    // consolidation is not deleted.
                    EntityLinkingServiceClient.UnlinkShipmentFromConsolidation(associatedShipment, consolidationIdentifier);
                }
            }

            // Delete the Consolidation - DP
            Logger.Debug(x => x.Message(string.Format(
                "Invoking Data Provider to Delete Consolidation with ID: [{0}]", consolidationIdentifier.Id)));
            // The record is deleted only after all unlinks, so no link is left pointing at a
            // removed consolidation.
            m_DataProvider.DeleteConsolidation(consolidationIdentifier.Id);

            return new DeleteConsolidationResponse();
        }

        /// <summary>
        /// Unlike the other two operations, this one carries no authentication, authorisation or
        /// validation aspects.
        /// </summary>
        public LinkShipmentToConsolidationResponse LinkShipmentToConsolidation(LinkShipmentToConsolidationRequest request)
        {
            Logger.Debug(x => x.Message(string.Format(
                "A request has been received to Link Consolidation with ID: [{0}] to Shipment with ID [{1}] ", 
                request.ConsolidationIdentifier.EntityId, request.ShipmentIdentifier.EntityId)));
            
            var consolidationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ConsolidationIdentifier, m_DomainEntitiesProvider);

            // Get Consolidation by ID - Data Provider
            Logger.Debug(x => x.Message(string.Format(
                "Invoking Data provider to Get Consolidation by ID: [{0}]", consolidationIdentifier.Id)));
            var consolidation = m_DataProvider.GetConsolidation(consolidationIdentifier.Id);
            Logger.Debug(x => x.Message("Validating existing consolidation for an update"));
            // The consolidation is validated before the shipment is fetched, so an invalid
            // consolidation stops the call before the shipment service is reached.
            ValidateConsolidationToBeLinked(consolidation, consolidationIdentifier.Id);

            // Get Shipment by ID - Shipment
            var shipmentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ShipmentIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(string.Format(
                "Invoking shipment service to Get Shipment by ID: [{0}]", shipmentIdentifier.Id)));
            var shipment = ShipmentServiceClient.GetShipment(shipmentIdentifier.Id);


            Logger.Debug(x => x.Message("Validating existing shipment for an update"));
            // The consolidation is passed in too, so the shipment can be checked against the
            // consolidation it is joining.
            ValidateShipmentToBeLinked(shipment, shipmentIdentifier.Id, consolidation);

            //Link Consolidation To Shipment
            Logger.Debug(x => x.Message("Invoking Entity linking service to link shipment to consolidation"));
            // The link is recorded here, and then the shipment's own Parent is set to match, so
            // both places name the same consolidation.
            EntityLinkingServiceClient.LinkShipmentToConsolidation(shipmentIdentifier, consolidationIdentifier);

            //Update Shipment
            shipment.Parent = consolidationIdentifier;

            Logger.Debug(x => x.Message("Invoking shipment service to update shipment"));
            // Writes the shipment back with its new Parent.
            ShipmentServiceClient.UpdateShipment(shipment);
            
            // Callers get null here, not a response instance.
            return null;
        }

        /// <summary>
        /// TransactionScopeRequired makes WCF run the operation inside a transaction scope. The log
        /// and "Sequoia" validation aspects wrap the call alongside the security checks.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [CheckAuthenticationAspect("CYRETIX.Sequoia.ConsolidationService.ConsolidationService.FinaliseConsolidation")]
        [CheckAuthorisationAspect("Consolidation", "Finalise")]
        [LogAspect]
        [ValidateAspect("Sequoia")]
        public FinaliseConsolidationResponse FinaliseConsolidation(FinaliseConsolidationRequest request)
        {
            Logger.Debug(x => x.Message(
                "A request has been received to FinaliseConsolidation for ConsolidationIdentifier: [{0}]", request.ConsolidationIdentifier.EntityId));

            // A new implementation object is built for each request from the service's data
            // provider, entity provider, lookup, client factory and identity fields, so nothing is
            // kept between calls.
            var finaliseConsolidationImpl = new FinaliseConsolidationImpl.FinaliseConsolidationImpl(m_DataProvider, m_DomainEntitiesProvider, m_LookupService, m_ServiceClientFactory, m_ClientIdentityService);
            finaliseConsolidationImpl.FinaliseConsolidation(request);

            // Success returns an empty response; a failure surfaces as an exception from the
            // implementation.
            return new FinaliseConsolidationResponse();
        }

        #endregion
    }
}
