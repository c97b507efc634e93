/*
 * Applies an XML consolidation amendment to a consolidation already held by the consolidation
 * service. SaveRecord drives the whole flow: it checks the XML against a schema file, deserializes
 * it and fetches the stored consolidation by reference. It then checks that the record exists, is
 * not deleted, keeps its type and is not in a blocked state, and passes both objects to a mapper
 * chosen by the amendment's item type. The mapped result is validated and sent back to the
 * service. Each stage stops on failure and reports through the Errors list of one shared response
 * object, and the lazily created service client carries the calling user's id, so that id must be
 * set before the client is first used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Api.Services.Requests.Consolidation.MapperFactory;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Consolidation
{
    public class UpdateConsolidationFromXmlRequest
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IXmlSerialization m_XmlSerialization;
        /// <summary>
        /// Set at the start of each SaveRecord call and read only when the service client is first
        /// created.
        /// </summary>
        private Guid m_CallingUserId;
        private readonly IUnityContainer m_Container;
        /// <summary>
        /// Created on first access through ConsolidationServiceClient; after that, its credential
        /// keeps the user id from that moment, even if a later SaveRecord call on the same instance
        /// passes a different user.
        /// </summary>
        private IConsolidationServiceClient m_ConsolidationServiceClient;
        /// <summary>
        /// Maps each deserialized item type to the code passed to the mapper factory; these are the
        /// same four types that IsValidConsolidationType accepts.
        /// </summary>
        private readonly Dictionary<Type, string> m_ConsolidationMapperTypes;

        internal UpdateConsolidationFromXmlRequest(IUnityContainer injectionContainer)
        {
            m_Container = injectionContainer;
            m_DomainEntitiesProvider = m_Container.Resolve<IDomainEntitiesProvider>();
            m_ServiceClientFactory = m_Container.Resolve<IServiceClientFactory>();
            m_XmlSerialization = m_Container.Resolve<IXmlSerialization>();

            m_ConsolidationMapperTypes = new Dictionary<Type, string>
                                             {
                                                 {typeof (airConsolidation), "AE"},
                                                 {typeof (oceanConsolidation), "OE"},
                                                 {typeof (roadExportConsolidation), "RE"},
                                                 {typeof (roadImportConsolidation), "RI"},
                                             };
        }

        /// <summary>
        /// On success ReturnValue holds the consolidation reference. On any failure the response
        /// carries errors and no return value. If the mapper returns null without adding errors,
        /// the response comes back with neither errors nor a return value.
        /// </summary>
        public SequoiaApiResponse SaveRecord(UpdateRequest updateRequest, Guid callingUserId)
        {
            // Must precede the first use of ConsolidationServiceClient, which reads this id to
            // build the credential.
            m_CallingUserId = callingUserId;
            var response = new SequoiaApiResponse();

            var xsdFileName = GetXsdFileName();

            // Schema failures end the request before deserialization, so later steps can assume
            // structurally valid XML.
            if (!ValidateXmlInput(updateRequest.Content, xsdFileName, response))
            {
                return response;
            }

            Logger.Debug("Deserializing xml object to consolidationAmendment");
            var deserializedConsolidation = this.m_XmlSerialization.DeserializeFromXml<consolidationAmendment>(updateRequest.Content);
            if (deserializedConsolidation == null)
            {
                Logger.Error(x => x.Message("Unable to deserialize XML content {0}", updateRequest.Content));
                response.Errors.Add(new ErrorResponse(string.Format("Unable to deserialize XML content {0}", updateRequest.Content)));
                return response;
            }
            
            var validationErrors = new List<string>();
            // The reference is quoted inside the query text, so quotes are doubled first: a
            // reference of O'Brien becomes ConsolidationReference = 'O''Brien'.
            ISequoiaQuery consolidationQuery = new SequoiaQuery(string.Format("ConsolidationReference = '{0}'", EscapeQueryValue(deserializedConsolidation.consolidationReference)));
            IConsolidation consolidationToAmend = this.ConsolidationServiceClient.GetConsolidation(consolidationQuery);

            // Covers a missing, deleted or type-changed record, or a blocked state; any of these
            // returns before a mapper is chosen.
            if (!IsExistingConsolidationValidForAnUpdate(deserializedConsolidation, consolidationToAmend,validationErrors))
            {                                
                UpdateResponseWithValidationErrors(validationErrors, response);
                return response; 
            }

            IConsolidationMapperFactory mapperFactory = m_Container.Resolve<IConsolidationMapperFactory>();

            // Perform specific mapper selection to allow for changes to type
            string consolidationType;
            // The lookup always finds a code here, because the type check above only passes for
            // the four item types that are keys of this dictionary.
            this.m_ConsolidationMapperTypes.TryGetValue(deserializedConsolidation.Item.GetType(),
                                                                  out consolidationType);

            // The mapper merges the amendment into the fetched consolidation; it may add messages
            // to validationErrors and may return null.
            IConsolidation matchingConsolidation =
                mapperFactory.GetMapper(consolidationType)
                    .UpdateConsolidation(deserializedConsolidation, consolidationToAmend, validationErrors);

            if (matchingConsolidation != null)
            {
                // Commit-level domain validation runs only on a non-null result, and its messages
                // join any left by the mapper.
                validationErrors.AddRange(this.ValidateConsolidation(matchingConsolidation));
            }

            if (!validationErrors.Any())
            {
                // The service is called only when the mapper and domain validation both left no
                // errors.
                return matchingConsolidation != null ? UpdateConsolidation(response, matchingConsolidation) : response;
            }

            UpdateResponseWithValidationErrors(validationErrors, response);            
            
            return response; 
        }

        private static string EscapeQueryValue(string value)
        {
            // Doubles single quotes so the value stays inside its quoted literal; null passes
            // through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        private bool IsValidConsolidationType(IConsolidation consolidationToUpdate, consolidationAmendment deserializedConsolidation)
        {            
            // Only these four descriptions are accepted, and each must match the incoming item
            // type; any other description returns false, which the caller reports as a type
            // change.
            switch(consolidationToUpdate.ConsolidationType.Description)
            {
                case "Air Export":
                    return deserializedConsolidation.Item.GetType() == typeof(airConsolidation);                
                case "Ocean Export":
                    return deserializedConsolidation.Item.GetType() == typeof(oceanConsolidation);                
                case "Road Export":
                    return deserializedConsolidation.Item.GetType() == typeof(roadExportConsolidation);                
                case "Road Import":
                    return deserializedConsolidation.Item.GetType() == typeof(roadImportConsolidation);                
            }

            return false; 
        }

        private void UpdateResponseWithValidationErrors(IList<string> validationErrors, SequoiaApiResponse response)
        {
            {
                // The generic header always comes first, followed by one ErrorResponse per
                // message; callers only reach this with at least one message.
                response.Errors.Add(new ErrorResponse("Errors occured mapping XML to Sequoia data model."));
                foreach (string validationError in validationErrors)
                {
                    var extraError = new ErrorResponse(validationError);
                    response.Errors.Add(extraError);
                }
            }
        }

        private SequoiaApiResponse UpdateConsolidation(SequoiaApiResponse response, IConsolidation consolidation)
        {
            try
            {
                Logger.Debug(string.Format("About to update existing Consolidation with the reference: [{0}",
                                           consolidation.ConsolidationReference));    
                                          
                // Any fault from the service is caught below, so the return value is set only
                // after a successful update.
                ConsolidationServiceClient.UpdateConsolidation(consolidation);

                response.ReturnValue = consolidation.ConsolidationReference;                

                return response;
            }
            catch (System.ServiceModel.FaultException<UnableToUpdateConsolidationFault> uutFault)
            {
                // The service reports its own validation messages in the fault detail; they are
                // added in the same header-then-messages form used for local validation errors.
                response.Errors.Add(new ErrorResponse("Errors occured mapping XML to Sequoia data model."));
                foreach (string validationError in uutFault.Detail.ValidationErrors)
                {
                    response.Errors.Add(new ErrorResponse(validationError));
                }
                return response;
            }
            catch (System.ServiceModel.FaultException<ConsolidationValidationFault> validFault)
            {
                // Handled the same way as the update fault above, with the messages taken from
                // this fault's detail.
                response.Errors.Add(new ErrorResponse("Errors occured mapping XML to Sequoia data model."));
                foreach(string validationError in validFault.Detail.ValidationErrors)
                {
                    response.Errors.Add(new ErrorResponse(validationError));
                }
                return response;
            }
            catch (Exception ex)
            {
                // Unexpected failures are logged in full, while the caller gets only a generic
                // message.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to update Consolidation").Exception(ex));
                this.GenerateSingleErrorResponse(response, "Failed to update Consolidation, see error logs for further details");
                return response;
            }
        }

        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string messageToDisplay)
        {
            var neError = new ErrorResponse(messageToDisplay);
            response.Errors.Add(neError);
        } 

        private IConsolidationServiceClient ConsolidationServiceClient
        {
            get
            {
                // The client is built once and its credential is set at that point from
                // m_CallingUserId.
                if (m_ConsolidationServiceClient == null)
                {
                    m_ConsolidationServiceClient = this.m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();
                    var credentials = m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Identity.ICredential>();
                    credentials.UserId = m_CallingUserId;
                    m_ConsolidationServiceClient.Credential = credentials;
                }
                return m_ConsolidationServiceClient;
            }
        }

        /// <summary>
        /// Schema file name passed to the XML validator by SaveRecord.
        /// </summary>
        protected string GetXsdFileName()
        {
            return "ConsolidationAmendment.xsd";
        }

        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            // The validator is resolved from the container on each call; an empty list means the
            // XML passed.
            IList<string> validationErrors = this.m_Container.Resolve<IXmlDocumentValidator>().ValidateXml(xmlInput,xsdDocumentFileName);
            var anyValidationErrors = validationErrors.Count > 0;
            if (anyValidationErrors)
            {
                // All schema messages are grouped under one titled ErrorResponse, unlike mapping
                // errors, which are added as separate responses.
                var xmlSchemaValidationResult = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (string validationError in validationErrors)
                {
                    xmlSchemaValidationResult.AddError(validationError);
                }
                response.Errors.Add(xmlSchemaValidationResult);
            }
            return !anyValidationErrors;
        }

        private bool IsExistingConsolidationValidForAnUpdate(consolidationAmendment deserializedConsolidation, 
                                                            IConsolidation consolidationToUpdate, 
                                                            IList<string> errors)
        {
            // Later errors are judged by the change in count, so messages already in the list do
            // not cause a failure.
            int initialErrorCount = errors.Count;
            
            // A deleted consolidation is reported the same way as one that does not exist.
            if (consolidationToUpdate == null || consolidationToUpdate.IsDeleted)
            {
                errors.Add(String.Format("No Consolidation exists matching {0}", deserializedConsolidation.consolidationReference));
                return false;
            }

            if (!IsValidConsolidationType(consolidationToUpdate, deserializedConsolidation))
            {
                errors.Add("Cannot modify the Consolidation type");
                return false;
            }

            // Either of these two fixed state ids blocks the update; unlike the checks above, this
            // one does not return early but fails through the count comparison below.
            if (consolidationToUpdate.ConsolidationState.Id == Guid.Parse("06B1694F-6C97-46A6-BE0F-9E4B00E27B61")
                || consolidationToUpdate.ConsolidationState.Id == Guid.Parse("EAC03B2E-7C0C-4E88-8AD0-9E4B00E274B7"))
            {
                errors.Add("Current status prevents modification to the Consolidation");
            }
            
            return initialErrorCount == errors.Count;
        }

        private IList<string> ValidateConsolidation(IConsolidation objectToValidate)
        {
            IList<string> validationErrors = new List<string>();
            // Checks at commit level up to Error severity, so only messages of error level are
            // expected back here.
            var neValidationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            foreach (IValidationError validateStatusError in objectToValidate.Validate(neValidationContext).ToList())
            {
                validationErrors.Add(validateStatusError.ErrorMessage);
            }

            return validationErrors;
        }
    }
}
