/*
 * Sends synchronous HTTP requests to Helios, each built by CreateHttpRequestMessage from a URI
 * template read through m_HeliosConfigurationReader and sent on the shared m_Client, blocking on
 * .Result. Response bodies come back as raw strings, not parsed. Each operation treats failure its
 * own way: the find-page call returns an empty response on a non-success status, the movement
 * lookup returns null on 404 and throws HttpException for other failures, and the two PUT
 * operations return BadRequest bodies to the caller but pass other failures to
 * HandleUnsuccessfulResponse.
 */
using System;
using System.Net.Http;
using CYRETIX.Common.ExtensionMethods;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    public partial class HeliosGatewayService : IHeliosGatewayService
    {
        /// <summary>
        /// GetNctsMovementFindPage is supported by Helios however is not reported in the documentation.
        /// </summary>
        /// <returns>GetNctsMovementFindPageResponse</returns>
        public GetNctsMovementFindPageResponse GetNctsMovementFindPage(GetNctsMovementFindPageRequest request)
        {
            Logger.Debug(x => x.Message("Request received to GetNctsMovementFindPage.", new object[0]));
            Logger.Debug(x => x.Message("Getting GetNctsMovementFindPage URI from HeliosConfigurationReader", new object[0]));
            // The key comes from Constants here, while the other methods pass literal key strings.
            var uri = m_HeliosConfigurationReader.GetConfigurationValue(Constants.GetNctsMovementFindPage);

            // The message is built before the try, so a failure here skips the error log below.
            var httpRequestMessage = CreateHttpRequestMessage(HttpMethod.Post, uri, request.HeliosQueryDetails);

            try
            {
                Logger.Debug(x => x.Message(string.Format("Invoking HTTP Client to GetNctsMovementFindPage on URI: [{0}]", uri), new object[0]));
                // Blocking on .Result wraps any SendAsync fault in an AggregateException, which
                // the catch logs and rethrows.
                var response = m_Client.SendAsync(httpRequestMessage).Result;

                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x => x.Message(string.Format("Response Status Code: [{0}] when GetNctsMovementFindPage invoked.", (int)response.StatusCode), new object[0]));
                    // On failure the caller gets a response whose MovementFindPage is left at its
                    // default, with no exception.
                    return new GetNctsMovementFindPageResponse();
                }

                var responseString = response.Content.ReadAsStringAsync().Result;

                return new GetNctsMovementFindPageResponse
                {
                    MovementFindPage = responseString
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke GetNctsMovementFindPage", new object[0]).Exception(e));
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
		/// GetCtcMovementRequest retrieves the lodged movements currently in the Helios CTC Database
        /// </summary>
        /// <returns>GetCtcMovementResponse</returns>
        public GetCtcMovementResponse GetCtcMovement(GetHeliosCtcMovementRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Request received to GetCtcMovementRequest for Trader Reference: [{0}].", request.TraderReference)));

            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetCtcMovement");

            try
            {
                // The configured value is a format template whose {0} takes TraderReference; a
                // template ending in "{0}" with reference "T1" yields a URI ending in "T1".
                var rawMessageUri = string.Format(uri, request.TraderReference);
                Logger.Debug(x => x.Message("Invoking HTTP Client to GetCtcMovementRequest on URI: [{0}]", rawMessageUri));
                var httpRequestMessage = CreateHttpRequestMessage(HttpMethod.Get, rawMessageUri, null);
                var response = m_Client.SendAsync(httpRequestMessage).Result;
                if (response.IsSuccessStatusCode)
                {
                    // The body is read once for this log message and read again below for the
                    // returned value.
                    Logger.Debug(x => x.Message("Message content returned from Helios {0}", response.Content.ReadAsStringAsync().Result.ToJsonString(false)));
                    return new GetCtcMovementResponse
                    {
                        HeliosMovementResponse = response.Content.ReadAsStringAsync().Result
                    };
                }

                // A 404 means no movement exists for this trader reference, so callers must handle
                // a null result.
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    return null;
                }

                var responseContent = string.Empty;

                // The body, when present, goes into the exception text so the Helios error detail
                // is kept.
                if (response.Content != null)
                {
                    responseContent = response.Content?.ReadAsStringAsync().Result;
                }

                // This exception is caught by the handler below, logged, and rethrown to the
                // caller.
                throw new System.Web.HttpException($"Response status when attempting to invoke {response.RequestMessage?.RequestUri} was: " +
                                                 $"{(int) response.StatusCode}. Content of the response was as follows: {responseContent}");
            }
            catch (Exception e)
            {
                // The log shows the unformatted template, not the URI that included the trader
                // reference.
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                throw;
            }
        }

        /// <summary>
        /// UpdateCtcMovement accepts a PUT of a Movement
        /// </summary>
        /// <returns>UpdateCtcMovementResponse</returns>
        public UpdateCtcMovementResponse UpdateCtcMovement(UpdateHeliosCtcMovementRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Update a CTC Movement"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("UpdateCtcMovement");
            // {0} in the template takes TraderReference.
            var formattedUri = string.Format(uri, request.TraderReference);

            var httpRequestMessage = CreateHttpRequestMessage(HttpMethod.Put, formattedUri, request.Request);
            Logger.Debug(x => x.Message(string.Format("Invoking HTTP Client to SaveCtcMovement on URI: [{0}]", formattedUri)));

            // This method has no try/catch, so transport exceptions reach the caller without being
            // logged here.
            var response = m_Client.SendAsync(httpRequestMessage).Result;
            // BadRequest is left out of the failure path, so its body is returned in
            // ResponseContent just like a success.
            if (!response.IsSuccessStatusCode &&
                response.StatusCode != System.Net.HttpStatusCode.BadRequest)
            {
                // If HandleUnsuccessfulResponse returns without throwing, the body is still read
                // and returned below.
                HandleUnsuccessfulResponse(response);
            }

            return new UpdateCtcMovementResponse
            {
                ResponseContent = response.Content.ReadAsStringAsync().Result
            };
        }

        /// <summary>
        /// SaveCtcDeclaration exposes the Helios end point that allows for declaration maintenance
        /// </summary>
        public SaveCtcDeclarationResponse SaveCtcDeclaration(SaveHeliosCtcDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Save a CTC Declaration"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("SaveCtcDeclaration");
            // The template has two placeholders: {0} takes TraderReference and {1} takes
            // LocalReferenceNumber.
            var formattedUri = string.Format(uri, request.TraderReference, request.LocalReferenceNumber);

            var httpRequestMessage = CreateHttpRequestMessage(HttpMethod.Put, formattedUri, request.DeclarationToSave);
            Logger.Debug(x => x.Message(string.Format("Invoking HTTP Client to SaveCtcDeclaration on URI: [{0}]", formattedUri)));

            var response = m_Client.SendAsync(httpRequestMessage).Result;
            // As in UpdateCtcMovement, a BadRequest body goes back to the caller instead of being
            // treated as a failure.
            if (!response.IsSuccessStatusCode &&
                response.StatusCode != System.Net.HttpStatusCode.BadRequest)
            {
                HandleUnsuccessfulResponse(response);
            }

            return new SaveCtcDeclarationResponse
            {
                ResponseContent = response.Content.ReadAsStringAsync().Result
            };
        }
    }
}
