/*
 * Calls the Helios service over HTTP for CTC arrivals and unloading remarks. Each method reads a
 * URI template from the Helios configuration reader, fills in escaped references, sends through
 * the shared client and waits synchronously for the result. The Get methods pass the response to
 * HandleHttpResponse and wrap what it returns, logging and rethrowing any failure. The save and
 * build methods treat a 400 as an answer to return, not as a failure. SaveCtcArrival sends any
 * other non-success status to HandleUnsuccessfulResponse, while BuildCtcArrival logs the status
 * and returns an empty response.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    public partial class HeliosGatewayService : IHeliosGatewayService
    {
        public GetCtcArrivalResponse GetCtcArrival(GetHeliosCtcArrivalRequest request)
        {
            Logger.Debug(x => x.Message("Request received to GetCtcArrivalRequest for Trader Reference: [{0}], Movement Reference Number: [{1}].", request.TraderReference, request.MovementReferenceNumber));

            // This is fetched before the try, so a failing configuration lookup reaches the caller
            // without the error log below. The catch logs this unformatted template, not the final
            // URI.
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetCtcArrival");
            try
            {
                // Both references are escaped, and a null is first turned into an empty string.
                // With a template ending /{0}/{1}, a null movement reference number therefore
                // gives an empty last path segment.
                var rawMessageUri = string.Format(uri, m_UriWrapper.EscapeDataString(request.TraderReference ?? string.Empty), m_UriWrapper.EscapeDataString(request.MovementReferenceNumber ?? string.Empty));
                Logger.Debug(x => x.Message("Invoking HTTP Client to GetCtcArrivalRequest on URI: [{0}]", rawMessageUri));
                // A GET carries no body, so null is passed as the content to
                // CreateHttpRequestMessage.
                var msg = CreateHttpRequestMessage(HttpMethod.Get, rawMessageUri, null);
                // .Result blocks this thread until the response arrives. A failed send surfaces as
                // an AggregateException, which the catch logs and rethrows.
                var response = m_Client.SendAsync(msg).Result;
                var status = HandleHttpResponse(response);

                return new GetCtcArrivalResponse
                {
                    HeliosArrivalResponse = status
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                throw;
            }

        }

        public SaveCtcArrivalResponse SaveCtcArrival(SaveHeliosCtcArrivalRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Save a CTC Arrival"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("SaveCtcArrival");
            // SaveCtcArrival has no try, so failures in configuration, formatting or sending reach
            // the caller without being logged by this method.
            var formattedUri = string.Format(uri, m_UriWrapper.EscapeDataString(request.TraderReference ?? string.Empty), m_UriWrapper.EscapeDataString(request.MovementReferenceNumber ?? string.Empty));
            var msg = CreateHttpRequestMessage(HttpMethod.Put, formattedUri, request.ArrivalToSave);
            Logger.Debug(x => x.Message("Invoking HTTP Client to SaveCtcArrival on URI: [{0}]", formattedUri));
            var response = m_Client.SendAsync(msg).Result;
            // A 400 skips HandleUnsuccessfulResponse, so its body is returned in ResponseContent
            // just as a success body would be.
            if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
            {
                HandleUnsuccessfulResponse(response);
            }

            return new SaveCtcArrivalResponse
            {
                ResponseContent = response.Content.ReadAsStringAsync().Result
            };
        }

        public BuildCtcArrivalResponse BuildCtcArrival(BuildCtcArrivalRequest buildCtcArrivalRequest)
        {
            Logger.Debug(x => x.Message("Request received to BuildCtcArrival."));
            Logger.Debug(x => x.Message("Getting BuildCtcArrival URI from HeliosConfigurationReader"));

            var uri = m_HeliosConfigurationReader.GetConfigurationValue("BuildCtcArrival");

            // The whole request object is serialised to JSON with Json.NET and sent as the POST
            // body. This step and building the message happen before the try, so their failures
            // are not logged here.
            var serialisedArrival = JsonConvert.SerializeObject(buildCtcArrivalRequest);

            var requestMessage = CreateHttpRequestMessage(HttpMethod.Post, uri, serialisedArrival);
            try
            {
                Logger.Debug(x => x.Message("Invoking HTTP Client to BuildCtcArrival on URI: [{0}]", uri));
                var response = m_Client.SendAsync(requestMessage).Result;

                if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
                {
                    Logger.Error(x => x.Message("Response Status Code: [{0}] when BuildCtcArrival invoked.", (int)response.StatusCode));
                    // For a status that is neither a success nor 400, the code is logged as a
                    // number (for example 500). An empty response with ResponseContent left unset
                    // is then returned, and nothing is thrown.
                    return new BuildCtcArrivalResponse();
                }

                var results = response.Content.ReadAsStringAsync().Result;

                return new BuildCtcArrivalResponse()
                {
                    ResponseContent = results
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke BuildCtcArrival").Exception(e));
                throw;
            }
        }

        public GetCtcUnloadingRemarksResponse GetCtcUnloadingRemarks(GetHeliosCtcUnloadingRemarksRequest request)
        {
            // The URI is built as in GetCtcArrival: both references are escaped and null is taken
            // as empty. The configuration lookup again sits outside the try.
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetCtcUnloadingRemarks");
            Logger.Debug(x => x.Message("Request received to GetCtcUnloadingRemarks for Trader Reference: [{0}].", request.TraderReference));

            try
            {
                var rawMessageUri = string.Format(uri, m_UriWrapper.EscapeDataString(request.TraderReference ?? string.Empty), m_UriWrapper.EscapeDataString(request.MovementReferenceNumber ?? string.Empty));
                Logger.Debug(x => x.Message("Invoking HTTP Client to GetCtcUnloadingRemarks on URI: [{0}]", rawMessageUri));
                var msg = CreateHttpRequestMessage(HttpMethod.Get, rawMessageUri, null);
                var response = m_Client.SendAsync(msg).Result;
                var status = HandleHttpResponse(response);

                return new GetCtcUnloadingRemarksResponse
                {
                    HeliosUnloadingRemarksResponse = status
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                throw;
            }
        }
    }
}
