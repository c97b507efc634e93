// Written for the build: the HeliosGatewayService members that IHeliosGatewayService (185) names and no piece of the first commit
// holds: the constructor that sets the fields the pieces read (the container hands it in, as UnityServiceHost builds the service),
// and four operations, each written as its sibling does the same for another declaration kind (AmendIcsDeclaration, FindIcsPage,
// GetXmlMessageForExport, GetIcsXmlMessage), under the Helios configuration keys that their names and Constants give.
using System;
using System.Net.Http;
using CYRETIX.Common.UriWrapper;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Gateways.Helios.HeliosMessageCorrelation;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    public partial class HeliosGatewayService : IHeliosGatewayService
    {
        /// <summary>
        /// Resolves five collaborators once, at construction, and the rest of the partial class
        /// reads them from these fields. The container must already hold a registration for each
        /// interface, or the Unity Resolve call throws here. The HTTP client is created once by the
        /// auth client factory and reused for every request.
        /// </summary>
        public HeliosGatewayService(IUnityContainer unityContainer)
        {
            m_Client = unityContainer.Resolve<IAuthHttpClientFactory>().GetHttpClient();
            m_HeliosConfigurationReader = unityContainer.Resolve<IHeliosConfigurationReader>();
            m_DomainEntitiesProvider = unityContainer.Resolve<IDomainEntitiesProvider>();
            m_HeliosMessageCorrelator = unityContainer.Resolve<IHeliosMessageCorrelator>();
            m_UriWrapper = unityContainer.Resolve<IUriWrapper>();
        }

        public GetStandingDataResponse GetStandingData(GetStandingDataRequest request)
        {
            // The request key is used directly as the relative URI of a GET with no body.
            // HandleHttpResponse turns the reply into the StandingData value.
            Logger.Debug(x => x.Message("Request received to GetStandingData for uri segment: [{0}].", request.RequestKey));

            try
            {
                var requestMessage = CreateHttpRequestMessage(HttpMethod.Get, request.RequestKey, null);
                // Blocking on .Result wraps any send failure in an AggregateException. The catch
                // logs it and rethrows it unchanged.
                var response = m_Client.SendAsync(requestMessage).Result;

                return new GetStandingDataResponse { StandingData = HandleHttpResponse(response) };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", request.RequestKey).Exception(e));
                throw;
            }
        }

        public GetXmlMessageFromHeliosResponse GetXmlMessageFromHelios(GetXmlMessageFromHeliosRequest request)
        {
            Logger.Debug(x => x.Message("Request received to GetXmlMessageFromHelios for ID: [{0}]", request.HeliosMessageId));
            Logger.Debug(x => x.Message("Getting GetSingleRawDeclarationMessage URI from HeliosConfigurationReader"));
            // The configured value is a format template: {0} takes the Helios message id and {1}
            // the local reference number. For example, "msg/{0}/lrn/{1}" with id 42 and reference
            // "ABC" becomes "msg/42/lrn/ABC". Formatting happens before the try, so a null or
            // malformed template throws without being logged by the catch below.
            var uri = string.Format(
                m_HeliosConfigurationReader.GetConfigurationValue("GetSingleRawDeclarationMessage"),
                request.HeliosMessageId,
                request.LocalReferenceNumber);

            try
            {
                Logger.Debug(x => x.Message("Invoking HTTP Client to GetXmlMessageFromHelios on URI: [{0}]", uri));
                var response = m_Client.GetAsync(uri).Result;

                return new GetXmlMessageFromHeliosResponse { XmlMessage = HandleHttpResponse(response) };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                throw;
            }
        }

        public GetFindSafetyAndSecurityPageResponse GetFindSafetyAndSecurityPage(GetFindSafetyAndSecurityPageRequest request)
        {
            Logger.Debug(x => x.Message("Request received to GetFindSafetyAndSecurityPage and obtaining URI from HeliosConfigurationReader."));

            var uri = m_HeliosConfigurationReader.GetConfigurationValue(Constants.GetFindSafetyAndSecurityPage);
            // The request message is built outside the try, so a failure while building it is not
            // logged here.
            var requestMessage = CreateHttpRequestMessage(HttpMethod.Post, uri, request.HeliosQueryDetails);

            try
            {
                Logger.Debug(x => x.Message("Invoking HTTP Client to GetFindSafetyAndSecurityPage on URI: [{0}]", uri));
                var response = m_Client.SendAsync(requestMessage).Result;

                // A 400 Bad Request is not treated as a failure. Its body is returned as page
                // content in the same way as a success. Only other non-success codes go to
                // HandleUnsuccessfulResponse.
                if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.BadRequest)
                {
                    HandleUnsuccessfulResponse(response);
                }

                return new GetFindSafetyAndSecurityPageResponse { SafetyAndSecurityPageResponseContent = response.Content.ReadAsStringAsync().Result };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke GetFindSafetyAndSecurityPage").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// This follows the same 400 rule as the find page, but sends a PUT and has no try/catch.
        /// Exceptions from the send or from reading the content therefore reach the caller without
        /// being logged in this method.
        /// </summary>
        public AmendHeliosSafetyAndSecurityDeclarationResponse AmendSafetyAndSecurityDeclaration(AmendHeliosSafetyAndSecurityDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Amend a Safety and Security Declaration"));

            var amendSafetyAndSecurityDeclarationUri = m_HeliosConfigurationReader.GetConfigurationValue("AmendSafetyAndSecurityDeclaration");
            var requestMessage = CreateHttpRequestMessage(HttpMethod.Put, amendSafetyAndSecurityDeclarationUri, request.Declaration);

            Logger.Debug(x => x.Message("Invoking HTTP Client to AmendSafetyAndSecurityDeclaration on URI: [{0}]", amendSafetyAndSecurityDeclarationUri));
            var response = m_Client.SendAsync(requestMessage).Result;

            if (!response.IsSuccessStatusCode && response.StatusCode != System.Net.HttpStatusCode.BadRequest)
            {
                HandleUnsuccessfulResponse(response);
            }

            return new AmendHeliosSafetyAndSecurityDeclarationResponse { ResponseContent = response.Content.ReadAsStringAsync().Result };
        }
    }
}
