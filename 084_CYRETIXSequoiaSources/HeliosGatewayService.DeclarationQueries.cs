/*
 * Provides declaration lookups and a declaration deletion against Helios, plus a helper that reads
 * the caller's credential from a WCF operation context. Each method builds its URI by formatting a
 * configured template with one reference from the request. It then sends the request through
 * m_Client and puts the reply string into the response contract. The CDS and state lookups map a
 * 404 to null and let EnsureSuccessStatusCode throw for other failures. The export lookup and the
 * delete go through HandleHttpResponse, which returns a 404 body instead of throwing. All four
 * methods log exceptions and rethrow them.
 */
namespace CYRETIX.Sequoia.Gateways.Helios
{
    using System;
    using System.Net.Http;
    using System.ServiceModel;

    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Service.Common.Extensions;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;

    /// <summary>
    /// Handles Gateway Requests.
    /// </summary>
    public partial class HeliosGatewayService : IHeliosGatewayService
    {
        #region IHeliosGatewayService Members

        /// <summary>
        /// This method gets xml message from helios using message id
        /// </summary>
        /// <param name="request">
        /// The type <see cref="GetXmlMessageForExportRequest"/> Helios Message id
        /// </param>
        /// <returns>
        /// The type <see cref="GetXmlMessageForExportResponse"/>.
        /// </returns>
        public GetXmlMessageForExportResponse GetXmlMessageForExport(
            GetXmlMessageForExportRequest request)
        {
            Logger.Debug(x => x.Message("Request received to GetXmlMessageFromHelios for ID: [{0}]", request.HeliosMessageId));
            Logger.Debug(x => x.Message("Getting GetSingleRawDeclarationMessage URI from HeliosConfigurationReader"));
            // The message id fills placeholder 0 without escaping. The formatting happens before
            // the try, so a bad template is not logged by the catch.
            var uri = string.Format(
                this.m_HeliosConfigurationReader.GetConfigurationValue("GetSingleRawExportDeclarationMessage"),
                request.HeliosMessageId);

            try
            {
                Logger.Debug(x => x.Message("Invoking HTTP Client to GetXmlMessageFromHelios on URI: [{0}]", uri));
                // GetAsync receives the formatted value as it is, so the value is not joined to
                // HeliosApiUri and gets no Accept header from CreateHttpRequestMessage. HttpClient
                // resolves a relative value against its own BaseAddress.
                var response = this.m_Client.GetAsync(uri).Result;
                // HandleHttpResponse throws for failures other than 404. On a 404, the response
                // body becomes the message.
                var content = this.HandleHttpResponse(response);

                return new GetXmlMessageForExportResponse { Message = content };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                throw;
            }
        }


        /// <summary>
        /// Gets the Declaration Details by Local Reference Number from Helios service
        /// </summary>
        /// <param name="request">
        ///  The type <see cref="GetCdsDeclarationByLrnRequest"/>.
        /// </param>
        /// <returns>
        /// The type <see cref="GetCdsDeclarationByLrnResponse"/>.
        /// </returns>
        public GetCdsDeclarationByLrnResponse GetCdsDeclarationByLrn(GetCdsDeclarationByLrnRequest request)
        {
            Logger.Debug(x => x.Message("Request received to GetCdsDeclarationByLrn for LRN: [{0}].", request.LocalReferenceNumber));
            Logger.Debug(x => x.Message("Getting GetCdsDeclarationByLrn URI from HeliosConfigurationReader"));
            var uri = this.m_HeliosConfigurationReader.GetConfigurationValue("GetCdsDeclarationByLrn");

            try
            {
                // The LRN is formatted in unescaped. For an LRN of ABC and a template ending in
                // {0}, the request targets a path ending in ABC.
                var rawMessageUri = string.Format(uri, request.LocalReferenceNumber);
                Logger.Debug(x => x.Message("Invoking HTTP Client to GetCdsDeclarationByLrn on URI: [{0}]", rawMessageUri));
                // This call also goes straight through GetAsync, bypassing
                // CreateHttpRequestMessage just as the export lookup does.
                var response = this.m_Client.GetAsync(rawMessageUri).Result;

                return new GetCdsDeclarationByLrnResponse
                {
                    HeliosCdsDeclaration = response.StatusCode == System.Net.HttpStatusCode.NotFound
                        ? null
                        : response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result
                };
            }
            catch (Exception e)
            {
                // The log records the template rather than the formatted URI.
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                throw;
            }
        }

