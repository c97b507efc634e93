/*
 * Forwards Import Control System declaration calls to the Helios HTTP service: amending a
 * declaration, fetching a notification or raw XML message, and generating a PDF report. Each
 * operation reads a URI template from m_HeliosConfigurationReader, fills it with request values,
 * builds the message with CreateHttpRequestMessage and sends it through the shared m_Client. Each
 * one blocks on the send by reading Result, then hands the response to one of the class's response
 * handlers or reads the body directly. Report generation also appends time zone and culture query
 * values, taken from settings with fixed fallbacks.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using CYRETIX.Common.Logging;
using CYRETIX.Common.UriWrapper;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Gateways.Helios.Properties;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    public partial class HeliosGatewayService : IHeliosGatewayService
    {
        public AmendHeliosIcsDeclarationResponse AmendIcsDeclaration(AmendHeliosIcsDeclarationRequest amendHeliosIcsDeclarationRequest)
        {
            Logger.Debug(x => x.Message("Received request to Amend a Import Control System Declaration"));

            var amendSafetyAndSecurityDeclarationUri = m_HeliosConfigurationReader.GetConfigurationValue("AmendIcsDeclaration");

            HttpRequestMessage requestMessageWithPayload = CreateHttpRequestMessage(HttpMethod.Put, amendSafetyAndSecurityDeclarationUri, amendHeliosIcsDeclarationRequest.Declaration);

            Logger.Debug(x => x.Message(string.Format("Invoking HTTP Client to AmendHeliosIcsDeclarationRequest on URI: [{0}]", amendSafetyAndSecurityDeclarationUri)));
            // Reading Result blocks the calling thread until the send finishes, and any failure
            // surfaces as an AggregateException. This method has no try/catch, so unlike the
            // others it rethrows without writing an error log.
            HttpResponseMessage result = m_Client.SendAsync(requestMessageWithPayload).Result;

            // A 400 response is deliberately let through, so its body is returned to the caller as
            // ResponseContent. For example, a 500 goes to HandleUnsuccessfulResponse, while a 200
            // or a 400 both reach the return below.
            if (!result.IsSuccessStatusCode && result.StatusCode != System.Net.HttpStatusCode.BadRequest)
            {
                HandleUnsuccessfulResponse(result);
            }

            return new AmendHeliosIcsDeclarationResponse
            {
                ResponseContent = result.Content.ReadAsStringAsync().Result
            };
        }

        public GetIcsDeclarationNotificationHeliosResponse GetIcsDeclarationNotification(GetIcsDeclarationNotificationHeliosRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Request received to GetIcsDeclarationNotificationRequest for Local Reference Number: [{0}].", request.LocalReferenceNumber)));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetImportControlSystemMessageByLrnAndId");

            try
            {
                // The configured template uses {0} for the local reference number and {1} for the
                // message id. A template with a placeholder index above 1 makes string.Format
                // throw FormatException, which the catch below logs and rethrows.
                var rawMessageUri = string.Format(uri, request.LocalReferenceNumber, request.MessageId);

                Logger.Debug(x => x.Message("Invoking HTTP Client to GetIcsDeclarationNotificationRequest on URI: [{0}]", rawMessageUri));
                HttpRequestMessage requestMessage = CreateHttpRequestMessage(HttpMethod.Get, rawMessageUri);
                HttpResponseMessage result = m_Client.SendAsync(requestMessage).Result;

                // The result goes through HandleNullableHttpResponse, whereas GetIcsXmlMessage
                // uses HandleHttpResponse.
                string icsDeclarationNotification = HandleNullableHttpResponse(result);

                return new GetIcsDeclarationNotificationHeliosResponse
                {
                    IcsDeclarationNotification = icsDeclarationNotification
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                // A bare throw keeps the original stack trace after logging, so callers still see
                // the underlying exception.
                throw;
            }
        }

        public GetIcsXmlMessageResponse GetIcsXmlMessage(GetIcsXmlMessageRequest request)
        {
            Logger.Debug(x => x.Message("Request received to GetIcsXmlMessage for Helios Message Identifier: [{0}].", request.HeliosMessageId));
            Logger.Debug(x => x.Message("Getting GetIcsXmlMessage from HeliosConfigurationReader"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetIcsXmlMessage");

            try
            {
                // This is the same two-placeholder template pattern as
                // GetIcsDeclarationNotification, but {1} is filled with HeliosMessageId here.
                var rawMessageUri = string.Format(uri, request.LocalReferenceNumber, request.HeliosMessageId);

                Logger.Debug(x => x.Message("Invoking HTTP Client to GetIcsXmlMessage on URI: [{0}]", rawMessageUri));
                HttpRequestMessage requestMessage = CreateHttpRequestMessage(HttpMethod.Get, rawMessageUri);
                HttpResponseMessage result = m_Client.SendAsync(requestMessage).Result;

                var response = HandleHttpResponse(result);
                // The full message body is logged only at Trace level, keeping large XML out of
                // Debug logs.
                Logger.Trace(x => x.Message("Raw message content: {0}", response));

                return new GetIcsXmlMessageResponse
                {
                    XmlMessage = response
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                throw;
            }
        }

        public Stream GenerateIcsDeclarationReport(GenerateHeliosIcsDeclarationReportRequest request)
        {
            Logger.Debug(x => x.Message("Request received to GenerateIcsDeclarationReport for LRN: [{0}].", request.LocalReferenceNumber));
            Logger.Debug(x => x.Message("Getting GenerateIcsReport from HeliosConfigurationReader"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GenerateIcsReport");

            try
            {
                Logger.Debug(x => x.Message("Formatting rawMessageUri for GenerateIcsReport"));
                // Only {0} is filled here, with the local reference number. The query string is
                // appended afterwards rather than being part of the template.
                var rawMessageUri = string.Format(uri, request.LocalReferenceNumber);
                var timeZone = m_UriWrapper.EscapeDataString(GetTimeZone());
                var culture = m_UriWrapper.EscapeDataString(GetCulture());
                // The escaped values keep characters such as the '/' in a zone name from being
                // read as URI structure. For example, a formatted path P gives
                // "P?timeZone=<escaped zone>&culture=<escaped culture>".
                var uriWithDefaults = string.Format("{0}?timeZone={1}&culture={2}", rawMessageUri, timeZone, culture);
                HttpRequestMessage requestMessage = CreateHttpRequestMessage(HttpMethod.Get, uriWithDefaults);
                // Clearing first replaces any Accept values set by CreateHttpRequestMessage, so
                // the service is asked only for a PDF.
                requestMessage.Headers.Accept.Clear();
                requestMessage.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/pdf"));

                Logger.Debug(x => x.Message("Invoking Client.SendAsync({0}) GenerateIcsReport ", uriWithDefaults));

                HttpResponseMessage result = m_Client.SendAsync(requestMessage).Result;

                Logger.Debug(x => x.Message("About to HandleHttpStreamResponse GenerateIcsReport"));
                // The caller receives the stream produced by HandleHttpStreamResponse instead of a
                // string, because the body is binary PDF data.
                return HandleHttpStreamResponse(result);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                throw;
            }
        }

        private string GetTimeZone()
        {
            var timeZone = Settings.Default.IcsDeclarationReportTimeZone;
            // A null, empty or whitespace-only setting falls through to the default. For example,
            // a setting of "  " yields "Europe/London".
            if (!string.IsNullOrWhiteSpace(timeZone))
            {
                return timeZone;
            }

            return "Europe/London";
        }

        private string GetCulture()
        {
            var culture = Settings.Default.IcsDeclarationReportCulture;
            // This applies the same fallback rule as GetTimeZone, so a blank
            // IcsDeclarationReportCulture setting becomes "en-GB".
            if (!string.IsNullOrWhiteSpace(culture))
            {
                return culture;
            }

            return "en-GB";
        }
    }
}
