/*
 * Handles an API request to send a CDS offline export declaration. It checks the XML against a
 * schema, deserializes it and checks that the job reference and unique consignment reference are
 * present. It then loads the job and rejects it if it is missing, deleted or of a type not in the
 * allowed list. Next it reuses the declaration stored under that consignment reference, or creates
 * one under the job and saves it. Finally it asks the export message processing service to send
 * the query as the calling user. Every failing step adds entries to the response's Errors and
 * returns the response at once.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    /// <summary>
    /// Class to handle SendCdsOfflineExportDeclarationRequest
    /// </summary>
    public class SendCdsOfflineExportDeclarationRequest
    {
        private readonly IUnityContainer m_InjectionContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Only jobs whose JobTypeId is one of these three identifiers may be used;
        /// IsJobInvalidToProceedWithOle rejects any other job.
        /// </summary>
        private readonly Guid[] m_AllowedJobTypes;

        private ILoggingService Logger { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SendCdsOfflineExportDeclarationRequest"/> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="injectionContainer">The unity container.</param>
        public SendCdsOfflineExportDeclarationRequest(ILoggingService logger, IUnityContainer injectionContainer)
        {
            m_AllowedJobTypes = new[] { Guid.Parse("D2B00043-D838-4D5C-8E39-9E0700BCAE40"), Guid.Parse("6D8611C7-AB74-4781-B78B-9E0700BD4E15"), Guid.Parse("F99CE6B5-70BB-45A3-B909-04B782CA7331") };
            m_InjectionContainer = injectionContainer;
            Logger = logger;
            // The entities provider is resolved once, when the object is built, and reused by
            // every call. Other services are resolved from the container inside each method.
            m_DomainEntitiesProvider = m_InjectionContainer.Resolve<IDomainEntitiesProvider>();
        }

        /// <summary>
        /// Send an offline export declaration to CDS.
        /// </summary>
        /// <param name="sendRequest">Declaration payload in XML</param>
        /// <param name="callingUserId">Api user</param>
        public SequoiaApiResponse SendOfflineExport(SendRequest sendRequest, Guid callingUserId)
        {
            // One response object gathers errors from every check and is what each early exit
            // returns; ReturnValue is set only on full success.
            var response = new SequoiaApiResponse();

            // Perform validation for XML against schema
            if (!ValidateXmlInput(sendRequest.Content, "OfflineExportDeclaration.xsd", response))
            {
                Logger.Debug(x => x.Message("Failed to validate XML"));

                return response;
            }

            // The empty check runs after schema validation, so it only catches content that the
            // validator accepted.
            var offlineExportDeclarationXml = sendRequest.Content;

            // Perform validation on xml supplied.
            if (string.IsNullOrEmpty(offlineExportDeclarationXml))
            {
                Logger.Debug(x => x.Message("XML content is empty therefore is invalid."));

                GenerateSingleErrorResponse(response, "Invalid Xml Input", "Xml input to send CDS offline export declaration is invalid");

                return response;
            }

            // On failure the deserializer helper has already added an error to the response and
            // returns null.
            var deserialisedCdsOle = DeSerializeFromCreateRequest(offlineExportDeclarationXml, response);

            // If serialised object is null then return error response.
            if (deserialisedCdsOle == null)
                return response;

            // Both required fields are checked before exiting, so a payload missing both reports
            // two errors together.
            VerifyPayloadValue(deserialisedCdsOle, response);

            if (response.Errors.Any())
                return response;

            // The service client factory is resolved for each request, and the job, declaration
            // and message processing clients all come from it.
            var serviceClientFactory = m_InjectionContainer.Resolve<IServiceClientFactory>();
            var jobServiceClient = serviceClientFactory.GetServiceClient<IJobServiceClient>();

            Logger.Debug(x => x.Message("Calling job service client to get job with the reference number: [{0}]", deserialisedCdsOle.jobReference));
            // GetJob may return null for an unknown reference; the next check treats that the same
            // as a deleted or disallowed job.
            var job = jobServiceClient.GetJob(deserialisedCdsOle.jobReference);

            if (IsJobInvalidToProceedWithOle(job))
            {
                // A missing job, a deleted job and a job of a disallowed type all produce this
                // same "no export job found" message.
                GenerateSingleErrorResponse(response, "Failed to send CDS offline export declaration", string.Format("No export job found for job reference {0}", deserialisedCdsOle.jobReference));

                return response;
            }

            var cdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();

            Logger.Debug(x => x.Message("Calling CDS declaration service client to get offline export declaration with the unique consignment reference: [{0}]", deserialisedCdsOle.uniqueConsignmentReference));

            // If a declaration already exists for this consignment reference it is used as it is.
            // Only when none exists is a new one built, linked to the job as its Parent, and
            // saved.
            var cdsOffExportDeclaration = cdsDeclarationServiceClient.GetCdsOfflineExportDeclaration(deserialisedCdsOle.uniqueConsignmentReference);
            if (cdsOffExportDeclaration == null)
            {
                cdsOffExportDeclaration = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsOfflineExportDeclaration>();
                cdsOffExportDeclaration.UniqueConsignmentReference = deserialisedCdsOle.uniqueConsignmentReference;
                cdsOffExportDeclaration.Parent = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(job);

                Logger.Debug(x => x.Message("Calling CDS declaration service client to save offline export declaration with the unique consignment reference: [{0}]", deserialisedCdsOle.uniqueConsignmentReference));

                // A failed save has already added its specific errors to the response, so the
                // method only needs to return.
                if (!SaveOfflineExportDeclaration(cdsDeclarationServiceClient, cdsOffExportDeclaration, response))
                {
                    return response;
                }
            }

            // The credential carries the calling API user's id and is set on the processing client
            // before the send.
            var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            credential.UserId = callingUserId;

            var exportMessageProcessingService = serviceClientFactory.GetServiceClient<IExportMessageProcessingServiceClient>();
            exportMessageProcessingService.Credential = credential;

            try
            {
                Logger.Debug(x => x.Message("Invoking Export Message Processing Service to Send a CDS offline export declaration"));

                // The send is identified only by the unique consignment reference. The lookup or
                // save above ensures a declaration with that reference is stored before this call.
                exportMessageProcessingService.SendOleQuery(deserialisedCdsOle.uniqueConsignmentReference);
            }
            catch (Exception ex)
            {
                // The full exception goes only to the log; the caller gets a generic message
                // pointing to the error log.
                Logger.Error(x => x.Message("Unexpected error occurred when sending an offline export declaration").Exception(ex));

                GenerateSingleErrorResponse(response, "Failed to send CDS offline export declaration", "See error log for further detail.");

                return response;
            }

            // On success ReturnValue holds the string "True", not a boolean.
            response.ReturnValue = bool.TrueString;
            return response;
        }

        /// <summary>
        /// Verify if request object has value for required field jobreference and uniqueConsignmentReference
        /// </summary>
        /// <param name="deserialisedCdsOle">deserialised object</param>
        /// <param name="response">response</param>
        private void VerifyPayloadValue(offlineExportDeclaration deserialisedCdsOle, SequoiaApiResponse response)
        {
            // The two checks are independent and neither returns early, so each missing field adds
            // its own error entry.
            if (string.IsNullOrEmpty(deserialisedCdsOle.jobReference))
            {
                Logger.Debug(x => x.Message("Job reference is not specified in the XML payload to process offline export declaration. Nothing to do."));

                GenerateSingleErrorResponse(response, Resources.SaveCdsOleResponse_Error_Title, Resources.SaveCdsOleResponse_JobReferenceEmpty);
            }

            if (string.IsNullOrEmpty(deserialisedCdsOle.uniqueConsignmentReference))
            {
                Logger.Debug(x => x.Message("Unique consignment reference is not specified in the XML payload to process offline export declaration. "));

                GenerateSingleErrorResponse(response, Resources.SaveCdsOleResponse_Error_Title, Resources.SaveCdsOleResponse_UniqueConsignmentReferenceEmpty);
            }
        }


        /// <summary>
        /// Saves the declaration and turns known service faults into response errors, returning
        /// false on any failure and true otherwise. The specific fault handlers come before the
        /// general Exception handler so that each fault gets its own message.
        /// </summary>
        private bool SaveOfflineExportDeclaration(ICdsDeclarationServiceClient cdsDeclarationServiceClient, ICdsOfflineExportDeclaration offlineExportDeclaration, SequoiaApiResponse response)
        {
            try
            {
                cdsDeclarationServiceClient.SaveOfflineExportDeclaration(offlineExportDeclaration);
            }
            catch (FaultException<CdsOfflineExportUniqueConsignmentReferenceAlreadyExistsFault>)
            {
                GenerateSingleErrorResponse(response, "Save CDS Offline Export Declaration", "An offline export CDS declaration with this unique consignment reference already exists");
                return false;
            }
            catch (FaultException<CdsOfflineExportDeclarationConflictFault>)
            {
                GenerateSingleErrorResponse(response, "Save CDS Offline Export Declaration", "Record updated by another process");
                return false;
            }
            catch (FaultException<CdsOfflineExportDeclarationValidationFault> fault)
            {
                // A validation fault can carry several messages; each one becomes a separate error
                // entry titled "Validation failure".
                foreach (var error in fault.Detail.ValidationErrors)
                {
                    GenerateSingleErrorResponse(response, "Validation failure", error);
                }

                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to save CDS offline declaration")
                                   .Exception(ex));

                GenerateSingleErrorResponse(response, "Failed to save CDS offline export declaration", "See error log for further detail.");

                return false;
            }

            return true;
        }

       
        /// <summary>
        /// Returns true when the job is null, is flagged as deleted, or has a JobTypeId outside
        /// m_AllowedJobTypes. For example, a live, undeleted job whose type is not among the three
        /// allowed identifiers is still rejected.
        /// </summary>
        private bool IsJobInvalidToProceedWithOle(IJobHeader job)
        {
            Logger.Debug(x => x.Message("Validating retrieved job for Send Offline Export request."));
            return job == null || job.IsDeleted || !m_AllowedJobTypes.Contains(job.JobTypeId);
        }
       
        /// <summary>
        /// Each call appends a new ErrorResponse holding exactly one message. The second parameter
        /// is used as the error title for every caller, not only for XML input errors.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string invalidXmlInput, string errorMessage)
        {
            var error = new ErrorResponse(invalidXmlInput);
            error.AddError(errorMessage);
            response.Errors.Add(error);
        }

        private offlineExportDeclaration DeSerializeFromCreateRequest(string inputXml, SequoiaApiResponse response)
        {
            // The XML serializer is resolved from the container on each call, and a null result is
            // the only failure case checked here.
            offlineExportDeclaration envelope = m_InjectionContainer.Resolve<IXmlSerialization>().DeserializeFromXml<offlineExportDeclaration>(inputXml);
            if (envelope == null)            
            {   Logger.Debug(x => x.Message("Unable to deserialize XML content {0}", inputXml));
                // The error title embeds the whole raw input XML, so large payloads produce
                // equally large error titles.
                var error = new ErrorResponse(string.Format("Unable to deserialize XML content {0}", inputXml));
                response.Errors.Add(error);

                return null;
            }

            return envelope;
        }

       
        /// <summary>
        /// Returns true only when the validator reports zero errors. All schema errors go into a
        /// single ErrorResponse under the schema-validation title.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            var validator = m_InjectionContainer.Resolve<IXmlDocumentValidator>();
            // The flag starts true and is cleared only in the no-errors branch, and the method
            // returns its negation. For example, three schema errors give one ErrorResponse with
            // three messages and a false result.
            var isValidationError = true;
            var validationErros = validator.ValidateXml(xmlInput, xsdDocumentFileName);

            if (validationErros.Count > 0)
            {
                var error = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (var validationError in validationErros)
                {
                    error.AddError(validationError);
                }

                response.Errors.Add(error);
            }
            else
            {
                isValidationError = false;
            }

            return !isValidationError;
        }
    }
}
