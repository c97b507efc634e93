/*
 * Forwards CTC unloading-remarks operations (save, build and delete) and a movement-state lookup
 * to the Helios HTTP API, and hands the raw response body back in each response contract. Each
 * method reads a URI template from m_HeliosConfigurationReader and fills in values from the
 * request. CreateHttpRequestMessage joins that URI to the configured base address, and the method
 * then blocks on m_Client until the reply arrives. Failures are shaped by
 * HandleUnsuccessfulResponse, except where a 400 or a 404 is passed back to the caller on purpose.
 */
using CYRETIX.Common.ExtensionMethods;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Web;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    public partial class HeliosGatewayService : IHeliosGatewayService
    {
        /// <summary>
        /// Save the representation of an EMCS C18 unloading remarks message that is not yet complete or valid vs DDNUG.
        /// </summary>
        public SaveCtcUnloadingRemarksResponse SaveCtcUnloadingRemarks(SaveHeliosCtcUnloadingRemarksRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Save a CTC UnloadingRemarks"));

            var configuredUri = m_HeliosConfigurationReader.GetConfigurationValue("SaveCtcUnloadingRemarks");
            // The configured value is a format template: placeholder 0 takes the escaped trader
            // reference and placeholder 1 the escaped movement reference number. Null values
            // become empty strings first, so a template of {0}/{1} with a null trader reference
            // and a movement reference of AB1 yields /AB1.
            var formattedUri = String.Format(configuredUri, m_UriWrapper.EscapeDataString(request.TraderReference ?? string.Empty), m_UriWrapper.EscapeDataString(request.MovementReferenceNumber ?? string.Empty));

            // The remarks are sent as the JSON body of a PUT. A null or empty value leaves the
            // message without any content.
            var requestMessage = CreateHttpRequestMessage(HttpMethod.Put, formattedUri, request.UnloadingRemarksToSave);

            Logger.Debug(x => x.Message($"Invoking HTTP Client to SaveCtcUnloadingRemarks on URI: [{formattedUri}]"));
            
            // Blocking on Result makes this call synchronous. A transport failure surfaces as an
            // AggregateException, and with no catch in this method it goes straight to the caller.
            HttpResponseMessage response = m_Client.SendAsync(requestMessage).Result;
            if (!response.IsSuccessStatusCode)
            {
                // A 400 is returned like a success so that the caller can read the validation
                // body. Every other failure, 404 included, ends in an HttpException from
                // HandleUnsuccessfulResponse.
                if (response.StatusCode != HttpStatusCode.BadRequest)  // Don't throw if it's a bad request - we want that response
                {
                    HandleUnsuccessfulResponse(response);
                }
            }

            // This point is reached only on success or a 400, because HandleUnsuccessfulResponse
            // throws on every path.
            return new SaveCtcUnloadingRemarksResponse
            {
                ResponseContent = response.Content.ReadAsStringAsync().Result
            };
        }

        public BuildCtcUnloadingRemarksResponse BuildCtcUnloadingRemarks(BuildCtcUnloadingRemarksRequest request)
        {
            Logger.Debug(x => x.Message("Request received to BuildCtcUnloadingRemarks."));
            
            Logger.Debug(x => x.Message("Getting BuildCtcUnloadingRemarks URI from HeliosConfigurationReader"));
            string uri = m_HeliosConfigurationReader.GetConfigurationValue("BuildCtcUnloadingRemarks");

            // The whole request contract is serialised as the JSON body, not just one of its
            // members.
            var requestString = JsonConvert.SerializeObject(request);

            var stuff = CreateHttpRequestMessage(HttpMethod.Post, uri, requestString);
            try
            {
                Logger.Debug(x => x.Message($"Invoking HTTP Client to BuildCtcUnloadingRemarks on URI: [{uri}]"));
                // Unlike the save and delete calls, this send sits inside a try, so its failures
                // are logged before they propagate.
                var response = m_Client.SendAsync(stuff).Result;
                if (!response.IsSuccessStatusCode)
                {
                    // Don't throw if it's a bad request - we want that response
                    if (response.StatusCode != HttpStatusCode.BadRequest)
                    {
                        Logger.Error(x => x.Message($"Response Status Code: [{(int) response.StatusCode}] when BuildCtcUnloadingRemarks invoked."));
                        // Other failures are logged and answered with a response whose content is
                        // left unset, instead of throwing as the save and delete calls do.
                        return new BuildCtcUnloadingRemarksResponse();
                    }
                }
                var responseContent = response.Content.ReadAsStringAsync().Result;

                return new BuildCtcUnloadingRemarksResponse
                {
                    ResponseContent = responseContent
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message($"An unexpected exception occurred when attempting to invoke BuildCtcUnloadingRemarks").Exception(e));
                // Exceptions, including the AggregateException from Result, are rethrown
                // unchanged. The empty-response path above never reaches this catch.
                throw;
            }
        }

        public DeleteCtcUnloadingRemarksResponse DeleteCtcUnloadingRemarks(DeleteCtcUnloadingRemarksRequest request)
        {
            Logger.Debug(x => x.Message("Request received to Delete CTC Unloading Remarks with Trader Reference: [{0}] and Movement Reference Number: [{1}].",
                                        request.TraderReferenceNumber, request.MovementReferenceNumber));

            var configuredUri = m_HeliosConfigurationReader.GetConfigurationValue("DeleteCtcUnloadingRemarks");
            // Uses the same template convention as the save call: trader reference first, then
            // movement reference number, both escaped, with nulls turned into empty strings.
            var formattedUri = String.Format(configuredUri, m_UriWrapper.EscapeDataString(request.TraderReferenceNumber ?? string.Empty), m_UriWrapper.EscapeDataString(request.MovementReferenceNumber ?? string.Empty));

            // A DELETE carries no body, so no content is attached to the message.
            var requestMessage = CreateHttpRequestMessage(HttpMethod.Delete, formattedUri, payload: null);

            Logger.Debug(x => x.Message($"Invoking HTTP Client to DeleteCtcUnloadingRemarks on URI: [{formattedUri}]"));

            HttpResponseMessage response = m_Client.SendAsync(requestMessage).Result;
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode != HttpStatusCode.BadRequest)  // Don't throw if it's a bad request - we want that response
                {
                    HandleUnsuccessfulResponse(response);
                }
            }

            // As with saving, a 400 body is returned to the caller, while other failures have
            // already thrown.
            return new DeleteCtcUnloadingRemarksResponse
            {
                ResponseContent = response.Content.ReadAsStringAsync().Result
            };
        }

        /// <summary>
        /// Perform a lookup against Helios for a specific movement, not at a message level by specifying the trader reference for a single movement.
        /// </summary>
        public GetCtcMovementStateResponse GetCtcMovementState(GetCtcMovementStateRequest request)
        {
            // The template is read before the try, so a configuration failure is not logged by the
            // catch below.
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetMovementState");

            Logger.Debug(x => x.Message($"Request received to {nameof(GetCtcMovementState)} for Trader Reference: [{request.TraderReference}]."));

            try
            {
                // The trader reference fills placeholder 0 as it stands, with no escaping step.
                var rawMessageUri = String.Format(uri, request.TraderReference);
                
                Logger.Debug(x => x.Message("Invoking HTTP Client to {0} on URI: [{1}]", nameof(GetCtcMovementState), rawMessageUri));
                HttpRequestMessage httpRequestMessage = CreateHttpRequestMessage(HttpMethod.Get, rawMessageUri, null);

                var response = m_Client.SendAsync(httpRequestMessage).Result;
                if (response.IsSuccessStatusCode)
                {
                    Logger.Debug(x => x.Message("Message content returned from Helios {0}", response.Content.ReadAsStringAsync().Result.ToJsonString(false)));
                    return new GetCtcMovementStateResponse
                    {
                        ResponseContent = response.Content.ReadAsStringAsync().Result
                    };
                }
                // A 404 means no movement matches this trader reference. The method then returns
                // null rather than a response object, so callers must check for null.
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    Logger.Debug(x => x.Message(
                                                    "HTTP Status code indicates the movement matching trader reference [{0}] was not found. Retuning NULL",
                                                    request.TraderReference));
                    return null;
                }

                // Any other status reaches this point. The body is read so that it can be carried
                // in the exception message.
                string content = string.Empty;
                if (response.Content != null)
                {
                    content = response.Content?.ReadAsStringAsync().Result;
                }

                // The HttpException holds the request URI, the numeric status and the body. The
                // catch below logs it and rethrows it.
                throw new HttpException($@"Response status when attempting to invoke {(object) response.RequestMessage?.RequestUri} was: " +
                                        $@"{(int) response.StatusCode}. Content of the response was as follows: {content}");
            }
            catch (Exception e)
            {
                // The log shows the unformatted configured template, not the URI that was actually
                // called.
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                throw;
            }
        }
    }
}
