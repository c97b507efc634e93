/*
 * Forwards Helios gateway service calls to a remote HTTP service. Each method reads an endpoint
 * from m_HeliosConfigurationReader, builds a request through CreateHttpRequestMessage, sends it on
 * the shared m_Client and blocks on .Result for the reply. The two read methods format identifiers
 * into the configured URI template and pass the reply to HandleNullableHttpResponse. The report,
 * save and create methods send the caller's content as the request body. The report method throws
 * HttpException on a non-success status, while save and create hand non-success replies other than
 * 400 to HandleUnsuccessfulResponse.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using System.Web;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    /// <summary>
    /// WCF service endpoint for invoking HeliosGateway operations
    /// </summary>
    public partial class HeliosGatewayService : IHeliosGatewayService
    {
        /// <summary>
        /// Invokes the service to get a CT Guarantee Report.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response from Helios service with content</returns>
        public GetCtGuaranteeReportPageResponse GetCtGuaranteeReportPage(GetHeliosCtGuaranteeReportPageRequest request)
        {
            // The HttpException thrown for a failed status is also caught below, so that case is
            // logged twice: once with the status code and once with the exception.
            try
            {
                Logger.Info(x => x.Message("Request received to get CT Guarantee Report page. ReportId: {0}, request content: {1}",
                    request.ReportId, request.Content));

                // The key comes from Constants rather than a literal, and the configured value is
                // used as the URI with no placeholders filled.
                var uri = m_HeliosConfigurationReader.GetConfigurationValue((Constants.GetCtGuaranteeReportPage));
                var ctGuaranteeRequest = CreateHttpRequestMessage(HttpMethod.Post, uri, request.Content);

                Logger.Debug(x => x.Message("Invoking HTTP Client to get CT Guarantee Report with URI : [{0}]", uri));
                // Result blocks the calling thread until the reply arrives; a failure while
                // sending surfaces as an AggregateException wrapping the cause, which the catch
                // logs and rethrows.
                var response = m_Client.SendAsync(ctGuaranteeRequest).Result;

                // IsSuccessStatusCode is true only for statuses 200 to 299, so a redirect or 404
                // both end up in the throw below.
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x => x.Message("Response Status Code: [{0}] when GetCtGuaranteeReport invoked.",
                                                (int) response.StatusCode));

                    // The remote status becomes the exception's HTTP code, so a 503 from Helios is
                    // rethrown as HttpException carrying 503.
                    throw new HttpException((int) response.StatusCode,
                        "HTTP response when invoking GetCtGuaranteeReport does not indicate success");
                }

                // The null-conditional makes a reply with no content yield a null ResponseContent
                // instead of throwing.
                return new GetCtGuaranteeReportPageResponse {ResponseContent = response.Content?.ReadAsStringAsync().Result};
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke GetCtGuaranteeReport")
                                   .Exception(ex));

                // A bare throw rethrows the original exception with its stack trace after it has
                // been logged.
                throw;
            }
        }

        /// <summary>
        /// Gets the safety and security declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response containing Helios declaration</returns>
        public GetHeliosSafetyAndSecurityDeclarationResponse GetSafetyAndSecurityDeclaration(
            GetHeliosSafetyAndSecurityDeclarationRequest request)
        {
            Logger.Debug(x => x.Message(
                                    "Request received to GetSafetyAndSecurityDeclarationRequest for Local Reference Number: [{0}].",
                                    request.LocalReferenceNumber));

            // The URI is read outside the try so the catch can name it in its log message; an
            // error while reading it propagates without that log entry.
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetSafetyAndSecurityDeclaration");

            try
            {
                // The configured value is a composite format string whose {0} slot receives the
                // local reference number.
                var rawMessageUri = string.Format(uri, request.LocalReferenceNumber);

                Logger.Debug(x => x.Message("Invoking HTTP Client to GetSafetyAndSecurityDeclarationRequest on URI: [{0}]", rawMessageUri));

                // A GET carries no body, so null is passed as content.
                var httpRequest = CreateHttpRequestMessage(HttpMethod.Get, rawMessageUri, null);

                var msgResponse = m_Client.SendAsync(httpRequest).Result;
                // The whole reply goes to HandleNullableHttpResponse, and this method makes no
                // status check of its own.
                var content = HandleNullableHttpResponse(msgResponse);

                return new GetHeliosSafetyAndSecurityDeclarationResponse(){SafetyAndSecurityDeclaration = content};
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri)
                                    .Exception(e));

                throw;
            }
        }

        /// <summary>
        /// Get the safety and security declaration notification.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response containing Helios declaration notification</returns>
        public GetSafetyAndSecurityDeclarationNotificationHeliosResponse GetSafetyAndSecurityDeclarationNotification(
            GetSafetyAndSecurityDeclarationNotificationHeliosRequest request)
        {
            Logger.Debug(x => x.Message(
                "Request received to GetSafetyAndSecurityDeclarationNotificationRequest for Local Reference Number: [{0}].",
                request.LocalReferenceNumber));

            var uri = m_HeliosConfigurationReader.GetConfigurationValue(
                "GetSafetyAndSecurityMessageByLrnAndId");

            try
            {
                // This template has two slots: {0} takes the local reference number and {1} the
                // message id.
                var rawMessageUri = string.Format(uri, request.LocalReferenceNumber, request.MessageId);

                Logger.Debug(x => x.Message("Invoking HTTP Client to GetSafetyAndSecurityDeclarationNotificationRequest on URI: [{0}]", rawMessageUri));

                var httpRequest = CreateHttpRequestMessage(HttpMethod.Get, rawMessageUri, null);

                var msgResponse = m_Client.SendAsync(httpRequest).Result;
                var content = HandleNullableHttpResponse(msgResponse);

                return new GetSafetyAndSecurityDeclarationNotificationHeliosResponse
                {
                    SafetyAndSecurityDeclarationNotification = content
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri)
                    .Exception(e));

                throw;
            }
        }

        /// <summary>
        /// Saves the safety and security declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response containing response content from the Helios service which invoked the save</returns>
        public SaveHeliosSafetyAndSecurityDeclarationResponse SaveSafetyAndSecurityDeclaration(
            SaveHeliosSafetyAndSecurityDeclarationRequest request)
        {
            // Unlike the methods above, save has no try/catch, so any exception propagates without
            // being logged here.
            Logger.Debug(x => x.Message("Received request to Save a Safety and Security Declaration"));

            var uri = m_HeliosConfigurationReader.GetConfigurationValue("SaveSafetyAndSecurityDeclaration");

            // Save uses PUT, while create below sends the same kind of payload with POST to a
            // separately configured URI.
            var saveRequest = CreateHttpRequestMessage(HttpMethod.Put, uri, request.DeclarationToSave);

            Logger.Debug(x => x.Message("Invoking HTTP Client to SaveSafetyAndSecurityDeclaration on URI: [{0}]", uri));

            var response = m_Client.SendAsync(saveRequest).Result;

            // A 400 Bad Request is let through on purpose, so its body is returned as
            // ResponseContent like a success. For example, 400 returns normally, while 500 goes to
            // HandleUnsuccessfulResponse.
            if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
            {
                HandleUnsuccessfulResponse(response);
            }

            // If HandleUnsuccessfulResponse returns without throwing, the body of the failed reply
            // is still read and returned.
            return new SaveHeliosSafetyAndSecurityDeclarationResponse {ResponseContent = response.Content.ReadAsStringAsync().Result};
        }

        /// <summary>
        /// Creates the safety and security declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response containing response content from the Helios service which invoked the save</returns>
        public CreateHeliosSafetyAndSecurityDeclarationResponse CreateSafetyAndSecurityDeclaration(
         CreateHeliosSafetyAndSecurityDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Create a Safety and Security Declaration"));

            var uri = m_HeliosConfigurationReader.GetConfigurationValue("CreateSafetyAndSecurityDeclaration");

            var saveRequest = CreateHttpRequestMessage(HttpMethod.Post, uri, request.DeclarationToSave);

            Logger.Debug(x => x.Message("Invoking HTTP Client to CreateSafetyAndSecurityDeclaration on URI: [{0}]", uri));

            var response = m_Client.SendAsync(saveRequest).Result;

            // Same rule as save: success and 400 both return the body, and any other status goes
            // to HandleUnsuccessfulResponse.
            if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
            {
                HandleUnsuccessfulResponse(response);
            }

            // The body is read synchronously through Result, as in the other methods.
            return new CreateHeliosSafetyAndSecurityDeclarationResponse { ResponseContent = response.Content.ReadAsStringAsync().Result };
        }
    }
}
