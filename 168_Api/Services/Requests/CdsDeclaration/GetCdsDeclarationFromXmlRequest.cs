/*
 * Turns an XML request that names a CDS declaration into that declaration's mapped string form.
 * GetRecord checks the XML against the CdsDeclarationIdentifier.xsd schema and deserializes it.
 * GetDeclaration then resolves either a local reference number or a movement reference number to
 * an identifier and fetches the declaration through the service client. The declaration's internal
 * type code picks a provider from the mapper factory, and that provider's output becomes the
 * response's return value. A failure at any stage adds an ErrorResponse to the same response and
 * returns early. The calling user id is stored in a field by GetRecord and read by the client
 * property, so GetRecord must set it before any client call.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Service.Common.Api.CdsDeclaration.MapperFactory;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    internal class GetCdsDeclarationFromXmlRequest
    {
        /// <summary>
        /// Created on first use by the CdsDeclarationServiceClient property and then reused for the
        /// life of this request object.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        /// <summary>
        /// Set at the start of GetRecord and read each time the client property builds a
        /// credential.
        /// </summary>
        private Guid m_CallingUserId;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IXmlSerialization m_XmlSerialization;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Creates the client only once, but builds a new credential holding m_CallingUserId on
        /// every access, so each service call carries the current calling user.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                if (m_CdsDeclarationServiceClient == null)
                    m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_CdsDeclarationServiceClient.Credential = credential;
                return m_CdsDeclarationServiceClient;
            }
        }


        protected IUnityContainer InjectionContainer { get; set; }

        /// <summary>
        /// Resolves three collaborators once. The container itself is kept because the validator
        /// and the mapper factory are resolved on each call.
        /// </summary>
        public GetCdsDeclarationFromXmlRequest(IUnityContainer injectionContainer)
        {
            InjectionContainer = injectionContainer;
            m_DomainEntitiesProvider = injectionContainer.Resolve<IDomainEntitiesProvider>();
            m_ServiceClientFactory = injectionContainer.Resolve<IServiceClientFactory>();
            m_XmlSerialization = injectionContainer.Resolve<IXmlSerialization>();
        }

        public SequoiaApiResponse GetRecord(CreateRequest createRequest, Guid callingUserId)
        {

            m_CallingUserId = callingUserId;
            var response = new SequoiaApiResponse();
            // When the schema check fails, the response comes back with the validation errors
            // added and no ReturnValue; nothing is deserialized and no service is called.
            if (!ValidateXmlInput(createRequest.Content, "CdsDeclarationIdentifier.xsd", response))
            {
                return response;
            }

            Logger.Debug("Deserializing xml object to cdsDeclarationIdentifier");


            cdsDeclarationIdentifier xmlObject = m_XmlSerialization.DeserializeFromXml<cdsDeclarationIdentifier>(createRequest.Content);
                    
            // A null result means GetDeclaration has already added an error to the response, or
            // that the service returned no declaration.
            var cdsDeclaration = GetDeclaration(response, xmlObject);
            if (cdsDeclaration == null)
                return response;

            var factory = InjectionContainer.Resolve<ICdsDeclarationMapperFactory>();
            // The provider is chosen by the stored declaration's internal type code, not by
            // anything in the request XML.
            var declarationProvider = factory.GetDeclarationProvider(cdsDeclaration.InternalDeclarationType.Code);
            string declarationString = declarationProvider.MapDeclaration(cdsDeclaration);

            response.ReturnValue = declarationString;
            return response;
        }

        /// <summary>
        /// Returns the declaration, or null after adding one error to the response. Any exception
        /// from the service client is logged and becomes an error response instead of propagating.
        /// </summary>
        private ICdsDeclaration GetDeclaration(SequoiaApiResponse response, cdsDeclarationIdentifier declarationIdentifier)
        {
            Logger.Debug("About to save declaration");
                
            try
            {
                // The choice element decides which lookup runs: LocalReferenceNumber uses the LRN
                // query, and every other choice is treated as a movement reference number.
                var identifier = declarationIdentifier.cdsDeclarationId.ItemElementName  == CdsReferenceNumnerItemChoiceType.LocalReferenceNumber ? 
                    CdsDeclarationServiceClient.GetDeclarationIdentifierFromLrn(declarationIdentifier.cdsDeclarationId.Item) : 
                CdsDeclarationServiceClient.GetDeclarationIdentifierFromMovementReferenceNumber(declarationIdentifier.cdsDeclarationId.Item);

                // When nothing is found, a "No records" error is added, which is separate from the
                // exception path below.
                if (identifier == null)
                {
                    GenerateSingleErrorResponse(response, Resources.MappingXmlErrorTitle, "No records for requested data");
                    return null;
                }

                // This reads the client property again, so the credential is rebuilt for this call
                // as well. A null declaration is returned as it is, with no error added.
                var cdsDeclaration = CdsDeclarationServiceClient.GetDeclaration(identifier);

                return cdsDeclaration;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to Get Cds Declaration.").Exception(ex));
                GenerateSingleErrorResponse(response, Resources.MappingXmlErrorTitle, "Unable to Get CDS Declaration. See error log for further detail.");
            }

            return null;
        }

        /// <summary>
        /// Appends one ErrorResponse holding a single message under the given header. Errors
        /// already in the response are kept.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string header, string messageToDisplay)
        {
            var errorResponse = new ErrorResponse(header);
            errorResponse.AddError(messageToDisplay);
            response.Errors.Add(errorResponse);
        }
                
            
        /// <summary>
        /// Returns true when the validator reports no messages. Otherwise every message goes into
        /// one ErrorResponse under the schema-failure title, and the method returns false.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            var xmlHandler = InjectionContainer.Resolve<IXmlDocumentValidator>();

            List<string> errorMessage = xmlHandler.ValidateXml(xmlInput, xsdDocumentFileName);
            bool success = errorMessage.Count == 0;

            if (!success)
            {
                var errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);

                // For example, three schema messages produce one ErrorResponse holding three
                // errors, not three separate responses.
                foreach (var error in errorMessage)
                {
                    errorResponse.AddError(error);
                }
                response.Errors.Add(errorResponse);
            }

            return success;
        }

            
    }

}
