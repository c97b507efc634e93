/*
 * Serves two operations on safety and security declarations: reading the error messages Helios
 * attached to a notification, and deleting a declaration from Helios and the local store. Errors
 * are fetched from Helios by LRN and message id, then flattened into error DTOs according to the
 * notification's message type. Deletion checks the local record's status against the status
 * lookup, deletes in Helios and logs the outcome. Only once Helios reports no errors does it
 * unlink the declaration from its job and remove the local record. Both operations log unexpected
 * exceptions and rethrow them.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Error.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using System.Collections.Generic;
using Newtonsoft.Json;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using System.ServiceModel;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        public GetSafetyAndSecurityDeclarationErrorResponse GetSafetyAndSecurityDeclarationErrors(GetSafetyAndSecurityDeclarationErrorRequest request)
        {
            try
            {
                // An LRN and a non-empty message id are both required; missing either returns a
                // response whose Errors is left unset, not a fault.
                if (string.IsNullOrEmpty(request.LocalReferenceNumber) || request.MessageId == Guid.Empty)
                {
                    Logger.Warn(x => x.Message("No Message details provided to get Safety and Security Declaration errors"));
                    return new GetSafetyAndSecurityDeclarationErrorResponse();
                }

                Logger.Debug(x => x.Message("Received request to Get Safety And Security Declaration error messages for LRN: [{0}] and message ID: [{1}]", request.LocalReferenceNumber, request.MessageId));

                // The list may be null, either when Helios has no notification or when the
                // matching rejection part or its error collection is absent.
                var response = BuildErrorMessages(request.LocalReferenceNumber, request.MessageId);

                return new GetSafetyAndSecurityDeclarationErrorResponse { Errors = response };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when while fetching Safety and Security Declaration Error messages. See error logs").Exception(e));
                // A bare throw rethrows the same exception, so faults raised inside reach the
                // caller unchanged after being logged.
                throw;
            }
        }

        private List<SafetyAndSecurityDeclarationErrorDto> BuildErrorMessages(string localReferenceNumber, Guid messageId)
        {
            ISafetyAndSecurityDeclarationNotification heliosNotification = HeliosGatewayServiceClient.GetSafetyAndSecurityDeclarationNotification(localReferenceNumber, messageId);

            if (heliosNotification == null)
            {
                Logger.Info(x => x.Message("No safety and security declaration notification was found in Helios matching LRN: [{0}] Message ID: [{1}]", localReferenceNumber, messageId));
                return null;
            }

            List<SafetyAndSecurityDeclarationErrorDto> errorList = new List<SafetyAndSecurityDeclarationErrorDto>();

            // Message types outside the three handled cases leave the empty list, so the caller
            // receives no errors rather than null.
            switch (heliosNotification.MessageType)
            {
                case "CC316A":
                    var cc316A = heliosNotification.Rejection;
                    // Each functional error becomes one line of the form [code]:pointer (original
                    // value: value); for example, code E1, pointer Item/1 and value 12 give
                    // [E1]:Item/1 (original value: 12).
                    errorList = cc316A?.FunctionalErrors?.Select(x => new SafetyAndSecurityDeclarationErrorDto { ErrorMessage = $"[{x.ErrorCode}]:{x.ErrorPointer} (original value: {x.OriginalValue})" }).ToList();
                    break;
                case "CC305A":
                    var cc305A = heliosNotification.AmendmentRejection;
                    errorList = cc305A?.FunctionalErrors?.Select(x => new SafetyAndSecurityDeclarationErrorDto { ErrorMessage = $"[{x.ErrorCode}]:{x.ErrorPointer} (original value: {x.OriginalValue})" }).ToList();
                    break;
                case "ErrorResponse":
                    var errorResponse = heliosNotification.ErrorResponse;
                    // Error responses carry no original value; their nested Errors go to
                    // AdditionalInformation instead.
                    errorList = errorResponse?.Errors?.Select(x => new SafetyAndSecurityDeclarationErrorDto { ErrorMessage = $"[{x.ErrorCode}]:{x.ErrorPointer}", AdditionalInformation = x.Errors }).ToList();
                    break;
            }

            return errorList;
        }

        public DeleteSafetyAndSecurityDeclarationResponse DeleteSafetyAndSecurityDeclaration(DeleteSafetyAndSecurityDeclarationRequest request)
        {
            var response = new DeleteSafetyAndSecurityDeclarationResponse();

            try
            {
                if (string.IsNullOrEmpty(request.LocalReferenceNumber))
                {
                    Logger.Warn(x => x.Message("Request to delete Safety and Security Declaration is missing Local Reference Number. Nothing to do."));
                    return response;
                }

                Logger.Debug(x => x.Message("Calling data provider to get Safety and Security Declaration with Local Reference Number: [{0}]", request.LocalReferenceNumber));

                var dataRecord = m_DataProvider.GetSafetyAndSecurityDeclaration(request.LocalReferenceNumber);
                // A local record whose status lookup forbids deletion stops the call before Helios
                // is contacted. With no local record, the status check is skipped and deletion
                // goes straight to Helios.
                if (dataRecord != null && !StatusAllowsDeletion(dataRecord.StatusCode))
                {
                    HandleSafetyAndSecurityDeclarationStatusValidationErrors(request, dataRecord);
                }

                var heliosResponse = HeliosGatewayServiceClient.DeleteSafetyAndSecurityDeclaration(request.LocalReferenceNumber);

                var heliosCommsFailed = heliosResponse?.Errors != null && heliosResponse.Errors.Any();

                var messageStatus = heliosCommsFailed ? "Failure" : "Declaration Deleted";

                // The LRN itself is logged as the payload. With no local record, the entity id is
                // null and no log entry is made.
                CreateMessageLog(request.LocalReferenceNumber, "ens\\delete", "Helios", messageStatus, "ISafetyAndSecurityDeclaration", dataRecord?.SafetyAndSecurityDeclarationId);

                // On a Helios error the helper throws, so the local record and its job link are
                // kept.
                if (heliosCommsFailed)
                {
                    NotifyOfHeliosErrorsUponDeletionOfSafetyAndSecurity(request, heliosResponse);
                }

                // Only a record that exists locally is unlinked and deleted; a declaration known
                // only to Helios ends after the Helios delete.
                if (dataRecord != null)
                {
                    HandleLocallyStoredSafetyAndSecurityDeletion(request, dataRecord);
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when while deleting Safety and Security Declaration. See error logs").Exception(e));
                throw;
            }

            return response;
        }
    }
}
