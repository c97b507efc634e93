/*
 * Turns an XML create request into a saved ICS declaration. It checks the XML against a schema,
 * deserializes it, gets a generated local reference number from the builder service, maps the data
 * to a domain declaration, and saves it through the declaration service. Errors collect in one
 * SequoiaApiResponse, and each failing stage returns early; on success ReturnValue holds the
 * reference number. Both service clients are created lazily and get a new credential carrying
 * m_CallingUserId on every access, so each call must set that field before any client is touched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Ics;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationBuilderService;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

namespace CYRETIX.Sequoia.Api.Services.Requests.Ics
{
    internal class CreateIcs2EnsDeclarationFromXmlRequest
    {
        /// <summary>
        /// Static, so all instances share it; the logger is keyed by the declaring type found
        /// through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IUnityContainer m_InjectionContainer;
        private readonly IXmlSerialization m_XmlSerialization;
        /// <summary>
        /// Not readonly because the IcsDeclarationServiceClient getter assigns it on first use; it
        /// is then reused for the life of the instance.
        /// </summary>
        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;
        private IIcsDeclarationBuilderServiceClient m_IcsDeclarationBuilderServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Instance state written at the start of each CreateIcs2EnsDeclaration call and read by
        /// both client getters to build credentials.
        /// </summary>
        private Guid m_CallingUserId;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Creates the client once, then on every access replaces its Credential with a new one for
        /// the current m_CallingUserId before returning the cached object.
        /// </summary>
        private IIcsDeclarationServiceClient IcsDeclarationServiceClient
        {    
              get
                {
                if (m_IcsDeclarationServiceClient == null)
                {
                    m_IcsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>();
                }
                ICredential credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_IcsDeclarationServiceClient.Credential = credential;
                return m_IcsDeclarationServiceClient;
                }
        }

        /// <summary>
        /// Same lazy-create and credential-stamp pattern as IcsDeclarationServiceClient; here only
        /// GetNextLocalReferenceNumber reads it.
        /// </summary>
        private IIcsDeclarationBuilderServiceClient IcsDeclarationBuilderServiceClient
        {
            get
                {
                if (m_IcsDeclarationBuilderServiceClient == null)
                {
                    m_IcsDeclarationBuilderServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsDeclarationBuilderServiceClient>();
                }
                ICredential credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_IcsDeclarationBuilderServiceClient.Credential = credential;
                return m_IcsDeclarationBuilderServiceClient;
                }
        }

        /// <summary>
        /// All collaborators except the XML validator are resolved here; the container is kept so
        /// ValidateXmlInput can resolve a validator on each call.
        /// </summary>
        public CreateIcs2EnsDeclarationFromXmlRequest(IUnityContainer injectionContainer)
        {
            m_InjectionContainer = injectionContainer;
            m_XmlSerialization = injectionContainer.Resolve<IXmlSerialization>();
            m_ServiceClientFactory = injectionContainer.Resolve<IServiceClientFactory>();
            m_DomainEntitiesProvider = injectionContainer.Resolve<IDomainEntitiesProvider>();
            m_LookupService = injectionContainer.Resolve<ISequoiaEntityLookupService>();
        }

        /// <summary>
        /// Always returns the response object, with failures as entries in Errors; ReturnValue is
        /// set only when every stage succeeds.
        /// </summary>
        public SequoiaApiResponse CreateIcs2EnsDeclaration(CreateRequest createRequest,
                                                       Guid callingUserId)
        {
            Logger.Debug(x => x.Message("About to process request to CreateIcs2EnsDeclaration"));
            // Must happen before any client getter runs, because those getters copy this id into
            // the credential.
            m_CallingUserId = callingUserId;

            var response = new SequoiaApiResponse();

            // Schema failures return before deserialization, so the deserializer only receives XML
            // that passed validation.
            if (!ValidateXmlInput(createRequest.Content,
                                  "Ics2Declaration.xsd", 
                                  response) )
            {
                return response;
            }
                 
            Logger.Debug("Deserializing xml object to IcsDeclaration");
            var ics2Declaration = m_XmlSerialization.DeserializeFromXml<ics2Declaration>(createRequest.Content);

            try
            {
                // The reference number is obtained before mapping because the mapper stamps it
                // onto the new declaration.
                string localReferenceNumber = ValidateAndSetLocalReferenceNumber(response);

                if (string.IsNullOrEmpty(localReferenceNumber))
                {
                    //calling method takes care of adding any errors
                    return response;
                }

                var icsDeclarationMapper = new IcsDeclarationMapper(m_DomainEntitiesProvider, m_LookupService);
                // The response is passed in so the mapper can record its own validation errors.
                IIcsDeclaration icsDeclarationDomain = icsDeclarationMapper.CreateIcsDeclarationFromRequest(ics2Declaration, localReferenceNumber, response);
                // If there are errors in the response return without saving definition.
                if (icsDeclarationDomain == null)
                {
                    return response;
                }

                // SaveIcsDeclaration catches its own exceptions and reports them as error entries,
                // so failure is detected by checking Errors rather than by a throw.
                SaveIcsDeclaration(icsDeclarationDomain, response);
                if (response.Errors.Any())
                {
                    return response;
                }
                response.ReturnValue = localReferenceNumber;
            }
            catch (Exception exp)
            {
                // Catches exceptions thrown during mapping here; the detail goes only to the log,
                // and the caller gets a generic message.
                Logger.Error(x => x.Message("Unexpected error occurred when creating IcsDeclaration").Exception(exp));
                GenerateSingleErrorResponse(response,
                                            "Unexpected error occurred when creating IcsDeclaration. See error log");
            }

            return response;
        }

        /// <summary>
        /// Adds one ErrorResponse that carries only a header and no detail entries.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response,
                                                 string header)
        {
            var errorResponse = new ErrorResponse(header);
            response.Errors.Add(errorResponse);
        }

        /// <summary>
        /// Sends the declaration with an empty identifier list; a failure is logged and turned into
        /// an error entry instead of propagating.
        /// </summary>
        private void SaveIcsDeclaration(IIcsDeclaration domain,
                                        SequoiaApiResponse response)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking ICS Declaration Service to create an ICS declaration with LRN: [{0}]", domain.LocalReferenceNumber));
                IcsDeclarationServiceClient.CreateIcsDeclaration( domain, new List<EntityIdentifierDto>() );
            }
            catch (Exception exp)
            {
                Logger.Error(
                    x => x.Message("An unexpected error occurred when attempting to create an ICS declaration").Exception(exp));
                response.Errors.Add(new ErrorResponse("An error occurred when attempting to create an ICS declaration. See error logs"));
            } 
        }

        /// <summary>
        /// Returns true when the validator reports no messages. Otherwise it groups all messages
        /// under one ErrorResponse titled from the resource string, so three schema messages become
        /// one entry with three details.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput,
                                      string xsdDocumentFileName,
                                      SequoiaApiResponse response)
        {
            // Resolved per call from the container instead of being held in a field.
            var xmlValidator = m_InjectionContainer.Resolve<IXmlDocumentValidator>();
            List<string> xmlValidationErrors = xmlValidator.ValidateXml(xmlInput,
                                                                        xsdDocumentFileName);

            bool validationFailed = xmlValidationErrors.Count > 0;
            if (validationFailed)
            {
                var errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (var error in xmlValidationErrors)
                {
                    errorResponse.AddError(error);
                }
                response.Errors.Add(errorResponse);
            }
            return !validationFailed;
        }


        /// <summary>
        /// Turns a null or empty number into an error entry and returns null, which the caller
        /// checks with IsNullOrEmpty.
        /// </summary>
        private string ValidateAndSetLocalReferenceNumber(SequoiaApiResponse response)
        {
            var localReferenceNumber = GetNextLocalReferenceNumber();
            if(string.IsNullOrEmpty(localReferenceNumber))
            {
                GenerateSingleErrorResponse(response, "Unable to generate Local Reference Number. See error log for further details.");
                return null;
            }
            return localReferenceNumber;
        }

        /// <summary>
        /// Returns null when the builder service throws or gives no number, so the caller reports
        /// the failure.
        /// </summary>
        private string GetNextLocalReferenceNumber()
        {
            try
            {
				Logger.Debug(x => x.Message("Invoking IcsDeclarationBuilderServiceClient to get next serial number for Icsdeclaration"));
                // Requests the next number with a new, unpopulated context.
                var icsLocalReferenceNumberResult = IcsDeclarationBuilderServiceClient.GetNextIcsLocalReferenceNumber(new IcsLocalReferenceNumberContext());
				Logger.Debug(x => x.Message("As the request did not contain an LRN, the following LRN has been generated for this request: [{0}]", icsLocalReferenceNumberResult.LocalReferenceNumber));
                return icsLocalReferenceNumberResult?.LocalReferenceNumber;
            }
            catch (Exception exception)
            {
                Logger.Error(
                    x => x.Message(
                        "An unexpected exception occured when attempting to invoke the IcsDeclarationBuilderServiceClient to GetNextIcsLocalReferenceNumber(serial:\\icsDeclaration\\lrn)")
                          .Exception(exception));
                //calling method takes care of notifying caller that an error occurred
                return null;
            }
        }
    }
}
