/*
 * Implements the declaration service contract: each public method takes a request object, calls
 * one backing service and wraps the result in the matching response type. Most calls go to a data
 * warehouse wrapper; entity reads and saves go through the entity service, and notifications and
 * offline messages come from the report data service. Each wrapper is created from its factory
 * inside a using block and disposed when that single call returns, so no connection is shared
 * between methods. Lookups by reference treat a warehouse result of 0, and in some methods
 * int.MinValue, as not found and throw. The injected fields these methods use (logging, security
 * context, warehouse, factories) are shared by every call.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Client.Service.Contracts.Email;
using CYRETIX.Sequoia.Client.Service.Contracts.Entity;
using CYRETIX.Sequoia.Client.Service.Contracts.Job;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Service.Contracts.Task;
using CYRETIX.Sequoia.Client.Service.Contracts.User;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Entities.BorderBatch;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.DataMining;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Entities.ExporterReport;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Scheduling;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.BorderBatch;
using CYRETIX.Sequoia.DataProvider.Contracts.Cds;
using CYRETIX.Sequoia.DataProvider.Contracts.Cds.ServiceContracts;
using CYRETIX.Sequoia.DataProvider.Contracts.MasterData;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProvider.Contracts.User;
using CYRETIX.Sequoia.Partner.Core;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.DocumentService;
using CYRETIX.Sequoia.Server.Client.EntityService;
using CYRETIX.Sequoia.Server.Client.ExporterReportService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.LookupService;
using CYRETIX.Sequoia.Server.Client.MasterDataService;
using CYRETIX.Sequoia.Server.Client.ScheduledTaskService;
using CYRETIX.Sequoia.Server.Client.TaskService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.ExportDeclaration;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.ImportDeclaration;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.MasterReferenceData;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Common.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.Common.DataContracts.BorderBatch;
using CYRETIX.Sequoia.Service.Contracts.Common.DataContracts.Job;
using CYRETIX.Sequoia.Service.Contracts.Common.DataContracts.Lookup;
using CYRETIX.Sequoia.Service.Contracts.Common.DataContracts.Task;
using CYRETIX.Sequoia.Service.Contracts.Common.Dto.Email;
using CYRETIX.Sequoia.Service.Contracts.Common.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.DocumentGenerator.Enumerations;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.CdsDeclarationService.CdsReportData;
using CYRETIX.Sequoia.Server.Client.CdsServiceIntegration.DecService;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.EoriMatch;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    /// <summary>
    /// This is the CDS Service class
    /// </summary>
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        #region Methods
        /// <summary>
        /// Updates the border status on declaration
        /// </summary>
        /// <param name="request"></param>
        public UpdateBorderStatusOnDeclarationResponse UpdateBorderStatusOnDeclaration(UpdateBorderStatusOnDeclarationRequest request)
        {
            // The deposit header number and border status code are logged before the warehouse is
            // contacted, so the trace exists even if the call below throws.
            m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_UpdateBorderStatusOnDeclaration,
                request.DepositHeaderNumber, request.BorderStatusCode);

            int returnCode;

            using (var serviceWrapper = m_DataWarehouseServiceFactory.Create())
            {
                // The warehouse takes one UpdateBorderStatusOnDepositHeader object built from the
                // two request values and returns an integer code rather than throwing on an
                // unsuccessful update.
                returnCode = serviceWrapper.ServiceResult.UpdateBorderStatusOnDepositHeader(new UpdateBorderStatusOnDepositHeader(request.DepositHeaderNumber, request.BorderStatusCode));
            }

            // Success is true only when the warehouse returned exactly zero; any other code, for
            // example 1 or -1, gives false. The fixed string and the null are passed through as
            // the response's second and third arguments.
            return new UpdateBorderStatusOnDeclarationResponse(returnCode == 0, "IPAFFS", null);
        }

        /// <summary>
        /// Gets the import declaration by entity identifier
        /// </summary>
        /// <param name="request"></param>
        public GetCdsImportDeclarationResponse GetCdsImportDeclaration(GetCdsImportDeclarationRequest request)
        {
            // The identifier is resolved first: a non-null UniqueReference always wins and is
            // wrapped in a new EntityIdentifier, even if DeclarationIdentifier is also set. Only
            // when UniqueReference is null is DeclarationIdentifier used, through an "as" cast,
            // which yields null for any implementation that is not EntityIdentifier.
            IEntityIdentifier declarationIdentifier;

            //Guard clause
            if (request.UniqueReference == null)
                declarationIdentifier = request.DeclarationIdentifier as EntityIdentifier;
            else
                declarationIdentifier = new EntityIdentifier(request.UniqueReference);

            // The Id of the resolved identifier is read for the log message, so the identifier
            // must be non-null before the entity service is created.
            m_LoggingService.Debug(CdsServiceResources.CdsDeclarationService_GetCdsImportDeclaration, declarationIdentifier.Id);

            ICdsImportDeclaration declaration;

            //Get the declaration details
            using (var wrapper = m_EntityServiceFactory.Create())
            {
                // A fresh entity service is created for this one Get and disposed by the using
                // block, and the fetched entity is passed straight into the response.
                declaration = wrapper.ServiceProxy.Get<ICdsImportDeclaration>(declarationIdentifier);
            }

            return new GetCdsImportDeclarationResponse(declaration);
        }

        /// <summary>
        /// Gets the export declaration by entity identifier
        /// </summary>
        /// <param name="request"></param>
        public GetCdsExportDeclarationResponse GetCdsExportDeclaration(GetCdsExportDeclarationRequest request)
        {
            m_LoggingService.Debug(CdsServiceResources.CdsDeclarationService_GetCdsExportDeclaration,
                request.DeclarationIdentifier.Id);

            ICdsExportDeclaration declaration;

            //Get the export declaration details
            using (var wrapper = m_EntityServiceFactory.Create())
            {
                // Unlike the import read, this path has no UniqueReference fallback; the request's
                // DeclarationIdentifier is passed to Get unchanged.
                declaration = wrapper.ServiceProxy.Get<ICdsExportDeclaration>(request.DeclarationIdentifier);
            }

            //Return the response
            return new GetCdsExportDeclarationResponse(declaration);
        }

        /// <summary>
        /// Gets the header information for an import declaration
        /// </summary>
        /// <param name="request"></param>
        public GetImportDeclarationHeaderResponse GetImportDeclarationHeader(GetImportDeclarationHeaderRequest request)
        {
            ICdsImportDeclaration importDeclaration;

            //Identify the existing declaration
            using (var wrapper = m_EntityServiceFactory.Create())
            {
                // The filter string's {0} placeholder is filled with the deposit header number,
                // and GetSingleEntity expects at most one matching import declaration.
                importDeclaration = wrapper.ServiceProxy.GetSingleEntity<ICdsImportDeclaration>(
                    "DepositHeaderNumber = {0}", request.DepositHeaderNumber);
            }

            // A null result becomes EntityNotFoundByDeclarationUniqueReferenceException naming the
            // import interface and the number searched for. Only the Header of a found declaration
            // is returned, not the whole entity.
            if (importDeclaration == null)
            {
                throw new EntityNotFoundByDeclarationUniqueReferenceException(typeof(ICdsImportDeclaration),
                    request.DepositHeaderNumber);
            }

            return new GetImportDeclarationHeaderResponse(importDeclaration.Header);
        }

        /// <summary>
        /// Get the header information for an export declaration
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetExportDeclarationHeaderResponse GetExportDeclarationHeader(GetExportDeclarationHeaderRequest request)
        {
            ICdsExportDeclaration exportDeclaration;

            //Identify the existing declaration
            using (var wrapper = m_EntityServiceFactory.Create())
            {
                // Export declarations are located by movement reference number instead of deposit
                // header number, using the same single-entity filter form.
                exportDeclaration = wrapper.ServiceProxy.GetSingleEntity<ICdsExportDeclaration>(
                    "MovementReferenceNumber = {0}", request.MovementReferenceNumber);
            }

            // A missing export declaration throws the same exception type as the import path,
            // carrying the export interface and the movement reference number.
            if (exportDeclaration == null)
            {
                throw new EntityNotFoundByDeclarationUniqueReferenceException(typeof(ICdsExportDeclaration), request.MovementReferenceNumber);
            }

            return new GetExportDeclarationHeaderResponse(exportDeclaration.Header);
        }

        /// <summary>
        /// Gets the declaration header entity identifiers linked to a specified job
        /// </summary>
        /// <param name="request"></param>
        public GetCdsDeclarationHeaderEntityIdentifiersForAJobResponse GetCdsDeclarationHeaderEntityIdentifiersForAJob(
            GetCdsDeclarationHeaderEntityIdentifiersForAJobRequest request)
        {
            // The job identifier's Id is logged, so JobIdentifier must be present on the request.
            m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_GetCdsDeclarationHeaderEntityIdentifiersForAJob, request.JobIdentifier.Id);

            IList<IDeclarationHeader> declarationHeaders;

            //Get the declaration headers
            using (var wrapper = m_EntityServiceFactory.Create())
            {
                // The comma-separated expansion paths ask for each header's declaration, that
                // declaration's header and physical check, and the job to be loaded with every
                // header returned.
                string expansions = "Declaration,Declaration.Header,Declaration.PhysicalCheck,Job";

                // Only headers whose job matches the requested id and whose job is not marked
                // deleted are returned; the true, null and null values are passed positionally
                // ahead of the job id argument.
                declarationHeaders = wrapper.ServiceProxy.GetEntities<IDeclarationHeader>(
                    "Job.Id = {0} AND Job.IsDeleted = false", expansions, true, null, null, request.JobIdentifier.Id);
            }

            return new GetCdsDeclarationHeaderEntityIdentifiersForAJobResponse(declarationHeaders);
        }

        /// <summary>
        /// Gets the document list for the import declaration with the given id
        /// </summary>
        /// <param name="request"></param>
        public GetLinkedDocumentsResponse GetLinkedDocuments(GetLinkedDocumentsRequest request)
        {
            m_LoggingService.Debug(CdsServiceResources.CdsDeclarationService_GetLinkedDocuments, request.DeclarationIdentifier.Id);

            IList<ICdsDocumentMetaData> documents;

            //Get documents by declaration identifier
            using (var wrapper = m_EntityServiceFactory.Create())
            {
                // Metadata is selected by the owning declaration's Id, with no expansion list; the
                // null and false fill the parameters ahead of the id value.
                documents = wrapper.ServiceProxy.GetEntities<ICdsDocumentMetaData>(
                    "CdsDeclaration.Id = {0}", null, false, request.DeclarationIdentifier.Id);
            }

            return new GetLinkedDocumentsResponse(documents);
        }

        /// <summary>
        /// Gets the linked check results for a given declaration
        /// </summary>
        /// <param name="request"></param>
        public GetLinkedCheckResultsResponse GetLinkedCheckResults(GetLinkedCheckResultsRequest request)
        {
            // ToList enumerates the expander's results here, so all check results are gathered
            // before the response is built rather than when it is read.
            var items = m_LinkedCheckResultsExpander.GetCheckResults(request.DeclarationIdentifier).ToList();

            return new GetLinkedCheckResultsResponse(items);
        }

        /// <summary>
        /// Gets the Import declaration header data warehouse id
        /// </summary>
        /// <param name="request"></param>
        public GetImportDeclarationIdentifierResponse GetImportDeclarationIdentifier(GetImportDeclarationIdentifierRequest request)
        {
            m_LoggingService.Debug(CdsServiceResources.CdsDeclarationService_GetCdsDeclarationIdentifier, request.DepositHeaderNumber);

            int dwDeclarationId;

            //Get the declaration warehouse id
            using (var serviceWrapper = m_DataWarehouseServiceFactory.Create())
            {
                // The warehouse returns the numeric record id for the deposit header number; zero
                // means no declaration was found.
                dwDeclarationId = serviceWrapper.ServiceResult.GetImportDeclarationIdentifier(request.DepositHeaderNumber);

                // The not-found exception is thrown inside the using block, so the wrapper is
                // still disposed on the way out. It names ICdsHeader together with the deposit
                // header number.
                if (dwDeclarationId == 0)
                {
                    throw new EntityNotFoundByDeclarationUniqueReferenceException(typeof(ICdsHeader), request.DepositHeaderNumber);
                }
            }

            //Did we get anything back
            return new GetImportDeclarationIdentifierResponse(ToReturn<int>.Object(dwDeclarationId, string.Empty));
        }

        /// <summary>
        /// Gets the Import declaration header data warehouse id for a specified uri
        /// </summary>
        /// <param name="request"></param>
        public GetImportDeclarationIdentifierResponse GetImportDeclarationIdentifierByUri(GetImportDeclarationIdentifierRequest request)
        {
            m_LoggingService.Debug(CdsServiceResources.CdsDeclarationService_GetCdsDeclarationIdentifier,
                request.DepositHeaderNumber);

            int dwDeclarationId;
            string serviceUri;

            //Get the declaration warehouse id
            using (var serviceWrapper = m_DataWarehouseServiceFactory.Create())
            {
                // Besides the record id, the warehouse fills serviceUri through the out parameter,
                // and that value is returned alongside the id.
                dwDeclarationId = serviceWrapper.ServiceResult.GetDeclarationIdentifierByUri(request.DepositHeaderNumber,
                    out serviceUri);

                // Zero again means not found; in that case the out value is never returned to the
                // caller because the exception leaves the method first.
                if (dwDeclarationId == 0)
                {
                    throw new EntityNotFoundByDeclarationUniqueReferenceException(typeof(ICdsHeader),
                        request.DepositHeaderNumber);
                }
            }

            // The response carries both the wrapped id and the uri the warehouse supplied.
            return new GetImportDeclarationIdentifierResponse(ToReturn<int>.Object(dwDeclarationId, string.Empty), serviceUri);
        }

        /// <summary>
        /// Gets the cof sdd messages
        /// </summary>
        /// <param name="request"></param>
        public GetCoFDepartureMessageResponse GetCoFDepartureMessage(GetCoFDepartureMessageRequest request)
        {
            m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_GetCoFDepartureMessage,
                request.Mrn);

            IList<CdsOfflineMessage> cdsOfflineMessages;

            int messageType;
            // MessageType arrives as text and must parse as an integer before it can be cast to
            // the offline message enum.
            bool success = Int32.TryParse(request.MessageType, out messageType);

            // A non-numeric or null MessageType, for example "abc", returns a response with a null
            // list and never opens the report data service.
            if (!success)
            {
                return new GetCoFDepartureMessageResponse(null);
            }

            using (var idcSummaryServiceWrapper = m_CdsDeclarationReportDataServiceFactory.Create())
            {
                // A parsed value such as "3" is cast directly to CdsOfflineMessageType; a C# enum
                // cast does not check that the number is a defined member, so any integer is
                // passed through.
                cdsOfflineMessages = idcSummaryServiceWrapper.ServiceProxy.GetCoFDepartureMessage(request.Mrn,
                    (CdsOfflineMessageType)messageType, request.MessageIdentifier); ;
            }

            return new GetCoFDepartureMessageResponse(cdsOfflineMessages);
        }

        /// <summary>
        /// Gets the unassigned declarations for a specified entity
        /// </summary>
        /// <param name="request"></param>
        public GetUnassignedDeclarationsResponse GetUnassignedDeclarations(GetUnassignedDeclarationsRequest request)
        {
            // Unassigned declarations are filtered by entity and by the given consignment units,
            // and ToList forces the query to run before the response is built.
            var ucrs =
                m_Warehouse.GetUnassignedDeclarationsFor(request.EntityIdentifier,
                    request.ConsignmentUnitIdentifiers).ToList();

            return new GetUnassignedDeclarationsResponse(ucrs);
        }

        /// <summary>
        /// Gets the unassigned declarations for a specified job
        /// </summary>
        /// <param name="request"></param>
        public GetUnassignedDeclarationsResponse GetUnassignedDeclarationsForJob(
            GetUnassignedDeclarationsForJobRequest request)
        {
            m_LoggingService.Debug(CdsServiceResources.CdsDeclarationService_GetUnassignedDeclarationsForJob, request.JobIdentifier.Id);

            // The warehouse returns summary data for the job, which must be converted to the
            // details interface the response expects.
            IEnumerable<IUnassignedCdsDeclarationSummaryData> ucrs = m_Warehouse.GetUnassignedDeclarationsFor(request.JobIdentifier);

            // Cast throws InvalidCastException during ToList for any element that does not
            // implement IUnassignedCdsDeclarationDetails, so every summary the warehouse returns
            // must also implement that interface.
            return new GetUnassignedDeclarationsResponse(ucrs.Cast<IUnassignedCdsDeclarationDetails>().ToList());
        }

        /// <summary>
        /// Gets the unassigned declarations for a specified importer
        /// </summary>
        /// <param name="request"></param>
        public GetUnassignedDeclarationsForImporterResponse GetUnassignedDeclarationsForImporter(
            GetUnassignedDeclarationsForImporterRequest request)
        {
            m_LoggingService.Debug(CdsServiceResources.CdsDeclarationService_GetUnassignedDeclarationsForImporter, request.ImporterIdentifier.Id);

            // The importer identifier's Id is logged above, and here the warehouse sequence is
            // handed to the response as returned, without a ToList as in the entity-based lookup.
            IEnumerable<IUnassignedCdsDeclarationSummaryData> ucrs = m_Warehouse.GetUnassignedDeclarationsForImporter(request.ImporterIdentifier);

            return new GetUnassignedDeclarationsForImporterResponse(ucrs);
        }

        /// <summary>
        /// Creates a CDS declaration from the specified JSON message
        /// </summary>
        /// <param name="request"></param>
        public CreateCdsDeclarationResponse CreateCdsDeclaration(CreateCdsDeclarationRequest request)
        {
            // The header entry reference is only logged; it plays no part in choosing the
            // warehouse call.
            m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_CreatingDeclarationForImport,
                request.HeaderEntryReference);

            //Return from Create;
            ReturnDetails<int> result;

            //Get the current user credential
            var currentUserCredential = m_SecurityContext.CurrentUserCredential;

            //Get the declaration json
            string declarationData;

            // Only Import and Export are accepted, and both use the JSON message as given; any
            // other type throws NotSupportedException before the warehouse is contacted.
            switch (request.DeclarationType)
            {
                case DeclarationType.Export:
                case DeclarationType.Import:
                    declarationData = request.JsonMessage;
                    break;

                default:
                    throw new NotSupportedException("Cannot create declaration from message of type");
            }

            //Call through to data warehouse
            m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_CreateDeclaration);

            using (var dwWrapper = m_DataWarehouseServiceFactory.Create())
            {
                // CreateJsonMessageObject is given the declaration type with the JSON, and the
                // warehouse's ReturnDetails<int> goes back to the caller unchanged, including any
                // error codes it carries.
                result = dwWrapper.ServiceResult.CreateDeclaration(CreateJsonMessageObject(request.DeclarationType, declarationData));
            }

            //Return the entity and error codes
            return new CreateCdsDeclarationResponse(result);
        }

        ///<summary>
        /// Creates the CDS declaration from CDS message
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public CreateCdsDeclarationFromJsonMessageResponse CreateCdsDeclarationFromJsonMessage(CreateCdsDeclarationFromJsonMessageRequest request)
        {
            m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_CreatingDeclarationForImport,
                request.HeaderEntryReference);

            ReturnDetails<int> result;

            using (var serviceWrapper = m_DataWarehouseServiceFactory.Create())
            {
                // Unlike CreateCdsDeclaration, there is no type check and no
                // CreateJsonMessageObject step; the raw JSON string goes straight to the
                // warehouse's create call.
                result = serviceWrapper.ServiceResult.CreateDeclaration(request.JsonMessage);
            }

            return new CreateCdsDeclarationFromJsonMessageResponse(result);
        }

        /// <summary>
        /// Updates a CDS declaration with the specified JSON message
        /// </summary>
        /// <param name="request"></param>
        public UpdateCdsDeclarationResponse UpdateCdsDeclaration(UpdateCdsDeclarationRequest request)
        {
            m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_UpdatingCdsDeclaration);

            //Get the user id of logged in user
            var currentUserCredential = m_SecurityContext.CurrentUserCredential;

            //Get the declaration json
            string declarationData;

            // Import and Export both pass the JSON through unchanged; any other type throws with
            // the type's name appended to the message, before documents are associated or the
            // warehouse is called.
            switch (request.DeclarationType)
            {
                case DeclarationType.Import:
                    declarationData = request.JsonMessage;
                    break;

                case DeclarationType.Export:
                    declarationData = request.JsonMessage;
                    break;

                default:
                    throw new NotSupportedException("Cannot update declaration from message of type " + request.DeclarationType);
            }


            // call before saving the message
            this.AssociateUploadedDocumentsToDeclaration(request.DocumentUploads, request.EntityIdentifier, currentUserCredential.UserId);

            DeclarationMessageAcceptanceState declarationMessageAcceptanceState;

            //Call through to data warehouse
            using (var serviceWrapper = m_DataWarehouseServiceFactory.Create())
            {
                // This runs only after AssociateUploadedDocumentsToDeclaration has returned, using
                // the current user's id, so an exception during association stops the update from
                // ever reaching the warehouse.
                declarationMessageAcceptanceState =
                    serviceWrapper.ServiceResult.UpdateDeclaration(CreateJsonMessageObject(request.DeclarationType, declarationData));
            }

            // The acceptance state returned by the warehouse is passed back as is; this method
            // adds no success or failure decision of its own.
            return new UpdateCdsDeclarationResponse(declarationMessageAcceptanceState);
        }

        /// <summary>
        /// Deletes the declaration.
        /// </summary>
        /// <param name="request">Request expects UniqueReference or DeclarationId</param>
        /// <exception cref="EntityNotFoundByUniqueReferenceException"><paramref name="request"/> is not found</exception>
        /// <returns></returns>
        public DeleteDeclarationResponse DeleteDeclaration(DeleteDeclarationRequest request)
        {
            DeclarationMessageAcceptanceState result;

            // UniqueReference takes precedence: when it is set, DeclarationIdentifier is ignored
            // even if present.
            if (request.UniqueReference != null)
            {
                //Delete declaration
                using (var serviceWrapper = m_DataWarehouseServiceFactory.Create())
                {
                    result = serviceWrapper.ServiceResult.DeleteDeclaration(request.UniqueReference);
                }
            }
            else if (request.DeclarationIdentifier != null)
            {
                //Delete declaration
                using (var serviceWrapper = m_DataWarehouseServiceFactory.Create())
                {
                    // The identifier's string form is parsed as an integer record id, so it must
                    // render as a plain number such as "1234"; anything else makes int.Parse throw
                    // FormatException before the delete runs.
                    result = serviceWrapper.ServiceResult.DeleteDeclarationByRecordId(int.Parse(request.DeclarationIdentifier.ToString()));
                }
            }
            else
            {
                // With neither value supplied nothing is deleted; the exception carries a fixed
                // placeholder text in place of a real reference.
                throw new EntityNotFoundByUniqueReferenceException(typeof (ICdsDeclaration), "WAREHOUSE-ID/UNIQUE-KEY");
            }

            return new DeleteDeclarationResponse(result);
        }

        /// <summary>
        /// Creates the declaration template.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public CreateCdsDeclarationTemplateResponse CreateCdsDeclarationTemplate(CreateCdsDeclarationTemplateRequest request)
        {
            //Return from Create;
            DeclarationTemplateAcceptanceState result;

            // The UCR is read out of the JSON only to fill the log message, and this happens
            // before the warehouse wrapper is created.
            m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_CreateDeclarationTemplate,
                JsonMessageWrapper.GetUcr(request.JsonMessage));

            using (var serviceWrapper = m_DataWarehouseServiceFactory.Create())
            {
                // The single-argument CreateJsonMessageObject is used here, so no declaration type
                // is supplied for templates.
                result = serviceWrapper.ServiceResult.CreateDeclarationTemplate(CreateJsonMessageObject(request.JsonMessage));
            }

            //Return entity identifier
            return new CreateCdsDeclarationTemplateResponse(result);

        }

        /// <summary>
        /// Creates the cds declaration template from json message.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public CreateCdsDeclarationTemplateFromJsonMessageResponse CreateCdsDeclarationTemplateFromJsonMessage(CreateCdsDeclarationTemplateFromJsonMessageRequest request)
        {
            //Return from Create;
            DeclarationTemplateAcceptanceState result;

            m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_CreateDeclarationTemplate,
                JsonMessageWrapper.GetUcr(request.JsonMessage));

            using (var serviceWrapper = m_DataWarehouseServiceFactory.Create())
            {
                // The raw JSON string is sent to the warehouse's template create call without
                // being passed through CreateJsonMessageObject first.
                result = serviceWrapper.ServiceResult.CreateDeclarationTemplate(request.JsonMessage);
            }

            return new CreateCdsDeclarationTemplateFromJsonMessageResponse(result);
        }

        /// <summary>
        /// Updates the cds declaration template.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public UpdateCdsDeclarationTemplateResponse UpdateCdsDeclarationTemplate(UpdateCdsDeclarationTemplateRequest request)
        {
            //return from Update;
            DeclarationTemplateAcceptanceState result;

            m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_UpdateDeclarationTemplate,
                JsonMessageWrapper.GetUcr(request.JsonMessage));

            using (var serviceWrapper = m_DataWarehouseServiceFactory.Create())
            {
                // Template updates follow the create path: UCR logged from the JSON, message
                // converted with the single-argument helper, and the acceptance state returned
                // unchanged.
                result = serviceWrapper.ServiceResult.UpdateDeclarationTemplate(CreateJsonMessageObject(request.JsonMessage));
            }

            return new UpdateCdsDeclarationTemplateResponse(result);
        }

        /// <summary>
        /// Gets the total tax calculation for the specified movement reference number.
        /// </summary>
        /// <param name="request"></param>
        public GetTotalTaxCalculationResponse GetTotalTaxCalculationForNonCustomsDeclaration(GetTotalTaxCalculationRequest request)
        {
            Tax result;

            using (var serviceWrapper = m_DataWarehouseServiceFactory.Create())
            {
                // The total is looked up by the request's MRN alone, and the warehouse's Tax
                // object becomes the response.
                result = serviceWrapper.ServiceResult.GetTotalTaxForNonCustomsDeclaration(request.Mrn);
            }

			return new GetTotalTaxCalculationResponse(result);
        }

        #region Partner Incoming methods here

        /// <summary>
        /// Finds the operator registration number.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <exception cref="EntityNotFoundByUniqueReferenceException">Thrown if no ARC for the specified declaration has been found</exception> 
        public FindEoriResponse FindOperatorRegistrationNumber(FindEoriRequest request)
        {
            // The local starts at 0 so it already holds the not-found value if the warehouse call
            // returns nothing useful.
            var uri = 0;

            using (
                var serviceWrapper =
                    m_DataWarehouseServiceFactory.Create())
            {
                // The warehouse is searched by the declaration's LRN and returns an integer
                // identifier.
                uri = serviceWrapper.ServiceResult.FindOperatorRegistrationNumberByDeclarationLrn(request.Lrn);
            }

            //Check mrn has been found
            if (uri == 0 || uri == Int32.MinValue)
            {
                // uri.GetType() on an int is always System.Int32, so the exception names Int32
                // rather than a declaration type.
                throw new EntityNotFoundByUniqueReferenceException(uri.GetType(), request.Lrn);
            }

            var findCargoEoriResponse = new FindEoriResponse(ToReturn<int>.Object(uri, string.Empty));
            return findCargoEoriResponse;
        }

        /// <summary>
        /// Creates the cds CFSPdeclaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public CreateCfspDeclarationResponse CreateCfspDeclaration(CreateCfspDeclarationRequest request)
        {
            ReturnDetails<int> result;

            using (var serviceWrapper = m_DataWarehouseServiceFactory.Create())
            {
                // The JSON is converted with the single-argument CreateJsonMessageObject before
                // the CFSP create call.
                result =
                    serviceWrapper.ServiceResult.CreateCfspDeclaration(CreateJsonMessageObject(request.JsonMessage));
            }

            // The fixed success text is attached whatever the ReturnDetails contains; callers must
            // inspect the result for the real outcome.
            return
                new CreateCfspDeclarationResponse(result,
                    "Inserted data successfully to Data Warehouse.");
        }

        /// <summary>
        /// Updates the cds CFSPdeclaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public UpdateCfspDeclarationResponse UpdateCfspDeclaration(UpdateCfspDeclarationRequest request)
        {
            DeclarationMessageAcceptanceState result;

            using (var serviceWrapper = m_DataWarehouseServiceFactory.Create())
            {
                // CFSP updates return the warehouse's acceptance state without any further check.
                result =
                    serviceWrapper.ServiceResult.UpdateCfspDeclaration(CreateJsonMessageObject(request.JsonMessage));
            }

            return new UpdateCfspDeclarationResponse(result);
        }

        /// <summary>
        /// Updates the Cds declaration ucrpart number.
        /// </summary>
        /// <param name="request">The request.</param>
        public UpdateCdsDeclarationUcrPartNumberResponse UpdateCdsDeclarationUcrPartNumber(UpdateCdsDeclarationUcrPartNumberRequest request)
        {
            ICdsDeclaration cdsDeclaration;

            // Here the ServiceProxy itself is the disposed resource, and the same proxy serves
            // both the read and the save below.
            using (IEntityService wrapper = m_EntityServiceFactory.Create().ServiceProxy)
            {
                // This is a read-modify-write: the declaration is fetched, only UcrPartNumber is
                // changed, and the whole entity is saved back through the same proxy.
                cdsDeclaration = wrapper.Get<ICdsDeclaration>(request.CdsDeclarationIdentifier);
                cdsDeclaration.UcrPartNumber = request.UcrPartNumber;
                m_LoggingService.Debug("Updating CDS Declaration supplementary in entity store");
                wrapper.Save(cdsDeclaration);
            }

            // The warehouse copy is refreshed only after the entity store save has completed, so a
            // failed save leaves the warehouse untouched.
            UpdateCdsDeclarationDataWarehouseDb(request.CdsDeclarationIdentifier);

            return new UpdateCdsDeclarationUcrPartNumberResponse();
        }

        /// <summary>
        /// Gets the available cds declaration template by ucrpartnumber on warehouse.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetAvailableCdsDeclarationTemplateByMrnResponse GetAvailableCdsDeclarationTemplateByMrn(GetAvailableCdsDeclarationTemplateByMrnRequest request)
        {
            int identifier = 0;

            using (var serviceWrapper = this.m_DataWarehouseServiceFactory.Create())
            {
                identifier = serviceWrapper.ServiceResult.FindDeclarationTemplateIdentifierByMrn(request.Mrn);
            }

            // When IsExistenceCheckOnly is true the not-found test is skipped and a 0 or
            // int.MinValue identifier is returned for the caller to test.
            if (request.IsExistenceCheckOnly == false)
            {
                // For a full lookup, 0 or int.MinValue throws; for example, an MRN with no
                // template and IsExistenceCheckOnly false throws instead of returning 0.
                if (identifier == 0 || identifier == int.MinValue)
                {
                    throw new EntityNotFoundByUniqueReferenceException(identifier.GetType(), request.Mrn);
                }
            }

            var findMrnResponse = new GetAvailableCdsDeclarationTemplateByMrnResponse(ToReturn<int>.Object(identifier, string.Empty));
            return findMrnResponse;
        }

        /// <summary>
        /// Finds the cds declaration by mrn on warehouse.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <exception cref="EntityNotFoundByUniqueReferenceException">Thrown if no ARC for the specified declaration has been found</exception> 
        public FindMovementReferenceNumberResponse FindCdsDeclarationByMrn(FindMovementReferenceNumberRequest request)
        {
            var mrnId = 0;

            m_LoggingService.Debug(CdsServiceResources.FindMovementReferenceNumberIncomingHandler_Finding_MRN, request.Mrn);

            using (var serviceWrapper = this.m_DataWarehouseServiceFactory.Create())
            {
                // The warehouse returns the declaration's numeric id for the MRN, logged just
                // above with the MRN being searched for.
                mrnId = serviceWrapper.ServiceResult.FindDeclarationIdentifierByMrn(request.Mrn);
            }

            //Check mrn has been found
            if (mrnId == 0 || mrnId == Int32.MinValue)
            {
                throw new EntityNotFoundByUniqueReferenceException(mrnId.GetType(), request.Mrn);
            }

            var findMrnResponse = new FindMovementReferenceNumberResponse(ToReturn<int>.Object(mrnId, string.Empty));
            return findMrnResponse;
        }

        /// <summary>
        /// Gets the shortened mrn.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetShortenedMrnResponse GetShortenedMrn(GetShortenedMrnRequest request)
        {
            List<string> mrns;
            m_LoggingService.Debug(CdsServiceResources.GetShortenedMrnIncomingHandler_Finding_Shoretened_MRN, request.Pattern);
            using (var serviceWrapper = this.m_DataWarehouseServiceFactory.Create())
            {
                // The pattern is passed to the warehouse as given, and the returned collection is
                // cast to List<string> before being wrapped with an empty message.
                mrns = (List<string>)serviceWrapper.ServiceResult.GetShortenedMrn(request.Pattern);
            }

            var getShortenedMrnResponse = new GetShortenedMrnResponse(ToReturn<List<string>>.Object(mrns, string.Empty));
            return getShortenedMrnResponse;
        }

        /// <summary>
        /// Creates the cds SafetyAndSecurity Declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public CreateSafetyAndSecurityDeclarationResponse CreateSafetyAndSecurityDeclaration(CreateSafetyAndSecurityDeclarationRequest request)
        {
            ReturnDetails<int> result;

            using (var serviceWrapper = this.m_DataWarehouseServiceFactory.Create())
            {
                // The JSON is converted with CreateJsonMessageObject, and the response pairs the
                // warehouse result with a fixed success text.
                result = serviceWrapper.ServiceResult.CreateSafetyAndSecurityDeclaration(CreateJsonMessageObject(request.JsonMessage));
            }

            return new CreateSafetyAndSecurityDeclarationResponse(result, "Inserted data successfully to Data Warehouse.");
        }

        /// <summary>
        /// Gets the submissions for cds declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetSubmissionsForCdsDeclarationResponse GetSubmissionsForCdsDeclaration(GetSubmissionsForCdsDeclarationRequest request)
        {
            // The shared submissions helper is called with only the declaration unit id; both date
            // arguments are null.
            var submissions = (IList<CdsDeclarationSubmission>)GetDeclarationSubmissions(null, null, request.DeclarationUnitId);
            return new GetSubmissionsForCdsDeclarationResponse(ToReturn<IList<CdsDeclarationSubmission>>.Object(submissions, string.Empty));
        }

        /// <summary>
        /// Gets the submissions for cds declaration header by period.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetSubmissionsForCdsDeclarationHeaderByPeriodResponse GetSubmissionsForCdsDeclarationHeaderByPeriod(GetSubmissionsForCdsDeclarationHeaderByPeriodRequest request)
        {
            // The same helper is called with the request's date range and a null unit id, and its
            // result is cast to IList<CdsDeclarationSubmission>.
            var submissions = (IList<CdsDeclarationSubmission>)GetDeclarationSubmissions(request.FromDate, request.ToDate, null);
            return new GetSubmissionsForCdsDeclarationHeaderByPeriodResponse(ToReturn<IList<CdsDeclarationSubmission>>.Object(submissions, string.Empty));
        }

        /// <summary>
        /// Gets the cds declaration by entity identifier on warehouse.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <exception cref="EntityNotFoundByUniqueReferenceException">Thrown if no ARC for the specified declaration has been found</exception> 
        public GetCdsDeclarationByEntityIdentifierResponse GetCdsDeclarationByEntityIdentifier(GetCdsDeclarationByEntityIdentifierRequest request)
        {
            CdsDeclarationData declaration;

            m_LoggingService.Debug(CdsServiceResources.DeclarationService_Retreiving_Declaration_Header_Entity_Id, request.DeclarationIdentifier);

            using (var serviceWrapper = this.m_DataWarehouseServiceFactory.Create())
            {
                // The warehouse returns the declaration data for the given identifier, which is
                // wrapped with an empty message without any not-found check in this method.
                declaration = serviceWrapper.ServiceResult.GetDeclarationById(request.DeclarationIdentifier);
            }

            var getCdsDeclarationByEntityIdentifierResponse =
                new GetCdsDeclarationByEntityIdentifierResponse(
                    ToReturn<CdsDeclarationData>.Object(declaration, string.Empty));
            return getCdsDeclarationByEntityIdentifierResponse;
        }

        /// <summary>
        /// Gets the configured email address settings.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetConfiguredEmailAddressSettingsResponse GetConfiguredEmailAddressSettings(GetConfiguredEmailAddressSettingsRequest request)
        {
            // The caller's credential decides which of three branches builds the list of email
            // configurations.
            var currentUserCredentials = this.m_SecurityContext.CurrentUserCredential;
            IList<IDepartmentConfiguration> configurations;

	        // The client test is an exact, case-insensitive match on "SEQUOIA_CLIENT"; the partner
	        // test is a lowercase substring match on "partner". The client branch is checked
	        // first, so only ids that are not the client id reach the partner test.
	        var isClient = string.Equals(currentUserCredentials.ApplicationId.ToString(), "SEQUOIA_CLIENT", StringComparison.OrdinalIgnoreCase);
            var isPartner = currentUserCredentials.ApplicationId.ToString().ToLower().Contains("partner");
            m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_ApplicationIdentifier, currentUserCredentials.ApplicationId);

            if (isClient)
            {
                // Client callers get the warehouse's configurations for the registration number
                // and zip code as they stand, with no prefix removal.
                configurations =
                    this.m_Warehouse.GetConfiguredEmailAddresses(registrationNumber: request.RegistrationNumber,
                        zipCode:request.ZipCode).ToList();

            }
            else if (isPartner)
            {
                var adjustedRegistrationNumber = request.RegistrationNumber;

                //we don't have eori number for crossborder
                if (request.RegistrationNumber.Length > 2)
                {
                    adjustedRegistrationNumber = request.RegistrationNumber.Substring(2);
                }

                //we can either get the cfno from the registration number(partner add a single eori number) or zipcode(stakeholders add a single/multiple eori numbers, a particular instance)
                //therefore cfno can be nullable
                long? cfNo = null;
                // cfNo is set only when the credential implements IPartnerCredential; its ClientId
                // is parsed with int.Parse and widened to long, and otherwise null goes to the
                // warehouse.
                if (currentUserCredentials is IPartnerCredential)
                {
                    cfNo = int.Parse((currentUserCredentials as IPartnerCredential).ClientId);
                }

                //find out which partner configured this eori no and zip code
                //<PartnerName, <Emailtype, email>>
                var partnerConfiguration = this.m_Warehouse.GetConfiguredPartnerEmailAddresses(adjustedRegistrationNumber, cfNo, request.ZipCode);

                // Null emails are logged as the text "Null" so the log line always has a value to
                // show.
                m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_ConsignorEmail, (partnerConfiguration[0].First().Value == null) ? "Null" : partnerConfiguration[0].First().Value);
                m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_ConsigneeEmail, (partnerConfiguration[1].First().Value == null) ? "Null" : partnerConfiguration[1].First().Value);
                m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_RepresentativeEmail, (partnerConfiguration[2].First().Value == null) ? "Null" : partnerConfiguration[2].First().Value);

                //set consignor email
                var configuration = new DepartmentConfiguration
                {
                    ConsignorEmail = (partnerConfiguration[0].First().Value == null) ? string.Empty : partnerConfiguration[0].First().Value,
                    PartnerName = partnerConfiguration[0].First().Key,
                    CfNo = (cfNo != null) ? (long)cfNo : 0, //cf no is never really used by the partner code. It is always retrieved by current user.
                    RegistrationNumber = adjustedRegistrationNumber,

                    ConsigneeEmail = (partnerConfiguration[1].First().Value == null) ? string.Empty : partnerConfiguration[1].First().Value,

                    RepresentativeEmail = (partnerConfiguration[2].First().Value == null) ? string.Empty : partnerConfiguration[2].First().Value
                };
                // The partner branch yields exactly one configuration: null emails become empty
                // strings, PartnerName comes from index 0's key, and a null cfNo is stored as 0.
                configurations = new List<IDepartmentConfiguration> { configuration };
            }
            else
            {
                // Callers that are neither client nor partner must have a numeric ClientId;
                // int.Parse throws FormatException otherwise.
                var cfNo = int.Parse(currentUserCredentials.ClientId);

                //are there any partners for this eoriNo?
                var partnerNameList = this.m_Warehouse.GetPartnerNamesForEori(request.RegistrationNumber, cfNo);
                // Partner email configurations are fetched with the unmodified registration
                // number, unlike the partner branch, which strips the first two characters.
                var partnerConfigurations = this.m_Warehouse.GetConfiguredPartnerEmailAddresses(request.RegistrationNumber,
                    cfNo, request.ZipCode);

                var isStakeholderEorni = false;

                // The stakeholder test only runs when at least one partner name exists for this
                // registration number and client.
                if (partnerNameList.Count > 0)
                {
                    foreach (var cNames in partnerConfigurations)
                    {
                        // An entry counts when the last key of its dictionary appears in the
                        // partner name list; the loop keeps scanning after a match, which leaves
                        // the flag true.
                        if (partnerNameList.Contains(cNames.Keys.Last()))
                        {
                            isStakeholderEorni = true;
                        }
                    }
                }

                if (isStakeholderEorni)
                {
                    // A stakeholder gets the partner configuration first, then every client
                    // configuration appended. With three client configurations, for example, the
                    // list holds four entries, with the partner one at index 0.
                    m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_AddingStakeholderAndClient);
                    //if yes, need to load both client and partner configurations
                    //is it a stakeholder eorin number

                    var configuration = new DepartmentConfiguration
                    {
                        ConsignorEmail = (partnerConfigurations[0].First().Value == null) ? string.Empty : partnerConfigurations[0].First().Value,
                        PartnerName = partnerConfigurations[0].First().Key,
                        CfNo = cfNo,
                        RegistrationNumber = request.RegistrationNumber,

                        ConsigneeEmail = (partnerConfigurations[1].First().Value == null) ? string.Empty : partnerConfigurations[1].First().Value,

                        RepresentativeEmail = (partnerConfigurations[2].First().Value == null) ? string.Empty : partnerConfigurations[2].First().Value
                    };

                    // The list is created with the partner configuration already in it so that the
                    // client entries added below follow it.
                    configurations = new List<IDepartmentConfiguration> { configuration };

                    //regular client configurations
                    var clientconfigurations =
                        this.m_Warehouse.GetConfiguredEmailAddresses(registrationNumber: request.RegistrationNumber,
                        zipCode: request.ZipCode).ToList();

                    m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_AddingClient, clientconfigurations.Count);

                    foreach (var cconfiguration in clientconfigurations)
                    {
                        configurations.Add(cconfiguration);
                    }
                }
                else
                {
                    // When partners exist but none matched, the full registration number is used.
                    // When there are no partners, the first two characters are removed with
                    // Substring(2), which needs at least two characters or throws
                    // ArgumentOutOfRangeException.
                    if (partnerNameList.Count > 0)
                    {
                        configurations = this.m_Warehouse.GetConfiguredEmailAddresses(registrationNumber: request.RegistrationNumber,
                        zipCode: request.ZipCode).ToList();
                    }
                    else
                    {
                        configurations = this.m_Warehouse.GetConfiguredEmailAddresses(registrationNumber: request.RegistrationNumber.Substring(2),
                            zipCode: request.ZipCode).ToList();
                    }
                }
            }

            // Every branch assigns configurations before this point, so the response always
            // receives the list built by the branch that ran.
            return new GetConfiguredEmailAddressSettingsResponse(configurations);
        }

        /// <summary>
        /// Gets the cds declaration body structure.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetCdsDeclarationBodyStructureResponse GetCdsDeclarationBodyStructure(GetCdsDeclarationBodyStructureRequest request)
        {
            var containBodyStructure = false;
            // The warehouse reports the body structure flag as text, not as a boolean.
            var flag = this.m_Warehouse.GetDeclarationBodyStructureFlag(request.DeclarationIdentifier);

            // The test is case-insensitive through ToLower: "True" or "TRUE" gives true, and
            // "false", "yes" or an empty string give false. A null flag would throw on ToLower.
            if (flag.ToLower().Equals("true"))
            {
                containBodyStructure = true;
            }

            return new GetCdsDeclarationBodyStructureResponse(containBodyStructure);
        }

        /// <summary>
        /// Gets the safety and security declaration body structure.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetSafetyAndSecurityDeclarationBodyStructureResponse GetSafetyAndSecurityDeclarationBodyStructure(GetSafetyAndSecurityDeclarationBodyStructureRequest request)
        {
            var containBodyStructure = false;
            // Safety and security declarations use their own warehouse flag, and that flag is read
            // as text in the same way.
            var flag = this.m_Warehouse.GetBodyStructureFlagForSafetyAndSecurityDeclaration(request.DeclarationIdentifier);

            // The same case-insensitive text test applies, so only a flag equal to "true" in any
            // casing sets the result.
            if (flag.ToLower().Equals("true"))
            {
                containBodyStructure = true;
            }
            return new GetSafetyAndSecurityDeclarationBodyStructureResponse(containBodyStructure);
        }

        #endregion

        /// <summary>
        /// Associates the cds declaration with partner.
        /// </summary>
        /// <param name="request">The request.</param>
        public AssociateCdsDeclarationWithPartnerResponse AssociateCdsDeclarationWithPartner(AssociateCdsDeclarationWithPartnerRequest request)
        {
            // No service is contacted; the method always reports true and echoes the request's
            // JSON back with this fixed text.
            var message = "CDS message {0}: No Action has been taken, yet!";

            return new AssociateCdsDeclarationWithPartnerResponse(true, message, request.JsonMessage);
        }

        /// <summary>
        /// Deletes the cds declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public DeleteCdsDeclarationResponse DeleteCdsDeclaration(DeleteCdsDeclarationRequest request)
        {
            DeclarationMessageAcceptanceState result;

            using (var serviceWrapper = this.m_DataWarehouseServiceFactory.Create())
            {
                // The delete is keyed by MRN, local reference number and request id together, and
                // the warehouse's acceptance state is returned as is.
                result = serviceWrapper.ServiceResult.DeleteCdsDeclaration(request.Mrn, request.LocalReferenceNumber,
                    request.RequestId);
            }

            return new DeleteCdsDeclarationResponse(result);
        }

        /// <summary>
        /// Updates the cds with ucr.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public UpdateCdsWithUcrResponse UpdateCdsWithUcr(UpdateCdsWithUcrRequest request)
        {
            DeclarationMessageAcceptanceState result;

            using (var serviceWrapper = this.m_DataWarehouseServiceFactory.Create())
            {
                // The UCR is attached to the declaration identified by the MRN, and the acceptance
                // state is passed back without interpretation.
                result = serviceWrapper.ServiceResult.UpdateDeclarationWithUcr(request.Mrn, request.Ucr);
            }

            return new UpdateCdsWithUcrResponse(result);
        }  

        /// <summary>
        /// Gets the job references associated with mrn.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetJobRefrencesAssociatedWithMrnResponse GetJobRefrencesAssociatedWithMrn(GetJobRefrencesAssociatedWithMrnRequest request)
        {
            // The helper's result is cast to a list of three-string tuples; as mapped below, Item1
            // is the job reference, Item2 the role and Item3 the client reference.
            var jobList =
                (List<Tuple<string, string, string>>)
                    GetJobInformationForDeclarations(request.DeclarationIdentifiers);

            // The response is constructed with null and its RelatedJobs property is assigned
            // afterwards from the mapped list.
            var jobResponse = new GetJobRefrencesAssociatedWithMrnResponse(null);

            // Each tuple becomes one JobResponseData in the same order, so the output has exactly
            // as many entries as the helper returned.
            var relatedJobInformation =
                jobList.Select(job =>
                    new JobResponseData
                    {
                        JobReference = job.Item1,
                        JobRole = job.Item2,
                        ClientReference = job.Item3
                    }).ToList();

            jobResponse.RelatedJobs = relatedJobInformation;

            return jobResponse;
        }

        #region AAS Service Agent methods

        /// <summary>
        /// Gets the supplementary export declaration information.
        /// </summary>
        /// <param name="request">The request.</param>
        public GetSupplementaryExportDeclarationsListResponse GetSupplementaryExportDeclarationsList(GetSupplementaryExportDeclarationsListRequest request)
        {
            var ucrCollection = new List<SuppDecInformationCollection>();

            m_LoggingService.Debug(CdsServiceResources.CdsDeclarationService_GetSupplementaryExportDeclarationInformation);

            //get the additional identifier from the description
            var additionalIdentifiers = string.Empty;

            // The pattern matches a hyphen followed by one uppercase letter or digit at the very
            // end. "ABC123-A" matches "-A", while "ABC123-AB" and "ABC123-a" do not match.
            var regEx = new Regex("(-[A-Z0-9])$");
            var regExMatch = regEx.Matches(request.Ucr);

            if (regExMatch.Count > 0)
            {
                additionalIdentifiers = regExMatch[0].Value;
            }

            // Any matched suffix is cut from the end, so "ABC123-A" is searched as "ABC123";
            // without a match the UCR is used unchanged.
            var ucr = string.IsNullOrEmpty(additionalIdentifiers) ? request.Ucr : request.Ucr.Substring(0, request.Ucr.Length - additionalIdentifiers.Length);

            using (var serviceWrapper = m_DataWarehouseServiceFactory.Create())
            {
                var declarations = serviceWrapper.ServiceResult.GetUnassignedDeclarationsForUcr(ucr);
                // A null result from the warehouse leaves the collection empty rather than
                // failing.
                if (declarations != null)
                {
                    // ReturnStatus arrives as text, so it is compared with the integer values of
                    // Success and SuccessWithWarnings rendered as strings; any other status is
                    // dropped.
                    var mrnList =
                        declarations.Where(mrn => mrn.ReturnStatus == ((int)ReturnStatus.SuccessWithWarnings).ToString() || mrn.ReturnStatus == ((int)ReturnStatus.Success).ToString());

                    foreach (var mrn in mrnList)
                    {
                        m_LoggingService.Debug(string.Format(CdsServiceResources.CdsDeclarationService_SuppDecInformationCollection_Ucr, mrn.MRN));
                        // Each kept declaration contributes its MRN and its tax point date
                        // converted to a string.
                        ucrCollection.Add(new SuppDecInformationCollection
                        {
                            Date = mrn.TaxPointDate.ToString(),
                            Mrn = mrn.MRN
                        });
                    }
                }
            }

            // The list is always wrapped with ReturnStatus.Success, including when it is empty.
            return new GetSupplementaryExportDeclarationsListResponse(ToReturn<IList<SuppDecInformationCollection>>.Object(ucrCollection, ReturnStatus.Success));
        }

        /// <summary>
        /// Gets the supplementary export declaration informationfor mrn.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetSupplementaryExportDeclarationsForMrnResponse GetSupplementaryExportDeclarationsForMrn(GetSupplementaryExportDeclarationsForMrnRequest request)
        {
            GetLinkedOfflineMessageOutcomeStatusResponse response;

            IList<ExportSupplementaryOfflineMessageInformation> exportSupMessageInfo;

            using (var serviceWrapper = this.m_DataWarehouseServiceFactory.Create())
            {
                // The warehouse returns offline export message records for the MRN, and each
                // record's outcome is filled in by the loop below.
                exportSupMessageInfo =
                    serviceWrapper.ServiceResult.GetExportSupplementaryOfflineMessageInformationForMrn(request.Mrn);

            }

            foreach (var info in exportSupMessageInfo)
            {
                m_LoggingService.Debug(CdsServiceResources.CdsDeclarationService_GetSupplementaryExportDeclarationInformationForMrn, info.CdsOfflineExportMessageIdenifier);

                // Only records whose ResponseType equals 10 get a looked-up outcome, with the
                // message id used as both type and id of the identifier; every other record is set
                // to Pending without a lookup.
                response = info.ResponseType == 10 ? GetLinkedOfflineMessageOutcomeStatus(new GetLinkedOfflineMessageOutcomeStatusRequest(EntityIdentifier.FromTypeAndId(info.CdsOfflineExportMessageIdenifier, info.CdsOfflineExportMessageIdenifier))) : new GetLinkedOfflineMessageOutcomeStatusResponse(ExportPrematchingOutComeState.Pending);

                // The outcome is written onto each record in place, so the list returned below
                // carries the updated statuses.
                info.OutCome = response.Status;
            }

            return
                  new GetSupplementaryExportDeclarationsForMrnResponse(ToReturn<IList<ExportSupplementaryOfflineMessageInformation>>.Object(exportSupMessageInfo));

        }
        #endregion

        /// <summary>
        /// Gets the last known state of a provided cds declaration.
        /// </summary>
        /// <param name="request">The request to get the last saved state of CDS declaration</param>
        public GetCdsDeclarationInLastKnownStateResponse GetCdsDeclarationInLastKnownAcceptedState(GetCdsDeclarationInLastKnownAcceptedStateRequest request)
        {
            // The log shows the MRN, or the deposit header number when the MRN is null.
            m_LoggingService.Debug(CdsServiceResources.CdsDeclarationService_GetCdsDeclarationInLastKnownAcceptedState, request.MovementReferenceNumber ?? request.DepositHeaderNumber);

            string lastKnowState;

            // A non-empty MRN selects the MRN lookup; otherwise the deposit header number is used,
            // even if it is also empty.
            if (!string.IsNullOrEmpty(request.MovementReferenceNumber))
            {
                using (var wrapper = m_DataWarehouseServiceFactory.Create())
                {
                    // This path uses the wrapper's ServiceProxy rather than the ServiceResult used
                    // by most other warehouse calls here.
                    lastKnowState = wrapper.ServiceProxy.GetCdsDeclarationInLastKnownAcceptedStateForMrn(request.MovementReferenceNumber);
                }
            }
            else
            {
                using (var wrapper = m_DataWarehouseServiceFactory.Create())
                {
                    lastKnowState = wrapper.ServiceProxy.GetCdsDeclarationInLastKnownAcceptedStateForLrn(request.DepositHeaderNumber);
                }
            }

            // The state text returned by the warehouse is passed back without any check for null
            // or empty.
            return new GetCdsDeclarationInLastKnownStateResponse(lastKnowState);
        }

        #region Entity state methods

            /// <summary>
        /// Gets the configured mail from address for user.
        /// </summary>
        /// <returns></returns>
        public GetConfiguredFromAddressResponse GetConfiguredFromAddress()
        {
            var response = new GetConfiguredFromAddressResponse();
            // The from address is resolved entirely by ViewStateUtility using the injected entity
            // state, user preference, security, exception, lookup, partner client and linked
            // entity services.
            response.FromAddress = ViewStateUtility.GetFromEmailAddressSettings(m_EntityStateService, m_UserPreferenceService, m_SecurityContext, m_ExceptionManager, m_LookupService, m_PartnerClientService, m_LinkedEntityService);
            return response;
        }

        #endregion

        /// <summary>
        /// Get the supplementary export declaration ojbect
        /// </summary>
        /// <param name="request"></param>
        public GetSupplementaryExportDeclarationResponse GetSupplementaryExportDeclaration(
            GetSupplementaryExportDeclarationRequest request)
        {
            m_LoggingService.Debug(
                CdsServiceResources.CdsDeclarationService_GetSupplementaryExportDeclaration_CdsDeclarationIdentifier,
                request.SupplementaryExportDeclarationIdentifier.Id);

            ICdsSupplementaryExportDeclaration supplementaryExportDeclaration;

            //Get the supplementary export declaration details
            using (var wrapper = m_EntityServiceFactory.Create())
            {
                // The supplementary export declaration is fetched by its own identifier through a
                // single-use entity service and returned as fetched.
                supplementaryExportDeclaration =
                    wrapper.ServiceProxy.Get<ICdsSupplementaryExportDeclaration>(
                        request.SupplementaryExportDeclarationIdentifier);
            }

            //Return the response
            return new GetSupplementaryExportDeclarationResponse(supplementaryExportDeclaration);
        }

        /// <summary>
        /// Gets the first tax payable notification
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetFirstTaxNotificationMessageResponse GetFirstTaxNotificationMessage(GetFirstTaxNotificationMessageRequest request)
        {
            ICdsMessageNotification cdsMessageNotification;
            using (var cdsServiceWrapper = m_CdsDeclarationReportDataServiceFactory.Create())
            {
                // The first tax notification for the declaration comes from the report data
                // service and is wrapped with an empty message.
                cdsMessageNotification = cdsServiceWrapper.ServiceProxy.GetFirstTaxNotificationForDeclaration(request.DeclarationIdentifier);
            }
            return new GetFirstTaxNotificationMessageResponse(ToReturn<ICdsMessageNotification>.Object(cdsMessageNotification, string.Empty));
        }

        /// <summary>
        /// Gets the last tax payable notification
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetLastTaxNotificationMessageResponse GetLastTaxNotificationMessage(GetLastTaxNotificationMessageRequest request)
        {
            // The log message uses the fully qualified resource class from the contracts
            // namespace, and it reads the identifier's Id, so DeclarationIdentifier must be set.
            m_LoggingService.Debug(CYRETIX.Sequoia.Service.Contracts.CdsService.CdsServiceResources.CdsDeclarationService_RetrievingLastTaxNotification, request.DeclarationIdentifier.Id);

            ICdsMessageNotification cdsMessageNotification;

            using (var cdsServiceWrapper = m_CdsDeclarationReportDataServiceFactory.Create())
            {
                // The last notification is fetched the same way as the first, from the report data
                // service, and returned without a null check.
                cdsMessageNotification = cdsServiceWrapper.ServiceProxy.GetLastTaxNotificationForDeclaration(request.DeclarationIdentifier);
            }

            return new GetLastTaxNotificationMessageResponse(ToReturn<ICdsMessageNotification>.Object(cdsMessageNotification, string.Empty));

        }

        /// <summary>
        /// Gets the rejection code description
        /// </summary>
        /// <param name="request"></param>
        public GetRejectionCodeResponse GetRejectionCode(GetRejectionCodeRequest request)
        {
            string rejectionCodeDescription;

            using (var dataWarehouseServiceWrapper = m_DataWarehouseServiceFactory.Create())
            {
                // The description is looked up by rejection code and code type together, and the
                // string is returned unchanged.
                rejectionCodeDescription = dataWarehouseServiceWrapper.ServiceProxy.GetRejectionCode(request.RejectionCode, request.RejectionCodeType);
            }

            return new GetRejectionCodeResponse(rejectionCodeDescription);
        }

        /// <summary>
        /// Creates a raw HELIOS message to send to the gateway
        /// </summary>
        /// <param name="request"></param>
        public CreateHeliosMessageResponse CreateHeliosMessage(CreateHeliosMessageRequest request)
        {
            m_LoggingService.Debug(CdsServiceResources.DeclarationServiceIntegration_CreatedHelios);
            using (var heliosRawMessageServiceWrapper = m_HeliosRawMessageServiceFactory.Create())
            {
                // The current user's credential is passed with every request field; nothing is
                // returned from the call, so the response is empty and only an exception signals
                // failure.
                heliosRawMessageServiceWrapper.ServiceProxy.CreateHeliosMessage(request.MessageType, m_SecurityContext.CurrentUserCredential, request.Gateway, request.MessagePayload, request.MessageState, request.EntityId, request.EntityType);
            }

            return new CreateHeliosMessageResponse();
        }
        #endregion
    }
}
