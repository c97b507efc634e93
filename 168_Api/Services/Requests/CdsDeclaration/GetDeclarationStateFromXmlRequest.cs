/*
 * Answers a request for a CDS declaration's latest state, given an XML natural key.
 * GetDeclarationState checks the XML against the CdsDeclarationIdentifier schema, deserializes it
 * and turns the identifier into a local reference number, looking one up by movement reference
 * number when needed. The state fetched through the declaration service client is mapped to a
 * latestDeclarationState and serialized back to XML as the response's return value. Failures are
 * added to the response as ErrorResponse entries. The calling user id stored at the start of each
 * call is read by the client property, so it must be set before the client is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Service.Common.Api.CdsDeclaration.DeclarationStateMapper;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    internal class GetDeclarationStateFromXmlRequest
    {
        /// <summary>
        /// Shared by all instances and named after the declaring type, which is found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly IUnityContainer m_InjectionContainer;
        private readonly IXmlSerialization m_XmlSerialization;

        /// <summary>
        /// Created on first use through the CdsDeclarationServiceClient property and reused after
        /// that.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Overwritten at the start of each GetDeclarationState call and read by
        /// CdsDeclarationServiceClient to build its credential.
        /// </summary>
        private Guid m_CallingUserId;
        private readonly ICdsDeclarationStateMapper m_CdsDeclarationStateMapper;

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                if (m_CdsDeclarationServiceClient == null)
                {
                    m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
                }

                // A new credential carrying the current calling user is attached on every access,
                // not only when the client is first created, so each service call is made for the
                // user of the latest request.
                ICredential credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_CdsDeclarationServiceClient.Credential = credential;

                return m_CdsDeclarationServiceClient;
            }
        }

        /// <summary>
        /// Only the XML serializer is passed in directly. The client factory, entity provider and
        /// state mapper are resolved from the container once here, while the validator is resolved
        /// on each call in ValidateXmlInput.
        /// </summary>
        public GetDeclarationStateFromXmlRequest(IUnityContainer injectionContainer, IXmlSerialization xmlSerialization)
        {
            m_InjectionContainer = injectionContainer;
            m_XmlSerialization = xmlSerialization;
            m_ServiceClientFactory = injectionContainer.Resolve<IServiceClientFactory>();
            m_DomainEntitiesProvider = injectionContainer.Resolve<IDomainEntitiesProvider>();
            m_CdsDeclarationStateMapper = injectionContainer.Resolve<ICdsDeclarationStateMapper>();
        }

        public SequoiaApiResponse GetDeclarationState(GetSpecificRecordRequest getSpecificRecordRequest, Guid callingUserId)
        {
            Logger.Debug(x => x.Message("About to process request to GetDeclarationState"));
            // Must be stored before any use of CdsDeclarationServiceClient, whose getter reads it.
            m_CallingUserId = callingUserId;

            SequoiaApiResponse response = new SequoiaApiResponse();
           
            // When the schema check fails, the response is returned with the validation messages
            // in Errors and ReturnValue left unset.
            if (!ValidateXmlInput(getSpecificRecordRequest.NaturalKey, "CdsDeclarationIdentifier.xsd", response))
            {
                return response;
            }

            Logger.Debug("Deserializing xml object to cdsDeclarationIdentifier");
            // This call sits outside the try, so an exception from deserialization propagates
            // without the error log below.
            cdsDeclarationIdentifier cdsDeclarationIdentifier = m_XmlSerialization.DeserializeFromXml<cdsDeclarationIdentifier>(getSpecificRecordRequest.NaturalKey);

            try
            {
                // Holds whichever reference the choice element carried. For a movement reference
                // number it is replaced further down by the matching local reference number.
                var localReferenceNumber = cdsDeclarationIdentifier.cdsDeclarationId.Item;
                ICdsDeclarationState cdsDeclarationState;

                if (cdsDeclarationIdentifier.cdsDeclarationId.ItemElementName == CdsReferenceNumnerItemChoiceType.LocalReferenceNumber)
                {
                    cdsDeclarationState = CdsDeclarationServiceClient.GetCdsDeclarationState(localReferenceNumber);
                }
                else
                {
                    // Single quotes are doubled before the value goes into the query text, so
                    // AB'12 becomes MovementReferenceNumber = 'AB''12'. A null value gives an
                    // empty literal.
                    ISequoiaQuery query = new SequoiaQuery(string.Format("MovementReferenceNumber = '{0}'", (localReferenceNumber ?? string.Empty).Replace("'", "''")));
                    // A null result or an empty list both lead to the not-found error. If several
                    // records match, only the first is used.
                    CdsDeclarationInformation declarationInformation = CdsDeclarationServiceClient.GetCdsDeclarationInformation(query)?.FirstOrDefault();

                    if (declarationInformation == null)
                    {
                        GenerateSingleErrorResponse(response, Resources.MappingErrorTitle, string.Format(
                            "No CDS declaration found with Movement Reference Number: {0}", localReferenceNumber));
                        return response;
                    }

                    cdsDeclarationState = CdsDeclarationServiceClient.GetCdsDeclarationState(declarationInformation.LocalReferenceNumber);
                    // Replaced so that the not-transmitted message, the log lines and the mapper
                    // all see the local reference number instead of the movement reference number.
                    localReferenceNumber = declarationInformation.LocalReferenceNumber;
                }

                // A null state from the service is reported as not transmitted, using the local
                // reference number.
                if (cdsDeclarationState == null)
                {
                    GenerateSingleErrorResponse(response, Resources.MappingErrorTitle, string.Format(
                        "Local Reference Number: {0} has not been transmitted", localReferenceNumber));

                    return response;
                }

                Logger.Debug(x => x.Message("Invoking CdsDeclarationStateMapper for LRN: [{0}]", localReferenceNumber));
                latestDeclarationState declarationState = m_CdsDeclarationStateMapper.MapDeclarationState(cdsDeclarationState, localReferenceNumber);
                Logger.Debug(x => x.Message("Completed mapping declaration state with LRN: [{0}]", localReferenceNumber));

                Logger.Debug(x => x.Message("About to serialize mapped serializable data object to XML"));
                string returnValue = m_XmlSerialization.SerializeObjectToXml(declarationState);
                Logger.Debug(x => x.Message("Finished serializing data object to XML"));

                response.ReturnValue = returnValue;
                
                return response;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when fetching GetCdsDeclarationState. See error log").Exception(e));
                GenerateSingleErrorResponse(response, Resources.MappingErrorTitle,
                    "Unexpected error occurred when fetching GetCdsDeclarationState. See error log");
                // The error is logged and added to the response, but the exception is then
                // rethrown, so the caller gets the exception and not this response.
                throw;
            }
        }

        /// <summary>
        /// Wraps one message in an ErrorResponse with the given header and appends it, keeping any
        /// errors already on the response.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string header, string errorMessage)
        {
            ErrorResponse errorResponse = new ErrorResponse(header);
            errorResponse.AddError(errorMessage);

            response.Errors.Add(errorResponse);
        }
        /// <summary>
        /// Returns true only when the validator reports no events. Otherwise all messages are
        /// gathered under one ErrorResponse titled with the schema-failure resource, so two events
        /// give one entry holding two errors.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            IXmlDocumentValidator xmlDocumentValidator = m_InjectionContainer.Resolve<IXmlDocumentValidator>();
            List<string> validationEvents = xmlDocumentValidator.ValidateXml(xmlInput, xsdDocumentFileName);
            bool errorsFound = validationEvents.Count > 0;

            if (errorsFound)
            {
                ErrorResponse xmlSchemaValidationFailed = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);

                foreach (string validationEventMessage in validationEvents)
                {
                    xmlSchemaValidationFailed.AddError(validationEventMessage);
                }

                response.Errors.Add(xmlSchemaValidationFailed);
            }

            return !errorsFound;
        }

    }
}
