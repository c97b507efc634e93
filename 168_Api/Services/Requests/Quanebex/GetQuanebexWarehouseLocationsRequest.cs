/*
 * Answers a request for the warehouse locations configured for a badge. The input XML is checked
 * against BadgeIdentifier.xsd, then deserialized to a badgeIdentifier. The badge code and port
 * code are sent to the service client, and the locations that come back are serialized as
 * warehouseLocations XML into ReturnValue. The constructor resolves the serializer, client factory
 * and entities provider. The service client is built lazily, with a credential made from
 * m_CallingUserId. Schema failures and an empty result return errors with ReturnValue unset.
 * Exceptions from the service are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Common.Domain.Quanebex;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.QuanebexService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Quanebex
{
    internal class GetQuanebexWarehouseLocationsRequest
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly IXmlSerialization m_XmlSerialization;
        private IQuanebexServiceClient m_QuanebexServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private Guid m_CallingUserId;

        private IUnityContainer InjectionContainer { get; set; }
        /// <summary>
        /// Builds the client on first access and caches it for this instance. Later calls reuse the
        /// credential set at that first access, even if m_CallingUserId has changed since.
        /// </summary>
        private IQuanebexServiceClient QuanebexServiceClient
        {
            get
            {
                if (m_QuanebexServiceClient != null) return m_QuanebexServiceClient;
                
                m_QuanebexServiceClient = m_ServiceClientFactory.GetServiceClient<IQuanebexServiceClient>();
                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                // The credential is attached once, when the client is first built.
                m_QuanebexServiceClient.Credential = credential;

                return m_QuanebexServiceClient;
            }
        }

        public GetQuanebexWarehouseLocationsRequest(IUnityContainer injectionContainer)
        {
            InjectionContainer = injectionContainer;
            m_XmlSerialization = injectionContainer.Resolve<IXmlSerialization>();
            m_ServiceClientFactory = injectionContainer.Resolve<IServiceClientFactory>();
            m_DomainEntitiesProvider = injectionContainer.Resolve<IDomainEntitiesProvider>();
        }

        public SequoiaApiResponse GetQuanebexWarehouseLocations(GetRecordsRequest getRecordsRequest, Guid callingUserId)
        {
            Logger.Debug(x => x.Message("About to process request to GetQuanebexWarehouseLocations"));

            // This must be set before QuanebexServiceClient is first read, because the client's
            // credential is built from it.
            m_CallingUserId = callingUserId;

            var response = new SequoiaApiResponse();
            // If validation fails the response holds only the schema errors, and nothing is
            // deserialized.
            if (!ValidateXmlInput(getRecordsRequest.Content, "BadgeIdentifier.xsd", response))
            {
                return response;
            }

            Logger.Debug("Deserializing xml object to badge");
            var getQuanebexWarehouseLocationsInput = m_XmlSerialization.DeserializeFromXml<badgeIdentifier>(getRecordsRequest.Content);
            var badgeDetails = getQuanebexWarehouseLocationsInput.badgeDetails;

            try
            {
                var quanebexWarehouseLocations = QuanebexServiceClient.GetQuanebexWarehouseLocations(badgeDetails.code, badgeDetails.location.portCode);

                // A null result and an empty result are both treated as an unconfigured badge. The
                // error is reported and ReturnValue stays unset.
                if (quanebexWarehouseLocations == null || !quanebexWarehouseLocations.Any())
                {
                    Logger.Debug(x => x.Message("QUANEBEX badge {0} {1} is not configured", badgeDetails.code, badgeDetails.location.portCode ));

                    response.Errors.Add(new ErrorResponse(string.Format("QUANEBEX badge {0} {1} is not configured", badgeDetails.code, badgeDetails.location.portCode)));

                    return response;
                }

                var mappedObj = new warehouseLocations();
                mappedObj.locations = new List<warehouseLocation>();

                // Each location is mapped to an element with only its locationCode, in the order
                // the service returned them.
                foreach (IQuanebexWarehouseLocation location in quanebexWarehouseLocations)
                {
                    var mappedLocation = new warehouseLocation { locationCode = location.Location };
                    mappedObj.locations.Add(mappedLocation);
                }
                Logger.Debug(x => x.Message("About to serialize mapped serializable data object to XML"));
                var mappedResponse = m_XmlSerialization.SerializeObjectToXml(mappedObj);
                Logger.Debug(x => x.Message("Finished serializing data object to XML"));
                response.ReturnValue = mappedResponse;
                return response;
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Exception occurred when GetQuanebexWarehouseLocations called")
                                  .Exception(ex));

                // The bare throw keeps the original stack trace. The exception is logged here only
                // at debug level.
                throw;
            }
        }

        /// <summary>
        /// Collects every schema violation under a single ErrorResponse titled
        /// XmlSchemaValidationFailedTitle, so three violations give one response error holding
        /// three entries. Returns true only when the validator reports none.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            var validator = InjectionContainer.Resolve<IXmlDocumentValidator>();
            var xsdValidationErrors = validator.ValidateXml(xmlInput, xsdDocumentFileName);
            var anyXsdValidationErrors = xsdValidationErrors.Count > 0;

            if (anyXsdValidationErrors)
            {
                var xmlSchemaValidationError = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (var xsdValidationError in xsdValidationErrors)
                {
                    xmlSchemaValidationError.AddError(xsdValidationError);
                }
                
                response.Errors.Add(xmlSchemaValidationError);
            }

            return !anyXsdValidationErrors;
        }
    }
}
