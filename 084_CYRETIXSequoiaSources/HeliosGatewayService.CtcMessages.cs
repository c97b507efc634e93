/*
 * Calls the Helios service over HTTP to cancel a CTC movement, fetch a raw CTC XML message or a
 * declaration TAD report, and delete a CTC arrival. Each method formats a URI template from the
 * Helios configuration reader, builds a request, waits on the shared client's send and returns the
 * response text. The two Get methods go through HandleHttpResponse inside a try that logs and
 * rethrows. CancelCtcMovement and DeleteCtcArrival check the status themselves, and only
 * DeleteCtcArrival lets a 400 through as content.
 */
namespace CYRETIX.Sequoia.Gateways.Helios
{
    using Common.Http.Client;
    using Common.Http.Configuration;
    using CYRETIX.Common.Logging;
    using System;
    using System.Net;
    using System.Net.Http;
    using System.ServiceModel;
    using Service.Contracts.HeliosGatewayService.DataContracts;
    using Service.Contracts.HeliosGatewayService.ServiceContracts;
    using Service.Common.FaultHandling;

    public partial class HeliosGatewayService : IHeliosGatewayService
    {
        public CancelCtcMovementResponse CancelCtcMovement(CancelHeliosCtcMovementRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Cancel a CTC Movement"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("CancelCtcMovement");
            // Unlike DeleteCtcArrival, this method puts the trader reference into the template
            // without escaping it. string.Format turns a null reference into an empty string.
            var formattedUri = string.Format(uri, request.TraderReference);
            // The doubled braces are literal braces in the format string. A reference of ABC123
            // gives the body { TraderReference:"ABC123" }.
            var cancellationDetails = string.Format("{{ TraderReference:\"{0}\" }}",
                request.TraderReference);

            var httpRequest = CreateHttpRequestMessage(HttpMethod.Post, formattedUri, cancellationDetails);
            Logger.Debug(x => x.Message(string.Format("Invoking HTTP Client to CancelCtcMovement on URI: [{0}]", formattedUri)));
            var res = m_Client.SendAsync(httpRequest).Result;
            // Any non-success status goes to HandleUnsuccessfulResponse before the content is
            // read, including a 400.
            if (!res.IsSuccessStatusCode)
                HandleUnsuccessfulResponse(res);
            return new CancelCtcMovementResponse()
            {
                ResponseContent = res.Content.ReadAsStringAsync().Result
            };
        }

        public GetCtcXmlMessageResponse GetCtcXmlMessage(GetCtcXmlMessageRequest request)
        {
            Logger.Debug(x => x.Message("Request received to GetCtcXmlMessage for Helios Message Identifier: [{0}].", request.HeliosMessageId));
            Logger.Debug(x => x.Message("Getting GetCtcXmlMessage from HeliosConfigurationReader"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetCtcXmlMessage");
            try
            {
                // The trader reference number fills {0} and the Helios message id fills {1}, both
                // without escaping. A null value formats as empty.
                var rawMessageUri = string.Format(uri, request.TraderReferenceNumber, request.HeliosMessageId);
                Logger.Debug(x => x.Message("Invoking HTTP Client to GetCtcXmlMessage on URI: [{0}]", rawMessageUri));
                var httpRequest = CreateHttpRequestMessage(HttpMethod.Get, rawMessageUri, null);
                var res = m_Client.SendAsync(httpRequest).Result;
                var result = HandleHttpResponse(res);
                // The full message text is written at trace level only.
                Logger.Trace(x => x.Message("Raw message content: {0}", result));
                return new GetCtcXmlMessageResponse()
                {
                    XmlMessage = result
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                throw;
            }
        }

        public GetCtcDeclarationTadReportResponse GetCtcDeclarationTadReport(GetCtcDeclarationTadReportRequest request)
        {
            Logger.Debug(
                x =>
                    x.Message("Request received to GetGetCtcDeclarationTadReportCtcXmlMessage for Trader Reference: [{0}].",
                        request.TraderReference));
            Logger.Debug(x => x.Message("Getting GetCtcXmlMessage from HeliosConfigurationReader"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetCtcDeclarationTadReport");
            try
            {
                // The trader reference fills {0} and the local reference number fills {1}. The
                // text that comes back is passed on unparsed as the serialised TAD report.
                var rawMessageUri = string.Format(uri, request.TraderReference, request.LocalReferenceNumber);
                Logger.Debug(x => x.Message("Invoking HTTP Client to GetCtcDeclarationRequest on URI: [{0}]", rawMessageUri));
                var httpRequest = CreateHttpRequestMessage(HttpMethod.Get, rawMessageUri, null);
                var res = m_Client.SendAsync(httpRequest).Result;
                var result = HandleHttpResponse(res);

                return new GetCtcDeclarationTadReportResponse()
                {
                    SerialisedCtcDeclarationTadReport = result
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                throw;
            }
        }

        public DeleteCtcArrivalResponse DeleteCtcArrival(DeleteHeliosCtcArrivalRequest request)
        {
            Logger.Debug(x => x.Message("Request received to Delete CTC Declaration with Trader Reference: [{0}] and Movement Reference Number: [{1}].",
                request.TraderReference, request.MovementReferenceNumber));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("DeleteCtcArrival");
            // The references are escaped and a null is taken as empty, as in the arrival methods.
            // There is no try here, so failures reach the caller without being logged by this
            // method.
            var formattedUri = string.Format(uri, m_UriWrapper.EscapeDataString(request.TraderReference ?? string.Empty), m_UriWrapper.EscapeDataString(request.MovementReferenceNumber ?? string.Empty));
            var httpRequest = CreateHttpRequestMessage(HttpMethod.Delete, formattedUri, null);
            Logger.Debug(x => x.Message(string.Format("Invoking HTTP Client to DeleteCtcArrival on URI: [{0}]", formattedUri)));
            var res = m_Client.SendAsync(httpRequest).Result;
            // A 400 bypasses HandleUnsuccessfulResponse, and its body is returned in
            // ResponseContent.
            if (!res.IsSuccessStatusCode && res.StatusCode != HttpStatusCode.BadRequest)
                HandleUnsuccessfulResponse(res);
            return new DeleteCtcArrivalResponse()
            {
                ResponseContent = res.Content.ReadAsStringAsync().Result
            };
        }
    }
}
