/*
 * Turns an XML create request into a consolidation, submits it to the consolidation service, and
 * returns a SequoiaApiResponse holding either the new reference or error messages. SaveRecord
 * drives the whole path: it checks the XML against an XSD, deserializes it, maps it with a mapper
 * chosen by consolidation type, validates the resulting entity, and then calls the service. A
 * stage that fails adds errors to the response and returns early, so each later stage only sees
 * input that passed the earlier ones. The calling user id is stored first because the lazily built
 * service client copies it into its credential.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Api.Services.Requests.Consolidation.MapperFactory;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Consolidation
{
    public class CreateConsolidationFromXmlRequest
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Set by SaveRecord on every call, but read only when the service client is first built,
        /// so a cached client keeps the credential of the first caller on this instance.
        /// </summary>
        private Guid m_CallingUserId;
        private readonly IUnityContainer m_Container;
        private readonly IXmlSerialization m_XmlSerialization;
        private IConsolidationServiceClient m_ConsolidationServiceClient;
        /// <summary>
        /// Builds the client on first access and attaches a credential carrying m_CallingUserId;
        /// later accesses return that same client unchanged.
        /// </summary>
        private IConsolidationServiceClient ConsolidationServiceClient { get
            {
                  if (m_ConsolidationServiceClient != null)
                  {
                      return m_ConsolidationServiceClient;
                  }
                  m_ConsolidationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();
                  var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                  credential.UserId = m_CallingUserId;
                  m_ConsolidationServiceClient.Credential = credential;
                return m_ConsolidationServiceClient;
            } }
        /// <summary>
        /// Service-level dependencies are resolved once here, while the container is kept for
        /// resolving the mapper factory and the XML validator on each call.
        /// </summary>
        internal CreateConsolidationFromXmlRequest(IUnityContainer injectionContainer)
        {
            m_Container = injectionContainer;
            m_DomainEntitiesProvider = m_Container.Resolve<IDomainEntitiesProvider>();
            m_ServiceClientFactory = m_Container.Resolve<IServiceClientFactory>();
            m_XmlSerialization = m_Container.Resolve<IXmlSerialization>();
        }

        public SequoiaApiResponse SaveRecord(CreateRequest createRequest, Guid callingUserId)
        {
            m_CallingUserId = callingUserId;
            var response = new SequoiaApiResponse();
            var xsdFileName = GetXsdFileName();
            if (!ValidateXmlInput(createRequest.Content, xsdFileName, response))
            {
                return response;
            }
            Logger.Debug("Deserializing xml object to consolidation");
            
            // A null result is treated as a failed deserialization, and the error message embeds
            // the whole XML content.
            var consolidationFromXml = m_XmlSerialization.DeserializeFromXml<consolidation>(createRequest.Content);
            if(consolidationFromXml == null)
            {
                Logger.Debug(m => m.Message(string.Format("Unable to deserialize XML content {0}", createRequest.Content)));
                var errorResponse = new ErrorResponse(string.Format("Unable to deserialize XML content {0}", createRequest.Content));
                response.Errors.Add(errorResponse);
                return response;
            }

            IConsolidationMapperFactory mapperFactory = m_Container.Resolve<IConsolidationMapperFactory>();
            // The mapper is picked by the consolidationType value carried in the deserialized XML.
            IConsolidationMapper mapper = mapperFactory.GetMapper(consolidationFromXml.consolidationType);
            var validationErrors = new List<string>();
            // The mapper reports problems by adding to validationErrors and may return null.
            var consolidation = mapper.MapConsolidation(consolidationFromXml, validationErrors);
            if (consolidation != null)
            {
                // Entity validation runs only on a non-null mapping result, and its messages are
                // appended after any mapping messages.
                validationErrors.AddRange(ValidateConsolidation(consolidation));
            }
            // Errors from either source stop processing before the service is called.
            if (validationErrors.Any())
            {
                UpdateResponseWithValidationErrors(validationErrors, response);
                return response;
            }

            // A null mapping result with no errors ends here, giving a response with neither
            // errors nor a ReturnValue.
            if (consolidation != null) return CreateConsolidation(response, consolidation);
            return response;
        }

        /// <summary>
        /// Adds one general header error, then one separate ErrorResponse for each message, in list
        /// order.
        /// </summary>
        private void UpdateResponseWithValidationErrors(IList<string> validationErrors, SequoiaApiResponse response)
        {
            response.Errors.Add(new ErrorResponse("Errors occured mapping XML to Sequoia data model."));

            foreach (var validationError in validationErrors)
            {
                var error = new ErrorResponse(validationError);
                response.Errors.Add(error);
            }
        }


        /// <summary>
        /// On success, only the ConsolidationReference from the service result is placed in
        /// ReturnValue.
        /// </summary>
        private SequoiaApiResponse CreateConsolidation(SequoiaApiResponse response, IConsolidation consolidation)
        {
            try
            {
                Logger.Debug("About to create new Consolidation");
                var consolidationReference = ConsolidationServiceClient.CreateConsolidation(consolidation);
                response.ReturnValue = consolidationReference.ConsolidationReference;
            }
            catch (FaultException<ConsolidationValidationFault> ex)
            {
                // Validation faults raised by the service use the same header and layout as local
                // mapping errors, so callers see both kinds alike.
                response.Errors.Add(new ErrorResponse("Errors occured mapping XML to Sequoia data model."));
                foreach (var validationError in ex.Detail.ValidationErrors)
                {
                    response.Errors.Add(new ErrorResponse(validationError));
                }
                return response;
            }
            catch (Exception ex)
            {
                // Any other failure is logged in full, but the caller receives only a generic
                // message.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to create Consolidation").Exception(ex));
                GenerateSingleErrorResponse(response, "Failed to create Consolidation, see error logs for further details");
                return response;
            }
            return response;
        }

        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string messageToDisplay)
        {
            var errorRequest = new ErrorResponse(messageToDisplay);
            response.Errors.Add(errorRequest);
        }

        protected string GetXsdFileName()
        {
            return "Consolidation.xsd";
        }

        /// <summary>
        /// Returns true only when the validator reports no entries. On failure, all schema messages
        /// go into a single ErrorResponse under one title, rather than one ErrorResponse per
        /// message as with mapping errors.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput,string xsdDocumentFileName,SequoiaApiResponse response)
        {
            var validator = m_Container.Resolve<IXmlDocumentValidator>();

            var validationList = validator.ValidateXml(xmlInput, xsdDocumentFileName);
            var hasErrors = validationList.Count > 0;
            if (hasErrors)
            {
                var errorReponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (var validationError in validationList)
                {
                    errorReponse.AddError(validationError);
                }
                response.Errors.Add(errorReponse);
            }
            return !hasErrors;
        }

        private IList<string> ValidateConsolidation(IConsolidation objectToValidate)
        {
            IList<string> validationErrorMessages = new List<string>();
            // Commit-type validation up to and including the Error level.
            var validationContext = new ValidationContext
                                        {
                                            ValidationLevel = ValidationLevel.Error,
                                            ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                            ValidationType = ValidationType.Commit
                                        };

            // The explicit cast throws InvalidCastException if the mapped object does not
            // implement ISequoiaEntity. Only each error's ErrorMessage text is kept.
            var validationErrors = ((ISequoiaEntity) objectToValidate).Validate(validationContext).ToList();
            foreach (var validationError in validationErrors)
            {
                validationErrorMessages.Add(validationError.ErrorMessage);
            }

            return validationErrorMessages;
        }

    }
}
