/*
 * Handles job operations as a WCF service, with a new instance for each call. The operations read,
 * create and update jobs and their external references, and link or unlink declarations and stock
 * headers to a job. Each operation first validates the request with a strategy object and lets
 * CreateAndThrowExceptionOnInvalidValidationResults throw before any data is touched. Writes go
 * through the data providers inside a transaction scope. Link changes also publish a
 * "jobLinksUpdate" message. Remote service clients are created on first use and cached in fields,
 * so with per-call instancing each cached client lasts for one call only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common;
using CYRETIX.Common.ExceptionManagement;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Common.Validation;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.DataContracts;
using CYRETIX.Sequoia.Api.Common.Exceptions;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.ExternalReference;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Job;
using CYRETIX.Sequoia.Common.Mapping.Utility;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.JobService.JobReport;
using CYRETIX.Sequoia.JobService.Proxies;
using Omu.ValueInjecter;
using Job = CYRETIX.Sequoia.Common.JobService.DataContracts.Job;
using JobExternalReference = CYRETIX.Sequoia.Common.JobService.DataContracts.JobExternalReference;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using Utils = CYRETIX.Sequoia.Common.Mapping.Utility.Utils;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Common.JobService.DataContracts;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using CYRETIX.Sequoia.Common.Domain.Entities.JobAssociation;
using CYRETIX.Sequoia.Common.Domain.Entities.StockHeader;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Query.LARSEvents;
using CYRETIX.Sequoia.Common.Query.LARSEvents.Types;
using CYRETIX.Sequoia.Common.Validation.Entities.JobEntry;
using EntityLinkingServiceType = CYRETIX.Sequoia.Common.EntityLinking.EntityLinkingService;

namespace CYRETIX.Sequoia.JobService
{
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class JobService : IJobService
    {
        /// <summary>
        /// The data provider.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// These dependencies are assigned once in the constructor and never replaced, so every
        /// operation on an instance shares the same providers and clients.
        /// </summary>
        private readonly IJobDataProvider m_JobDataProvider;
        private readonly IJobAssociationDataProvider m_JobAssociationDataProvider;
        private readonly IJobReportProvider m_JobReportProvider;
        private readonly IPublisherServiceProxy m_PublisherServiceProxy;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IJsonSerializer m_JsonSerializer;
        private readonly IPublisherServiceClient m_PublisherServiceClient;
        private readonly IClientIdentityService m_ClientIdentityService;

        /// <summary>
        /// These fields start null and are filled by the lazy properties below. Each client is
        /// created at most once per service instance.
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IUserServiceClient m_UserServiceClient;
        private IDeclarationServiceClient m_DeclarationServiceClient;
        private IExportMessageProcessingServiceClient m_ExportMessageProcessingServiceClient;
        private ILicenceServiceClient m_LicenceServiceClient;

        protected IJobDataProvider DataProvider 
        {
            get { return m_JobDataProvider; }
        }

        protected IJobAssociationDataProvider AssociationDataProvider
        {
            get { return m_JobAssociationDataProvider; }
        }

        protected IDomainEntitiesProvider DomainEntitiesProvider
        {
            get { return m_DomainEntitiesProvider; }
        }

        /// <summary>
        /// Creates the client on first access and stamps it with the credential taken from
        /// OperationContext.Current at that moment. Later reads return the cached client without
        /// reading the credential again. It is the only lazily created client here that gets a
        /// credential assigned.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                if(m_EntityLinkingServiceClient != null)
                {
                    return m_EntityLinkingServiceClient;
                }
                m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                m_EntityLinkingServiceClient.Credential = GetCredentialFromOperationContext(OperationContext.Current);
                return m_EntityLinkingServiceClient;
            }
        }

        /// <summary>
        /// Uses the same lazy pattern as the others: the null-coalescing assignment creates the
        /// client from the factory only when the field is still null, then returns the cached
        /// instance.
        /// </summary>
        private IDeclarationServiceClient DeclarationServiceClient
        {
            get { return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>()); }
        }

        private IExportMessageProcessingServiceClient ExportMessageProcessingServiceClient
        {
            get { return m_ExportMessageProcessingServiceClient ?? (m_ExportMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<IExportMessageProcessingServiceClient>()); }
        }

        private IUserServiceClient UserServiceClient
        {
            get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
        }

        private ILicenceServiceClient LicenceServiceClient
        {
            get
            {
                return m_LicenceServiceClient ??
                       (m_LicenceServiceClient = m_ServiceClientFactory.GetServiceClient<ILicenceServiceClient>());
            }
        }

        /// <summary>
        /// Only stores the injected dependencies; it has no null checks and does no work, so a null
        /// dependency shows up only when an operation uses it.
        /// </summary>
        public JobService(IDomainEntitiesProvider domainEntitiesProvider,
                          IJobDataProvider jobDataProvider,
                          IJobAssociationDataProvider jobAssociationDataProvider,
                          IJobReportProvider jobReportProvider,
                          IPublisherServiceProxy publisherServiceProxy,
                          IXmlSerialization xmlSerialization,
                          ISequoiaEntityLookupService lookupService,
                          IServiceClientFactory serviceClientFactory,
                          IJsonSerializer jsonSerializer,
                          IPublisherServiceClient publisherServiceClient, 
                          IClientIdentityService clientIdentityService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_JobDataProvider = jobDataProvider;
            m_JobAssociationDataProvider = jobAssociationDataProvider;
            m_JobReportProvider = jobReportProvider;
            m_PublisherServiceProxy = publisherServiceProxy;
            m_XmlSerialization = xmlSerialization;
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
            m_JsonSerializer = jsonSerializer;
            m_PublisherServiceClient = publisherServiceClient;
            m_ClientIdentityService = clientIdentityService;
        }

        #region Get

        /// <summary>
        /// Gets Job depending on ShouldPopulate flags.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetJobResponse GetJob(GetJobRequest request)
        {
            // Passes an empty rule-key dictionary (capacity 0) and this operation's strategy. Any
            // failure throws on the next line, before the header is loaded.
            ValidationResults validationResults = request.ValidateRequest(new Dictionary<ValidationRuleKeys, object>(0), new GetJobRequestValidationStrategy());
            CreateAndThrowExceptionOnInvalidValidationResults(validationResults);

            // Loads the persisted header with both option flags false. The entry collection and
            // the refresh result are both derived from this header.
            IJobHeader jobHeader = DataProvider.GetJobHeader(request.Id, false, false);
            var jobEntries = m_DomainEntitiesProvider.GetNewJobEntryCollection(jobHeader);
            // refreshResult supplies the job parts, the confirmation and test flags, the
            // entry-exists flag and the split data copied onto the response below.
            var refreshResult = GetRefreshedData(jobHeader, jobEntries);

            // Maps the header to the data contract, honouring the request's ShouldPopulate flags.
            // The assignments that follow overwrite or add fields on this mapped object.
            var job = Mapper.Map<Job, IJobHeader>(jobHeader, request.ShouldPopulate, false);

            // Job parts are rebuilt from the refresh result only when the header has no asset
            // (Guid.Empty). With an asset, JobParts keeps whatever the mapping produced.
            if (jobHeader.AssetId == Guid.Empty)
            {
                job.JobParts = refreshResult.BranchNumberRequestModelCollection.Select(Utils.MapBranchNumberRequestModelToHierarchyPart);
            }

            job.GeneralConfirmation = refreshResult.GeneralConfirmation;
           job.NonFormulaError = refreshResult.NonFormulaError; 
            job.EntriesExist = refreshResult.JobEntryExists;
            job.TransmissionTestOnly = refreshResult.TransmissionTestOnly;
            job.JobTestOnly = refreshResult.JobTestOnly;
            job.DefaultTransmissionTest = refreshResult.DefaultTransmissionTest;
            job.SourceApplication = LookupKeyToLookupDetail(jobHeader.SourceApplicationKey);
            job.FacetGroup = m_DomainEntitiesProvider.BuildFacetGroupFromJobFacetGroup(jobHeader.JobFacetGroup);        
            // Reads jobHeader.JobFacetGroup.Id, so a header reaching this line must have a facet
            // group.
            job.FacetStopAndWarnMessage = m_JobDataProvider.GetFacetWarningStopStatus(jobHeader.Id, jobHeader.JobFacetGroup.Id);
            // Collects the ids of entries that have at least one warning flagged
            // IsReturnNilCauser. For example, with three entries where only one carries such a
            // warning, the result is a one-element array holding that entry's id as a string.
            job.ReturnNilValueEntities = jobEntries.Where(entry => entry.Warnings.Any(w => w.IsReturnNilCauser))
                                                        .Select(entry => entry.Id.ToString()).ToArray();
            // An empty array is replaced by null, so callers see null rather than an empty list
            // when no entry caused a return-nil warning.
            job.ReturnNilValueEntities = job.ReturnNilValueEntities.Length > 0 ? job.ReturnNilValueEntities : null;
            // External references are merged in only for Augment mode. A null lookup result leaves
            // job.ExternalReferences as the mapping set it.
            if (jobHeader.ApplicationUseMode == ApplicationUseMode.Augment)
            {
                IDictionary<Guid, Dictionary<Guid, IExternalReference>> externalReferencesModelCollection =
                    AugmentJobInstanceExternalReferences(jobHeader.Id);

                if (externalReferencesModelCollection != null)
                {
                    // Flattens the two-level dictionary: every inner value becomes one
                    // ExternalReferencesModel and the outer keys are dropped. For instance, two
                    // outer keys with two and three references give five models.
                    IEnumerable<ExternalReferencesModel> externalReferences =
                        externalReferencesModelCollection.SelectMany(
                            reference => reference.Value.Values.Select(r => new ExternalReferencesModel(r)));
                    // Maps the flattened models onto the existing ExternalReferences array,
                    // matching members by name and type.
                    job.ExternalReferences = Mapper.Map<JobExternalReference[], IEnumerable<ExternalReferencesModel>>(job.ExternalReferences, externalReferences, Conventions.NameAndType);
                }
            }

            // When the split flag is requested, the header's SplitRefreshed is cleared and the
            // split detail is built from the refresh result's split data instead.
            if (request.ShouldPopulate.Split)
            {
                jobHeader.SplitRefreshed = null;
                job.SplitDetail = BuildJobEntryRequestForRefresh(jobHeader.SplitPath, jobEntries, refreshResult.SplitRefreshed);
            }

            return new GetJobResponse { Job = job };
        }

        /// <summary>
        /// Gets Job depending on ShouldPopulate flags.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetJobByReferenceResponse GetJobByReference(GetJobByReferenceRequest request)
        {
            ValidationResults validationResults = request.ValidateRequest(new Dictionary<ValidationRuleKeys, object>(0), new GetJobByReferenceRequestValidationStrategy());
            CreateAndThrowExceptionOnInvalidValidationResults(validationResults);

            // The resolved id is forwarded with the request's ShouldPopulate and Mode. GetJob is
            // called as an ordinary method, so its own validation runs again on the new request.
            Guid? id = GetJobIdFromReference(request.Reference);
            var jobResponse = GetJob(new GetJobRequest(id.Value, request.ShouldPopulate, request.Mode));

            return new GetJobByReferenceResponse { Job = jobResponse.Job };
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetJobExternalReferenceResponse GetExternalReferences(GetJobExternalReferenceRequest request)
        {
            var validationResults = request.ValidateRequest(new Dictionary<ValidationRuleKeys, object>(0),
                                                            new GetJobExternalReferenceRequestValidationStrategy());
            CreateAndThrowExceptionOnInvalidValidationResults(validationResults);
            // Reads the stored references for the job id and converts them with
            // _JobExternalReferenceCollection. No transaction scope is opened because nothing is
            // written.
            var externalReferenceCollection = DataProvider.GetJobExternalReferences(request.JobId);
            var response = new GetJobExternalReferenceResponse
                               {
                                   ExternalReferences = _JobExternalReferenceCollection(externalReferenceCollection)
                               };
            return response;
        }

        #endregion

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveJobExternalReferenceResponse SaveExternalReferences(SaveJobExternalReferenceRequest request)
        {
            var validationResults = request.ValidateRequest(new Dictionary<ValidationRuleKeys, object>(0),
                                                            new SaveJobExternalReferenceRequestValidationStrategy());
            CreateAndThrowExceptionOnInvalidValidationResults(validationResults);
            // All references are saved in one scope. If any save throws, Complete is never reached
            // and the scope is disposed without completing, so none of the saves in it commit.
            using (var scope = Utils.CreateTransactionScope())
            {
                foreach (JobExternalReference externalReference in request.ExternalReferences)
                {
                    DataProvider.SaveJobExternalReference(request.JobId, externalReference.Id, externalReference.Value);
                }
                scope.Complete();
            }
            return new SaveJobExternalReferenceResponse();
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkDeclarationResponse LinkDeclaration(LinkDeclarationRequest request)
        {
            ValidationResults validationResults = request.ValidateRequest(new Dictionary<ValidationRuleKeys, object>(0),
                                                                          new LinkDeclarationRequestValidationStrategy());
            CreateAndThrowExceptionOnInvalidValidationResults(validationResults);

            try
            {
                IJobHeader updatedJobHeader = default(IJobHeader);

                using (TransactionScope scope = Utils.CreateTransactionScope())
                {
                    // When no id comes back for the reference, the declaration lookup, the link
                    // creation and the dirty flag are all skipped. The scope is still completed.
                    Guid? jobId = GetJobIdFromReference(request.JobReference);

                    if (jobId != null)
                    {
                        // The declaration is fetched by request.Id. Its reference and status,
                        // together with the request's local/global indicator, context and
                        // AssociateAll flag, define the link to create.
                        var decl = DeclarationServiceClient.GetDeclarationFromServer(request.Id);
                        var entityLinkEntity = BuildEntityLink(jobId.Value, decl.DeclarationReference, decl.Status, request.LocalGlobalIndicator, request.DeclarationContext, request.AssociateAll);
                        EntityLinkingServiceClient.CreateLinkAndAssociateLinkedEntities(entityLinkEntity);
                        // The header is re-read after the link is created so the published message
                        // identifies the current job. The job is then flagged dirty in the same
                        // scope.
                        updatedJobHeader = DataProvider.GetJobHeader(jobId.Value, false, false);
                        DataProvider.SetJobIsDirty(jobId.Value, true);
                    }
                    scope.Complete();
                    // Publishing runs after Complete but still inside the using block, that is,
                    // before the scope is disposed and its outcome finalised.
                    PublishJobLinksUpdateEvent(updatedJobHeader);
                }
            }
            catch (LinkDeclarationException)
            {
                throw;
            }
            return new LinkDeclarationResponse();
        }

        /// <summary>
        /// Turns the header into an entity identifier, binary-serialises it and publishes the bytes
        /// on "multicast" under "jobLinksUpdate". The declaration link, declaration unlink and
        /// stock header link operations share this step.
        /// </summary>
        private void PublishJobLinksUpdateEvent(IJobHeader updatedJobHeader)
        {
            var jobReferenceBytes = Utilities.BinarySerializeObject(DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(updatedJobHeader));
            m_PublisherServiceProxy.PublishMessage("multicast", "jobLinksUpdate", jobReferenceBytes);
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public UnlinkDeclarationResponse UnlinkDeclaration(UnlinkDeclarationRequest request)
        {
            var validationResults = request.ValidateRequest(new Dictionary<ValidationRuleKeys, object>(0),
                                                            new UnlinkDeclarationRequestValidationStrategy());
            try
            {
                // Unlike LinkDeclaration, the validation throw here happens inside the try block.
                CreateAndThrowExceptionOnInvalidValidationResults(validationResults);
                IJobHeader updatedJobHeader = default(IJobHeader);

                using (TransactionScope scope = Utils.CreateTransactionScope())
                {
                    Guid? jobId = GetJobIdFromReference(request.JobReference);
                    if(jobId != null)
                    {
                        var decl = DeclarationServiceClient.GetDeclarationFromServer(request.Id);
                        var entityLinkEntity = BuildEntityLink(jobId.Value, decl.DeclarationReference, decl.Status, request.LocalGlobalIndicator, request.DeclarationContext, request.AssociateAll);
                        // Follows the same steps as LinkDeclaration, except the linking service
                        // deletes the link and its associations instead of creating them.
                        EntityLinkingServiceClient.DeleteLinkAndAssociateLinkedEntities(entityLinkEntity);
                        updatedJobHeader = DataProvider.GetJobHeader(jobId.Value, false, false);
                        DataProvider.SetJobIsDirty(jobId.Value, true);
                    }
                    scope.Complete();
                    PublishJobLinksUpdateEvent(updatedJobHeader);
                }
            }
            catch (UnlinkDeclarationException)
            {
                throw;
            }
            return new UnlinkDeclarationResponse();
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetJobResponse GetJobLinkedWithDeclaration(GetJobLinkedWithDeclarationRequest request)
        {
            try
            {
                // Validation runs with no strategy object, unlike the other operations.
                var validationResults = request.ValidateRequest(new Dictionary<ValidationRuleKeys, object>(0), null);
                CreateAndThrowExceptionOnInvalidValidationResults(validationResults);

                // Wraps the single requested entity id in an array to build the identifier
                // collection that the linking service expects.
                var entityIdentifiers = DomainEntitiesProvider.GetEntityIdentifierCollection(new[] {request.EntityId});

                // Asks the linking service for the serialised reference of the JobTrader job
                // linked to this entity. A null result means no link and raises
                // DeclarationNotLinkedToAnyJobException carrying the entity id.
                var jobReferenceBytes = EntityLinkingServiceClient.GetLinkedEntityReferenceBytes(entityIdentifiers, EntityType.JobTrader, JobEntity.Job, true);
                if(jobReferenceBytes == null)
                {
                    throw new DeclarationNotLinkedToAnyJobException(request.EntityId.ToString());
                }

                // Non-empty bytes are deserialised and cast to string. An empty array yields an
                // empty reference string, which is then passed to GetJobIdFromReference.
                var jobReference = jobReferenceBytes.Any()
                                       ? (string)Utilities.BinaryDeserializeObject(jobReferenceBytes)
                                       : string.Empty;

                GetJobResponse response;
                // The lookup and GetJob run inside one scope. GetJob is called directly, so it
                // uses the two-argument request and does not forward a mode.
                using (var scope = Utils.CreateTransactionScope())
                {
                    var jobId = GetJobIdFromReference(jobReference);
                    response = GetJob(new GetJobRequest(jobId.Value, request.ShouldPopulate));
                    scope.Complete();
                }
                return response;
            }
            catch (JobDataProviderException exception)
            {
                ErrorHandlingHelper.HandleException(exception);
                throw;
            }
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkStockHeaderResponse LinkJobToStockHeader(LinkStockHeaderRequest request)
        {
            var validationResults = request.ValidateRequest(new Dictionary<ValidationRuleKeys, object>(0), new LinkStockHeaderRequestValidationStrategy());
            CreateAndThrowExceptionOnInvalidValidationResults(validationResults);

            // Declared outside the scope because the publish step after the scope needs the
            // resolved id.
            Guid? jobId;
            using (TransactionScope scope = Utils.CreateTransactionScope())
            {
                jobId = GetJobIdFromReference(request.JobReference);
                if (jobId != null)
                {
                    // The incoming stock header is mapped to a model so that its original
                    // reference and its status, converted to a string, can describe the link. The
                    // link uses EntityType.Single with the final flag true.
                    var stockHeaderModel = Mapper.Map<IStockHeader, StockHeaderModel>(request.StockHeader);
                    var entityLinkEntity = BuildEntityLink(jobId.Value, stockHeaderModel.OriginalReference, stockHeaderModel.Status.ConvertToString(), EntityType.Single, true);
                    EntityLinkingServiceClient.CreateLinkAndAssociateLinkedEntities(entityLinkEntity);
                    DataProvider.SetJobIsDirty(jobId.Value, true);
                }
                scope.Complete();
            }
            // Unlike the declaration operations, the header is re-read and the event published
            // only after the scope is disposed, and only when an id was found.
            if (jobId != null)
            {
                var updatedJobHeader = DataProvider.GetJobHeader(jobId.Value, false, false);
                PublishJobLinksUpdateEvent(updatedJobHeader);
            }
            return new LinkStockHeaderResponse();
        }

        /// <summary>
        /// Creates the job.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>CreateJobResponse</returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateJobResponse CreateJob(CreateJobRequest request)
        {
            // Request-level and job-level rule results are merged before the single throw check,
            // so one fault can report failures from both.
            ValidationResults validationResults = request.ValidateRequest(new Dictionary<ValidationRuleKeys, object>(0), new CreateJobRequestValidationStrategy());
            validationResults.AddAll(request.Job.ValidateRequest(new Dictionary<ValidationRuleKeys, object>(0), new JobValidationStrategy()));
            CreateAndThrowExceptionOnInvalidValidationResults(validationResults);

            IJobHeader jobHeader = default(IJobHeader);
            using (TransactionScope scope = Utils.CreateTransactionScope())
            {
                // The mapped header is passed through UpdateJobHeaderLanguage with the job's facet
                // group, and the returned header replaces it.
                jobHeader = Mapper.Map<IJobHeader, Job>(request.Job);
                jobHeader = UpdateJobHeaderLanguage(jobHeader, request.Job.JobFacetGroup);
                // On creation, the creator is also recorded as the modifier, and the new job
                // starts clean (IsDirty false) and marked as validated.
                jobHeader.ModifiedBy = request.Job.CreatedBy;
                jobHeader.IsDirty = false;
                jobHeader.Validated = true;
                DataProvider.Save(jobHeader, true);
                // External references are optional. When present, each one is saved against the
                // new header's id inside the same scope.
                if (request.Job.ExternalReferences != null)
                {
                    foreach (var jobExternalReference in request.Job.ExternalReferences)
                    {
                        DataProvider.SaveJobExternalReference(jobHeader.Id, jobExternalReference.Id, jobExternalReference.Value);
                    }
                }
                // Parts are created only when supplied and the job has no asset. Each hierarchy
                // part is converted to a branch number first.
                if (request.Job.JobParts != null && jobHeader.AssetId == Guid.Empty)
                {
                    AssociationDataProvider.CreateJobPart(jobHeader.Id, request.Job.JobParts.Select(p => p.ConvertToBranchNumber()));
                }
                // Branch pool assignment for the JobTrader entity runs only on request, still
                // inside the transaction.
                if (request.Job.ApplyBranchPool)
                {
                    m_LookupService.ApplyBranchPool(jobHeader.Id, EntityType.JobTrader);
                }
                scope.Complete();
            }

            var response = new CreateJobResponse();
            // The response is built from the in-memory header after the scope is disposed, as a
            // lightweight model rather than a full GetJob result.
            response.Job = m_DomainEntitiesProvider.BuildLightweightJobModel(jobHeader);
            return response;
        }

        /// <summary>
        /// Updates the job.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateJobResponse UpdateJob(UpdateJobRequest request)
        {
            // Uses the same two-level validation as CreateJob, with the update strategy for the
            // request.
            var validationResults = request.ValidateRequest(new Dictionary<ValidationRuleKeys, object>(0), new UpdateJobRequestValidationStrategy());
            validationResults.AddAll(request.Job.ValidateRequest(new Dictionary<ValidationRuleKeys, object>(0), new JobValidationStrategy()));
            CreateAndThrowExceptionOnInvalidValidationResults(validationResults);

            IJobHeader jobHeader = default(IJobHeader);
            using (TransactionScope scope = Utils.CreateTransactionScope())
            {
                // Unlike CreateJob, no modifier, dirty or validated values are set here; the
                // header saves whatever the mapping produced.
                jobHeader = Mapper.Map<IJobHeader, Job>(request.Job);
                jobHeader = UpdateJobHeaderLanguage(jobHeader, request.Job.JobFacetGroup);
                DataProvider.Save(jobHeader, true);
                if (request.Job.ExternalReferences != null)
                {
                    foreach (var jobExternalReference in request.Job.ExternalReferences)
                    {
                        DataProvider.SaveJobExternalReference(jobHeader.Id, jobExternalReference.Id, jobExternalReference.Value);
                    }
                }
                // Supplied parts replace the stored ones: all existing parts are deleted first,
                // then the new list is created. A null list leaves the stored parts untouched,
                // while an empty list deletes them all and creates none.
                if (request.Job.JobParts != null && jobHeader.AssetId == Guid.Empty)
                {
                    DataProvider.DeleteAllJobParts((jobHeader.Id));
                    AssociationDataProvider.CreateJobPart(jobHeader.Id, request.Job.JobParts.Select(p => p.ConvertToBranchNumber()));
                }
                if (request.Job.ApplyBranchPool)
                {
                    m_LookupService.ApplyBranchPool(jobHeader.Id, EntityType.JobTrader);
                }
                scope.Complete();
            }

            var response = new UpdateJobResponse();
            response.Job = m_DomainEntitiesProvider.BuildLightweightJobModel(jobHeader);
            return response;
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetJobsByExternalReferenceResponse GetJobsByExternalReference(GetJobsByExternalReferenceRequest request)
        {
            ValidationResults validationResults = request.ValidateRequest(new Dictionary<ValidationRuleKeys, object>(0), new GetJobsByExternalReferenceRequestValidationStrategy());
            CreateAndThrowExceptionOnInvalidValidationResults(validationResults);

            var externalReferences = request.ExternalReferences;

            // Fetches every header matching the supplied references. Each header is then mapped
            // individually with the request's ShouldPopulate flags.
            var jobHeaders = DataProvider.GetJobByExternalReferences(externalReferences);
            var jobs = new List<Job>();
            jobHeaders.ToList().ForEach(jh => jobs.Add(Mapper.Map<Job, IJobHeader>(jh, request.ShouldPopulate, false)));

            // When nothing matches, Jobs is an empty array rather than null.
            return new GetJobsByExternalReferenceResponse { Jobs = jobs.ToArray() };
        }
    }
}