        /// <summary>
        /// This method deletes the Safety And Security Declaration with the Local Reference number
        /// </summary>
        /// <param name="request">
        /// The type <see cref="DeleteSafetyAndSecurityDeclarationHeliosRequest"/>. Contains Reference number of Safety and Security Declaration
        /// </param>
        /// <returns>
        /// The type <see cref="DeleteSafetyAndSecurityDeclarationHeliosResponse"/>.
        /// </returns>
        public DeleteSafetyAndSecurityDeclarationHeliosResponse DeleteSafetyAndSecurityDeclaration(DeleteSafetyAndSecurityDeclarationHeliosRequest request)
        {
            Logger.Trace(x => x.Message("Request received to Delete Safety And Security Declaration with Local Reference number : [{0}].", request.LocalReferenceNumber));

            Logger.Debug(x => x.Message("Getting DeleteSafetyAndSecurityDeclaration from HeliosConfigurationReader"));

            var uri = this.m_HeliosConfigurationReader.GetConfigurationValue("DeleteSafetyAndSecurityDeclaration");
            // The URI is formatted outside the try, so a formatting failure is not logged by the
            // catch.
            var deleteSafetyAndSecurityDeclarationUri = string.Format(uri, request.LocalReferenceNumber);

            try
            {
                // This log shows the template, while the catch below logs the formatted URI.
                Logger.Debug(x => x.Message("Invoking HTTP Client to DeleteSafetyAndSecurityDeclaration on URI: [{0}]", uri));
                var deleteRequestMessage =
                    this.CreateHttpRequestMessage(HttpMethod.Delete, deleteSafetyAndSecurityDeclarationUri, null);
                var response = this.m_Client.SendAsync(deleteRequestMessage).Result;

                // A 404 is not treated as an error here: its body is returned as the response
                // content.
                var responseContent = this.HandleHttpResponse(response);
                return new DeleteSafetyAndSecurityDeclarationHeliosResponse { ResponseContent = responseContent };
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", deleteSafetyAndSecurityDeclarationUri).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// This method gets Declaration State details from Helios Service
        /// </summary>
        /// <param name="request">
        /// The type <see cref="GetDeclarationStateFromHeliosRequest"/>. Contains Local Reference Number of Declaration.
        /// </param>
        /// <returns>
        /// The type <see cref="GetDeclarationStateFromHeliosResponse"/>.
        /// </returns>
        public GetDeclarationStateFromHeliosResponse GetDeclarationState(GetDeclarationStateFromHeliosRequest request)
        {
            Logger.Debug(x => x.Message("Request received to GetDeclarationStateFromHelios for LRN: [{0}].", request.LocalReferenceNumber));
            Logger.Debug(x => x.Message("Getting GetDeclarationState URI from HeliosConfigurationReader"));
            var uri = this.m_HeliosConfigurationReader.GetConfigurationValue("GetDeclarationState");

            try
            {
                var rawMessageUri = string.Format(uri, request.LocalReferenceNumber);
                Logger.Debug(x => x.Message("Invoking HTTP Client to GetDeclarationStateFromHelios on URI: [{0}]", rawMessageUri));
                var response = this.m_Client.GetAsync(rawMessageUri).Result;

                return new GetDeclarationStateFromHeliosResponse
                {
                    DeclarationState = response.StatusCode == System.Net.HttpStatusCode.NotFound ? null : response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                throw;
            }
        }
        #endregion IHeliosGatewayService Members
        
        /// <summary>
        /// Gets the credential from the operation context.
        /// </summary>
        /// <returns>
        /// The credential found in the request headers, or null.
        /// </returns>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            // The credential is resolved by the GetCredential extension on the operation context,
            // using m_DomainEntitiesProvider. A null result is only logged and is not treated as
            // an error.
            var credential = context.GetCredential(this.m_DomainEntitiesProvider);
            if (credential == null)
            {
                Logger.Debug((object)"No Credentials found in the request headers.");
            }

            // Callers receive null when the request headers carry no credential.
            return credential;
        }
    }
}
