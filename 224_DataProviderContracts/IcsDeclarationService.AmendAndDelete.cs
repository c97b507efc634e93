/*
 * Deletes and amends ICS declarations through the Helios gateway and keeps the stored copy,
 * message log and linked entities in step with the result. Deletion checks the stored status, asks
 * Helios to delete and logs the call. It then unlinks the stored declaration from shipment,
 * consolidation and any linked job before removing it and the stored information request details.
 * Amendment gates on the stored status's CanSend flag, stamps user and time details and sends to
 * Helios. On success it upserts with the AmendmentSubmitting status and publishes a status event;
 * on failure it sends a toast and event, then throws a fault.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.ServiceContracts;
using CYRETIX.Sequoia.IcsDeclarationService.Model;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.IcsDeclarationService
{
    public partial class IcsDeclarationService : IIcsDeclarationService
    {
        /// <summary>
        /// The outcome is signalled by exceptions, not by the response: the returned
        /// DeleteIcsDeclarationResponse is always empty, and any refusal or Helios error surfaces
        /// as a thrown fault.
        /// </summary>
        public DeleteIcsDeclarationResponse DeleteIcsDeclaration(DeleteIcsDeclarationRequest request)
        {
            // This check sits outside the try block, so a missing LRN throws
            // InvalidOperationException without the catch's error log.
            if (string.IsNullOrEmpty(request.LocalReferenceNumber))
            {
                Logger.Error(x => x.Message("Received request to delete Import Control System declaration is missing a vital information, unable to delete."));
                throw new InvalidOperationException("Request to delete  Import Control System declaration is missing a vital information, unable to delete");
            }

            var responseMessage = new DeleteIcsDeclarationResponse();
            try
            {
                Logger.Debug(x => x.Message("Calling data provider to get ICS Declaration with Local Reference Number: [{0}]", request.LocalReferenceNumber));
                // A null result is allowed: Helios is still asked to delete, and only the
                // unlinking and local removal below are skipped.
                var declarationToDeleteStoredLocally = m_DataProvider.GetIcsDeclaration(request.LocalReferenceNumber);
                if (declarationToDeleteStoredLocally != null && !StatusAllowsDeletion(declarationToDeleteStoredLocally.StatusCode))
                {
                    // Throws a validation fault, so Helios is never called for a declaration whose
                    // stored status has CanDelete false. When there is no stored copy, no status
                    // check runs.
                    HandleIcsDeclarationStatusValidationErrors(request, declarationToDeleteStoredLocally);
                }

                var declarationDeletionResult = HeliosGatewayServiceClient.DeleteIcsDeclaration(request.LocalReferenceNumber);
                // Failure means a non-null, non-empty Errors list; a null list counts as success.
                var isDeleteOperationFailure = (declarationDeletionResult.Errors != null && declarationDeletionResult.Errors.Any());
                var status = isDeleteOperationFailure ? "Failure" : "Declaration Deleted";

                // The message log is written before the failure branch, so a failed Helios delete
                // is still recorded. The entity id is null when nothing is stored locally.
                CreateMessageLog(request.LocalReferenceNumber, @"ics\delete", "Helios", status,
                    "IIcsDeclaration", declarationToDeleteStoredLocally?.IcsDeclarationId);

                if (isDeleteOperationFailure)
                {
                    // Throws, so on a Helios failure the stored declaration, its links and the
                    // information request details are all left in place.
                    NotifyOfHeliosErrorsUponDeletionOfIcs(request, declarationDeletionResult);
                }

                if (declarationToDeleteStoredLocally != null)
                {
                    // One identifier built from the stored declaration id is reused for all three
                    // unlink calls.
                    var id = m_DomainEntitiesProvider
                        .MakeEntityIdentifier<IIcsDeclaration>(declarationToDeleteStoredLocally.IcsDeclarationId);

                    // Unlink ICS declaration from Shipment
                    Logger.Debug(x => x.Message("Invoking Shipment service to unlink ICS declaration from shipment with ICS declaration ID: [{0}]", declarationToDeleteStoredLocally.IcsDeclarationId));                    
                    // Unlinking runs in sequence and before the local delete. If any call throws,
                    // the catch rethrows and the stored declaration is not removed.
                    ShipmentService.UnlinkIcsDeclarationFromShipment(id);

                    // Unlink ICS declaration from Consolidation
                    Logger.Debug(x => x.Message("Invoking Consolidation service to unlink ICS declaration from Consolidation with ICS declaration ID: [{0}]", declarationToDeleteStoredLocally.IcsDeclarationId));
                    ConsolidationService.UnlinkIcsDeclarationFromConsolidation(id);

                    // Unlink ICS declaration from Job
                    Logger.Debug(x => x.Message("About to attempt to invoke the entity linking service to get job linked to ICS declaration"));
                    var jobLinkedToIcsDeclaration = EntityLinkingService.GetJobLinkedToIcsDeclaration(id);
                    // The job unlink runs only when the entity linking service reports a linked
                    // job; shipment and consolidation are unlinked unconditionally.
                    if (null != jobLinkedToIcsDeclaration)
                    {
                        Logger.Debug(x => x.Message("Invoking Job service to unlink ICS declaration from Job with ICS declaration ID: [{0}]", declarationToDeleteStoredLocally.IcsDeclarationId));
                        JobService.UnlinkIcsDeclarationFromJob(id);
                    }

                    HandleLocallyStoredIcsDeletion(declarationToDeleteStoredLocally);
                }

                // Always delete locally stored ICS IncomingInformation data from Request
                Logger.Debug(x => x.Message("Calling data provider to delete ICS IcsInformationRequestDetails with Local Reference Number: [{0}]", request.LocalReferenceNumber));
                // Runs whether or not a stored declaration existed, and is keyed by LRN rather
                // than by declaration id.
                m_DataProvider.DeleteIcsInformationRequestDetails(request.LocalReferenceNumber);
            }
            catch (Exception e)
            {
                // Always log the exception and rethrow it to resume the default SOAP error handling. Here we're just logging for diagnostic purposes.
                Logger.Error(x => x.Message("An unexpected error occurred when while deleting ICS Declaration. See error logs").Exception(e));
                // A bare throw keeps the original stack trace and exception type, including any
                // FaultException raised above.
                throw;
            }

            return responseMessage;
        }

        public AmendIcsDeclarationResponse AmendIcsDeclaration(AmendIcsDeclarationRequest request)
        {
            // The domain declaration built from the request is what gets sent to Helios and later
            // upserted, after the stored status and MRN are merged in.
            var icsDeclaration = request.IcsDeclaration.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Amend ICS declaration with LRN: [{0}]", icsDeclaration.LocalReferenceNumber));

            ValidateDeclaration(icsDeclaration);
            // Amendment needs a declaration already stored for this LRN: its StatusCode selects
            // the status lookup whose CanSend flag gates the request.
            var dbRecord = m_DataProvider.GetIcsDeclaration(icsDeclaration.LocalReferenceNumber);

            var currentIcsStatus = m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>("Code = {0}", dbRecord.StatusCode);
            if (!currentIcsStatus.CanSend)
            {
                throw new FaultException<IcsDeclarationValidationFault>(new IcsDeclarationValidationFault
                                                                            {
                                                                                ValidationErrors = new List<string>
                                                                                                       {
                                                                                                           "Status prohibits amendment"
                                                                                                       }
                                                                            }, "Status prohibits amendment");
            }

            // With no credentials on the operation context, the modified-by fields keep whatever
            // the request mapped in; StatusDateTimeUtc is set either way.
            var userCredentials = GetCredentialFromOperationContext(OperationContext.Current);
            if (null != userCredentials)
            {
                var userInformation = UserService.GetUserInformationById(userCredentials.UserId);
                icsDeclaration.ModifiedBy = userInformation.FullName;
                // ModifiedOn uses local time, while StatusDateTimeUtc below is converted to UTC.
                icsDeclaration.ModifiedOn = DateTime.Now;
                icsDeclaration.ModifiedByUserId = userCredentials.UserId;
            }
            icsDeclaration.StatusDateTimeUtc = DateTime.Now.ToUniversalTime();

            Logger.Debug(x => x.Message("Invoking Helios to Amend ICS declaration for declaration with LRN: [{0}]", icsDeclaration.LocalReferenceNumber));

            // Expire all notification prior to sending of declaration amendment
            UserService.ExpireNotification(dbRecord.IcsDeclarationId);

            var amendDeclarationResponse = HeliosGatewayServiceClient.AmendIcsDeclaration(icsDeclaration);
            var isSubmissionFailure = amendDeclarationResponse.Errors != null && amendDeclarationResponse.Errors.Any();
            var status = isSubmissionFailure ? "Failure" : "Declaration Amendment Submitted";
            // Unlike deletion, the log's first argument is the serialized payload from Helios,
            // which is null when the response has no Result.
            CreateMessageLog(amendDeclarationResponse?.Result?.SerializedPayload, @"ics2\amend", "ICS2 via Helios", status, "IIcsDeclaration", icsDeclaration.Id);

            if (isSubmissionFailure)
            {
                var statusCode = IcsDeclarationStatus.CommunicationErrorSubmittingAmendment;
                // Example: a Helios result with status code 400 records FailedToBuildAmendment.
                // Any other failure, including one with no Result, records
                // CommunicationErrorSubmittingAmendment.
                if (amendDeclarationResponse?.Result?.StatusCode == 400)
                {
                    statusCode = IcsDeclarationStatus.FailedToBuildAmendment;
                }
                var statusLookup = m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>($"Code = {statusCode}");
                // The toast goes to ModifiedByUserId and the event carries the stored MRN, both
                // before the fault is thrown, so nothing is upserted on failure.
                GenerateToastNotification(icsDeclaration, statusLookup);
                PublishIcsStatusUpdateNotification(icsDeclaration, statusLookup, dbRecord.MovementReferenceNumber);

                throw new FaultException<IcsDeclarationValidationFault>(new IcsDeclarationValidationFault
                {
                    ValidationErrors = amendDeclarationResponse?.Errors
                }, "Failed to amend ICS declaration");
            }
            var statusLookupAmendSubmitted = m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>("Code = {0}", IcsDeclarationStatus.AmendmentSubmitting);
            icsDeclaration.DeclarationStatus = statusLookupAmendSubmitted.Code;
            icsDeclaration.DeclarationStatusDescription = statusLookupAmendSubmitted.Description;            

            // A non-empty stored MRN overrides the request's; when the stored one is empty, the
            // request's value is kept.
            if (!string.IsNullOrEmpty(dbRecord?.MovementReferenceNumber))
            {
                icsDeclaration.MovementReferenceNumber = dbRecord.MovementReferenceNumber;
            }

            var data = icsDeclaration.ToData();
            Logger.Debug(x => x.Message("Invoking data provider to upsert ICS declaration declaration with LRN: [{0}]", icsDeclaration.LocalReferenceNumber));
            // The returned id feeds the response identifier, and the status event is published
            // only after this upsert.
            var icsDeclarationId = m_DataProvider.UpsertIcsDeclaration(data);

            #region publish event
            PublishIcsStatusUpdateNotification(icsDeclaration, statusLookupAmendSubmitted, dbRecord.MovementReferenceNumber);
            #endregion

            return new AmendIcsDeclarationResponse
            {
                CreatedOn = icsDeclaration.CreatedOn,
                CreatedBy = icsDeclaration.CreatedBy,
                ModifiedBy = icsDeclaration.ModifiedBy,
                ModifiedOn = icsDeclaration.ModifiedOn,
                IcsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IIcsDeclaration>(icsDeclarationId).ToDto(),
                StatusDescription = statusLookupAmendSubmitted.Description
            };
        }

        #region private helper methods

        /// <summary>
        /// Builds the ICS2 status update payload, serializes it to XML and publishes it from ICS
        /// Service as a multicast ics2EnsDeclarationUpdateNotification. The message log fields are
        /// left null and StatusDate is local time.
        /// </summary>
        private void PublishIcsStatusUpdateNotification(IIcsDeclaration icsDeclaration, IIcsDeclarationStatusLookup statusLookup, string movementReferenceNumber)
        {
            var icsDeclarationStatusUpdateEventPayload = new IcsDeclarationStatusUpdateEventPayload
            {
                LocalReferenceNumber = icsDeclaration.LocalReferenceNumber,
                MovementReferenceNumber = movementReferenceNumber,
                MessageLogIdentifier = null,
                MessageName = null,
                Status = statusLookup.Description,
                StatusCode = statusLookup.Code,
                StatusDate = DateTime.Now
            };
            PublisherService.PublishMessageAsync("ICS Service", "multicast",
                m_XmlSerialization.SerializeObjectToXml(icsDeclarationStatusUpdateEventPayload),
                "ics2EnsDeclarationUpdateNotification");
        }
        #endregion
    }
}
