/*
 * Handles CTC declaration operations that are forwarded to the Helios gateway: reading a
 * declaration, reading the errors or raw XML of a Helios message, deleting a declaration, and
 * cancelling a movement. The read operations return Helios data, and a fetched declaration is
 * enriched with locally stored data before being mapped to a DTO. Deletion and cancellation call
 * Helios first and change the local store through m_DataProvider only if Helios reports no errors.
 * A Helios failure therefore leaves local data unchanged. A successful deletion also publishes a
 * ctcDeclarationDeletedEvent carrying the LRN and trader reference as XML.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.CtcService.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;

namespace CYRETIX.Sequoia.CtcService
{
    /// <summary>
    /// Sequoia CTC service
    /// </summary>
    public partial class CtcService : ICtcService
    {
        /// <summary>
        ///  Service Operation to Get Ctc declaration request is made to CTC service.
        /// </summary>
        /// <param name="request"></param>
        public GetCtcDeclarationResponse GetCtcDeclaration(GetCtcDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to GetCtcDeclaration with Trader Reference matching: {0} amd Local Reference Number : {1}",
                request.TraderReference, request.LocalReferenceNumber));

            Logger.Debug(x => x.Message("Invoking Helios Gateway Service to GetCtcDeclaration"));
            ICtcDeclaration ctcDeclaration = HeliosGatewayServiceClient.GetCtcDeclaration(request.LocalReferenceNumber, request.TraderReference);
            // A null result from Helios is treated as a failure rather than returned as an empty
            // response.
            if (ctcDeclaration == null)
                throw new InvalidOperationException("Unable to get CTC declaration from Helios.");

            // The request's trader reference replaces whatever Helios returned, so the local merge
            // and the DTO both carry the caller's value.
            ctcDeclaration.TraderReference = request.TraderReference;

            // Local data is merged into the same object in place, so this call must run before
            // ToDto.
            MapLocallyStoredDataToCtcDeclaration(ctcDeclaration);
            return new GetCtcDeclarationResponse
                {
                    CtcDeclaration = CtcDeclarationDtoMapper.ToDto(ctcDeclaration)
                };
        }

        /// <summary>
        /// Service Operation Get Errors By Message Id
        /// </summary>
        /// <param name="request">GetErrorsByMessageIdRequest</param>
        /// <returns>GetErrorsByMessageIdResponse</returns>
        public GetErrorsByMessageIdResponse GetErrorsByMessageId(GetErrorsByMessageIdRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get Errors by Helios message with Id: [{0}] and trader reference: [{1}]", request.MessageId, request.TraderReferenceNumber));
            var responseLog = new GetErrorsByMessageIdResponse();
            var response = HeliosGatewayServiceClient.GetMessageById(request.MessageId, request.TraderReferenceNumber);
            // A null or empty MessageName skips the error mapping, and the response goes back with
            // its Errors collection left as constructed.
            if (!string.IsNullOrEmpty(response.MessageName))
                new CtcDeclarationErrorMapper().ProcessHeliosMessageErrors(response, responseLog.Errors);

            return responseLog;
        }

        /// <summary>
        /// Delete a Ctc declaration.
        /// </summary>
        /// <param name="request"></param>
        public DeleteCtcDeclarationResponse DeleteCtcDeclaration(DeleteCtcDeclarationRequest request)
        {
            try
            {
                var deleteCtcDeclarationResult = HeliosGatewayServiceClient.DeleteCtcDeclaration(request.LocalReferenceNumber, request.TraderReferenceNumber);

                // Helios validation errors stop the delete before the local record is touched.
                if (deleteCtcDeclarationResult.Errors.Any())
                {
                    Logger.Debug(x => x.Message("The following Helios Validation errors occurred for CTC declaration with LRN: [{0}] {1}{2}", request.LocalReferenceNumber, Environment.NewLine, string.Join(Environment.NewLine, deleteCtcDeclarationResult.Errors)));
                    // This fault is thrown inside the try, so the catch below also logs it as an
                    // unexpected error before rethrowing it.
                    throw new FaultException<CtcDeclarationValidationFault>(new CtcDeclarationValidationFault
                    {
                        ValidationErrors = deleteCtcDeclarationResult.Errors
                    });
                }

                Logger.Debug(x => x.Message("Invoking data provider to delete declaration for LocalReferenceNumber [{0}], TraderReference [{1}]", request.LocalReferenceNumber, request.TraderReferenceNumber));
                // Local deletion happens only after Helios has accepted the delete.
                m_DataProvider.DeleteCtcDeclaration(request.LocalReferenceNumber, request.TraderReferenceNumber);
               
                var payload = new CtcDeclarationDeletedPayload
                                {
                                    LocalReferenceNumber = request.LocalReferenceNumber,
                                    TraderReference = request.TraderReferenceNumber
                                };

                var messageXml = m_XmlSerialization.SerializeObjectToXml(payload);
                // The event is published after the local delete. If publishing fails, the local
                // record is already gone and the exception still reaches the caller.
                PublishMessage(messageXml, "ctcDeclarationDeletedEvent");
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when while invoking HeliosGatewayServiceClient to DeleteCtcDeclaration. See error logs").Exception(e));
                throw;
            }

            // Reached only when nothing in the try block threw.
            return new DeleteCtcDeclarationResponse();
        }

        /// <summary>
        /// Cancel the CTC movement for this trader ref
        /// </summary>
        public CancelCtcMovementResponse CancelCtcMovement(CancelCtcMovementRequest request)
        {
            var response = new CancelCtcMovementResponse();

            // A null or empty trader reference returns the same empty response as a successful
            // cancel, without contacting Helios.
            if (string.IsNullOrEmpty(request.TraderReference))
            {
                Logger.Debug(x => x.Message("Received request to cancel CTC movement is missing trader reference, nothing to do."));
                return response;
            }
            
            Logger.Debug(x => x.Message("Received request to cancel CTC movement with the trader reference: [{0}]", request.TraderReference));
            var result = HeliosGatewayServiceClient.CancelCtcMovement(request.TraderReference);

            if (result.Errors.Any())
            {
                Logger.Error(
                    x =>
                    x.Message("Unable to cancel CTC movement with the trader reference: [{0}]. Cancellation failed for the following reason(s): [{1}]",
                                request.TraderReference, string.Join(", ", result.Errors)));
                // Unlike DeleteCtcDeclaration, the Helios errors are only logged. The caller
                // receives a plain InvalidOperationException without them.
                throw new InvalidOperationException("Helios failed to cancel the CTC movement");
            }

            Logger.Debug(x => x.Message("Calling Data Provider to unlink associated entities for Movement with  the trader reference: [{0}] is now cancelled.", request.TraderReference));
            // Local entities are unlinked only after Helios has confirmed the cancellation,
            // keeping local links until the movement is really cancelled.
            m_DataProvider.DisassociateAllEntitiesFromCtcMovement(request.TraderReference);

            return response;
        }

        public GetRawCtcMessageResponse GetRawCtcMessage(GetRawCtcMessageRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("About to invoke Helios Gateway service to get CTC xml message for HeliosMessageId : [{0}] and Trader Reference Number : [{1}]",
                                                                                                  request.MessageId, request.TraderReferenceNumber)));
            // The XML from Helios is passed straight into the response, with no null check and no
            // local try/catch.
            var ctcDeclarationXml = HeliosGatewayServiceClient.GetCtcXmlMessage(request.MessageId, request.TraderReferenceNumber);
            return new GetRawCtcMessageResponse
            {
                XmlMessage = ctcDeclarationXml
            };
        }           
    }
}
