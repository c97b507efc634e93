/*
 * Passes three operations through to a remote HTTP service: updating a CTC movement status,
 * generating a CT guarantee report, and cancelling one. Each method reads a URI template from
 * m_HeliosConfigurationReader by a Constants key and fills in a request identifier with
 * string.Format where needed. It then builds the message with CreateHttpRequestMessage and sends
 * it through m_Client, blocking on SendAsync(...).Result. Exceptions are logged and rethrown, and
 * the methods differ only in how they treat non-success status codes.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    public partial class HeliosGatewayService : IHeliosGatewayService
    {
        /// <summary>
        /// Sends a PUT carrying request.Content to the template URI, with TraderReference as {0}.
        /// It returns an empty response for any 2xx status. Any other status raises
        /// InvalidOperationException, which the catch block below logs a second time and rethrows.
        /// </summary>
        public UpdateCtcMovementStatusResponse UpdateCtcMovementStatus(UpdateCtcMovementStatusRequest request)
        {
            Logger.Info(x => x.Message("Request received to UpdateCtcMovementStatus for TraderReference: [{0}]", request.TraderReference));
            Logger.Debug(x => x.Message("Getting UpdateCtcMovementStatus URI from HeliosConfigurationReader"));
            var configUri = m_HeliosConfigurationReader.GetConfigurationValue(Constants.UpdateCtcMovementStatus);
            // A null TraderReference is formatted as an empty string, so the URI is still built,
            // with that segment left empty.
            string formattedUri = string.Format(configUri, request.TraderReference);
            var httpRequest = CreateHttpRequestMessage(HttpMethod.Put, formattedUri, request.Content);

            try
            {
                Logger.Debug(x => x.Message(string.Format("Invoking HTTP Client to UpdateCtcMovementStatus on URI: [{0}]", formattedUri)));
                // Reading Result blocks the calling thread, and a failure inside the send reaches
                // the catch as an AggregateException wrapping the real error.
                var response = m_Client.SendAsync(httpRequest).Result;

                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x => x.Message(string.Format("Response Status Code: [{0}] when GetNctsMovementFindPage invoked.", (int)response.StatusCode)));
                    throw new InvalidOperationException(string.Format("Movement status was not updated successfully for Trader Reference: [{0}]", request.TraderReference));
                }

                return new UpdateCtcMovementStatusResponse();
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke GetNctsMovementFindPage").Exception(e));
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Posts the report query and returns the raw response body as a string.
        /// </summary>
        public GenerateCtGuarenteeReportResponse GenerateCtGuarenteeReport(GenerateHeliosCtGuarenteeReportRequest request)
            
        {
            Logger.Debug(x => x.Message("Request received to GenerateCtGuarenteeReport."));
            Logger.Debug(x => x.Message("Getting GenerateCtGuarenteeReport URI from HeliosConfigurationReader"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue(Constants.GenerateCtGuaranteeReport);
            var httpRequest = CreateHttpRequestMessage(HttpMethod.Post, uri,request.HeliosCtGuarenteeReportsQuery);

            try
            {
                Logger.Debug(x => x.Message(string.Format("Invoking HTTP Client to GenerateCtGuarenteeReport on URI: [{0}]", uri)));
                var response = m_Client.SendAsync(httpRequest).Result;

                // A 400 is let through on purpose, so its body reaches the caller as the report
                // response. For example, 200 and 400 both skip this block, while 404 or 500 go to
                // HandleUnsuccessfulResponse. If that call returns instead of throwing, the body
                // is still read and returned.
                if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
                {
                    HandleUnsuccessfulResponse(response);
                }

                var responseMessage = response.Content.ReadAsStringAsync().Result;
                return new GenerateCtGuarenteeReportResponse
                {
                    HeliosCtGuarenteeReportResponse = responseMessage
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke GenerateCtGuarenteeReport").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Sends a DELETE with no body to the template URI, with ReportId as {0}. Unlike the two
        /// methods above, the configuration lookup and request building sit inside the try, so
        /// failures there are logged too.
        /// </summary>
        public CancelCtGuaranteeReportResponse CancelCtGuaranteeReport(CancelCtGuaranteeReportRequest request)
        {
            try
            {
                Logger.Info(x => x.Message("Request received to cancel CT Guarantee Report with ID : [{0}]", request.ReportId));

                var configUri = m_HeliosConfigurationReader.GetConfigurationValue(Constants.CancelCtGuaranteeReport);
                var formattedUri = string.Format(configUri, request.ReportId);
                var httpRequest = CreateHttpRequestMessage(HttpMethod.Delete, formattedUri, null);

                Logger.Debug(x => x.Message("Invoking HTTP Client to cancel CT Guarantee Report with URI : [{0}]", formattedUri));
                var response = m_Client.SendAsync(httpRequest).Result;

                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x => x.Message(string.Format("Response Status Code: [{0}] when CancelCtGuaranteeReport invoked.", (int)response.StatusCode)));
                    // HttpException keeps the numeric status, such as 404, so callers can tell
                    // failure kinds apart.
                    throw new HttpException((int)response.StatusCode, "HTTP response when invoking CancelCtGuaranteeReport does not indicate success");
                }

                return new CancelCtGuaranteeReportResponse
                {
                    ResponseContent = response.Content?.ReadAsStringAsync().Result
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke CancelCtGuaranteeReport").Exception(e));
                throw;
            }
        }
    }
}
