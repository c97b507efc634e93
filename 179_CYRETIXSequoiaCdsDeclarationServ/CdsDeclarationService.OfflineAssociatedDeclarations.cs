/*
 * Reads offline export associated declarations and provides the helpers used to prepare and save
 * one. A declaration is loaded from the data provider, mapped to a domain entity and then to a
 * DTO. The save helpers fill in fields on the declaration being saved. They reuse identity from an
 * existing record with the same movement reference number or generate a new badge and local
 * reference number. They copy status from the associated offline export declaration, stamp created
 * and modified audit fields from the caller's credential, and push the declaration to the Helios
 * gateway, turning its errors into a fault. A separate helper marks the linked job task complete
 * and publishes a job links update. Another resolves the user recorded on a safety and security
 * report.
 */
namespace CYRETIX.Sequoia.CdsDeclarationService
{
    #region Using Directives

    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.ServiceModel;

    using Client.Service.Contracts.Lookup;
    using Common.Domain.Entities;
    using Common.Domain.Entities.Cds;
    using Common.Domain.Entities.Identity;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Entities.User;
    using Common.Domain.Factories;
    using DataProvider.Contracts;
    using DataProvider.Contracts.Model;
    using Model;
    using Server.Client.HeliosGatewayService;
    using Server.Client.HeliosGatewayService.HeliosContracts;
    using Server.Client.HeliosGatewayService.SequoiaContracts;
    using Server.Client.JobService;
    using Server.Client.ReferenceDataService;
    using Server.Client.UserService;
    using Service.Common.Extensions;
    using Service.Contracts.CdsService.DataContracts;
    using Service.Contracts.CdsService.Mappers;
    using Service.Contracts.CdsService.ServiceContracts;
    using Service.Contracts.Events.Dto;

    using CYRETIX.Common.Logging;

    #endregion

    public partial class CdsDeclarationService : ICdsDeclarationService
    {       
        #region Public methods

        public GetCdsOfflineExportAssociatedDeclarationByIdResponse GetCdsOfflineExportAssociatedDeclarationById(
            GetCdsOfflineExportAssociatedDeclarationByIdRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to get CDS offline export associated declaration with ID: [{0}]", request.DeclarationIdentifier.EntityId));

            // request.DeclarationIdentifier must be non-null, because its EntityId is read both
            // here and in the log message above.
            var declarationDataModel = m_DataProvider.GetCdsOfflineExportAssociatedDeclarationById(request.DeclarationIdentifier.EntityId);

            // When no record is found the null-conditional chain carries null through, so the
            // response holds a null Declaration rather than throwing.
            var declaration = declarationDataModel?.ToDomain(
                                                       m_DomainEntitiesProvider,
                                                       m_LookupService,
                                                       m_DataProvider);

            return new GetCdsOfflineExportAssociatedDeclarationByIdResponse
                       {
                           Declaration = declaration?.ToDto()
                       };
        }

        private void SetDeclarationStatusFromAssociatedOleDeclaration(ICdsDeclaration declarationToSave)
        {
            Logger.Debug(x => x.Message("About to invoke GetCdsOfflineExportDeclarationByPrimaryKey data provider method with Id:{0}", declarationToSave.AssociatedOfflineExportDeclarationId.Value));

            // AssociatedOfflineExportDeclarationId must have a value, because .Value on an empty
            // nullable throws InvalidOperationException.
            var associatedDeclaration = m_DataProvider.GetCdsOfflineExportDeclarationByPrimaryKey(declarationToSave.AssociatedOfflineExportDeclarationId.Value);        

            // The status is resolved by a lookup filter on the associated declaration's status Id,
            // so both declarations share the same status entry.
            declarationToSave.DeclarationStatus = m_LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>($"Id = '{associatedDeclaration.DeclarationStatusId}'");

            // The status time is reset to now whenever the status is copied, not taken from the
            // associated declaration.
            declarationToSave.StatusDateTime = DateTime.Now;
        }

