using System;
using System.Net;
using System.Net.Http;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Gateways.Helios
{
	public partial class HeliosGatewayService : IHeliosGatewayService
	{
        /// <summary>
        /// Retrieves a specific CTC Declaration (document) from the Helios Server
        /// </summary>
        /// <param name="request">GetHeliosCtcDeclarationRequest contract for incoming request</param>
        /// <returns>GetCtcDeclarationResponse containing the document</returns>
        /// <exception cref="Exception">Any exception that occurs is logged and rethrown</exception>
        public GetCtcDeclarationResponse GetCtcDeclaration(GetHeliosCtcDeclarationRequest request)
        {
			Logger.Debug(x => x.Message(String.Format("Request received to GetCtcDeclarationRequest for Trader Reference: [{0}], Local Reference: [{1}].", request.TraderReference, request.LocalReferenceNumber)));

			var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetCtcDeclaration");

			try
			{
				var rawMessageUri = String.Format(uri, request.TraderReference, request.LocalReferenceNumber);

				Logger.Debug(x => x.Message("Invoking HTTP Client to GetCtcDeclarationRequest on URI: [{0}]", rawMessageUri));
                var message = CreateHttpRequestMessage(HttpMethod.Get, rawMessageUri, null);
                var response = m_Client.SendAsync(message).Result;
                var content = HandleHttpResponse(response);
				
                return new GetCtcDeclarationResponse
                {
                    HeliosDeclarationResponse = content
                };
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));

				throw;
			}
		}

        /// <summary>
        /// Invokes the Helios gateway service to get a Helios message by its Helios ID.
        /// </summary>
        /// <param name="getMessageByIdRequest">A <see cref="GetMessageByIdRequest"/> containing the request details.</param>
        /// <returns>A <see cref="GetMessageByIdResponse"/> containing the message.</returns>
        public GetMessageByIdResponse GetMessageById(GetMessageByIdRequest getMessageByIdRequest)
        {
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetMessageById");

            try
            {
                var rawMessageUri = String.Format(uri, getMessageByIdRequest.TraderReferenceNumber, getMessageByIdRequest.MessageLogId);

                Logger.Debug(x => x.Message("Invoking HTTP Client to GetMessageById on URI: [{0}]", rawMessageUri));
                var message = CreateHttpRequestMessage(HttpMethod.Get, rawMessageUri, null);
                var response = m_Client.SendAsync(message).Result;
                var result = HandleHttpResponse(response);

                Logger.Trace(x => x.Message("Raw message content: {0}", result));

                return new GetMessageByIdResponse
                {
                    ResponseContent = result
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));

                throw;
            }
        }

        /// <summary>
        /// Builds CTC Declarations (documents) in the Helios Gateway by way of making an HTTP Request.
        /// </summary>
        /// <param name="buildCtcDeclarationRequest">Parameter containing all the details required for building a CTC Declaration</param>
        /// <returns>A <see cref="BuildCtcDeclarationResponse"/> containing the request result in <see cref="BuildCtcDeclarationResponse.ResponseContent"/></returns>
        /// <exception cref="Exception">An exception is thrown if anything goes wrong in the gateway</exception>
        public BuildCtcDeclarationResponse BuildCtcDeclaration(BuildCtcDeclarationRequest buildCtcDeclarationRequest)
        {
	        Logger.Debug(x => x.Message("Request received to BuildCtcDeclaration."));

            Logger.Debug(x => x.Message("Getting BuildCtcDeclaration URI from HeliosConfigurationReader"));
            var uri = m_HeliosConfigurationReader.GetConfigurationValue("BuildCtcDeclaration");

            var request = JsonConvert.SerializeObject(buildCtcDeclarationRequest);
            var message = CreateHttpRequestMessage(HttpMethod.Post, uri, request);

            try
            {
                Logger.Debug(x => x.Message(String.Format("Invoking HTTP Client to BuildCtcDeclaration on URI: [{0}]", uri)));
                var response = m_Client.SendAsync(message).Result;

                if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
                {
                    Logger.Error(x => x.Message(String.Format("Response Status Code: [{0}] when BuildCtcDeclaration invoked.", (int) response.StatusCode)));

                    return new BuildCtcDeclarationResponse();
                }

                var result = response.Content.ReadAsStringAsync().Result;

                return new BuildCtcDeclarationResponse
                {
                    ResponseContent = result
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke BuildCtcDeclaration").Exception(e));

                throw;
            }
        }

        /// <summary>
        /// Deletes CTC Declarations (documents) in the Helios Server by making a HTTP Request.
        /// </summary>
        /// <param name="request">Request holding the trader reference and local reference number of the declaration to delete</param>
        /// <returns>A <see cref="DeleteCtcDeclarationResponse"/> object containing the response content from the result of the HTTP Request</returns>
        /// <exception cref="Exception">An exception is thrown if anything bad happens in the service</exception>
        public DeleteCtcDeclarationResponse DeleteCtcDeclaration(DeleteHeliosCtcDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Request received to Delete CTC Declaration with Trader Reference: [{0}] and Local Reference Number: [{1}].", request.TraderReferenceNumber, request.LocalReferenceNumber));

            var uri = m_HeliosConfigurationReader.GetConfigurationValue("DeleteCtcDeclaration");

            var formattedUri = String.Format(uri, request.TraderReferenceNumber, request.LocalReferenceNumber);

            var message = CreateHttpRequestMessage(HttpMethod.Delete, formattedUri, null);

            Logger.Debug(x => x.Message(String.Format("Invoking HTTP Client to DeleteCtcDeclaration on URI: [{0}]", formattedUri)));
            var response = m_Client.SendAsync(message).Result;

            if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.BadRequest)
            {
                HandleUnsuccessfulResponse(response);
            }
            
            return new DeleteCtcDeclarationResponse
            {
                ResponseContent = response.Content.ReadAsStringAsync().Result
            };
        }
	}
}
