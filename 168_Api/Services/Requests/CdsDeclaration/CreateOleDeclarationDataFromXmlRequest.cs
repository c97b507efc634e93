/*
 * Handles an API request that carries offline export declaration data from a third party as XML.
 * The XML is validated against a schema and deserialized. The code then finds the stored offline
 * export declaration with the same movement reference number, maps the XML data onto it, and saves
 * the result through the CDS declaration service client. All steps report problems by adding
 * errors to one shared SequoiaApiResponse, and the public method stops as soon as a step leaves
 * errors or yields no declaration. The calling user id is stored before any service call because
 * the client property reads it each time it is accessed.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Unity;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using ICdsDeclarationServiceClient = CYRETIX.Sequoia.Server.Client.CdsService.ICdsDeclarationServiceClient;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    /// <summary>
    /// This class process requests to save/create CDS offline associated declaration from Xml
    /// inputs. The current scope of this class to first save OLE 3rd party data received in a
    /// container class (thirdPartyExportDeclarationData), then look for the original declaration
    /// with matching MRN. Since it is OLE, it will return an IcdsExportDeclarationOffline object 
    /// </summary>
    internal class CreateOleDeclarationDataFromXmlRequest
    {
        /// <summary>
        /// Default logger
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Maintains access to service client for Creating CDS Declaration Request
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        /// <summary>
        /// Set at the start of each CreateOleDeclarationData call and read whenever
        /// CdsDeclarationServiceClient builds a credential.
        /// </summary>
        private Guid m_CallingUserId;
        private readonly CYRETIX.Sequoia.Client.Service.Contracts.Lookup.ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        protected IUnityContainer InjectionContainer { get; set; }

        /// <summary>
        /// Wraps access to GMS Client for creating CDS Declaration
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                // The client is created from the factory only on first access and reused after
                // that.
                if (m_CdsDeclarationServiceClient == null)
                {
                    m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
                }
                // Always set the credential based on the currently calling user
                ICredential credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                // A new credential is built on every access, so the client always carries the user
                // id stored at that moment, not the one present when the client was created.
                credential.UserId = m_CallingUserId;
                m_CdsDeclarationServiceClient.Credential = credential;

                return m_CdsDeclarationServiceClient;
            }
        }

        private readonly IXmlSerialization m_XmlSerialization;

        /// <summary>
        /// Four services are resolved here once, while the XML validator is resolved again on each
        /// ValidateXmlInput call.
        /// </summary>
        public CreateOleDeclarationDataFromXmlRequest(IUnityContainer injectionContainer)
        {
            InjectionContainer = injectionContainer;
            m_DomainEntitiesProvider = InjectionContainer.Resolve<IDomainEntitiesProvider>();
            m_LookupService = InjectionContainer.Resolve<ISequoiaEntityLookupService>();
            m_ServiceClientFactory = InjectionContainer.Resolve<IServiceClientFactory>();
            m_XmlSerialization = InjectionContainer.Resolve<IXmlSerialization>();
        }

        /// <summary>
        /// Create the CDS offline associated declaration.
        /// </summary>
        /// <param name="createRequest">The create OLE declaration data xml request.</param>
        /// <param name="callingUserId">The calling user id.</param>
        /// <returns>The success or failure response.</returns>
        public SequoiaApiResponse CreateOleDeclarationData(CreateRequest createRequest, Guid callingUserId)
        {
            Logger.Debug(x => x.Message("About to process request to create CDS offline export associated declaration"));
            // This must come before any use of CdsDeclarationServiceClient, since that property
            // stamps this id onto the client credential.
            m_CallingUserId = callingUserId;
            var response = new SequoiaApiResponse();

            try
            {
                // When validation fails, the response already holds one grouped schema error, so
                // it is returned as it is.
                if (!ValidateXmlInput(createRequest.Content, "Cds3rdPartyDeclarationData.xsd", response))
                {
                    return response;
                }

                ICdsDeclaration declaration = MapOleExportCdsDeclaration(createRequest.Content, response);

                // The mapping step reports a missing declaration or an exception by adding an
                // error and returning null, so errors are checked before the null test.
                if (response.Errors != null && response.Errors.Any())
                {
                    return response;
                }

                // A null declaration with no errors can only come from the mapper itself; nothing
                // is saved, and the response returns with neither errors nor a ReturnValue.
                if (declaration == null)
                {
                    return response;
                }

                SaveCdsOfflineExportAssociatedDeclaration(declaration, response);
            }
            catch (Exception ex)
            {
                // Any exception not handled inside the helpers becomes one generic error message,
                // and the details go only to the log.
                Logger.Error(x => x.Message("Unexpected error occurred when creating CDS offline export associated declaration").Exception(ex));
                GenerateSingleErrorResponse(response, "Unexpected error occurred when creating CDS offline export associated declaration. See error log");
            }

            return response;
        }

        /// <summary>
        /// On success ReturnValue becomes the string "true"; on failure an error is added and
        /// ReturnValue stays unset, so callers judge success by both fields.
        /// </summary>
        private void SaveCdsOfflineExportAssociatedDeclaration(ICdsDeclaration cdsDeclaration, SequoiaApiResponse response)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking CDS Declaration Service to create an CDS offline export associated declaration MRN: [{0}]", cdsDeclaration.MovementReferenceNumber));
                CdsDeclarationServiceClient.SaveCdsOfflineExportAssociatedDeclaration(cdsDeclaration);
                // successful call
                response.ReturnValue = "true";
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to create CDS offline export associated declaration").Exception(ex));
                response.Errors.Add(new ErrorResponse("An unexpected error occurred when attempting to create CDS offline export associated declaration. See error logs"));
            }
        }

        /// <summary>
        /// Maps the export ole declaration.
        /// </summary>
        /// <param name="xmlRequest">The export ole declaration XML request.</param>
        /// <param name="response">The response.</param>
        private ICdsDeclaration MapOleExportCdsDeclaration(string xmlRequest
                                    , SequoiaApiResponse response)
        {

            try
            {
                Logger.Debug("Deserializing xml object to thirdPartyExportDeclarationData");
                // A malformed payload throws here and is reported through the catch below as the
                // generic "getting" error.
                var exportDeclarationData = m_XmlSerialization.DeserializeFromXml<thirdPartyExportDeclarationData>(xmlRequest);

                // The stored declaration found by this MRN is the object the mapper fills from the
                // XML data, and the mapped declaration is what gets saved.
                ICdsOfflineExportDeclaration cdsDeclaration = CdsDeclarationServiceClient.GetCdsOfflineExportDeclarationByMovementReferenceNumber(exportDeclarationData.movementReferenceNumber);
                if (cdsDeclaration == null)
                {
                    Logger.Error(x => x.Message("CDS offline export associated declaration not found for MRN: [{0}]", exportDeclarationData.movementReferenceNumber));
                    GenerateSingleErrorResponse(response,
                        string.Format("OLE for MRN <{0}> not found", exportDeclarationData.movementReferenceNumber));
                    return null;
                }

                Logger.Debug("Mapping xml to declaration domain object");
                var cdsDeclarationMapper = new ExportOleDeclarationDataMapper(m_LookupService, m_DomainEntitiesProvider);
                return cdsDeclarationMapper.MapExportOleDeclaration(exportDeclarationData, cdsDeclaration);

            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when getting CDS offline export associated declaration")
                                            .Exception(ex));
                GenerateSingleErrorResponse(response, "Unexpected error occurred when getting CDS offline export associated declaration. See error log");
            }

            return null;
        }

        /// <summary>
        /// Wraps one message as a single ErrorResponse with no nested errors.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string header)
        {
            var error = new ErrorResponse(header);
            response.Errors.Add(error);
        }

        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            // The validator returns one entry per schema problem; an empty result means the input
            // passed.
            var results = InjectionContainer.Resolve<IXmlDocumentValidator>().ValidateXml(xmlInput, xsdDocumentFileName);
            var failed = results.Count > 0;
            if (failed)
            {
                // All problems are grouped under one error titled from resources, so three schema
                // violations give one ErrorResponse holding three entries.
                var errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (var result in results)
                {
                    errorResponse.AddError(result);
                }

                response.Errors.Add(errorResponse);
            }

            // Returns true only when the validator reported nothing.
            return !failed;
        }
    }
}
