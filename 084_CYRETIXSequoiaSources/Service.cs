/*
 * Forwards ICS declaration template operations (paged find, update, get, delete) and declaration
 * creation to an HTTP backend. Each method reads its endpoint from m_HeliosConfigurationReader,
 * builds a message with CreateHttpRequestMessage, sends it through the shared m_Client, blocking
 * on the result, and wraps the raw response body as a string in a response contract. The find-page
 * method returns an empty response on any non-success status and logs then rethrows exceptions.
 * The other four methods return 400 bodies directly, pass other failures to
 * HandleUnsuccessfulResponse, and, if that returns, still return the body.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;
using System;
using System.Net;
using System.Net.Http;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    public partial class HeliosGatewayService : IHeliosGatewayService
    {
        /// <summary>
        /// Posts request.HeliosQueryDetails to the URI configured under
        /// "GetIcsDeclarationTemplateFindPage" and returns the backend's response text unparsed.
        /// </summary>
        public GetIcsDeclarationTemplateFindPageResponse
            GetIcsDeclarationTemplateFindPage(GetIcsDeclarationTemplateFindPageRequest request)
        {
            Logger.Debug(x => x.Message("Request received to GetIcsDeclarationTemplateFindPage."));
            Logger.Debug(x => x.Message("Getting GetIcsDeclarationTemplateFindPage URI from HeliosConfigurationReader"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetIcsDeclarationTemplateFindPage");
            var requestMessage = CreateHttpRequestMessage(HttpMethod.Post, uri, request.HeliosQueryDetails);
            try
            {
                Logger.Debug(x =>
                    x.Message(string.Format("Invoking HTTP Client to GetIcsDeclarationTemplateFindPage on URI: [{0}]",
                        uri)));
                // Calling .Result blocks the calling thread until the send completes. A faulted
                // send surfaces here as an AggregateException, which the catch below logs and
                // rethrows.
                HttpResponseMessage response = m_Client.SendAsync(requestMessage).Result;

                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x =>
                        x.Message(string.Format("Response Status Code: [{0}] when GetIcsDeclarationFindPage invoked.",
                            (int)response.StatusCode)));

                    // Every non-success status, including 400, leaves ResponseContent unset.
                    // Callers therefore cannot tell an error body from a failed call by content
                    // alone.
                    return new GetIcsDeclarationTemplateFindPageResponse();
                }

                string responseBody = response.Content.ReadAsStringAsync().Result;
                return new GetIcsDeclarationTemplateFindPageResponse { ResponseContent = responseBody };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke GetIcsDeclarationFindPage").Exception(e));
                // A bare throw keeps the original stack trace, so the caller still receives the
                // exception after it has been logged.
                throw;
            }
        }

        public UpdateHeliosIcsDeclarationTemplateResponse UpdateIcsDeclarationTemplate(UpdateHeliosIcsDeclarationTemplateRequest request)
        {

            Logger.Debug(x => x.Message("Received request to Update an ICS Declaration Template"));

            var updateIcsDeclarationTemplateUri = m_HeliosConfigurationReader.GetConfigurationValue("updateIcsDeclarationTemplate");

            // The template is sent as the body of a PUT to a fixed configured URI, so nothing
            // identifying it is placed in the address.
            var requestMessage = CreateHttpRequestMessage(HttpMethod.Put, updateIcsDeclarationTemplateUri, request.DeclarationTemplate);

            Logger.Debug(x => x.Message(string.Format("Invoking HTTP Client to SaveIcsDeclarationTemplate on URI: [{0}]", updateIcsDeclarationTemplateUri)));

            HttpResponseMessage response = m_Client.SendAsync(requestMessage).Result;

            // A 400 Bad Request bypasses the handler, so its body reaches the caller in
            // ResponseContent the same way a success body does. Any other non-success status goes
            // through HandleUnsuccessfulResponse first.
            if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
            {
                HandleUnsuccessfulResponse(response);
            }

            return new UpdateHeliosIcsDeclarationTemplateResponse { ResponseContent = response.Content.ReadAsStringAsync().Result };
        }

        public GetHeliosIcsDeclarationTemplateResponse GetIcsDeclarationTemplate(GetHeliosIcsDeclarationTemplateRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get an ICS Declaration Template"));

            var uriTemplate = m_HeliosConfigurationReader.GetConfigurationValue("getIcsDeclarationTemplate");

            // The template name is escaped before it is inserted into the URI, so characters such
            // as '/' or spaces in the name stay within the single value being substituted.
            var escapedIdentifier = m_UriWrapper.EscapeDataString(request.TemplateName);

            // string.Format fills the {0} placeholder of the configured template. A template
            // without a placeholder silently drops the name, and stray braces make Format throw a
            // FormatException.
            var rawMessageUri = string.Format(uriTemplate, escapedIdentifier);

            var requestMessage = CreateHttpRequestMessage(HttpMethod.Get, rawMessageUri, null);

            Logger.Debug(x => x.Message(string.Format("Invoking HTTP Client to GetIcsDeclarationTemplate on URI: [{0}]", rawMessageUri)));

            HttpResponseMessage response = m_Client.SendAsync(requestMessage).Result;

            if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
            {
                HandleUnsuccessfulResponse(response);
            }

            return new GetHeliosIcsDeclarationTemplateResponse { ResponseContent = response.Content.ReadAsStringAsync().Result };
        }

        public DeleteIcsDeclarationTemplateResponse
            DeleteIcsDeclarationTemplate(DeleteIcsDeclarationTemplateRequest request)
        {
            Logger.Trace(x => x.Message("Request received to Delete ICS2 Declaration Template with Template Name : [{0}].", request.TemplateName));
            Logger.Debug(x => x.Message("Getting DeleteIcsDeclarationTemplate from HeliosConfigurationReader"));
            var deleteIcsDeclarationTemplateUri = m_HeliosConfigurationReader.GetConfigurationValue("deleteIcsDeclarationTemplate");
            var escapedTemplateName = m_UriWrapper.EscapeDataString(request.TemplateName);
            // This follows the same escape-then-format steps as the get method, so a name
            // containing '/' produces the same URI shape for get and delete.
            var uri = string.Format(deleteIcsDeclarationTemplateUri, escapedTemplateName);
            var requestMessage = CreateHttpRequestMessage(HttpMethod.Delete, uri, null);
            Logger.Debug(x => x.Message("Invoking HTTP Client to DeleteIcsDeclarationTemplate on URI: [{0}]", deleteIcsDeclarationTemplateUri));
            HttpResponseMessage response = m_Client.SendAsync(requestMessage).Result;

            if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
            {
                HandleUnsuccessfulResponse(response);
            }

            return new DeleteIcsDeclarationTemplateResponse
            {
                ResponseContent = response.Content.ReadAsStringAsync().Result
            };
        }

        public CreateHeliosIcsDeclarationResponse CreateIcsDeclaration(CreateHeliosIcsDeclarationRequest request)
        {

            Logger.Debug(x => x.Message("Received request to Create an ICS Declaration"));

            var createIcsDeclarationUri = m_HeliosConfigurationReader.GetConfigurationValue("CreateIcsDeclaration");

            // request.DeclarationToSave is posted to the URI configured under
            // "CreateIcsDeclaration", and the response body is returned as text rather than
            // parsed.
            var requestMessage = CreateHttpRequestMessage(HttpMethod.Post, createIcsDeclarationUri, request.DeclarationToSave);

            Logger.Debug(x => x.Message(string.Format("Invoking HTTP Client to CreateIcsDeclaration on URI: [{0}]", createIcsDeclarationUri)));

            HttpResponseMessage response = m_Client.SendAsync(requestMessage).Result;

            if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
            {
                HandleUnsuccessfulResponse(response);
            }

            return new CreateHeliosIcsDeclarationResponse { ResponseContent = response.Content.ReadAsStringAsync().Result };
        }
    }
}
