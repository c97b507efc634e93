/*
 * Forwards NCTS declaration-template operations to Helios: a paged find, create, get by name and
 * update. Each method takes a configured URI and builds the message with CreateHttpRequestMessage,
 * so the base address and the JSON Accept header apply. It then blocks on m_Client and puts the
 * raw reply body into its response contract. The methods differ in how they treat failures. The
 * find returns an empty response, create lets a 400 through, and get and update rely on
 * HandleHttpResponse, which throws on every failure except a 404.
 */
using System;
using System.Net;
using System.Net.Http;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    /// <summary>
    /// Handling of requests at service layer for Nctss
    /// </summary>
    public partial class HeliosGatewayService : IHeliosGatewayService
    {
        /// <summary>
        /// Get Nctss Declaration Template By Find Page.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// GetNctssDeclarationTemplateFindPageResponse
        /// </returns>
        public GetNctsDeclarationTemplateFindPageResponse GetNctsDeclarationTemplateFindPage(GetNctsDeclarationTemplateFindPageRequest request)
        {
            Logger.Debug(l => l.Message("Request received to GetNctsDeclarationTemplateFindPage."));
            Logger.Debug(l => l.Message("Getting GetNctsDeclarationTemplateFindPage URI from HeliosConfigurationReader"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetNctsDeclarationTemplateFindPage");
            // The query details string is posted as the JSON body. The message is built before the
            // try, so failures while building it are not logged by the catch.
            var requestMessage = CreateHttpRequestMessage(HttpMethod.Post, uri, request.HeliosQueryDetails);

            try
            {
                Logger.Debug(l => l.Message(String.Format("Invoking HTTP Client to GetNctsDeclarationTemplateFindPage on URI: [{0}]", uri)));
                var response = m_Client.SendAsync(requestMessage).Result;
               
                // Any non-success status, 400 included, is logged and answered with a response
                // whose content is left unset. No exception reaches the caller for these statuses.
                if(!response.IsSuccessStatusCode)
                {
                    //Logging the Exception.
                    Logger.Error(l => l.Message((string.Format("Response Status Code: [{0}] when GetNctsMovementFindPage invoked.", (int) response.StatusCode))));
                    return new GetNctsDeclarationTemplateFindPageResponse();
                }
                // The body is read only on success.
                var responseString = response.Content.ReadAsStringAsync().Result;
                return new GetNctsDeclarationTemplateFindPageResponse
                {
                    ResponseContent = responseString
                };
            }
            catch (Exception e)
            {
                //Logging the Exception.
                Logger.Error(l =>
                    l.Message("An unexpected exception occurred when attempting to invoke GetNctsMovementFindPage")
                        .Exception(e));

                // Transport failures, such as the AggregateException from Result, are logged and
                // rethrown unchanged.
                throw;
            }
        }

        /// <summary>
        /// Create Helios Declaration Template
        /// </summary>
        /// <param name="request">Holds the Declaration Template</param>
        /// <returns>
        /// Create Declaration Template Response
        /// </returns>
        public CreateDeclarationTemplateResponse CreateDeclarationTemplate(CreateHeliosDeclarationTemplateRequest request)
        {
            Logger.Trace(l => l.Message("Request received to CreateDeclarationTemplate for Template : [{0}].", request.DeclarationTemplate));

            Logger.Debug(l => l.Message("Getting CreateDeclarationTemplate from HeliosConfigurationReader"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("CreateDeclarationTemplate");

            try
            {
                Logger.Debug(l => l.Message("Invoking HTTP Client to CreateDeclarationTemplate on URI: [{0}]", uri));
                // The template is sent as the JSON body of a POST to the configured URI. Nothing
                // from the request is formatted into the URI.
                var httpRequest = CreateHttpRequestMessage(HttpMethod.Post, uri, request.DeclarationTemplate);
                var httpResponse = m_Client.SendAsync(httpRequest).Result;

                // The condition skips both successes and 400 responses, so only other failures
                // reach HandleUnsuccessfulResponse. That method always throws, including for a
                // 404.
                if (!httpResponse.IsSuccessStatusCode && httpResponse.StatusCode != HttpStatusCode.BadRequest)
                {
                    // simple reuse of http response handling
                    // a 400 response is "expected", will fall through and return response to caller which should react appropriately
                    HandleUnsuccessfulResponse(httpResponse);
                }

                // For a 400, this response carries the validation body back to the caller.
                return new CreateDeclarationTemplateResponse
                {
                    ResponseContent = httpResponse.Content.ReadAsStringAsync().Result
                };
            }
            catch (Exception e)
            {
                Logger.Error(l => l.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Get Helios Declaration Template
        /// </summary>
        /// <param name="request">Holds the Template Name</param>
        /// <returns>
        /// Get Declaration Template Response
        /// </returns>
        public GetDeclarationTemplateResponse GetDeclarationTemplate(GetHeliosDeclarationTemplateRequest request)
        {
            Logger.Debug(l => l.Message("Request received to GetHeliosDeclarationTemplateRequest for Template Name: [{0}].", request.TemplateName));

            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetDeclarationTemplate");

            try
            {
                // The template name is escaped through m_UriWrapper before it fills placeholder 0
                // of the configured URI.
                var encodedTemplateName = m_UriWrapper.EscapeDataString(request.TemplateName);
                var rawMessageUri = String.Format(uri, encodedTemplateName);
                
                Logger.Trace(l => l.Message("Invoking HTTP Client to GetDeclarationTemplate on URI: [{0}]", rawMessageUri));
                var restRequest = CreateHttpRequestMessage(HttpMethod.Get, rawMessageUri, null);
                var restResponse = m_Client.SendAsync(restRequest).Result;

                // A missing template yields the 404 body as the template string instead of an
                // exception. Other failures throw an HttpException.
                var responseString = HandleHttpResponse(restResponse);

                return new GetDeclarationTemplateResponse
                {
                    HeliosDeclarationTemplateResponse = responseString
                };
            }
            catch (Exception e)
            {
                Logger.Error(l => l.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Update Helios Declaration Template
        /// </summary>
        /// <param name="request">Holds the Declaration Template</param>
        /// <returns>
        /// Update Declaration Template Response
        /// </returns>
        public UpdateDeclarationTemplateResponse UpdateDeclarationTemplate(UpdateHeliosDeclarationTemplateRequest request)
        {
            Logger.Trace(l => l.Message("Request received to UpdateDeclarationTemplate for Template : [{0}].", request.DeclarationTemplate));

            Logger.Debug(l => l.Message("Getting UpdateDeclarationTemplate from HeliosConfigurationReader"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("UpdateDeclarationTemplate");

            try
            {
                Logger.Debug(l => l.Message("Invoking HTTP Client to UpdateDeclarationTemplate on URI: [{0}]", uri));
                // This is a PUT to a fixed configured URI; nothing from the request is formatted
                // into the path, and the template travels only in the body.
                var httpRequest = CreateHttpRequestMessage(HttpMethod.Put, uri, request.DeclarationTemplate);
                var httpResponse = m_Client.SendAsync(httpRequest).Result;

                // Unlike create, a 400 here throws through HandleHttpResponse. A 404 body is
                // returned as the content.
                var responseString = HandleHttpResponse(httpResponse);

                return new UpdateDeclarationTemplateResponse
                {
                    ResponseContent = responseString
                };
            }
            catch (Exception e)
            {
                // HttpException, and the AggregateException from Result, are logged with the
                // configured URI and rethrown.
                Logger.Error(l => l.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                throw;
            }
        }
    }
}
