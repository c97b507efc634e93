/*
 * Three Helios template operations (deleting a CTC declaration template, fetching a find page of
 * NCTS arrival templates and creating an arrival template) follow one path. Each reads its
 * endpoint URI from m_HeliosConfigurationReader under a key matching the operation name, builds a
 * request with CreateHttpRequestMessage, sends it synchronously through the shared m_Client and
 * returns the body as ResponseContent. They differ in how they treat non-success status codes, and
 * each logs any exception before rethrowing it unchanged.
 */
using System;
using System.Net;
using System.Net.Http;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    /// <summary>
    /// Defines the <see cref="HeliosGatewayService" />
    /// </summary>
    public partial class HeliosGatewayService : IHeliosGatewayService
    {
        /// <summary>
        /// The DeleteCtcDeclarationTemplate
        /// </summary>
        /// <param name="request">The request<see cref="DeleteCtcDeclarationTemplateRequest"/></param>
        /// <returns>The <see cref="DeleteCtcDeclarationTemplateResponse"/></returns>
        public DeleteCtcDeclarationTemplateResponse DeleteCtcDeclarationTemplate(
            DeleteCtcDeclarationTemplateRequest request)
        {
            Logger.Trace(x => x.Message("Request received to Delete CTC Declaration Template with Template Name : [{0}].",
                request.TemplateName));

            Logger.Debug(x => x.Message("Getting UpdateDeclarationTemplate from HeliosConfigurationReader"));
            // The configured value is a format string whose {0} placeholder takes the template
            // name. For example, a value ending in "/templates/{0}" and an escaped name "X" give a
            // URI ending in "/templates/X".
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("DeleteCtcDeclarationTemplate");
            // The name is escaped before it is substituted, so its characters are placed into the
            // path as data rather than read as URI syntax.
            var escapedTemplateName =
                m_UriWrapper.EscapeDataString(request.TemplateName);
            var deleteTemplateUri = string.Format(uri, escapedTemplateName);

            try
            {
                Logger.Debug(x =>
                    x.Message("Invoking HTTP Client to UpdateDeclarationTemplate on URI: [{0}]", uri));
                var arrivalRequestMessage =
                    CreateHttpRequestMessage(HttpMethod.Delete, deleteTemplateUri, null);
                // Blocking on .Result makes the call synchronous; a failure inside SendAsync
                // surfaces here as an AggregateException, which the catch below logs and rethrows.
                var arrivalClientResponse = m_Client.SendAsync(arrivalRequestMessage).Result;
                // Status checking is left to HandleHttpResponse, and whatever it returns becomes
                // ResponseContent.
                var responseContent = HandleHttpResponse(arrivalClientResponse);

                return new DeleteCtcDeclarationTemplateResponse
                {
                    ResponseContent = responseContent
                };
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", deleteTemplateUri).Exception(ex));
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// The GetNctsArrivalTemplateFindPage
        /// </summary>
        /// <param name="request">The request <see cref="GetNctsArrivalTemplateFindPageRequest"/></param>
        /// <returns>The <see cref="GetNctsArrivalTemplateFindPageResponse"/></returns>
        public GetNctsArrivalTemplateFindPageResponse GetNctsArrivalTemplateFindPage(
            GetNctsArrivalTemplateFindPageRequest request)
        {
            Logger.Debug(x => x.Message(
                "Request received to GetNctsArrivalTemplateFindPage."));

            Logger.Debug(x =>
                x.Message(
                    "Getting GetNctsArrivalTemplateFindPage URI from HeliosConfigurationReader"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetNctsArrivalTemplateFindPage");

            // The request is built outside the try, so an exception while building it is not
            // logged by the catch below.
            var requestMessage = CreateHttpRequestMessage(HttpMethod.Post, uri,
                request.HeliosQueryDetails);
            try
            {
                Logger.Debug(x => x.Message(string.Format("Invoking HTTP Client to GetNctsArrivalTemplateFindPage on URI: [{0}]", uri)));
                var response = m_Client.SendAsync(requestMessage).Result;
                // On any non-success status the method returns a response with ResponseContent
                // left unset instead of throwing, so callers must check that field to detect
                // failure.
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x =>
                        x.Message(string.Format("Response Status Code: [{0}] when GetNctsArrivalTemplateFindPage invoked.", (int)response.StatusCode)));
                    return new GetNctsArrivalTemplateFindPageResponse();
                }

                // The body is read only once the status code is known to be successful.
                var responseContent = response.Content.ReadAsStringAsync().Result;

                return new GetNctsArrivalTemplateFindPageResponse
                {
                    ResponseContent = responseContent
                };

            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke GetNctsArrivalTemplateFindPage").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// The CreateArrivalTemplate
        /// </summary>
        /// <param name="request">The request<see cref="CreateHeliosArrivalTemplateRequest"/></param>
        /// <returns>The <see cref="CreateArrivalTemplateResponse"/></returns>
        public CreateArrivalTemplateResponse CreateArrivalTemplate(
            CreateHeliosArrivalTemplateRequest request)
        {
            Logger.Trace(x => x.Message("Request received to CreateArrivalTemplate for Template : [{0}].",
                request.ArrivalTemplate));

            Logger.Debug(x =>
                x.Message(
                    "Getting CreateArrivalTemplate from HeliosConfigurationReader"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("CreateArrivalTemplate");

            try
            {
                Logger.Debug(x =>
                    x.Message("Invoking HTTP Client to CreateArrivalTemplate on URI: [{0}]", uri));
                var arrivalRequestMessage =
                    CreateHttpRequestMessage(HttpMethod.Post, uri, request.ArrivalTemplate);
                var arrivalClientResponse = m_Client.SendAsync(arrivalRequestMessage).Result;

                // A 400 Bad Request is let through so that its body reaches the caller as
                // ResponseContent. For example, a 201 or a 400 goes straight to reading the body,
                // while a 500 is passed to HandleUnsuccessfulResponse first.
                if (!arrivalClientResponse.IsSuccessStatusCode && arrivalClientResponse.StatusCode != HttpStatusCode.BadRequest)
                {
                    HandleUnsuccessfulResponse(arrivalClientResponse);
                }

                // This line is reached after HandleUnsuccessfulResponse whenever that call returns
                // without throwing, so the failed response's body is still read and returned.
                return new CreateArrivalTemplateResponse()
                {
                    ResponseContent = arrivalClientResponse.Content.ReadAsStringAsync().Result
                };
            }
            catch (Exception e)
            {
                // This catch logs at Trace level, unlike the Error level used by the other two
                // methods, and then rethrows.
                Logger.Trace(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                throw;
            }
        }
    }
}
