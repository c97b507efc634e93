/*
 * Forwards ICS declaration operations (get, save, find a page, delete) to a Helios HTTP service.
 * Each method reads an address or address template from the configuration reader, builds a request
 * with CreateHttpRequestMessage, sends it through the shared m_Client and blocks on .Result. It
 * returns the response body as a string inside a response contract. Which status codes count as
 * failure differs per method: get lets 404 through, save and find let 400 through, and delete
 * leaves the decision to HandleHttpResponse.
 */
using System;
using System.Net.Http;
using System.Web;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Http;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;


namespace CYRETIX.Sequoia.Gateways.Helios
{
    public partial class HeliosGatewayService : IHeliosGatewayService
    {
        public GetHeliosIcsDeclarationResponse GetIcsDeclaration(GetHeliosIcsDeclarationRequest request)
        {
            try
            {
                Logger.Info(x => x.Message("Request received to Get ICS declaration"));

                var getIcsDeclarationUri = m_HeliosConfigurationReader.GetConfigurationValue(Constants.GetIcsDeclaration);

                // The configured value is a format string whose {0} placeholder receives the local
                // reference number, so the number becomes part of the address.
                var rawMessageUri = String.Format(getIcsDeclarationUri, request.LocalReferenceNumber);

                var requestMessage = CreateHttpRequestMessage(HttpMethod.Get, rawMessageUri, null);

                Logger.Debug(x => x.Message("Invoking HTTP Client to Get ICS Declaration with URI : [{0}]", rawMessageUri));
                // Blocking on .Result makes the call synchronous, and a failed send surfaces as an
                // AggregateException, which the catch below logs and rethrows.
                var response = m_Client.SendAsync(requestMessage).Result;

                // A 404 is not treated as a failure. Its body comes back as ordinary content, so
                // the caller must tell "not found" apart itself. Every other non-success code
                // throws with the numeric status.
                if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.NotFound)
                {
                    Logger.Error(x => x.Message(string.Format("Response Status Code: [{0}] when GetIcsDeclaration invoked.", response.StatusCode)));
                    throw new HttpException((int)response.StatusCode, "HTTP response when invoking GetIcsDeclaration does not indicate success");
                }
                // If Content is null, ResponseContent is null rather than an exception being
                // thrown.
                return new GetHeliosIcsDeclarationResponse() { ResponseContent = response.Content?.ReadAsStringAsync().Result };
            }
            catch (Exception ex)
            {
                // This also catches the HttpException thrown above, so that failure is logged
                // twice. The bare throw keeps the original stack trace.
                Logger.Error(x =>x.Message(("An unexpected exception occurred when attempting to invoke GetHeliosIcsDeclarationResponse")).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Has no try/catch, so exceptions reach the caller without being logged here. The
        /// configured address is used as is, with no formatting.
        /// </summary>
        public SaveHeliosIcsDeclarationResponse SaveIcsDeclaration(SaveHeliosIcsDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Save an ICS Declaration"));
            
            var saveIcsDeclarationUri = m_HeliosConfigurationReader.GetConfigurationValue("SaveIcsDeclaration");

            var requestMessage = CreateHttpRequestMessage(HttpMethod.Put, saveIcsDeclarationUri, request.DeclarationToSave);

            Logger.Debug(x => x.Message("Invoking HTTP Client to SaveIcsDeclaration on URI: [{0}]", saveIcsDeclarationUri));

            var response = m_Client.SendAsync(requestMessage).Result;

            // A 400 is passed through so its body reaches the caller as content. Other failures go
            // to HandleUnsuccessfulResponse, and the body is still read afterwards if that call
            // returns.
            if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.BadRequest)
            {
                HandleUnsuccessfulResponse(response);
            }
            return new SaveHeliosIcsDeclarationResponse() { ResponseContent = response.Content.ReadAsStringAsync().Result };
        }

        public HeliosFindIcsPageResult FindIcsPage(HeliosFindIcsPageRequest request)
        {
            Logger.Debug(x=>x.Message("Request received to FindIcsPage and obtaining URI from HeliosConfigurationReader."));

            var uri = m_HeliosConfigurationReader.GetConfigurationValue(Constants.FindIcsPage);

            // The request is built before the try, so failures while reading configuration or
            // building the message escape without this method's error log.
            var requestMessage = CreateHttpRequestMessage(HttpMethod.Post, uri, request.HeliosQueryDetails);

            try
            {
                Logger.Debug(x=>x.Message("Invoking HTTP Client to FindIcsPage on URI: [{0}]", uri));
                var response = m_Client.SendAsync(requestMessage).Result;

                // Same rule as in SaveIcsDeclaration: a 400 body is returned as content rather
                // than treated as an error.
                if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.BadRequest)
                {
                    Logger.Debug(x=>x.Message("Calling HandleUnsuccessfulResponse and Http StatusCode: {0}",response.StatusCode));
                    HandleUnsuccessfulResponse(response);
                }
                Logger.Debug(x=>x.Message("Returning response for FindIcsPage request"));
                return new HeliosFindIcsPageResult() {ResponseContent = response.Content.ReadAsStringAsync().Result};

            }
            catch (Exception e)
            {
                Logger.Error(x=>x.Message(("An unexpected exception occurred when attempting to invoke FindIcsPage")).Exception(e));
                throw;
            }
            
        }

        public DeleteHeliosIcsDeclarationResponse DeleteIcsDeclaration(DeleteHeliosIcsDeclarationRequest request)
        {
            Logger.Trace(x => x.Message("Request received to Delete Ics Declaration with Local Reference number: [{0}].", request.LocalReferenceNumber));

            Logger.Debug(x => x.Message("Getting DeleteIcsDeclaration from HeliosConfigurationReader"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("DeleteIcsDeclaration");

            // Formatting happens outside the try, so a malformed template throws a FormatException
            // that this method never logs.
            var deleteIcsDeclarationUri = string.Format(uri, request.LocalReferenceNumber);

            try
            {
                // Logs the unformatted template, not the address actually sent.
                Logger.Debug(x => x.Message("Invoking HTTP Client to DeleteIcsDeclaration on URI: [{0}]", uri));
                var message = CreateHttpRequestMessage(HttpMethod.Delete, deleteIcsDeclarationUri, null);
                var response = m_Client.SendAsync(message).Result;

                // HandleHttpResponse applies the status rules for delete and supplies the body
                // string.
                var responseContent = HandleHttpResponse(response);

                return new DeleteHeliosIcsDeclarationResponse() {ResponseContent = responseContent};
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", deleteIcsDeclarationUri).Exception(ex));
                throw;
            }
        }
    }
}
