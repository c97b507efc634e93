/*
 * Forwards requests from a per-call WCF service to a remote HTTP service, with each target URI
 * read from configuration by key. Each method builds its URI, calls the shared HTTP client and
 * blocks on `.Result` for the reply, then maps the reply to a contract response. Report generation
 * also registers a correlation for the calling user before it posts. The two save methods pass 400
 * replies back to the caller as content instead of treating them as failures.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Gateways.Helios.GatewayService;
using CYRETIX.Sequoia.Gateways.Helios.GatewayService.Mappers;
using CYRETIX.Sequoia.Gateways.Helios.HeliosMessageCorrelation;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using System.Web;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class HeliosGatewayService : IHeliosGatewayService
    {
        /// <summary>
        /// Dependencies shared by every method here; with PerCall instance mode, WCF builds a new
        /// service instance for each call.
        /// </summary>
        private readonly IHttpClient m_Client;
        private readonly IHeliosConfigurationReader m_HeliosConfigurationReader;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IHeliosMessageCorrelator m_HeliosMessageCorrelator;
        private readonly CYRETIX.Common.UriWrapper.IUriWrapper m_UriWrapper;

        public GetCfspDeclarationsResponse GetCfspDeclarations(GetCfspDeclarationsRequest getCfspDeclarationsRequest)
        {
            Logger.Debug(x => x.Message("Request received to GetCfspDeclarations for Reporting Period: [{0}], Authorised Trader: [{1}], Branch Reference: [{2}].",
                                            getCfspDeclarationsRequest.ReportingPeriod,
                                            getCfspDeclarationsRequest.AuthorisedTraderEori,
                                            getCfspDeclarationsRequest.BranchReference));

            Logger.Debug(x => x.Message("Getting GetCfspDeclarations URI from HeliosConfigurationReader"));

            // ParseQueryString on an empty string gives a collection whose ToString URL-encodes
            // its pairs into "key=value&key=value" form, which a plain NameValueCollection would
            // not.
            var query = HttpUtility.ParseQueryString(string.Empty);
            query.Add("AuthorisedTraderEori", getCfspDeclarationsRequest.AuthorisedTraderEori);
            query.Add("ReportingPeriodYear", getCfspDeclarationsRequest.ReportingPeriod.Year.ToString());
            // Year and Month are written without padding, so month 3 is sent as "3", not "03".
            query.Add("ReportingPeriodMonth", getCfspDeclarationsRequest.ReportingPeriod.Month.ToString());
            // A null branch reference still sends the key, as "BranchReference=" with an empty
            // value.
            query.Add("BranchReference", getCfspDeclarationsRequest.BranchReference ?? string.Empty);

            var uri = m_HeliosConfigurationReader.GetConfigurationValue("GetCfspDeclarations"); // https://<Helios Endpoint>/cfsp-declarations

            // The interpolation calls the collection's ToString, so the query is appended already
            // encoded.
            var formattedQueryString = $"{uri}?{query}";

            try
            {
                Logger.Debug(x => x.Message("Invoking HTTP Client to GetCfspDeclarations on URI: [{0}]", formattedQueryString));

                // Blocking on Result wraps task failures in an AggregateException, which the catch
                // below logs and rethrows.
                var response = m_Client.GetAsync(formattedQueryString).Result;
                // A non-success status returns a response whose list is null instead of throwing,
                // so callers must tell null (call failed) from an empty list (no declarations).
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x => x.Message("Status Code: [{0}] ", (int)response.StatusCode));
                    return new GetCfspDeclarationsResponse
                    {
                        CfspDeclarations = null
                    };
                }

                // If the body deserializes to null, or its CfspDeclarations is null, this line or
                // the Select throws, and the catch below logs and rethrows that exception.
                var cfspDeclarations = JsonConvert.DeserializeObject<HeliosCfspDeclarationResult>(response.Content.ReadAsStringAsync().Result).CfspDeclarations;
                var cfspDeclarationsDto = cfspDeclarations.Select(declaration => declaration.ToDto()).ToList();

                return new GetCfspDeclarationsResponse
                {
                    CfspDeclarations = cfspDeclarationsDto
                };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke GetCfspDeclarations")
                .Exception(e));
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        public GenerateFinalSupplementaryDeclarationReportAsyncResponse GenerateFinalSupplementaryDeclarationReportAsync(GenerateFinalSupplementaryDeclarationReportAsyncRequest request)
        {
            try
            {
                var uri = m_HeliosConfigurationReader.GetConfigurationValue("GenerateFsdReport");
                // The configured value is a format string; the LRN is put into its {0} placeholder
                // without URL encoding.
                var formattedUri = string.Format(uri, request.LocalReferenceNumber);

                // Get the current Operation Context (bear in mind that this is only available within a service method invocation call
                var operationContext = OperationContext.Current;

                // Extract the credential from the operation context
                var credential = GetCredentialFromOperationContext(operationContext);

                // The correlation is registered before the POST is sent, and nothing in this
                // method removes it if the POST fails.
                m_HeliosMessageCorrelator.AddCorrelation("process://generateFinalSupplementaryDeclaration", request.LocalReferenceNumber, credential.UserId);

                Logger.Debug(x => x.Message("Invoking HTTP Client to GenerateFinalSupplementaryDeclarationReportAsync on URI: [{0}]", formattedUri));
                var response = m_Client.PostAsync(formattedUri).Result;

                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x => x.Message("Status Code: [{0}] ", (int)response.StatusCode));
                    // This exception is thrown inside the try, so the catch below logs it again
                    // with the LRN before rethrowing it.
                    throw new HttpException("An error occurred invoking Helios to generate final supplementary declaration report");
                }

                // The response carries no data; it only signals that the remote service accepted
                // the request.
                return new GenerateFinalSupplementaryDeclarationReportAsyncResponse();
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke GetHeliosFinalSupplementaryDeclarationReport for Local Reference Number [{0}]", request.LocalReferenceNumber)
                .Exception(e));

                throw;
            }
        }

        public SaveHeliosCdsDeclarationResponse SaveCdsImportDeclaration(SaveHeliosCdsDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Save a CDS Import Declaration"));

            // Construct Uri Path + URL encoded LRN (slashes caused problems with this)
            var uriSegmentToSend = UrlCombine(m_HeliosConfigurationReader        // e.g. https://<helios-service-end-point>/importDeclaration/json/123%5CTEST%5C12345
                                        .GetConfigurationValue("SaveImportDeclaration"), 
                                        request.LocalReferenceNumber);

            // Construct the outbound message to Helios
            var message = CreateHttpRequestMessage(new HttpMethod("PUT"), uriSegmentToSend, request.DeclarationToSave);            

            Logger.Debug(x => x.Message("Invoking HTTP Client to SaveImportDeclaration on URI: [{0}]", uriSegmentToSend));
            var response = m_Client.SendAsync(message).Result;
            // A 400 reply is let through so that its body, presumably the remote validation
            // result, reaches the caller; any other non-success status goes to
            // HandleUnsuccessfulResponse.
            if (!response.IsSuccessStatusCode &&
                response.StatusCode != HttpStatusCode.BadRequest)
            {
                HandleUnsuccessfulResponse(response);
            }

            // The raw body of a success or 400 reply is returned as an unparsed string. If
            // HandleUnsuccessfulResponse returns without throwing, that error body is returned
            // here too.
            return new SaveHeliosCdsDeclarationResponse
            {
                ResponseContent = response.Content.ReadAsStringAsync().Result
            };
        }

        public SaveHeliosCdsDeclarationResponse SaveCdsExportDeclaration(SaveHeliosCdsDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Save a CDS Export Declaration"));

            // Construct Uri Path + URL encoded LRN (slashes caused problems with this)                                              
            var uriSegmentToSend = UrlCombine(m_HeliosConfigurationReader     // e.g. https://<helios-service-end-point>/exportDeclaration/json/<local reference number>
                                        .GetConfigurationValue("SaveExportDeclaration"), 
                                        request.LocalReferenceNumber);

            // Construct the outbound message to Helios
            var message = CreateHttpRequestMessage(new HttpMethod("PUT"), uriSegmentToSend, request.DeclarationToSave);

            Logger.Debug(x => x.Message("Invoking HTTP Client to SaveExportDeclaration on URI: [{0}]", uriSegmentToSend));
            var response = m_Client.SendAsync(message).Result;
            // As with the import save, 400 is excluded here so that validation replies are
            // returned to the caller as content.
            if (!response.IsSuccessStatusCode &&
                response.StatusCode != HttpStatusCode.BadRequest)
            {
                HandleUnsuccessfulResponse(response);
            }

            return new SaveHeliosCdsDeclarationResponse
            {
                ResponseContent = response.Content.ReadAsStringAsync().Result
            };
        }
    }
}
