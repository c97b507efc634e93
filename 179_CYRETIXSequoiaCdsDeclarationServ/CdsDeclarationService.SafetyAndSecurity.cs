/*
 * Amends a safety and security declaration end to end and provides helpers that the delete and get
 * operations in the other parts of this partial class rely on. An amendment is mapped from the
 * request DTO, validated, stamped with the caller and the organisation's EORI, sent to the Helios
 * gateway and logged. Only when Helios reports no errors is it given the amendment-submitted
 * status and upserted locally. The deletion helpers check a status against the status lookup,
 * raise validation faults, and unlink and delete the local record. The mapping helpers copy
 * locally held ids onto a declaration read from Helios, at header and item level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        /// <summary>
        /// A validation failure throws before Helios or the local store is touched. A Helios
        /// rejection throws after the message log is written but before anything is persisted
        /// locally.
        /// </summary>
        public AmendSafetyAndSecurityDeclarationResultResponse AmendSafetyAndSecurityDeclaration(
            AmendSafetyAndSecurityDeclarationRequest request)
        {
            var safetyAndSecurityDeclaration =
                SafetyAndSecurityDeclarationDtoMapper.ToDomain(request.SafetyAndSecurityDeclarationToAmend, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message($"Processing request to Amend safety and security declaration "+$"with LRN: [{safetyAndSecurityDeclaration.LocalReferenceNumber}]"));
            // Runs the commit-level validation in ValidateDeclaration; any error raises a
            // validation fault here, so nothing below runs for an invalid declaration.
            ValidateDeclaration(safetyAndSecurityDeclaration);
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            // With no credential on the operation context, the Modified fields keep whatever the
            // mapped request carried, and LastSubmittingUserId below keeps its mapped value too.
            if (credential != null)
            {
                var userInformation = UserService.GetUserInformationById(credential.UserId);
                safetyAndSecurityDeclaration.ModifiedBy = userInformation.FullName;
                safetyAndSecurityDeclaration.ModifiedOn = DateTime.Now;
            }
            
            // StatusDateTime is refreshed on every amend, unlike ModifiedOn, which changes only
            // when a caller credential is present.
            safetyAndSecurityDeclaration.StatusDateTime = DateTime.Now;
            var establishmentOrganisation = UserService.GetOrganisation();
            // The declarant EORI comes from the organisation returned by the user service and
            // overrides any value sent in the request.
            safetyAndSecurityDeclaration.DeclarantEori = establishmentOrganisation.Eori;

            Logger.Debug(
                x =>
                    x.Message("Invoking Helios to Amend safety and security declaration for declaration "+ $"with LRN: [{safetyAndSecurityDeclaration.LocalReferenceNumber}]"));
            // Helios receives the whole domain object, including the user, date and EORI stamped
            // above.
            var result = HeliosGatewayServiceClient.AmendSafetyAndSecurityDeclaration(safetyAndSecurityDeclaration);
            
            // A null or empty error list counts as success; only a non-empty list is treated as a
            // Helios rejection.
            var ensHasErrors = result.Errors != null && result.Errors.Any();
            var status = ensHasErrors ? "Failure" : "Declaration Amendment Submitted";
            // The log is written before the error check so that rejected amendments are also
            // recorded, with the status text Failure. The six-argument CreateMessageLog makes no
            // entry when the entity id passed is null.
            CreateMessageLog(result?.SerializedPayload, "ens\\amend", "ENS via Helios", status,
                nameof(ISafetyAndSecurityDeclaration), safetyAndSecurityDeclaration.Id);

            if (ensHasErrors)
            {
                throw new FaultException<SafetyAndSecurityDeclarationValidationFault>(
                    new SafetyAndSecurityDeclarationValidationFault()
                    {
                        ValidationErrors = result?.Errors
                    },
                    "Failed to amend Safety and Security declaration");
            }

            // The amendment-submitted status is set only after Helios accepted the message, so the
            // stored record reflects a successful submission.
            safetyAndSecurityDeclaration.StatusCode = SafetyAndSecurityDeclarationStatus.SubmittingAmendment;
            // The movement reference number is copied from the local record when one is stored
            // there, so an amendment request lacking it does not clear it on upsert. A missing
            // record or an empty local value leaves the mapped value alone.
            var safetyAndSecurityDeclarationData = m_DataProvider.GetSafetyAndSecurityDeclaration(safetyAndSecurityDeclaration.LocalReferenceNumber);
            if (!string.IsNullOrEmpty(safetyAndSecurityDeclarationData?.MovementReferenceNumber))
            {
                safetyAndSecurityDeclaration.MovementReferenceNumber = safetyAndSecurityDeclarationData.MovementReferenceNumber;
            }
            var declarationToLocallyPersist = SafetyAndSecurityDeclarationMapper.ToData(safetyAndSecurityDeclaration);
            // Records the caller as last submitter; when no credential is available, the value
            // mapped from the domain object is kept.
            declarationToLocallyPersist.LastSubmittingUserId = credential != null
                ? credential.UserId
                : declarationToLocallyPersist.LastSubmittingUserId;

            Logger.Debug(
                x =>
                    x.Message($"Invoking data provider to upsert safety and security declaration declaration "+$"with LRN: [{safetyAndSecurityDeclaration.LocalReferenceNumber}]"));
            // The upsert returns the stored entity's id, which feeds both the job-link update and
            // the identifier returned to the caller.
            var entityId = m_DataProvider.UpsertSafetyAndSecurityDeclaration(declarationToLocallyPersist);
            PublishJobLinksUpdateIfDeclarationAssociatedToJobExistsAsync(entityId);

            // Audit fields are returned from the domain object as amended here, so ModifiedBy and
            // ModifiedOn reflect this call only when a credential was found.
            return new AmendSafetyAndSecurityDeclarationResultResponse
            {
                CreatedOn = safetyAndSecurityDeclaration.CreatedOn,
                CreatedBy = safetyAndSecurityDeclaration.CreatedBy,
                ModifiedBy = safetyAndSecurityDeclaration.ModifiedBy,
                ModifiedOn = safetyAndSecurityDeclaration.ModifiedOn,
                SafetyAndSecurityDeclarationEntityIdentifier =
                    EntityIdentifierDtoMapper.ToDto(
                        m_DomainEntitiesProvider
                            .MakeEntityIdentifier<ISafetyAndSecurityDeclaration>(entityId))
            };
        }

        /// <summary>
        /// Logs each Helios error on its own line, then unconditionally throws a validation fault
        /// carrying those errors. Callers therefore never continue past this call.
        /// </summary>
        private static void NotifyOfHeliosErrorsUponDeletionOfSafetyAndSecurity(DeleteSafetyAndSecurityDeclarationRequest request,
            DeleteSafetyAndSecurityDeclarationResult deleteHeliosDeclarationResult)
        {
            Logger.Debug(
                        x =>
                            x.Message(
                                "The following Helios Validation errors occurred when deleting Helios Safety and Security declaration "+ $"with LRN: [{request.LocalReferenceNumber}] {Environment.NewLine}"+ $"{string.Join(Environment.NewLine, deleteHeliosDeclarationResult.Errors)}"));
            throw new FaultException<SafetyAndSecurityDeclarationValidationFault>(
                    new SafetyAndSecurityDeclarationValidationFault()
                    {
                        ValidationErrors = deleteHeliosDeclarationResult.Errors
                    });
        }

        /// <summary>
        /// Unconditionally throws. The fault carries one fixed message, while the debug log records
        /// the status code that blocked deletion.
        /// </summary>
        private static void HandleSafetyAndSecurityDeclarationStatusValidationErrors(DeleteSafetyAndSecurityDeclarationRequest request,
            ISafetyAndSecurityDeclarationData declarationToDeleteStoredLocally)
        {
            Logger.Debug(
                        x =>
                            x.Message($"Request to delete Safety and Security Declaration with Local Reference Number: " +
                                      $"[{request.LocalReferenceNumber}] cannot succeed. Declaration " +
                                      $"Status Code: [{(declarationToDeleteStoredLocally.StatusCode)}] prevents deletion."));
                    throw new FaultException<SafetyAndSecurityDeclarationValidationFault>(
                        new SafetyAndSecurityDeclarationValidationFault()
                        {
                            ValidationErrors = new List<string>()
                            {
                                "Declaration status prevents deletion"
                            }
                        },
                        "Request to delete Safety and Security declaration has failed.");
        }

        /// <summary>
        /// Unlinks the declaration from its job before deleting the local record, using an entity
        /// identifier built from the locally stored id. If the unlink call throws, the local record
        /// is not deleted.
        /// </summary>
        private void HandleLocallyStoredSafetyAndSecurityDeletion(DeleteSafetyAndSecurityDeclarationRequest request, ISafetyAndSecurityDeclarationData declarationToDeleteStoredLocally)
        {
            var declarationEntityIdentifier =
                        m_DomainEntitiesProvider
                            .MakeEntityIdentifier<ISafetyAndSecurityDeclaration>(
                                declarationToDeleteStoredLocally.SafetyAndSecurityDeclarationId);
            Logger.Debug(x => x.Message("Invoking Job Service Client to unlink Job from the "+$"Declaration with Local Reference Number [{request.LocalReferenceNumber}]"));
            JobServiceClient.UnlinkSafetyAndSecurityDeclarationFromJob(declarationEntityIdentifier);

            Logger.Debug(
                        x =>
                            x.Message("Invoking data provider to delete Safety and Security declaration "+ $"with LocalReferenceNumber [{request.LocalReferenceNumber}]"));

            m_DataProvider.DeleteSafetyAndSecurityDeclaration(declarationToDeleteStoredLocally.SafetyAndSecurityDeclarationId);
        }

        /// <summary>
        /// Fetches the status lookup row whose Code equals the given status code and returns its
        /// CanDelete flag. For example, a stored status code of 3 produces the filter Code = 3.
        /// </summary>
        private bool StatusAllowsDeletion(int statusCode)
        {
            ISafetyAndSecurityDeclarationStatusLookup safetyAndSecurityStatusLookup =
                       m_LookupService.GetSingleLookup<ISafetyAndSecurityDeclarationStatusLookup>($"Code = {statusCode}");
            
            return safetyAndSecurityStatusLookup.CanDelete;
        }

        /// <summary>
        /// Overlays data held only in the local store onto a declaration read from Helios: the
        /// local id and the associated account ids of the parties. When no local record exists for
        /// the LRN, the declaration is left unchanged and only a warning is logged.
        /// </summary>
        private void MapLocallyStoredDataToSafetyAndSecurityDeclaration(ISafetyAndSecurityDeclaration safetyAndSecurityDeclaration)
        {
            Logger.Debug(
                x =>
                    x.Message($"Invoking data provider to get safety and security declaration "+$"for LRN: [{safetyAndSecurityDeclaration.LocalReferenceNumber}]"));

            var localSafetyAndSecurityDeclarationData = m_DataProvider.GetSafetyAndSecurityDeclaration(safetyAndSecurityDeclaration.LocalReferenceNumber);
            if (localSafetyAndSecurityDeclarationData == null)
            {
                Logger.Warn(
                    x =>
                        x.Message(
                            "No safety and security declaration was found locally for LRN: "+$"[{safetyAndSecurityDeclaration.LocalReferenceNumber}]"));
                return;
            }

            // Taking the local id means the later upsert in the get operation is handed the
            // existing record's id.
            safetyAndSecurityDeclaration.Id = localSafetyAndSecurityDeclarationData.SafetyAndSecurityDeclarationId;

            MapDeclarationData(safetyAndSecurityDeclaration, localSafetyAndSecurityDeclarationData);
            // Item-level ids are mapped only when the local record has an item collection;
            // header-level ids are mapped either way.
            if (localSafetyAndSecurityDeclarationData.Items != null)
            {
                MapDeclarationItemData(safetyAndSecurityDeclaration, localSafetyAndSecurityDeclarationData);
            }
        }

        /// <summary>
        /// Matches local items to declaration items by ItemNumber. Local items with no matching
        /// number are skipped, and if several declaration items share a number, only the first
        /// receives the ids. Each party's account id is copied only when the local value is set, so
        /// a missing local id never clears one already on the item.
        /// </summary>
        private static void MapDeclarationItemData(ISafetyAndSecurityDeclaration safetyAndSecurityDeclaration, ISafetyAndSecurityDeclarationData localSafetyAndSecurityDeclarationData)
        {
            foreach (var localItemData in localSafetyAndSecurityDeclarationData.Items)
            {
                var itemInSafetyAndSecurityDeclaration =
                    safetyAndSecurityDeclaration.Items.FirstOrDefault(x =>x.ItemNumber == localItemData.ItemNumber);
                
                if (itemInSafetyAndSecurityDeclaration == null)
                {
                    continue;
                }

                if (localItemData.ConsignorId.HasValue)
                {
                    itemInSafetyAndSecurityDeclaration.Consignor.AssociatedAccountId = localItemData.ConsignorId;
                }

                if (localItemData.ConsigneeId.HasValue)
                {
                    itemInSafetyAndSecurityDeclaration.Consignee.AssociatedAccountId = localItemData.ConsigneeId;
                }

                if (localItemData.NotifyPartyId.HasValue)
                {
                    itemInSafetyAndSecurityDeclaration.NotifyParty.AssociatedAccountId = localItemData.NotifyPartyId;
                }
            }
        }

        /// <summary>
        /// Copies header-level party account ids from the local record, applying each only when it
        /// has a value and otherwise leaving the declaration's existing value in place. The local
        /// CarrierId goes to EntryCarrierTrader, and PersonLodgingEnsId goes to
        /// LodgingSummaryDeclarationPerson.
        /// </summary>
        private static void MapDeclarationData(ISafetyAndSecurityDeclaration safetyAndSecurityDeclaration, ISafetyAndSecurityDeclarationData localSafetyAndSecurityDeclarationData)
        {
            if (localSafetyAndSecurityDeclarationData.ConsignorId.HasValue)
            {
                safetyAndSecurityDeclaration.Consignor.AssociatedAccountId = localSafetyAndSecurityDeclarationData.ConsignorId;
            }

            if (localSafetyAndSecurityDeclarationData.ConsigneeId.HasValue)
            {
                safetyAndSecurityDeclaration.Consignee.AssociatedAccountId = localSafetyAndSecurityDeclarationData.ConsigneeId;
            }

            if (localSafetyAndSecurityDeclarationData.CarrierId.HasValue)
            {
                safetyAndSecurityDeclaration.EntryCarrierTrader.AssociatedAccountId = localSafetyAndSecurityDeclarationData.CarrierId;
            }

            if (localSafetyAndSecurityDeclarationData.NotifyPartyId.HasValue)
            {
                safetyAndSecurityDeclaration.NotifyParty.AssociatedAccountId = localSafetyAndSecurityDeclarationData.NotifyPartyId;
            }

            if (localSafetyAndSecurityDeclarationData.PersonLodgingEnsId.HasValue)
            {
                safetyAndSecurityDeclaration.LodgingSummaryDeclarationPerson.AssociatedAccountId =
                    localSafetyAndSecurityDeclarationData.PersonLodgingEnsId;
            }
        }
    }
}
