/*
 * Handles FWB and FHL messages sent as XML payloads: each is deserialized, checked against carrier
 * configuration, mapped to a domain object by a mapper resolved from InjectionContainer, and
 * passed to the export message processing service client. Each failure stage is logged and turned
 * into a single error through GenerateSingleErrorResponse, so callers get a response instead of an
 * exception. The private ICS2 ENS and CDS declaration helpers build request objects from
 * InjectionContainer and pass the calling user id taken from the request's ImpersonationContextId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fhl;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Api.Contracts;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.XmlMapping;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration;
using CYRETIX.Sequoia.Api.Services.Requests.Ics;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;

namespace CYRETIX.Sequoia.Api.Services
{
    public abstract partial class SequoiaApiServiceBase
    {
        /// <summary>
        /// Shared by all instances; in a static field initializer GetCurrentMethod returns the type
        /// initializer, so DeclaringType names SequoiaApiServiceBase as the logging source.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The endpoint operation to send a Fwb message
        /// </summary>
        /// <param name="request">the request</param>
        /// <returns>the response</returns>
        public SequoiaApiResponse SendFwbMessage(SendRequest request)
        {
            // Every early exit returns this same object after GenerateSingleErrorResponse has
            // filled in its error.
            var response = new SequoiaApiResponse();

            // Declared outside the first try so the send stage can use the deserialized message.
            fwbMessage fwbMessage;
            try
            {
                // Logs the whole raw payload, but only when trace logging is enabled.
                Logger.Trace(x=>x.Message(string.Format("SendFwbMessage payload: [{0}]", request.Content)));
                // A null result is reported as a non-FWB payload below; a deserializer exception
                // instead goes to the catch and gets the generic message.
                fwbMessage = new XmlSerialization().DeserializeFromXml<fwbMessage>(request.Content);

                if (fwbMessage == null)
                {
                    GenerateSingleErrorResponse(response, "Unable to send FWB message", "Payload was not an FWB Message");
                    return response;
                }
                //Validate that the custom business required doesn't break
                var validationResult = ValidateFwbMessage(fwbMessage);
                // All validation messages are joined into one error detail, one per line.
                if (validationResult.Any())
                {
                    GenerateSingleErrorResponse(response, "Unable to send FWB message", String.Join(Environment.NewLine, validationResult));
                    return response;
                }
            }
            catch (Exception ex)
            {
                // Deserialization, validation and any null reference on the message's routing data
                // all end here with the same generic text for the caller.
                Logger.Error(x=>x.Message("An unexpected error occured deserializing request").Exception(ex));
                GenerateSingleErrorResponse(response, "Unable to send FWB message", "An unexpected error occured. See Error log for details");
                return response;
            }
            //Send the Message
            try
            {
                // The mapper is resolved from the container on each call rather than held in a
                // field.
                var mapFromXml = InjectionContainer.Resolve<MapFwbMessageFromXml>();

                Logger.Debug(x=>x.Message("Invoking MapFwbMessageFromXml to MapAirWaybillHeader from XML"));
                // The header's AirWaybillPrefix and AirWaybillMaster are used only for the log
                // line below.
                var airWaybillHeader = mapFromXml.MapAirWaybillHeader(fwbMessage);

                //Send this to the Export Service to send Data
                IExportMessageProcessingServiceClient exportClient = InjectionContainer.Resolve<IServiceClientFactory>().GetServiceClient<IExportMessageProcessingServiceClient>();

                Logger.Debug(x=>x.Message("Invoking ExportMessageProcessingServiceClient to SendFwbMessage for AirWaybill " + string.Format("[{0}-{1}]", airWaybillHeader.AirWaybillPrefix, airWaybillHeader.AirWaybillMaster)));
                // Any exception from mapping, resolving the client or the remote send goes to the
                // catch below.
                exportClient.SendFwbMessage(airWaybillHeader);
            }
            catch (Exception ex)
            {
                Logger.Error(x=>x.Message("An unexpected error occured sending FWB message data").Exception(ex));
                GenerateSingleErrorResponse(response, "Unable to send FWB message", "An unexpected error occured. See Error log for details");
                return response;
            }
            // The flag is text, so success is the string "True".
            response.ReturnValue = true.ToString();
            //Respond
            return response;
        }

        /// <summary>
        /// Returns an empty list when the first destination carrier has a non-empty FWB address in
        /// the address book, and one message otherwise.
        /// </summary>
        private IList<string> ValidateFwbMessage(fwbMessage fwbMessage)
        {
            IList<string> validationResult = new List<string>();
            //1. Check that the Carrier is supported
            if (string.IsNullOrEmpty(InjectionContainer.Resolve<DataProvider.Contracts.ICcsukAddressBookProvider>().GetFwbAddress(fwbMessage.routing.firstDestinationCarrier.carrierCode)))
            {
                // The carrier code from the message is echoed so the caller can see which routing
                // entry was rejected.
                validationResult.Add(string.Format("Carrier [{0}] is not configured to send FWB Messages.", fwbMessage.routing.firstDestinationCarrier.carrierCode));
            }
            return validationResult;
        }

        /// <summary>
        /// The endpoint operation to send a Fhl message
        /// </summary>
        /// <param name="request">the request</param>
        /// <returns>the response</returns>
        public SequoiaApiResponse SendFhlMessage(SendRequest request)
        {
            // Same flow as the FWB operation, with the FHL deserializer, validator and mapper.
            var response = new SequoiaApiResponse();

            fhlMessage fhlMessage;
            try
            {
                Logger.Trace(x=>x.Message(string.Format("SendFhlMessage payload: [{0}]", request.Content)));
                fhlMessage = new XmlSerialization().DeserializeFromXml<fhlMessage>(request.Content);

                if (fhlMessage == null)
                {
                    GenerateSingleErrorResponse(response, "Unable to send FHL message", "Payload was not an FHL Message");
                    return response;
                }
                //Validate that the custom business required doesn't break
                var validationResult = ValidateFhlMessage(fhlMessage);
                if (validationResult.Any())
                {
                    GenerateSingleErrorResponse(response, "Unable to send FHL message", String.Join(Environment.NewLine, validationResult));
                    return response;
                }
            }
            catch (Exception ex)
            {
                // The message is logged with the full exception, while the caller sees only the
                // generic text.
                Logger.Error(x=>x.Message("An unexpected error occured deserializing request").Exception(ex));
                GenerateSingleErrorResponse(response, "Unable to send FHL message", "An unexpected error occured. See Error log for details");
                return response;
            }
            //Send the Message
            try
            {
                var mapFromXml = InjectionContainer.Resolve<MapFhlMessageFromXml>();

                Logger.Debug(x=>x.Message("Invoking MapFhlMessageFromXml to MapFhlManifest from XML"));
                // The manifest's MasterAirWaybillConsignmentData supplies the airline prefix for
                // the log line below.
                var fhlManifest = mapFromXml.MapFhlManifest(fhlMessage);

                //Send this to the Export Service to send Data
                IExportMessageProcessingServiceClient exportClient = InjectionContainer.Resolve<IServiceClientFactory>().GetServiceClient<IExportMessageProcessingServiceClient>();

                Logger.Debug(x=>x.Message("Invoking ExportMessageProcessingServiceClient to SendFhlMessage for AirWaybill Prefix " + String.Format("[{0}]", fhlManifest.MasterAirWaybillConsignmentData.AirlinePrefix)));
                exportClient.SendFhlMessage(fhlManifest);
            }
            catch (Exception ex)
            {
                Logger.Error(x=>x.Message("An unexpected error occured sending FHL message data").Exception(ex));
                GenerateSingleErrorResponse(response, "Unable to send FHL message", "An unexpected error occured. See Error log for details");
                return response;
            }
            // On success a new response is returned instead of the one created at the start, which
            // at this point still holds no error.
            return new SequoiaApiResponse
            {
                ReturnValue = true.ToString()
            };
        }

        /// <summary>
        /// Two checks in order: the airline prefix must match an air carrier, and that carrier's
        /// code must have a non-empty FHL address; the else-if adds at most one message.
        /// </summary>
        private IList<string> ValidateFhlMessage(fhlMessage fhlMessage)
        {
            IList<string> validationResult = new List<string>();
            //1. Check that the Air Carrier exists in our databse
            var escapedPrefix = (fhlMessage.masterAwbConsignmentDetail.airlinePrefix ?? string.Empty).Replace("'", "''");
            // The prefix is put into a quoted filter string, so a null prefix becomes empty and
            // each single quote is doubled; a prefix 12'3 gives the filter AirWaybillPrefix =
            // '12''3'.
            var carrier = InjectionContainer.Resolve<ISequoiaEntityLookupService>().GetSingleLookup<IAirCarrierLookup>(String.Format("AirWaybillPrefix = '{0}'", escapedPrefix));
            // A null result means no carrier matched; the message then shows the raw prefix, not
            // the escaped one.
            if (carrier == null)
            {
                validationResult.Add(String.Format("A carrier does not exist with prefix [{0}]", fhlMessage.masterAwbConsignmentDetail.airlinePrefix));
            }
            else if (string.IsNullOrEmpty(InjectionContainer.Resolve<DataProvider.Contracts.ICcsukAddressBookProvider>().GetFhlAddress(carrier.Code)))
            {
                // The carrier code from the lookup, not the message prefix, is used both for the
                // FHL address check and in this message.
                validationResult.Add(string.Format("Carrier [{0}] is not configured to send FHL Messages.", carrier.Code));
            }
            return validationResult;
        }

        /// <summary>
        /// Each declaration helper below makes a new request object with the container and passes
        /// the user id resolved from the request's ImpersonationContextId; the request object
        /// produces the response.
        /// </summary>
        private SequoiaApiResponse CreateIcs2EnsDeclarationFromXml(CreateRequest createRequest)
        {
            var request = new CreateIcs2EnsDeclarationFromXmlRequest(InjectionContainer);
            return request.CreateIcs2EnsDeclaration(createRequest, GetCallingUserId(createRequest.ImpersonationContextId));
        }

        /// <summary>
        /// Retrieval goes through GetRecord on the request object, with the same user resolution as
        /// creation.
        /// </summary>
        private SequoiaApiResponse GetIcs2EnsDeclarationFromXml(GetSpecificRecordRequest getRequest)
        {
            var request = new GetIcs2EnsDeclarationFromXmlRequest(InjectionContainer);
            return request.GetRecord(getRequest, GetCallingUserId(getRequest.ImpersonationContextId));
        }

        /// <summary>
        /// Sending uses SendIcs2DeclarationFromXmlRequest, which has no Ens in its type name, while
        /// the other ICS2 helpers use Ens request types.
        /// </summary>
        private SequoiaApiResponse SendIcs2EnsDeclarationFromXml(SendRequest sendRequest)
        {
            var request = new SendIcs2DeclarationFromXmlRequest(InjectionContainer);
            return request.SendIcs2EnsDeclaration(sendRequest, GetCallingUserId(sendRequest.ImpersonationContextId));
        }

        /// <summary>
        /// Update follows the same pattern, calling UpdateIcs2EnsDeclaration with the resolved user
        /// id.
        /// </summary>
        private SequoiaApiResponse UpdateIcs2EnsDeclarationFromXml(UpdateRequest updateRequest)
        {
            var request = new UpdateIcs2EnsDeclarationFromXmlRequest(InjectionContainer);
            return request.UpdateIcs2EnsDeclaration(updateRequest, GetCallingUserId(updateRequest.ImpersonationContextId));
        }

        private SequoiaApiResponse CreateImportFullCdsDeclarationFromXml(CreateRequest createRequest)
        {
            // The declaration type is fixed to ImportFullDeclaration here, so this helper only
            // saves import full CDS declarations through SaveRecord.
            var request = new CreateCdsDeclarationFromXmlRequest(InjectionContainer, CdsInternalDeclarationType.ImportFullDeclaration);
            return request.SaveRecord(createRequest, GetCallingUserId(createRequest.ImpersonationContextId));
        }
    }
}
