using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Api.Services.Requests;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Legacy.Contracts;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Common.Services;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services
{
    public abstract partial class SequoiaApiServiceBase : BaseService, IPolicyRetriever
    {
        /// <summary>
        /// This method commits the supplied transaction id.
        /// </summary>
        /// <param name="transactionRequest">The transaction request message.</param>
        /// <returns>The transaction response message.</returns>
        public TransactionResponse CommitTransaction(TransactionRequest transactionRequest)
        {
            LogCaller();
            var returnMessage = new TransactionResponse { Success = false };

            if (string.IsNullOrEmpty(transactionRequest.TransactionId))
            {
                returnMessage.Errors.Add(new ErrorResponse("A Unique Transaction Identifier is required to commit a transaction"));
                return returnMessage;
            }

            try
            {
                var persistenceController = InjectionContainer.Resolve<IPersistenceControllerProvider>().GetPersistenceController(transactionRequest.TransactionId);
                returnMessage = new TransactionResponse()
                {
                    Success = persistenceController.CommitTransactions().Ok
                };
            }
            catch (Exception ex)
            {
                var errorCode = LogError(Logger, ex);

                GenerateSingleErrorResponse(returnMessage,
                    string.Format(Resources.ProcessFailedWithCodeMessage,
                                  "CommitTransactions", errorCode),
                    string.Format(Resources.ProcessExceptionOccuredMessage,
                                  "CommitTransactions"));
            }
            return returnMessage;
        }

        /// <summary>
        /// This method rolls back the supplied transaction id.
        /// </summary>
        /// <param name="transactionRequest">The transaction request message.</param>
        /// <returns>The message indicating success or failure.</returns>
        public TransactionResponse RollbackTransaction(TransactionRequest transactionRequest)
        {
            LogCaller();

            var returnMessage = new TransactionResponse { Success = false };

            if (string.IsNullOrEmpty(transactionRequest.TransactionId))
            {
                returnMessage.Errors.Add(new ErrorResponse("A Unique Transaction Identifier is required to commit a transaction"));
                return returnMessage;
            }

            try
            {

                var persistenceController = InjectionContainer.Resolve<IPersistenceControllerProvider>().GetPersistenceController(transactionRequest.TransactionId);
                persistenceController.RollbackTransactions();
                returnMessage = new TransactionResponse() { Success = true };

            }
            catch (Exception ex)
            {
                var errorCode = LogError(Logger, ex);

                GenerateSingleErrorResponse(returnMessage,
                    string.Format(Resources.ProcessFailedWithCodeMessage,
                                  "RollbackTransactions", errorCode),
                    string.Format(Resources.ProcessExceptionOccuredMessage,
                                  "RollbackTransactions"));
            }
            return returnMessage;
        }

        /// <summary>
        /// Creates one or more accounts.
        /// </summary>
        /// <param name="createRequest">The request.</param>
        /// <returns>The response.</returns>
        public SequoiaApiResponse CreateCrmAccount(
            CreateRequest createRequest)
        {
            LogCaller();

            var tool = new CreateAccountFromXmlRequest(Logger, InjectionContainer);
            var response1 = tool.SaveRecord(
                createRequest.Content,
                createRequest.TransactionId,
                createRequest.ImpersonationContextId);
            return response1;
        }

        /// <summary>
        /// Updates one or more accounts in the CRM.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns>The response.</returns>
        public SequoiaApiResponse UpdateCrmAccount(
            UpdateRequest updateRequest)
        {
            LogCaller();

            var tool = new UpdateAccountFromXmlRequest(Logger, InjectionContainer);
            var response1 = tool.SaveRecord(
                updateRequest.Content,
                updateRequest.TransactionId,
                updateRequest.ImpersonationContextId);
            return response1;
        }

        /// <summary>
        /// Get a specified Account from the Sequoia database.
        /// </summary>
        /// <param name="specificRecordRequest">The specified communication request message.</param>
        /// <returns>A communication response message.</returns>
        public SequoiaApiResponse GetUniqueCrmAccount(
            GetSpecificRecordRequest specificRecordRequest)
        {
            LogCaller();

            var action = new GetAccountFromXmlRequest(Logger, InjectionContainer);
            return action.GetXmlFromBusinessObject(specificRecordRequest);
        }

        /// <summary>
        /// Gets the list of Agent Inventory records modified from a posted date.
        /// </summary>
        /// <param name="request">The request for a list of records.</param>
        /// <returns>The returned list or error message.</returns>
        public SequoiaRecordListResponse GetAgentInventoriesFromDate(
            ModifiedRecordsRequest request)
        {
            LogCaller();
            try
            {
                var getInventories = new GetListOfAgentInventoryRecords(InjectionContainer);
                var result = getInventories.GetListOfModifiedRecordsFromDate(request);
                return result;
            }
            catch (Exception exception)
            {
                var response = new SequoiaRecordListResponse();
                var errorCode = LogError(Logger, exception);
                var error = new ErrorResponse(string.Format(Resources.ExceptionOccured, errorCode, exception.Message));
                response.Errors.Add(error);
                return response;
            }
        }

        /// <summary>
        /// Retrieve a specified Agent Inventory record.
        /// </summary>
        /// <param name="request">The specific AgentInventory record request message.</param>
        /// <returns>The current AgentInventory XML record.</returns>
        public SequoiaApiResponse GetAgentInventoryRecord(
            GetSpecificRecordRequest request)
        {
            LogCaller();

            var action = new GetXmlFromAgentInventory(Logger, InjectionContainer);
            return action.GetXmlFromBusinessObject(request);
        }

        /// <summary>
        /// Processes a create request for a Job recorded in the Sequoia environment.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns>The response from the create.</returns>
        public SequoiaApiResponse CreateJob(CreateRequest createRequest)
        {
            LogCaller();

            var tool = new CreateJobFromXmlRequest(Logger, InjectionContainer);
            var response1 = tool.SaveRecord(
                createRequest.Content,
                createRequest.TransactionId,
                createRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Process an update request for a job recorded in the Sequoia environment.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns>The response from the update.</returns>
        public SequoiaApiResponse UpdateJob(UpdateRequest updateRequest)
        {
            LogCaller();
            var tool = new UpdateJobFromXmlRequest(Logger, InjectionContainer, updateRequest.TransactionId);
            var response1 = tool.SaveRecord(
                updateRequest.Content,
                updateRequest.TransactionId,
                updateRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Process a delete request for a job recorded in the Sequoia environment.
        /// </summary>
        /// <param name="deleteRequest">The delete request.</param>
        /// <returns>The response from the delete.</returns>
        public SequoiaApiResponse DeleteJob(DeleteRequest deleteRequest)
        {
            LogCaller();

            var tool = new DeleteJobRequest(Logger, InjectionContainer);
            var response1 = tool.DeleteRecord(
                deleteRequest.Content,
                deleteRequest.TransactionId,
                deleteRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Process a link Job to Shipment request in the Sequoia environment.
        /// </summary>
        /// <param name="linkRequest">The link request.</param>
        /// <returns>The response from the link.</returns>
        public SequoiaApiResponse LinkJobToShipment(LinkRequest linkRequest)
        {
            LogCaller();

            var tool = new LinkJobToShipmentRequest(Logger, InjectionContainer);
            var response1 = tool.SaveRecord(
                linkRequest.Content,
                linkRequest.TransactionId,
                linkRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Process an unlink Job from Shipment request in the Sequoia environment.
        /// </summary>
        /// <param name="linkRequest">The unlink request.</param>
        /// <returns>The response from the unlink.</returns>
        public SequoiaApiResponse UnlinkJobFromShipment(LinkRequest linkRequest)
        {
            LogCaller();

            var tool = new UnlinkJobFromShipmentRequest(Logger, InjectionContainer);
            var response1 = tool.SaveRecord(
                linkRequest.Content,
                linkRequest.TransactionId,
                linkRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Process a LinkJobToAgentInventory request in the Sequoia environment.
        /// </summary>
        /// <param name="linkRequest">The link request.</param>
        /// <returns>The response from the link.</returns>
        public SequoiaApiResponse LinkJobToAgentInventory(LinkRequest linkRequest)
        {
            LogCaller();
            var sendMessageService = InjectionContainer.Resolve<ISendMessageService>();
            var tool = new LinkJobToAgentInventoryRequest(Logger, InjectionContainer, sendMessageService, linkRequest.TransactionId);
            var response1 = tool.SaveRecord(
                linkRequest.Content,
                linkRequest.TransactionId,
                linkRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Process an UnlinkJobFromAgentInventory request in the Sequoia environment.
        /// </summary>
        /// <param name="linkRequest">The unlink request.</param>
        /// <returns>The response from the unlink.</returns>
        public SequoiaApiResponse UnlinkJobFromAgentInventory(LinkRequest linkRequest)
        {
            LogCaller();
            var sendMessageService = InjectionContainer.Resolve<ISendMessageService>();
            var tool = new UnlinkJobFromAgentInventoryRequest(Logger, InjectionContainer, sendMessageService, linkRequest.TransactionId);
            var response1 = tool.SaveRecord(
                linkRequest.Content,
                linkRequest.TransactionId,
                linkRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Process a LinkJobToDeclaration request in the Sequoia environment.
        /// </summary>
        /// <param name="linkRequest">The link request.</param>
        /// <returns>The response from the link.</returns>
        public SequoiaApiResponse LinkJobToDeclaration(LinkRequest linkRequest)
        {
            LogCaller();
            var sendMessageService = InjectionContainer.Resolve<ISendMessageService>();
            var tool = new LinkJobToDeclarationRequest(Logger, InjectionContainer, sendMessageService, linkRequest.TransactionId);
            var response1 = tool.SaveRecord(
                linkRequest.Content,
                linkRequest.TransactionId,
                linkRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Process a LinkJobToCdsDeclaration request in the Sequoia environment.
        /// </summary>
        /// <param name="linkRequest">The link request.</param>
        /// <returns>The response from the link.</returns>
        [LogEntryAndExit]
        [ExceptionShield]
        [SequoiaLogEntryAndExit]
        [ServiceLogScrubber]
        public SequoiaApiResponse LinkJobToCdsDeclaration(LinkRequest linkRequest)
        {
            LogCaller();
            var sendMessageService = InjectionContainer.Resolve<ISendMessageService>();
            var tool = new LinkJobToDeclarationRequest(Logger, InjectionContainer, sendMessageService, linkRequest.TransactionId);
            var response1 = tool.SaveRecord(
                linkRequest.Content,
                linkRequest.TransactionId,
                linkRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Process an AddReferenceToJob request in the Sequoia environment.
        /// </summary>
        /// <param name="linkRequest">The link request.</param>
        /// <returns>The response from the link.</returns>
        public SequoiaApiResponse AddReferenceToJob(LinkRequest linkRequest)
        {
            LogCaller();
            var sendMessageService = InjectionContainer.Resolve<ISendMessageService>();
            var tool = new SetReferenceOnJobRequest(Logger, InjectionContainer, sendMessageService, linkRequest.TransactionId);
            var response1 = tool.SaveRecord(
                linkRequest.Content,
                linkRequest.TransactionId,
                linkRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Process a create request for a JobReferenceType item recorded in the Sequoia environment.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns>The response from the create.</returns>
        public SequoiaApiResponse CreateJobReferenceType(CreateRequest createRequest)
        {
            LogCaller();

            var tool = new CreateJobReferenceTypeRequest(Logger, InjectionContainer);
            var response1 = tool.SaveRecord(
                createRequest.Content,
                createRequest.TransactionId,
                createRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Retrieve a specified Job record.
        /// </summary>
        /// <param name="responseRequest">The specified request.</param>
        /// <returns>The requested data.</returns>
        public SequoiaApiResponse GetJob(GetSpecificRecordRequest responseRequest)
        {
            LogCaller();
            var request = new GetJobXmlFromJobHeaderObject(Logger, InjectionContainer);
            return request.GetXmlFromBusinessObject(responseRequest);
        }

        /// <summary>
        /// Retrieve a FrontierDeclarationResponse.
        /// </summary>
        /// <param name="responseRequest">The specified request.</param>
        /// <returns>The requested data.</returns>
        public SequoiaApiResponse GetFrontierDeclarationResponse(GetSpecificRecordRequest responseRequest)
        {
            LogCaller();
            var request = new GetResponseXmlFromFrontierDeclaration(Logger, InjectionContainer);
            return request.GetXmlFromBusinessObject(responseRequest);
        }

        /// <summary>
        /// Retrieve a FullAcceptanceResponse.
        /// </summary>
        /// <param name="responseRequest">The specified request.</param>
        /// <returns>The requested data.</returns>
        public SequoiaApiResponse GetFullAcceptedDeclarationResponse(GetSpecificRecordRequest responseRequest)
        {
            LogCaller();
            var request = new GetFullAcceptanceResponseFromGbDeclaration(Logger, InjectionContainer);
            return request.GetXmlFromBusinessObject(responseRequest);

        }

        /// <summary>
        /// Retrieve a CustomsReportResponse.
        /// </summary>
        /// <param name="responseRequest">The specified request.</param>
        /// <returns>The requested data.</returns>
        public SequoiaApiResponse GetCustomsReportDeclarationResponse(GetSpecificRecordRequest responseRequest)
        {
            LogCaller();
            var request = new GetFullReportResponseFromGbDeclaration(Logger, InjectionContainer);
            return request.GetXmlFromBusinessObject(responseRequest);
        }

        /// <summary>
        /// Retrieve a Gb Declaration.
        /// </summary>
        /// <param name="responseRequest">The specified request.</param>
        /// <returns>The requested data.</returns>
        public SequoiaApiResponse GetGbDeclaration(GetSpecificRecordRequest responseRequest)
        {
            LogCaller();
            var request = new GetGbDeclarationXmlFromDeclarationObject(Logger, InjectionContainer);
            return request.GetXmlFromBusinessObject(responseRequest);
        }

        /// <summary>
        /// Request the validation of a draft Gb Declaration.
        /// </summary>
        /// <param name="request">The specified request.</param>
        /// <returns>The requested data.</returns>
        public SequoiaValidationResponse ValidateGbDeclaration(ValidateRecordRequest request)
        {
            LogCaller();
            var validateRequest = new GetValidationResponseXmlFromGbDeclaration(Logger, InjectionContainer);
            return validateRequest.GetResponse(request);
        }

        /// <summary>
        /// Processes a create request for a Gb Import Declaration recorded in the Sequoia environment.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns>The response from the create.</returns>
        public SequoiaApiResponse CreateImportGbDeclaration(CreateRequest createRequest)
        {
            LogCaller();

            var tool = new CreateDeclarationFromXmlRequest(Logger, InjectionContainer, DeclarationCategory.Import);
            var response1 = tool.SaveRecord(
                createRequest.Content,
                createRequest.TransactionId,
                createRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Processes a create request for a Fsd Import Declaration recorded in the Sequoia environment.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns>The response from the create.</returns>
        public SequoiaApiResponse CreateFsdImportGbDeclaration(CreateRequest createRequest)
        {
            LogCaller();

            var tool = new CreateDeclarationFromXmlRequest(Logger, InjectionContainer, DeclarationCategory.Fsd);
            var response1 = tool.SaveRecord(
                createRequest.Content,
                createRequest.TransactionId,
                createRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Processes a create request for a Export Declaration recorded in the Sequoia environment.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns>The response from the create.</returns>
        public SequoiaApiResponse CreateExportGbDeclaration(CreateRequest createRequest)
        {
            LogCaller();

            var tool = new CreateDeclarationFromXmlRequest(Logger, InjectionContainer, DeclarationCategory.Export);
            var response1 = tool.SaveRecord(
                createRequest.Content,
                createRequest.TransactionId,
                createRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Processes an update request for a Gb Import Declaration recorded in the Sequoia environment.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns>The response from the update.</returns>
        public SequoiaApiResponse UpdateImportGbDeclaration(UpdateRequest updateRequest)
        {
            LogCaller();

            var tool = new UpdateDeclarationFromXmlRequest(Logger, InjectionContainer, DeclarationCategory.Import);
            var response1 = tool.SaveRecord(
                updateRequest.Content,
                updateRequest.TransactionId,
                updateRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Processes an update request for an Export Declaration recorded in the Sequoia environment.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns>The response from the update.</returns>
        public SequoiaApiResponse UpdateExportGbDeclaration(UpdateRequest updateRequest)
        {
            LogCaller();

            var tool = new UpdateDeclarationFromXmlRequest(Logger, InjectionContainer, DeclarationCategory.Export);
            var response1 = tool.SaveRecord(
                updateRequest.Content,
                updateRequest.TransactionId,
                updateRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Process a delete request for an import or export declaration recorded in the Sequoia environment.
        /// </summary>
        /// <param name="deleteRequest">The delete request.</param>
        /// <returns>The response from the delete.</returns>
        public SequoiaApiResponse DeleteGbDeclaration(DeleteRequest deleteRequest)
        {
            LogCaller();

            var tool = new DeleteDeclarationRequest(Logger, InjectionContainer);
            var response1 = tool.DeleteRecord(
                deleteRequest.Content,
                deleteRequest.TransactionId,
                deleteRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Process a request to send a GB import or export declaration.
        /// </summary>
        /// <param name="sendRequest">The send identification request.</param>
        /// <returns>The XML response message.</returns>
        public SequoiaApiResponse SendGbDeclaration(SendRequest sendRequest)
        {
            LogCaller();
            var sendMessageService = InjectionContainer.Resolve<ISendMessageService>();
            var sendRequestProcess = new SendDeclarationRequest(Logger, InjectionContainer, sendMessageService);
            return sendRequestProcess.SendRecord(sendRequest.Content, sendRequest.TransactionId);
        }

        /// <summary>
        /// Retrieve a collection of reports for a Gb Declaration.
        /// </summary>
        /// <param name="responseRequest">The specified request.</param>
        /// <returns>A list of report id's.</returns>
        public SequoiaApiResponse GetGbDeclarationReportList(GetSpecificRecordRequest responseRequest)
        {
            LogCaller();
            var request = new GetReportListXmlFromGBDeclaration(Logger, InjectionContainer);
            return request.GetXmlFromBusinessObject(responseRequest);
        }

        /// <summary>
        /// Retrieve a collection of errors from a specified report.
        /// </summary>
        /// <param name="responseRequest">The specified request.</param>
        /// <returns>A list of response errors from a specific report.</returns>
        public SequoiaApiResponse GetGbDeclarationErrorResponseList(GetSpecificRecordRequest responseRequest)
        {
            LogCaller();
            var request = new GetErrorResponseListXmlFromGBDeclaration(Logger, InjectionContainer);
            return request.GetXmlFromBusinessObject(responseRequest);
        }

        /// <summary>
        /// Processes a cancel request for a Gb Import or Export Declaration recorded in the Sequoia environment.
        /// </summary>
        /// <param name="sendRequest">The send request.</param>
        /// <returns>The response from the Cancellation send action.</returns>
        public SequoiaApiResponse SendGbDeclarationCancellation(SendRequest sendRequest)
        {
            LogCaller();
            var sendMessageService = InjectionContainer.Resolve<ISendMessageService>();
            var tool = new SendDeclarationCancellationRequest(Logger, InjectionContainer, sendMessageService);
            var response1 = tool.SendRecord(
                sendRequest.Content,
                sendRequest.TransactionId);

            return response1;
        }

        /// <summary>
        /// Processes an amendment to an export declaration that has become inactive or non updatable.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns>The response from the update.</returns>
        public SequoiaApiResponse AmendAcceptedExportGbDeclaration(UpdateRequest updateRequest)
        {
            LogCaller();

            var tool = new AmendAcceptedDeclarationFromXmlRequest(Logger, InjectionContainer, DeclarationCategory.Export);
            var response1 = tool.SaveRecord(
                updateRequest.Content,
                updateRequest.TransactionId,
                updateRequest.ImpersonationContextId);

            return response1;
        }

        /// <summary>
        /// Processes an amendment to an import declaration that has become inactive or non updatable.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns>The response from the update.</returns>
        public SequoiaApiResponse AmendAcceptedImportGbDeclaration(UpdateRequest updateRequest)
        {
            LogCaller();

            var tool = new AmendAcceptedDeclarationFromXmlRequest(Logger, InjectionContainer, DeclarationCategory.Import);
            var response1 = tool.SaveRecord(
                updateRequest.Content,
                updateRequest.TransactionId,
                updateRequest.ImpersonationContextId);

            return response1;
        }
    }
}