        private void SetCreatedAndModifiedDetailsOnDeclaration(int? currentRowVersion, ICdsDeclaration declarationToSave)
        {
            Logger.Debug(x => x.Message("About to determine user credential to set"));

            var userCredential = OperationContext.Current.GetCredential(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Current credential is {0} ", userCredential.UserId));

            // A null row version marks a declaration that has never been stored, so only the
            // created fields are set. Otherwise ModifiedBy is set, but only when the credential
            // carries a non-empty user id.
            if (!currentRowVersion.HasValue)
            {
                Logger.Debug(x => x.Message("No row version set, so setting CreatedBy to {0}", userCredential.UserId));

                declarationToSave.CreatedBy = userCredential.UserId;

                declarationToSave.CreatedOn = DateTime.Now;
            }
            else if (userCredential != null && userCredential.UserId != Guid.Empty)
            {
                Logger.Debug(x => x.Message("Updating ModifiedBy to {0}", userCredential.UserId));

                declarationToSave.ModifiedBy = userCredential.UserId;
            }

            // ModifiedOn is stamped on both the create path and the update path.
            declarationToSave.ModifiedOn = DateTime.Now;
        }

        private void SetJobCompletionAndPublishJobLinksUpdateForCdsOfflineAssociatedDeclaration(Guid associatedOfflineExportDeclarationId)
        {
            Logger.Debug(x => x.Message("Calling Job service to get job linked to CDS offline export declaration"));

            var offlineExportDeclarationEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineExportDeclaration>(associatedOfflineExportDeclarationId);

            var jobIdentifier = JobServiceClient.GetJobLinkedWithCdsOfflineExportDeclaration(offlineExportDeclarationEntityIdentifier);

            // With no linked job there is no task to complete and nothing to notify, so the method
            // returns before touching the job service again.
            if (jobIdentifier == null)
            {
                Logger.Debug($"No job linked to declaration with ID matching: [{offlineExportDeclarationEntityIdentifier.Id}] found. No need to publish JobLinksUpdate message");

                return;
            }

            Logger.Debug(x => x.Message("Calling Job service method SetCompletionStateOfJobTask for offline export declaration with ID: [{0}] ", offlineExportDeclarationEntityIdentifier.Id));
            // Passing true marks the job task tied to this offline export declaration as complete
            // before subscribers are told the job's links changed.
            JobServiceClient.SetCompletionStateOfJobTask(offlineExportDeclarationEntityIdentifier, true);

            Logger.Debug(x => x.Message($"About to publish job links update message for Job ID: [{jobIdentifier.Id}]"));
            PublishPubSubMessage(jobIdentifier, "jobLinksUpdate");
        }

        private void SetDeclarationIdCreatedOnCreatedByBadgeAndLocalReferenceOnDeclaration(ICdsDeclaration declarationToSave)
        {
            var badgeCode = "CD!OLE";

            // An existing offline associated declaration with the same movement reference number
            // decides whether this save creates a new identity or reuses the stored one.
            var offlineExportDeclaration =
                m_DataProvider.GetOfflineAssociatedDeclarationByMovementReferenceNumber(declarationToSave.MovementReferenceNumber);

            if (offlineExportDeclaration == null)
            {
                // New declarations get the fixed badge code, and that same code prefixes the
                // generated local reference number. CreatedBy is not set on this path.
                declarationToSave.BadgeCode = badgeCode;

                declarationToSave.LocalReferenceNumber = GetNextLocalReferenceNumber(badgeCode);

                declarationToSave.CreatedOn = DateTime.Now;
            }
            else
            {
                declarationToSave.BadgeCode = offlineExportDeclaration.BadgeCode;

                declarationToSave.LocalReferenceNumber = offlineExportDeclaration.LocalReferenceNumber;

                declarationToSave.CreatedOn = offlineExportDeclaration.CreatedOn;

                declarationToSave.CreatedBy = offlineExportDeclaration.CreatedBy;

                // Copying Id, creation details, badge and LRN from the stored record makes the
                // save target that existing declaration instead of creating a duplicate.
                declarationToSave.Id = offlineExportDeclaration.CdsDeclarationId;
            }
        }

        private void CallHeliosGatewayToUpsertCdsOfflineExportAssociatedDeclaration(ICdsDeclaration declarationToSave)
        {
            var heliosResult = HeliosGatewayServiceClient.SaveCdsExportOfflineDeclaration(declarationToSave);

            // A null result or an empty error list counts as success. Any error is returned to the
            // WCF client as a typed validation fault carrying Helios's errors.
            if (heliosResult?.Errors != null && heliosResult.Errors.Any())
            {
                throw new FaultException<CdsDeclarationValidationFault>(
                    new CdsDeclarationValidationFault()
                        {
                            ValidationErrors = heliosResult.Errors
                        },
                    "Failed to save CDS offline export associated declaration in Helios");
            }
        }

        private string GetNextLocalReferenceNumber(string badgeCode)
        {
            var nextNumber = ReferenceDataServiceClient.GetNextNumberByKey("serial:\\\\cdsDeclaration\\lrn");

            // The number is the badge code, then the current date as yyMMdd, then the serial
            // padded to ten digits. For example, serial 42 with badge CD!OLE gives CD!OLE, six
            // date digits, then 0000000042. A serial longer than ten digits is not truncated.
            var localReferenceNumber = $"{badgeCode}{DateTime.Now:yyMMdd}" + $"{nextNumber.ToString().PadLeft(10, '0')}";

            Logger.Debug(x => x.Message("LocalReferenceNumber has been set for this declaration as: [{0}]", localReferenceNumber));

            return localReferenceNumber;
        }

        private IUserInformation GetCreatedByUserForSafetyAndSecurityReport(ISafetyAndSecurityDeclarationData localSafetyAndSecurityDeclaration)
        {
            Logger.Debug(
                x => x.Message(
                    "About to attempt to apply user context to the Safety and Security Report for declaration with LRN: [{0}]",
                    localSafetyAndSecurityDeclaration.LocalReferenceNumber));

            // The caller's credential is preferred. The declaration's last submitting user is the
            // fallback, and with neither available no report can be attributed.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            Guid? userId = credential?.UserId;

            if (!userId.HasValue)
            {
                userId = localSafetyAndSecurityDeclaration.LastSubmittingUserId;

                if (!userId.HasValue)
                {
                    Logger.Error(
                        x => x.Message(
                            "Unable to obtain user context to generate a Safety and Security Report for declaration with LRN: [{0}]",
                            localSafetyAndSecurityDeclaration.LocalReferenceNumber));

                    throw new InvalidOperationException("Unable to obtain user context to generate report");
                }
            }

            Logger.Debug(x => x.Message("Retrieving the logged on user ID: [{0}]", userId));
            // A user id that the user service cannot resolve is treated as an error, not as an
            // anonymous report.
            var userInformation = UserService.GetUserInformationById(userId.Value);

            if (userInformation == null)
            {
                Logger.Error(
                    x => x.Message(
                        "Unable to retrieve user with ID: [{0}]",
                        userId));

                throw new InvalidOperationException($"User service did not provide a user with ID: [{userId.Value}]");
            }

            return userInformation;
        }
        #endregion
    }
}
