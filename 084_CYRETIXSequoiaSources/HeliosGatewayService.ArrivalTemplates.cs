using System;
using System.Net;
using System.Net.Http;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Common.UriWrapper;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    public partial class HeliosGatewayService : IHeliosGatewayService
    {
        #region Methods

        /// <summary>
        /// Implementation of UpdateArrivalTemplate. Makes a call to Helios Client to update the Arrival Template.
        /// </summary>
        /// <param name="request">Request Object to update the Arrival Template in Helios.</param>
        public UpdateArrivalTemplateResponse UpdateArrivalTemplate(UpdateHeliosArrivalTemplateRequest request)
        {
            Logger.Trace(x => x.Message("Request received to UpdateArrivalTemplate for Template : [{0}].", request.ArrivalTemplate));

            Logger.Debug(x => x.Message("Getting UpdateArrivalTemplate from HeliosConfigurationReader"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("UpdateArrivalTemplate");

            try
            {
                Logger.Debug(x => x.Message("Invoking HTTP Client to UpdateArrivalTemplate on URI: [{0}]", uri));

                var requestMessage = CreateHttpRequestMessage(HttpMethod.Put, uri, request.ArrivalTemplate);
                var response = m_Client.SendAsync(requestMessage).Result;

                //A BadRequest (e.g. a duplicate template name) is not treated as a failure;
                //its content is returned to the caller.
                if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
                {
                    HandleUnsuccessfulResponse(response);
                }

                return new UpdateArrivalTemplateResponse { ResponseContent = response.Content.ReadAsStringAsync().Result };
            }
            catch (Exception e)
            {
                Logger.Trace(x => x
                    .Message("An unexpected exception occurred when attempting to invoke {0}", uri)
                    .Exception(e));

                throw;
            }
        }

        /// <summary>
        /// Implementation of GetArrivalTemplate. Makes a call to Helios Client to Get the Arrival Template.
        /// </summary>
        /// <param name="request">Request Object to Get an Arrival Template from Helios.</param>
        public GetArrivalTemplateResponse GetArrivalTemplate(GetHeliosArrivalTemplateRequest request)
        {
            Logger.Debug(x => x.Message("Request received to GetHeliosArrivalTemplateRequest for Template Name: [{0}].", request.TemplateName));

            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetArrivalTemplate");

            try
            {
                var rawMessageUri = string.Format(uri, m_UriWrapper.EscapeDataString(request.TemplateName));
                
                Logger.Trace(x => x.Message("Invoking HTTP Client to GetArrivalTemplate on URI: [{0}]", rawMessageUri));
                var requestMessage = CreateHttpRequestMessage(HttpMethod.Get, rawMessageUri);

                var response = m_Client.SendAsync(requestMessage).Result;

                var content = HandleHttpResponse(response);

                return new GetArrivalTemplateResponse { HeliosArrivalTemplateResponse = content };
            }
            catch (Exception e)
            {
                Logger.Error(x => x
                    .Message("An unexpected exception occurred when attempting to invoke {0}", uri)
                    .Exception(e));

                throw;
            }
        }

        /// <summary>
        /// Implementation of DeleteCtcArrivalTemplate. Makes a call to Helios Client to Delete the Ctc Arrival Template.
        /// </summary>
        /// <param name="request">Request Object to Delete the Ctc Arrival Template from Helios.</param>
        public DeleteCtcArrivalTemplateResponse DeleteCtcArrivalTemplate(DeleteCtcArrivalTemplateRequest request)
        {

            try
            {
                Logger.Trace(x => x.Message("Request received to Delete CTC Arrival Template with Template Name : [{0}].", request.TemplateName));

                Logger.Debug(x => x.Message("Getting UpdateArrivalTemplate from HeliosConfigurationReader"));
                var uri = m_HeliosConfigurationReader.GetConfigurationValue("DeleteCtcArrivalTemplate");
                var encodedUri = m_UriWrapper.EscapeDataString(request.TemplateName);
                var formattedUri = string.Format(uri, encodedUri);

                Logger.Debug(x => x.Message("Invoking HTTP Client to UpdateDeclarationTemplate on URI: [{0}]", uri));

                var requestMessage = CreateHttpRequestMessage(HttpMethod.Delete, formattedUri);

                var response = m_Client.SendAsync(requestMessage).Result;

                var content = HandleHttpResponse(response);
                
                return new DeleteCtcArrivalTemplateResponse { ResponseContent = content };
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to delete template with name {0}", request.TemplateName)
                     .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Implementation of CreateCtcMovement. Makes a call to Helios Client to create a CTC Movement.
        /// </summary>
        /// <param name="request">Request Object to create a CTC Movement</param>
        public CreateCtcMovementResponse CreateCtcMovement(
            CreateHeliosCtcMovementRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Create a CTC Movement"));

            var uri = m_HeliosConfigurationReader.GetConfigurationValue("SaveCtcMovement");
            var formattedUri = string.Format(uri, m_UriWrapper.EscapeDataString(request.TraderReference));
            var requestMessage = CreateHttpRequestMessage(HttpMethod.Post, formattedUri, request.Request);

            Logger.Debug(x => x.Message(string.Format("Invoking HTTP Client to SaveCtcMovement on URI: [{0}]", formattedUri)));

            var response = m_Client.SendAsync(requestMessage).Result;

            if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
            {
                HandleUnsuccessfulResponse(response);
            }

            return new CreateCtcMovementResponse { ResponseContent = response.Content.ReadAsStringAsync().Result };
        }

        #endregion
    }
}
