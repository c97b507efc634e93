/*
 * Turns an XML declaration identifier into the matching ICS2 ENS declaration, returned as
 * schema-checked XML inside a SequoiaApiResponse. GetRecord checks and deserializes the
 * identifier, then fetches the declaration either directly by local reference number, or by
 * movement reference number followed by a second fetch using the LRN that comes back. The domain
 * object is mapped to API types, given a status description from the lookup service, serialized
 * and checked again before being returned. Problems are added to the response's error list instead
 * of being thrown to the caller.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Ics;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Api.Services.Requests.Ics.Mappers;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Ics
{
    internal class GetIcs2EnsDeclarationFromXmlRequest
    {
        protected IUnityContainer InjectionContainer { get; set; }

        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;
        private Guid m_CallingUserId;

        private readonly IXmlDocumentValidator m_XmlValidator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Creates the service client on first use and caches it. Its credential copies
        /// m_CallingUserId at that moment, so later changes to the field do not reach an existing
        /// client.
        /// </summary>
        private IIcsDeclarationServiceClient IcsDeclarationServiceClient
        {
            get
            {
                if (m_IcsDeclarationServiceClient == null)
                {
                    m_IcsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>();
                    var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                    credential.UserId = m_CallingUserId;
                    m_IcsDeclarationServiceClient.Credential = credential;
                }

                return m_IcsDeclarationServiceClient;
            }
        }

        /// <summary>
        /// All four dependencies are resolved here, so a missing container registration fails when
        /// the request object is built rather than when GetRecord runs.
        /// </summary>
        public GetIcs2EnsDeclarationFromXmlRequest(IUnityContainer injectionContainer)
        {
            InjectionContainer = injectionContainer;
            m_DomainEntitiesProvider = InjectionContainer.Resolve<IDomainEntitiesProvider>();
            m_ServiceClientFactory = InjectionContainer.Resolve<IServiceClientFactory>();
            m_LookupService = InjectionContainer.Resolve<ISequoiaEntityLookupService>();
            m_XmlValidator = InjectionContainer.Resolve<IXmlDocumentValidator>();
        }

        /// <summary>
        /// Returns a response that has either ReturnValue set to the details XML or at least one
        /// entry in Errors. A null result, a mapping failure or any other exception raised inside
        /// the try block becomes a single error.
        /// </summary>
        public SequoiaApiResponse GetRecord(GetSpecificRecordRequest getRequest, Guid callingUserId)
        {
            var xmlSerializer = new XmlSerialization();
            // Must be set before IcsDeclarationServiceClient is first read, because the client's
            // credential takes the user id only when the client is created.
            m_CallingUserId = callingUserId;

            var response = new SequoiaApiResponse();

            // Schema validation runs before deserialization, so a malformed natural key produces
            // schema messages instead of a deserialization exception. Both calls sit outside the
            // try block, so exceptions they raise reach the caller.
            ValidateXmlInput(getRequest.NaturalKey, "IcsDeclarationIdentifier.xsd", response);

            if (response.Errors.Any())
            {
                return response;
            }

            var ics2DeclarationIdentity = xmlSerializer.DeserializeFromXml<icsDeclarationIdentifier>(getRequest.NaturalKey);

            try
            {
                //Lookup Deprecated Ens service client schema's ICS2DeclarationDetails by LRN
                IIcsDeclaration icsDeclaration = null;

                // Only an identifier whose choice is localReferenceNumber is looked up directly.
                // Any other choice treats Item as a movement reference number.
                if (ics2DeclarationIdentity.icsDeclarationIdentity.ItemElementName == ItemChoiceType.localReferenceNumber)
                {
                    icsDeclaration = GetIcsDeclarationByLrn(ics2DeclarationIdentity.icsDeclarationIdentity.Item);
                }
                else
                {
                    Logger.Debug(x => x.Message("Calling Ics service client to get ICS2 Ensdeclaration by Movement Reference Number: [{0}]", ics2DeclarationIdentity.icsDeclarationIdentity.Item));
                    var ens2Result = IcsDeclarationServiceClient.GetLocallyStoredIcsDeclarationByMrn(ics2DeclarationIdentity.icsDeclarationIdentity.Item);

                    // A missing MRN record is reported as not found here, before any LRN lookup is
                    // attempted.
                    if (ens2Result == null)
                    {
                        GenerateSingleErrorResponse(response, string.Format("ICS2 ENS declaration {0} not found.", ics2DeclarationIdentity.icsDeclarationIdentity.Item), string.Format("ICS2 ENS declaration {0} not found.", ics2DeclarationIdentity.icsDeclarationIdentity.Item));    
                        return response;
                    }

                    // The MRN lookup returns a locally stored record. The declaration itself is
                    // loaded again by that record's LRN, so both paths end in the same
                    // GetIcsDeclaration call.
                    icsDeclaration = GetIcsDeclarationByLrn(ens2Result.LocalReferenceNumber);
                }

                if (icsDeclaration != null)
                {
                    //Map back from legacy Ens domain object to Ens2
                    var mapper = new IcsDeclarationDomainToApiMapper();
                    Logger.Debug(x => x.Message("Calling Mapping Ics EnsDeclaration domain with LRN: [{0}] to API schema.", ics2DeclarationIdentity.icsDeclarationIdentity.Item));
                    var ics2DeclarationData = mapper.MapIcsDeclarationDomainToApi(icsDeclaration);

                    var ics2DeclarationDetails = new icsDeclarationDetails
                    {
                        declarationData = ics2DeclarationData,
                        localReferenceNumber = icsDeclaration.LocalReferenceNumber,
                        movementReferenceNumber = icsDeclaration.MovementReferenceNumber
                    };

                    // The status code is mapped to the Description of the matching lookup entry.
                    // If the code is absent or has no matching entry, status is left unset in the
                    // output.
                    if (icsDeclaration.DeclarationStatus.HasValue)
                    {
                        var declarationStatus = m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>("Code = {0}", icsDeclaration.DeclarationStatus.Value);
                        if (declarationStatus != null)
                        {
                            ics2DeclarationDetails.status = declarationStatus.Description;
                        }
                    }

                    if (icsDeclaration.StatusDateTimeUtc.HasValue)
                    {
                        ics2DeclarationDetails.statusDateTime = icsDeclaration.StatusDateTimeUtc.Value;
                    }

                    // The serialized result is validated against the details schema. Any mismatch
                    // is returned as errors and ReturnValue stays unset.
                    var convertedResult = xmlSerializer.SerializeObjectToXml(ics2DeclarationDetails);

                    Logger.Debug(x => x.Message("Validating Ics2 EnsDeclaration Details with LRN: [{0}] against IcsDeclarationDetails.Xsd.", ics2DeclarationIdentity.icsDeclarationIdentity.Item));
                    ValidateXmlInput(convertedResult, "IcsDeclarationDetails.xsd", response);
                    
                    if (response.Errors.Any())
                    {
                        return response;
                    }

                    response.ReturnValue = convertedResult;
                    
                    return response;
                }
                
                // Reached only when the LRN lookup returned null. The same not-found text is used
                // for both the header and the message.
                GenerateSingleErrorResponse(response, string.Format("ICS2 ENS declaration {0} not found.", ics2DeclarationIdentity.icsDeclarationIdentity.Item), string.Format("ICS2 ENS declaration {0} not found.", ics2DeclarationIdentity.icsDeclarationIdentity.Item));
               
            }
            catch (Exception ex)
            {
                // The exception detail goes only to the log. The caller gets a fixed message that
                // points to the error log.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to Get ICS2 EnsDeclaration.").Exception(ex));

                GenerateSingleErrorResponse(response, "Unable to Get ICS2 EnsDeclaration", "Unable to Get ICS2 EnsDeclaration. See error log for further detail.");
            }
            
            return response;
        }

        private IIcsDeclaration GetIcsDeclarationByLrn(string localReferenceNumber)
        {
            Logger.Debug(x => x.Message("Calling Ics service client to get Ics declaration with LRN: [{0}]", localReferenceNumber));
            return IcsDeclarationServiceClient.GetIcsDeclaration(localReferenceNumber);
        }

        /// <summary>
        /// Wraps one message in a single ErrorResponse under the given header and adds it to the
        /// response, so each call adds exactly one error.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string header, string messageToDisplay)
        {
            var error = new ErrorResponse(header);
            error.AddError(messageToDisplay);
            response.Errors.Add(error);
        }

        /// <summary>
        /// An empty message list from the validator means the XML passed. Otherwise every message
        /// is grouped under one ErrorResponse titled with the schema-failure resource text. Callers
        /// detect failure by checking response.Errors afterwards.
        /// </summary>
        private void ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            var xsdValidationErrorMessages = m_XmlValidator.ValidateXml(xmlInput, xsdDocumentFileName);

            if (xsdValidationErrorMessages.Count > 0)
            {
                var error = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (var message in xsdValidationErrorMessages)
                {
                    error.AddError(message);
                }

                // The full XML being validated is written to the debug log together with the
                // schema file name.
                Logger.Debug(x => x.Message("Validation errors found validating input xml: {0} against schema {1}", xmlInput, xsdDocumentFileName));
                response.Errors.Add(error);
            }
        }
    }
}
