/*
 * Saves a CTC declaration in a fixed order: validate it, stamp user names from the calling
 * credential, send it to the Helios gateway, and upsert it into the local store only when Helios
 * reports no errors. The id returned by the store is written back onto the domain declaration
 * before the summary event is published and the outgoing message log is written, because both
 * carry that id. MapLocallyStoredDataToCtcMovement works on movements instead. It finds a stored
 * movement by trader reference and overlays its account links, id and fallback details onto the
 * movement. Parties the movement lacks are created through MapPartyIdentifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;

using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.CtcService.Model;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.UserService.ServiceContracts;
using SaveCtcDeclarationRequest = CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts.SaveCtcDeclarationRequest;

namespace CYRETIX.Sequoia.CtcService
{
    public partial class CtcService : ICtcService
    {
        /// <summary>
        /// Looks up the local record by trader reference and leaves the movement as it came in when
        /// none exists. A party is only touched when the stored record holds an account id for it,
        /// so a stored null never clears a link already on the movement.
        /// </summary>
        private void MapLocallyStoredDataToCtcMovement(ICtcMovement movementToReturn)
        {
            Logger.Debug(x => x.Message("Invoking data provider to GetCtcMovementByTraderReference to map locally stored data to CTC movement with TraderReference: [{0}]",
                movementToReturn.TraderReference));

            var repoResult = m_DataProvider.GetCtcMovementByTraderReference(movementToReturn.TraderReference);
            if (repoResult == null)
            {
                Logger.Debug(x => x.Message("Movement data was not found in the local database for trader reference: [{0}]", movementToReturn.TraderReference));
                return;
            }

            Logger.Debug(x => x.Message("Mapping locally stored data to CTC movement with TraderReference: [{0}]",
                movementToReturn.TraderReference));

            if (repoResult.ConsigneeAccountId.HasValue)
            {
                movementToReturn.Consignee = MapPartyIdentifier(movementToReturn.Consignee, repoResult.ConsigneeAccountId);
            }

            if (repoResult.ConsignorAccountId.HasValue)
            {
                movementToReturn.Consignor = MapPartyIdentifier(movementToReturn.Consignor, repoResult.ConsignorAccountId);
            }

            if (repoResult.CustomerAccountId.HasValue)
            {
                movementToReturn.Customer = MapPartyIdentifier(movementToReturn.Customer, repoResult.CustomerAccountId);
            }

            // Once a stored record is found, these three fields are overwritten unconditionally,
            // even when the record holds null or false.
            movementToReturn.Id = repoResult.CtcMovementId;
            movementToReturn.IsFallbackProcedure = repoResult.IsFallbackProcedure;
            movementToReturn.AssociatedFallbackProfileName = repoResult.AssociatedFallbackProfileName;
        }

        /// <summary>
        /// Reuses the given party when present and otherwise creates an empty one from the entities
        /// provider, so an account id can be attached to a party the movement did not have yet.
        /// Called for consignee, consignor and customer alike.
        /// </summary>
        private ICtcParty MapPartyIdentifier(ICtcParty consignee, Guid? associatedAccountId)
        {
            var ctcParty = consignee ?? m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
            ctcParty.AssociatedAccountId = associatedAccountId;
            return ctcParty;
        }

        public SaveCtcDeclarationResponse SaveCtcDeclaration(SaveCtcDeclarationRequest request)
        {
            // Converted to the domain entity first, so validation, user stamping and the Helios
            // call all work on this one object.
            var ctcDeclaration = request.CtcDeclaration.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to save CTC declaration with LRN: [{0}] for TraderReference: [{1}]", ctcDeclaration.LocalReferenceNumber,
                ctcDeclaration.TraderReference));

            ValidateDeclaration(ctcDeclaration);
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            // Without a credential, neither CreatedBy nor ModifiedBy is stamped, and the stored
            // ModifiedBy below becomes null. With one, CreatedBy is filled only when empty, so a
            // caller-supplied name is kept, while ModifiedBy always takes the current user's full
            // name.
            if (credential != null)
            {
                var user = UserServiceClient.GetUserInformationById(credential.UserId);
                if (string.IsNullOrEmpty(ctcDeclaration.CreatedBy))
                {
                    ctcDeclaration.CreatedBy = user.FullName;
                }
                ctcDeclaration.ModifiedBy = user.FullName;
            }

            //Note: Created By is carried from SVG. In this case since the input is validated and coming from an internal system,
            //We need to clear CreatedBy input from SVG since the declaration is for Amendment/handling
            if (ctcDeclaration.LatestStatus.HasValue && !string.IsNullOrEmpty(ctcDeclaration.CreatedBy))
            {
                // Trace: a declaration with no LatestStatus and an empty CreatedBy ends with
                // CreatedBy set to the user's name. The same declaration carrying a LatestStatus
                // ends with CreatedBy null, even when it was just filled above.
                ctcDeclaration.CreatedBy = null;
            }

            // The data model is built before the Helios call and before the id is known. Its
            // ModifiedBy holds the user's Guid, while the domain ModifiedBy holds a full name.
            var ctcDeclarationData = ctcDeclaration.ToData();
            ctcDeclarationData.ModifiedBy = credential != null ? (Guid?) credential.UserId : null;

            Logger.Debug(x => x.Message("Invoking Helios gateway to save CTC declaration for CTC declaration with LRN: [{0}] for TraderReference: [{1}]",
                ctcDeclaration.LocalReferenceNumber, ctcDeclaration.TraderReference));

            string serialisedPayload;
            // serialisedPayload receives the message sent to Helios; it is kept only for the
            // message log written after a successful save.
            var saveResult = HeliosGatewayServiceClient.SaveCtcDeclaration(ctcDeclaration, out serialisedPayload);

            // Helios errors reach the client as a typed validation fault carrying the error list.
            // Because this happens before the upsert, a rejected declaration is not written
            // locally, published or logged.
            if (saveResult.Errors.Any())
            {
                Logger.Debug(x => x.Message("The following Helios Validation errors occurred for CTC declaration with LRN: [{0}] {1}{2}",
                    ctcDeclaration.LocalReferenceNumber, Environment.NewLine, string.Join(Environment.NewLine, saveResult.Errors)));

                throw new FaultException<CtcDeclarationValidationFault>(new CtcDeclarationValidationFault()
                {
                    ValidationErrors = saveResult.Errors
                });
            }

            Logger.Debug(x => x.Message("Invoking data provider to upsert CTC declaration information for CTC declaration with LRN: [{0}] for TraderReference: [{1}]",
                ctcDeclaration.LocalReferenceNumber, ctcDeclaration.TraderReference));

            // The id returned here is the one carried by the response, the published event and the
            // message log.
            var declarationId = m_DataProvider.UpsertCtcDeclarationInformation(ctcDeclarationData);

            ctcDeclaration.Id = declarationId;

            //publish events to relevant channels
            PublishDeclarationSavedEvent(ctcDeclaration);
            // Both publishing and logging read ctcDeclaration.Id, so they must stay after the id
            // is assigned above.
            CreateMessageLogForDeclaration(ctcDeclaration, serialisedPayload);

            return new SaveCtcDeclarationResponse
            {
                DeclarationId = declarationId
            };
        }

        private void CreateMessageLogForDeclaration(ICtcDeclaration ctcDeclaration, string serialisedPayload)
        {
            // One timestamp is reused, so the created, modified and sent times of the log entry
            // match exactly; it is local time.
            var createdTimeStamp = DateTime.Now;

            // The entry records the outgoing Helios payload against the declaration id. UserId is
            // null when the call carries no credential.
            MessageLogService.CreateMessageLog(new CreateMessageLogRequest()
            {
                MessageLog = new MessageLogDto
                {
                    CreatedOn = createdTimeStamp,
                    Direction = "Out",
                    EntityId = ctcDeclaration.Id,
                    EntityType = nameof(ICtcDeclaration),
                    Gateway = "Helios",
                    Message = serialisedPayload,
                    ModifiedOn = createdTimeStamp,
                    SentOn = createdTimeStamp,
                    ProcessUri = "save\\ctc\\declaration",
                    MessageType = "SaveCtcDeclaration",
                    State = "Transmitted",
                    UserId = GetCredentialFromOperationContext(OperationContext.Current)?.UserId
                }
            });
        }

        private void PublishDeclarationSavedEvent(ICtcDeclaration ctcDeclaration)
        {
            // The status text depends only on whether LatestStatusDescription is empty, while
            // StatusCode falls back to CtcStatusCodes.Created when LatestStatus is null.
            // IsSimplified is true when any authorisation type equals "C521", ignoring case.
            var payload = new CtcDeclarationSummaryPayload
            {
                LocalReferenceNumber = ctcDeclaration.LocalReferenceNumber,
                TraderReference = ctcDeclaration.TraderReference,
                Status = string.IsNullOrEmpty(ctcDeclaration.LatestStatusDescription) ? "Created" : "Declaration updated",
                StatusDate = DateTime.Now,
                StatusCode = ctcDeclaration.LatestStatus ?? CtcStatusCodes.Created,
                IsSimplified =
                    ctcDeclaration.Authorisations.Any(
                        authorisation => authorisation.AuthorisationType.Equals("C521", StringComparison.OrdinalIgnoreCase)),
                DeclarationId = ctcDeclaration.Id
            };

            // Guarantee fields are filled after the payload is built but before it is serialised
            // to XML, so the published notification includes them.
            SetGuaranteeReference(payload, ctcDeclaration.Guarantees);

            var notification = m_XmlSerialization.SerializeObjectToXml(payload);

            PublishMessage(notification, "ctcDeclarationSavedEvent");
        }

        /// <summary>
        /// Prefers the first reference of the first guarantee that has references, taking its
        /// number and amount only when the number is non-empty. Otherwise it uses
        /// OtherGuaranteeReference of the first guarantee in the list, which need not be the one
        /// examined above. Example: guarantees [A with no references and OtherGuaranteeReference
        /// "X", B with reference ("G1", 100)] give "G1" and 100. If B's number were empty, the
        /// result would be "X" with the amount left unset. A null or empty list leaves both fields
        /// unset.
        /// </summary>
        private void SetGuaranteeReference(CtcDeclarationSummaryPayload payload, List<ICtcGuarantees> guarantees)
        {
            if (guarantees != null && guarantees.Any())
            {
                var comprehensiveOrReducedGuarantee = guarantees.FirstOrDefault(x => x.GuaranteeReferences.Any());
                if (comprehensiveOrReducedGuarantee != null)
                {
                    var guaranteeReference = comprehensiveOrReducedGuarantee.GuaranteeReferences.First();
                    if (!string.IsNullOrEmpty(guaranteeReference.ReferenceNumber))
                    {
                        payload.GuaranteeReferenceNumber = guaranteeReference.ReferenceNumber;
                        payload.ReferenceAmount = guaranteeReference.AmountToBeCovered;
                    }
                }

                if (string.IsNullOrEmpty(payload.GuaranteeReferenceNumber))
                {
                    var guaranteeToUse = guarantees.First();
                    payload.GuaranteeReferenceNumber = guaranteeToUse.OtherGuaranteeReference;
                }
            }
        }

        /// <summary>
        /// Wraps the serialised payload in a multicast publication message sent as "CtcService"
        /// under the given event name.
        /// </summary>
        private void PublishMessage(string serializedPayload, string eventName)
        {
            var publicationMessage = new PublicationMessage
            {
                Sender = "CtcService",
                EventOperation = eventName,
                Recepient = "multicast",
                Content = serializedPayload
            };

            // Nothing here waits on or inspects the outcome of the publish call.
            m_PublisherServiceClient.PublishMessageAsync(publicationMessage);
        }
    }
}
