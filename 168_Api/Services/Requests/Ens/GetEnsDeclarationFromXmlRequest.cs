/*
 * Fetches one ENS safety and security declaration identified by an XML key and returns it as
 * schema-checked XML inside a SequoiaApiResponse. GetRecord validates and deserializes the key,
 * then loads the declaration either directly by local reference number or by first resolving a
 * movement reference number to a locally stored record that carries the local reference. The
 * declaration is mapped to API types, given its status description and time, serialized and
 * validated against an output schema. Failures are reported as entries in response.Errors rather
 * than thrown. The service client is built lazily and reads the calling user id, so GetRecord
 * stores that id before any client call.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Ens;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Api.Services.Requests.Ens.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Api.Services.Requests.Ens
{
    internal class GetEnsDeclarationFromXmlRequest
    {
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        /// <summary>
        /// Created on first access and then cached, so the credential carries whatever
        /// m_CallingUserId held at that first access; later calls reuse the same client and
        /// credential.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                if (null != m_CdsDeclarationServiceClient)
                    return m_CdsDeclarationServiceClient;
                m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_CdsDeclarationServiceClient.Credential = credential;
                return m_CdsDeclarationServiceClient;
            }
        }
        /// <summary>
        /// Assigned at the start of GetRecord and read by the CdsDeclarationServiceClient getter
        /// when the client is first built.
        /// </summary>
        private Guid m_CallingUserId;
        private readonly IXmlDocumentValidator m_XmlValidator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// GetCurrentMethod here is the static initializer, so DeclaringType is this class and log
        /// entries are keyed to it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        protected IUnityContainer InjectionContainer { get; set; }

        /// <summary>
        /// All collaborators except the service client are resolved once here; the client waits
        /// until it is first needed.
        /// </summary>
        public GetEnsDeclarationFromXmlRequest(IUnityContainer injectionContainer)
        {
            InjectionContainer = injectionContainer;
            m_DomainEntitiesProvider = InjectionContainer.Resolve<IDomainEntitiesProvider>();
            m_ServiceClientFactory = InjectionContainer.Resolve<IServiceClientFactory>();
            m_LookupService = InjectionContainer.Resolve<ISequoiaEntityLookupService>();
            m_XmlValidator = InjectionContainer.Resolve<IXmlDocumentValidator>();
        }



        /// <summary>
        /// On success ReturnValue holds the declaration details XML and Errors is empty; every
        /// failure path adds errors and returns without setting ReturnValue.
        /// </summary>
        public SequoiaApiResponse GetRecord(GetSpecificRecordRequest getRequest, Guid callingUserId)
        {
            ensDeclarationIdentifier ensIdentifier;
            SafetyAndSecurityDeclarationLocalDetail cdsResult;
            // Must come before the first use of CdsDeclarationServiceClient, whose getter copies
            // this id into the credential.
            m_CallingUserId = callingUserId;

            var response = new SequoiaApiResponse();
            // Schema validation only adds errors to the response; the check below stops malformed
            // keys before they reach the deserializer.
            ValidateXmlInput(getRequest.NaturalKey, "EnsDeclarationIdentifier.xsd", response);
            if (response.Errors.Any())
            {
                return response;
            }
            // Sits outside the try block, so an exception thrown while deserializing reaches the
            // caller instead of becoming an error response.
            ensIdentifier = new XmlSerialization().DeserializeFromXml<ensDeclarationIdentifier>(getRequest.NaturalKey);
            ISafetyAndSecurityDeclaration ens;
            try
            {

                ens = null;
                // The key holds one choice: LRN goes straight to the full lookup, and any other
                // choice is treated as a movement reference number.
                if (ensIdentifier.ensDeclarationIdentity.ItemElementName == EnsReferenceItemChoiceType.LRN)
                {
                    ens = GetSafetyAndSecurityDeclarationByLrn(ensIdentifier.ensDeclarationIdentity.Item);
                }
                else
                {
                    Logger.Debug(x => x.Message("Calling CDS service client to get Safety and Security declaration by Movement Reference Number: [{0}]", ensIdentifier.ensDeclarationIdentity.Item));
                    cdsResult = CdsDeclarationServiceClient.GetLocallyStoredSafetyAndSecurityDeclarationByMovementReferenceNumber(ensIdentifier.ensDeclarationIdentity.Item);
                    // A missing record, or one with no local reference, is reported as not found,
                    // because the full declaration can only be fetched by local reference.
                    if (null == cdsResult || string.IsNullOrEmpty(cdsResult.LocalReferenceNumber))
                    {
                        GenerateSingleErrorResponse(response, string.Format("ENS declaration {0} not found.", ensIdentifier.ensDeclarationIdentity.Item),
                          string.Format("ENS declaration {0} not found.", ensIdentifier.ensDeclarationIdentity.Item));
                        return response;
                    }
                    ens = GetSafetyAndSecurityDeclarationByLrn(cdsResult.LocalReferenceNumber);

                }
                // A null declaration from the service falls through to the not-found error after
                // this block.
                if (null != ens)
                {
                    var safetyAndSecurityDomainToApiMapper = new SafetyAndSecurityDomainToApiMapper(m_LookupService);
                    Logger.Debug(x => x.Message("Calling Mapping Safety and Security Declaration domain with LRN: [{0}] to API schema.", ensIdentifier.ensDeclarationIdentity.Item));
                    var declarationData = safetyAndSecurityDomainToApiMapper.MapDeclarationDomainToApi(ens);
                    var declarationDetails = new ensDeclarationDetails
                    {
                        declarationData = declarationData,
                        localReferenceNumber = ens.LocalReferenceNumber,
                        movementReferenceNumber = ens.MovementReferenceNumber
                    };

                    // The status description comes from a lookup by status code; when no lookup
                    // entry matches, the status element is left unset.
                    var ensStatus = m_LookupService.GetSingleLookup<ISafetyAndSecurityDeclarationStatusLookup>("Code = {0}", ens.StatusCode.Value);
                    if (null != ensStatus) { declarationDetails.status = ensStatus.Description; }
                    if (ens.StatusDateTime.HasValue) { declarationDetails.statusDateTime = ens.StatusDateTime.Value; }
                    
                    // The serialized output is validated against the details schema so that a
                    // non-conforming result is returned as errors instead of as ReturnValue.
                    var xmlResult = new XmlSerialization().SerializeObjectToXml(declarationDetails);
                    Logger.Debug(x => x.Message("Validating Safety and Security Declaration Details with LRN: [{0}] against EnsDeclarationDetails.Xsd.", ensIdentifier.ensDeclarationIdentity.Item));
                    ValidateXmlInput(xmlResult, "EnsDeclarationDetails.xsd", response);
                    if (response.Errors.Any())
                    {
                        return response;
                    }
                    response.ReturnValue = xmlResult;
                    return response;
                }
                // Reached only when the service returned no declaration for the local reference.
                GenerateSingleErrorResponse(response, string.Format("ENS declaration {0} not found.", ensIdentifier.ensDeclarationIdentity.Item),
                          string.Format("ENS declaration {0} not found.", ensIdentifier.ensDeclarationIdentity.Item));

            }
            catch (Exception e)
            {
                // Any exception during fetching, mapping, lookup or serialization is logged in
                // full and replaced by one generic error for the caller.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to Get ENS Declaration.").Exception(e));
                GenerateSingleErrorResponse(response, Resources.MappingXmlErrorTitle, "Unable to Get ENS Declaration. See error log for further detail.");
            }
            return response;
        }
        private ISafetyAndSecurityDeclaration GetSafetyAndSecurityDeclarationByLrn(string localReferenceNumber)
        {
            Logger.Debug(x => x.Message("Calling CDS service client to get Safety and Security declaration with LRN: [{0}]", localReferenceNumber));
            return CdsDeclarationServiceClient.GetSafetyAndSecurityDeclaration(localReferenceNumber);
        }
        /// <summary>
        /// Adds a single ErrorResponse with the given header and exactly one message.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string header, string messageToDisplay)
        {
            var vErrorResponse = new ErrorResponse(header);
            vErrorResponse.AddError(messageToDisplay);
            response.Errors.Add(vErrorResponse);
        }
        /// <summary>
        /// Collects every schema violation under one ErrorResponse with a shared title and adds
        /// nothing when the XML is valid, so callers detect failure with response.Errors.Any(); the
        /// full input XML is written to the debug log.
        /// </summary>
        private void ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            var validationErrors = m_XmlValidator.ValidateXml(xmlInput, xsdDocumentFileName);

            if (validationErrors.Count > 0)
            {
                var xmlErrorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (var error in validationErrors)
                {
                    xmlErrorResponse.AddError(error);
                }
                Logger.Debug(x => x.Message("Validation errors found validating input xml: {0} against schema {1}", xmlInput, xsdDocumentFileName));
                response.Errors.Add(xmlErrorResponse);
            }
        }
    }
}
