/*
 * Saves and deletes the guarantee attached to an NCTS movement, and records and reads movement
 * status history. On save, the guarantee and its items are persisted first. If the movement has a
 * declaration in one particular status and the guarantee is flagged for it, the CAL special
 * mention on declaration item one is then updated or created. Both save and delete refresh the
 * movement's modified information and publish a movement-updated event. Delete clears the item-one
 * special mention before the guarantee record is removed. The history methods only map between
 * DTO, domain and data shapes around a single data-provider call.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.NctsService.Impl;
using CYRETIX.Sequoia.NctsService.Mappers;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;

namespace CYRETIX.Sequoia.NctsService
{
    public partial class NctsService : INctsService
    {
        /// <summary>
        /// Persists the guarantee with its items, optionally updates the declaration's CAL special
        /// mention, then publishes a saved event and a movement-updated event.
        /// </summary>
        public SaveMovementGuaranteeResponse SaveMovementGuarantee(SaveMovementGuaranteeRequest request)
        {
            // A new implementation object is built on every call from the shared data provider and
            // lookup service.
            var saveMovementGuaranteeImpl = new SaveMovementGuaranteeImpl(m_DataProvider, m_LookupService);
             // The caller's credential is read from the current WCF operation context and used
             // both for the save and for the movement's modified information below.
             var credential = GetCredentialFromOperationContext(OperationContext.Current);

            // Each item DTO is mapped to a domain entity separately. The returned, saved guarantee
            // supplies the Id, transit guarantee and movement used by everything that follows.
            var movementGuarantee = saveMovementGuaranteeImpl.SaveMovementGuaranteeRecord(request.MovementGuarantee.ToDomain(m_DomainEntitiesProvider),
                                                          request.MovementGuaranteeItems.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList(), credential);

            // The payload is captured before any declaration changes, but it is only published
            // near the end.
            var pubSubPayload = new MovementGuaranteeSavedEventPayload
                {
                    MovementGuaranteeId = movementGuarantee.Id,
                    GuaranteeReference = movementGuarantee.TransitGuarantee.GuaranteeReference
                };

            // The declaration is looked up by the movement's id. A null result skips the whole
            // special-mention step, but the later update and events still run.
            var declaration = m_DataProvider.GetNctsDeclaration(movementGuarantee.NctsMovement.Id);

            if (declaration != null)
            {
                Logger.Debug(x => x.Message("Existing NCTS declaration found with ID [{0}].", declaration.NctsDeclarationId));

                // Both conditions must hold: the guarantee's flag is set and the declaration's
                // status id equals this fixed status. Otherwise the declaration is left untouched.
                if (movementGuarantee.AddGuaranteeToNctsDeclaration &&  declaration.NctsDeclarationStatusId == Guid.Parse("854E2EB9-7635-4AC7-95EB-9F8E00A7E5B2"))
                {
                    Logger.Debug(x => x.Message("About to Add / Update Guarantee To Ncts Declaration"));

                    // The guarantee linked to the movement is re-read from the data provider
                    // instead of reusing the in-memory result. If none is found, the special
                    // mention is not touched.
                    var associatedMovementGuarantee = m_DataProvider.GetMovementGuaranteeAssociatedToNctsMovement(movementGuarantee.NctsMovement.Id);

                    if (associatedMovementGuarantee != null)
                    {
                        var potentialGuaranteeAmount = SetPotentialGuaranteeAmount(associatedMovementGuarantee);

                        // Only the item whose ItemNumber is 1 is considered. The null-conditional
                        // passes null SpecialMentions when no such item exists, instead of
                        // throwing here.
                        var declarationItemOne = declaration.Items.FirstOrDefault(x => x.ItemNumber == 1);

                        var specialMentionWithCALCode = GetSpecialMentionOfTypeCal(declarationItemOne?.SpecialMentions);

                        // Transit guarantee details are fetched by the associated guarantee's
                        // TransitGuaranteeId and passed to whichever branch runs below.
                        var movementTransitGuaranteeDetails = m_DataProvider.GetNctsTransitGuarantee(associatedMovementGuarantee.TransitGuaranteeId);

                        Logger.Debug(x => x.Message("Special mention with a code of CAL found on declaration. About to update Special Mention of NCTS declaration with ID [{0}]", declaration.NctsDeclarationId));

                        // An existing CAL mention is updated in place; otherwise a new mention is
                        // created on item one.
                        if (specialMentionWithCALCode != null)
                        {

                            UpdateExistingSpecialMention(potentialGuaranteeAmount, specialMentionWithCALCode, movementTransitGuaranteeDetails);
                        }
                        else
                        {
                            Logger.Debug(x => x.Message("No Special mention of with a code of CAL found on declaration. About to create new Special Mention of NCTS declaration with ID [{0}]", declaration.NctsDeclarationId));

                            CreateNewSpecialMention(declarationItemOne, potentialGuaranteeAmount, movementTransitGuaranteeDetails);
                        }
                    }
                }
            }

            // Runs whether or not the declaration branch ran, stamping the movement with the same
            // credential used for the save.
            UpdateAssociatedMovementModifiedInformation(movementGuarantee.NctsMovement.Id, credential);
            PublishMulticastPubSubEvent(pubSubPayload, "movementGuaranteeSaved");

            // The movement-updated event carries the movement's entity identifier, not the
            // guarantee.
            var movementIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(movementGuarantee.NctsMovement);

            PublishMulticastPubSubEvent(movementIdentifier.ToDto(), "nctsMovementUpdated");

            return new SaveMovementGuaranteeResponse
            {
                MovementGuarantee = movementGuarantee.ToDto()             
            };
        }

        /// <summary>
        /// Returns the same empty response whether the record was missing or was deleted, so the
        /// caller cannot tell the two apart.
        /// </summary>
        public DeleteMovementGuaranteeResponse DeleteMovementGuarantee(DeleteMovementGuaranteeRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to delete a Movement Guarantee record with ID {0}",request.MovementGuaranteeIdentifier.EntityId));

             var movementGuaranteeIdentifier = request.MovementGuaranteeIdentifier.ToDomain(m_DomainEntitiesProvider);

            // A missing record ends the call early: nothing is deleted, the movement is not
            // updated and no event is published.
            var movementGuaranteeData = m_DataProvider.GetMovementGuaranteeById(movementGuaranteeIdentifier.Id);
            if (movementGuaranteeData == null)
            {
                
                Logger.Debug(x => x.Message("No NctsMovementGuarantee found to delete with ID: [{0}] ", movementGuaranteeIdentifier.Id));

                return new DeleteMovementGuaranteeResponse();
            }

            //Remove declaration guarantee special mention due to guarantee being deleted
            var declaration = m_DataProvider.GetNctsDeclaration(movementGuaranteeData.NctsMovementId);
            // The declaration is again found by movement id. Its item-one special mention is
            // removed while the guarantee data is still available to pass in, before the delete
            // below.
            if (declaration != null)
            {
                DeleteSpecialMentionOnDeclarationItemOne(declaration, movementGuaranteeData);
                
            }

            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            // The deleting user's id and the local server time are passed to the data provider
            // with the guarantee id.
            m_DataProvider.DeleteMovementGuarantee(movementGuaranteeIdentifier.Id,
                                                   credential.UserId,
                                                   DateTime.Now);
            
            UpdateAssociatedMovementModifiedInformation(movementGuaranteeData.NctsMovementId, credential);

            // The identifier is built directly from the stored NctsMovementId, because no movement
            // entity is loaded on this path.
            var movementIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<INctsMovement>(movementGuaranteeData.NctsMovementId);
            PublishMulticastPubSubEvent(movementIdentifier.ToDto(), "nctsMovementUpdated");

            return new DeleteMovementGuaranteeResponse();
           
        }

        /// <summary>
        /// Maps the incoming history DTO to domain and then to data, and writes it in one call. No
        /// validation is done and no event is published.
        /// </summary>
        public RecordMovementStatusHistoryResponse RecordMovementStatusHistory(RecordMovementStatusHistoryRequest request)
        {

            Logger.Debug(x => x.Message("Received a request to Record Movement Status"));

            var domain = request.MovementStatusHistory.ToDomain(m_DomainEntitiesProvider);

            m_DataProvider.RecordMovementStatusHistory(domain.ToData());

            return new RecordMovementStatusHistoryResponse();

           
        }

        public GetMovementStatusHistoryResponse GetMovementStatusHistory(GetMovementStatusHistoryRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to get the movement status history"));

            // A history entity is created with the movement's entity id as its Id, so the query
            // below is keyed by the movement id.
            var movementStatusHistory = m_DomainEntitiesProvider.CreateSequoiaEntity<IMovementStatusHistory>(request.NctsMovementIdentifier.EntityId);

            Logger.Debug(x => x.Message("Fetching NCTS movement status history items associated to movement Id: [{0}]", request.NctsMovementIdentifier.EntityId));

            var movementStatusHistoryItems = this.m_DataProvider.GetMovementStatusHistory(movementStatusHistory.Id);
            // A null result returns a response whose MovementStatusHistoryList is left unset,
            // which differs from an empty list.
            if (movementStatusHistoryItems == null)
            {
                Logger.Debug(x => x.Message("Unable to find any movement guarantee status history items associated to movement with ID: [{0}]", movementStatusHistory.Id));

                return new GetMovementStatusHistoryResponse();
            }


            //Project the results into a list of movement status history dto objects to be sent to the client application 
            var movementStatusHistoryDtos = movementStatusHistoryItems.Select(x => x.ToDto()).ToList();

            //Build the response object and return it to the client
            var response = new GetMovementStatusHistoryResponse
                {
                   MovementStatusHistoryList = movementStatusHistoryDtos
                };

            return response; 
        }
    }
}
