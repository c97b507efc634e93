/*
 * Supplies the helpers the ICS declaration service uses during amendment and deletion, plus two
 * service operations for additional information queries. Status checks read the ICS status lookup
 * by code. The two fault helpers always throw a FaultException carrying an
 * IcsDeclarationValidationFault, which stops the caller mid-operation. The toast helper sends one
 * notification, with ShouldPopup set, to the user who last modified the declaration. The query
 * operations map between DTO, domain and data forms through the data provider, saving by upsert
 * and reading by LRN plus request detail message id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Permissions;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.IcsDeclarationService.Model;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.SequoiaContracts;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.IcsDeclarationService
{
    public partial class IcsDeclarationService : IIcsDeclarationService
    {
        #region PrivateMethods

        /// <summary>
        /// Generates a new toast notification user information request, and checks to see if the notification needs to be popped
        /// </summary>
        /// <param name="icsDeclaration"></param>
        /// <param name="statusLookup"></param>
        private void GenerateToastNotification(
            IIcsDeclaration icsDeclaration,
            IIcsDeclarationStatusLookup statusLookup)
        {
            // The toast is created through the domain entity provider and filled in field by field
            // before being handed to the user service.
            IToastNotification newToastNotification = this.m_DomainEntitiesProvider.CreateSequoiaEntity<IToastNotification>();

            Logger.Debug(logMessage => logMessage
                .Message(
                    "Generating toast from notification for ICS LRN: [{0}] with status update: [{1}] for user with ID: [{2}]",
                    icsDeclaration.LocalReferenceNumber,
                    statusLookup.Description,
                    icsDeclaration.ModifiedByUserId));

            newToastNotification.Title = "ICS2 Declaration Update";
            // Example: LRN ABC123 with status description Submitted gives the message "ABC123
            // status updated to: Submitted".
            newToastNotification.Message = string.Format(
                "{0} status updated to: {1}",
                icsDeclaration.LocalReferenceNumber,
                statusLookup.Description);
            newToastNotification.ShouldPopup = true;
            // ConversationId ties the toast to the declaration id, and ProcessUri carries the LRN
            // as its LocalReferenceNumber query value.
            newToastNotification.ConversationId = icsDeclaration.Id;
            newToastNotification.ProcessUri =
                $"toast://IcsDeclaration/StatusUpdate?LocalReferenceNumber={icsDeclaration.LocalReferenceNumber}";
            newToastNotification.IconType = ToastIconType.SecuredServices;

            // Only the user in ModifiedByUserId receives the toast; amendment sets that id from
            // the caller's credentials when they are present.
            IEntityIdentifier userIdentifier =
                this.m_DomainEntitiesProvider.MakeEntityIdentifier<IUserInformation>(icsDeclaration.ModifiedByUserId);

            // The recipient list holds exactly one identifier, so no other user is sent this
            // toast.
            this.UserService.ProcessNotification(newToastNotification, new List<IEntityIdentifier> { userIdentifier });

            Logger.Debug(logMessage => logMessage
                .Message(
                    "Toast notification for ICS LRN: [{0}] with status update: [{1}] for user with ID: [{2}] generated successfully",
                    icsDeclaration.LocalReferenceNumber,
                    statusLookup.Description,
                    icsDeclaration.ModifiedByUserId));
        }

        /// <summary>
        /// Allows the caller to know if the declaration status supplied in the code parameter allows for deletion
        /// </summary>
        /// <param name="statusCode"></param>
        /// <returns></returns>
        private bool StatusAllowsDeletion(int statusCode)
        {
            // CanDelete comes straight from the lookup row matching the code, and the interpolated
            // text forms the lookup filter; for example, code 5 becomes "Code = 5".
            IIcsDeclarationStatusLookup declarationStatus = this.m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>($"Code = {statusCode}");
            return declarationStatus.CanDelete;
        }

        /// <summary>
        /// Causes a fault containing and IcsDeclarationValidationFault to be thrown when a request is made to delete a
        /// declaration, but the status of the declaration deems prevents its deletion 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="declarationToDeleteStoredLocally"></param>
        /// <remarks>This method never returns</remarks>
        private static void HandleIcsDeclarationStatusValidationErrors(
            DeleteIcsDeclarationRequest request,
            IIcsDeclarationData declarationToDeleteStoredLocally)
        {
            // Logged at debug level only; the delete flow's catch then logs the thrown fault as an
            // error before rethrowing it.
            Logger.Debug(logMessage => logMessage
                .Message(
                    "Request to delete ICS Declaration with Local Reference Number: [{0}] cannot succeed. Declaration Status Code: [{1}] prevents deletion.",
                    request.LocalReferenceNumber,
                    declarationToDeleteStoredLocally.StatusCode));

            // The fault carries one fixed validation message and a reason; the stored status code
            // appears only in the debug log above.
            IcsDeclarationValidationFault icsDeclarationValidationFault = new IcsDeclarationValidationFault
            {
                ValidationErrors = new List<string>()
                {
                    "Declaration status prevents deletion",
                },
            };

            // Thrown inside the delete flow's try block, so Helios is never contacted for this
            // declaration.
            throw new FaultException<IcsDeclarationValidationFault>(
                icsDeclarationValidationFault,
                new FaultReason("Request to delete ICS declaration has failed."));
        }

        /// <summary>
        /// Causes a fault containing and IcsDeclarationValidationFault to be thrown when Helios deletion of ICS encounters ICS Declaration validation errors
        /// </summary>
        /// <param name="request"></param>
        /// <param name="deleteHeliosDeclarationResult"></param>
        /// <remarks>This method never returns</remarks>
        private static void NotifyOfHeliosErrorsUponDeletionOfIcs(
            DeleteIcsDeclarationRequest request,
            IHeliosResult<DeleteIcsDeclarationResult> deleteHeliosDeclarationResult)
        {
            // Helios errors are joined one per line into the debug log, then passed unchanged as
            // the fault's ValidationErrors.
            Logger.Debug(logMessage => logMessage
                .Message(
                    "The following Helios Validation errors occurred when deleting Helios ICS declaration with LRN: [{0}] {1}{2}",
                    request.LocalReferenceNumber,
                    Environment.NewLine,
                    string.Join(Environment.NewLine, deleteHeliosDeclarationResult.Errors)));

            // No FaultReason is given here, unlike in the status fault, so only the detail carries
            // the Helios messages.
            throw new FaultException<IcsDeclarationValidationFault>(
                new IcsDeclarationValidationFault()
                {
                    ValidationErrors = deleteHeliosDeclarationResult.Errors,
                });
        }

        /// <summary>
        /// Handles the deletion of an ICS Declaration being stored locally
        /// </summary>
        /// <param name="declarationToDeleteStoredLocally"></param>
        private void HandleLocallyStoredIcsDeletion(IIcsDeclarationData declarationToDeleteStoredLocally)
        {
            Logger.Debug(logMessage => logMessage
                .Message(
                    "Invoking data provider to delete Ics declaration with IcsDeclarationId [{0}]",
                    declarationToDeleteStoredLocally.IcsDeclarationId));

            // Deletes by IcsDeclarationId; the delete flow calls this only after unlinking
            // shipment, consolidation and job.
            this.m_DataProvider.DeleteIcsDeclaration(declarationToDeleteStoredLocally.IcsDeclarationId);
        }

        /// <summary>
        /// Gets and Ics declaration status description from the lookup table for a given status code
        /// </summary>
        /// <param name="statusCode"></param>
        /// <returns></returns>
        private string GetStatusFromLookup(int? statusCode)
        {
            // A null code returns null without a lookup. A code with no matching lookup row also
            // yields null, through the null-conditional.
            if (!statusCode.HasValue)
            {
                return null;
            }

            return this.m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>($"Code = {statusCode}")?.Description;
        }
        #endregion PrivateMethods

        #region ServiceMethods
        /// <summary>
        /// Deserialize message and save it to the database.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SaveAdditionalInformationQueryResponse SaveAdditionalInformationQuery(SaveAdditionalInformationQueryRequest request)
        {
            Logger.Debug(logMessage => logMessage
                .Message(
                    "Invoking data provider to get ICS declaration for LRN: [{0}]",
                    request.AdditionalInformationQuery.LocalReferenceNumber));

            // The DTO is mapped to domain first. A null domain result means the request held no
            // query, which is logged as a warning and rejected with InvalidOperationException.
            IIcsAdditionalInformationQuery additionalInformationQuery =
                IcsAdditionalInformationQueryDtoMapper.ToDomain(
                    request.AdditionalInformationQuery,
                    this.m_DomainEntitiesProvider);

            if (additionalInformationQuery == null)
            {
                Logger.Warn(logMessage => logMessage
                    .Message("Request to SaveIcsInformationRequestResponseDetail contains no information"));
                throw new InvalidOperationException(
                    "No information supplied on SaveIcsInformationRequestResponseDetailRequest");
            }

            // Converted to its data form and passed to the provider's upsert.
            IIcsAdditionalInformationQueryData dataToSave = additionalInformationQuery.ToData();

            Logger.Debug(logMessage => logMessage
                .Message(
                    "Invoking data provider to UpsertIcsInformationRequestResponseDetail: [{0}]",
                    request.AdditionalInformationQuery.LocalReferenceNumber));

            this.m_DataProvider.UpsertIcsAdditionalInformationQuery(dataToSave);

            // Returns an empty response; success is signalled only by the absence of an exception.
            return new SaveAdditionalInformationQueryResponse();
        }

        public GetAdditionalInformationQueryResponse
                GetAdditionalInformationQuery(GetAdditionalInformationQueryRequest request)
        {
            Logger.Debug(logMessage => logMessage
                .Message(
                    "Invoking data provider to get ICS declaration for LRN: [{0}]",
                    request.LocalReferenceNumber));

            // The lookup is keyed by both the LRN and the request detail message id, not by LRN
            // alone.
            IIcsAdditionalInformationQueryData additionalInfoQueryData = this.m_DataProvider.GetIcsAdditionalInformationQuery(request.LocalReferenceNumber, request.RequestDetailMessageId);
            if (additionalInfoQueryData == null)
            {
                Logger.Debug(logMessage => logMessage
                    .Message(
                        "No ICS declaration was found locally for LRN: [{0}]",
                        request.LocalReferenceNumber));

                // A miss returns a response whose AdditionalInformationQuery is unset rather than
                // a fault, so callers must check it.
                return new GetAdditionalInformationQueryResponse();
            }

            // Found data is mapped from data to domain to DTO, the reverse of the save path.
            IIcsAdditionalInformationQuery additionalInformationQuery = additionalInfoQueryData.ToDomain(this.m_DomainEntitiesProvider);

            return new GetAdditionalInformationQueryResponse()
            {
                AdditionalInformationQuery = IcsAdditionalInformationQueryDtoMapper.ToDto(additionalInformationQuery),
            };
        }
        #endregion ServiceMethods
    }
}
