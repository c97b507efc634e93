using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Server.Client.JobService
{
    /// <summary>
    /// Both constructors hand connection details to the ServiceClient base, which supplies the
    /// proxies that every remote call here goes through.
    /// </summary>
    public class JobServiceClient : ServiceClient<IJobService>, IJobServiceClient, IServiceClient
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Static, so all instances of this client share one logger, named after the declaring type
        /// found by reflection at type initialisation.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Credential-bearing constructor; the endpoint name and credential go to the base class,
        /// which owns how the proxy is authenticated.
        /// </summary>
        public JobServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            // Stored before any call can be made, because the mapping methods below read it while
            // converting replies.
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.Debug(x => x.Message("Creating a new JobServiceClient using endpoint name:[{0}]", configurationEndPointName));
        }

        /// <summary>
        /// Constructor for endpoints configured without an explicit credential; apart from the base
        /// call it matches the one above.
        /// </summary>
        public JobServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.Debug(x => x.Message("Creating a new JobServiceClient using endpoint name:[{0}]", configurationEndPointName));
        }

        /// <summary>
        /// Calls GetJob with retries and hands back the raw response without mapping it. Exceptions
        /// of any type are caught, not just communication faults, so a failure raised by the
        /// service call is retried too.
        /// </summary>
        public GetJobResponse GetJob(GetJobRequest request)
        {
            GetJobResponse response = null;

            // The counter is not advanced in the loop header. A successful call leaves through
            // break, and a failure advances the counter in the catch block. That gives at most ten
            // attempts: failures at count 0 through 8 move it to 1 through 9 and sleep, and a
            // failure while count is 9 rethrows.
            for (var count = 0; count < 10; )
            {
                try
                {
                    // count + 1 is logged so the first attempt reads as #1, not #0.
                    Logger.Debug(x => x.Message("About to invoke IJobService to GetJob. Attempt #[{0}]", count + 1));

                    // A new proxy is created for each attempt, so a retry never reuses the proxy
                    // from the attempt that threw.
                    using (var proxy = GetDisposableProxy())
                    {
                        response = proxy.Channel.GetJob(request);

                        // Leaving through break inside the using block still disposes the proxy
                        // before the method returns.
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // True for the first nine failures; the tenth failure (count already 9) falls
                    // through to the rethrow branch.
                    if (count < 9)
                    {
                        count = count + 1;
                        // Logged after the increment, so the number is the count of failed
                        // attempts so far; after the first failure it reads #1.
                        Logger.Warn(x => x.Message("Retrying after exception. Attempt #[{0}]", count));

                        // Blocks the calling thread for 500 ms between attempts. Nine pauses are
                        // possible, so about 4.5 seconds of waiting in the worst case, not
                        // counting call time.
                        System.Threading.Thread.Sleep(500);
                    }
                    else
                    {
                        // The final exception goes into the error log before it is rethrown, so
                        // the cause is recorded even if the caller swallows it.
                        Logger.Error(x => x.Message("Exceeded maximum retry attempts, throwing exception.").Exception(ex));

                        // A bare throw rethrows the caught exception with its original stack
                        // trace.
                        throw;
                    }

                }
            }
            
            // Whatever the service returned on the successful attempt; response starts as null and
            // is only assigned when a call completes.
            return response;
        }

        /// <summary>
        /// A single-attempt lookup by id that maps the job header with the provider passed in, not
        /// the one stored on the instance.
        /// </summary>
        public IJobHeader GetJob(Guid jobHeaderId, IDomainEntitiesProvider domainEntitiesProvider)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetJob(new GetJobRequest() { Id = jobHeaderId });

                // A missing JobHeader in the reply becomes null for the caller instead of being
                // passed to the mapper.
                return response.JobHeader == null ? null : JobHeaderDtoMapper.ToDomain(response.JobHeader, domainEntitiesProvider);             
            }
        }

        /// <summary>
        /// Looks a job up by its reference string through the GetJobByReference operation and maps
        /// it with the stored provider; returns null when the reply has no header.
        /// </summary>
        public IJobHeader GetJob(string reference)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetJobByReference(new GetJobByReferenceRequest() { Reference = reference });

                return response.JobHeader == null ? null : JobHeaderDtoMapper.ToDomain(response.JobHeader, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Pass-through: the request and response contract types reach the caller unchanged, with
        /// no mapping.
        /// </summary>
        public GetJobExternalReferenceResponse GetExternalReferences(GetJobExternalReferenceRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetExternalReferences(request);

                return response;
            }
        }

        /// <summary>
        /// Builds on the request-based overload above, which opens its own proxy, so this method
        /// does not open one itself.
        /// </summary>
        public IList<IExternalJobReference> GetExternalReferences(Guid jobHeaderId)
        {

            var response = this.GetExternalReferences(new GetJobExternalReferenceRequest() { JobHeaderId = jobHeaderId });

            // A null reply or null collection gives an empty list, so callers can enumerate the
            // result without a null check.
            if (response == null || response.JobExternalReferences == null)
                return new List<IExternalJobReference>();

            // Each external reference DTO is mapped separately, and ToList materialises the result
            // before it is returned.
            return response.JobExternalReferences.Select(x => JobExternalReferenceDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();
        }
            

        /// <summary>
        /// Pass-through save; the caller builds the request and reads the raw response.
        /// </summary>
        public SaveJobExternalReferenceResponse SaveExternalReferences(SaveJobExternalReferenceRequest request)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.SaveExternalReferences(request);

                return response;
            }
        }

        /// <summary>
        /// The job and declaration ids go into one request, and the raw LinkDeclarationResponse
        /// comes back unmapped.
        /// </summary>
        public LinkDeclarationResponse LinkDeclaration(Guid jobHeaderId, Guid declarationId)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.LinkDeclaration(new LinkDeclarationRequest() {DeclarationId = declarationId, JobHeaderId = jobHeaderId });

                return response;
            }
        }

        /// <summary>
        /// Unlinking takes only the declaration id; no job id is sent with the request.
        /// </summary>
        public UnlinkDeclarationResponse UnlinkDeclaration(Guid declarationId)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.UnlinkDeclaration(new UnlinkDeclarationRequest() { DeclarationId = declarationId });

                return response;
            }
        }

        /// <summary>
        /// Like GetJob(Guid, provider), this maps with the caller's provider and returns null when
        /// the reply has no job header.
        /// </summary>
        public IJobHeader GetJobLinkedWithDeclaration(Guid declarationId, IDomainEntitiesProvider domainEntitiesProvider)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetJobLinkedWithDeclaration(new GetJobLinkedWithDeclarationRequest() { DeclarationId = declarationId });

                return response.JobHeader == null ? null : JobHeaderDtoMapper.ToDomain(response.JobHeader, domainEntitiesProvider);             
            }
        }

        /// <summary>
        /// The stockDetailsComplete flag travels in the same request as the link, so both are set
        /// in one remote call.
        /// </summary>
        public LinkStockHeaderResponse LinkJobToStockHeader(Guid jobHeaderId, Guid stockHeaderId, bool stockDetailsComplete)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.LinkJobToStockHeader(new LinkStockHeaderRequest() { JobHeaderId = jobHeaderId, StockHeaderId = stockHeaderId, StockDetailsComplete = stockDetailsComplete});

                return response;
            }
        }

        /// <summary>
        /// The job is sent as a DTO, and the caller gets a new domain object mapped from the
        /// JobHeader in the reply, not the instance passed in.
        /// </summary>
        public IJobHeader CreateJob(IJobHeader jobToCreate)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.CreateJob(new CreateJobRequest() { JobHeader = JobHeaderDtoMapper.ToDto(jobToCreate) });

                return JobHeaderDtoMapper.ToDomain(response.JobHeader, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// The reply from UpdateJob is discarded; failures reach the caller only as exceptions from
        /// the channel call.
        /// </summary>
        public void UpdateJob(IJobHeader jobToCreate)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateJob(new UpdateJobRequest() { JobHeader = JobHeaderDtoMapper.ToDto(jobToCreate) });
            }
        }

        /// <summary>
        /// Both strings are sent as given, with no checking on the client side; a null reply or
        /// null header collection gives an empty list.
        /// </summary>
        public IList<IJobHeader> GetJobsByExternalReference(string externalReferenceType, string reference)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetJobsByExternalReference(new GetJobsByExternalReferenceRequest() { ExternalReferenceType = externalReferenceType, Reference = reference });

                return response != null && response.JobHeaders != null ? response.JobHeaders.Select(x => JobHeaderDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() : new List<IJobHeader>();
            }
        }

        /// <summary>
        /// The XML string goes to the service to be turned into a job header; this client does no
        /// parsing itself. Returns null when the reply has no header.
        /// </summary>
        public IJobHeader MapXmlToJobHeader(string jobHeaderXml)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.MapXmlToJobHeader(new MapXmlToJobHeaderRequest() { Xml = jobHeaderXml });

                return response.JobHeader != null ? JobHeaderDtoMapper.ToDomain(response.JobHeader, m_DomainEntitiesProvider) : null;
            }
        }

        /// <summary>
        /// Both identifiers are converted with ToDto; the service operation name puts the job
        /// first, but the request carries two named fields, so order does not matter.
        /// </summary>
        public void LinkCollectionNoteToJob(IEntityIdentifier jobIdentifier, IEntityIdentifier collectionNoteIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.LinkJobToCollectionNote(new LinkJobToCollectionNoteRequest()
                {
                    CollectionNoteIdentifier = collectionNoteIdentifier.ToDto(),
                    JobIdentifier = jobIdentifier.ToDto()
                });
            }
        }

        /// <summary>
        /// Same shape as the collection-note link, using the delivery-note operation and request
        /// type.
        /// </summary>
        public void LinkDeliveryNoteToJob(IEntityIdentifier jobIdentifier, IEntityIdentifier deliveryNoteIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.LinkJobToDeliveryNote(new LinkJobToDeliveryNoteRequest()
                {
                    DeliveryNoteIdentifier = deliveryNoteIdentifier.ToDto(),
                    JobIdentifier = jobIdentifier.ToDto()
                });
            }
        }

        /// <summary>
        /// Declaration identifiers linked to the job, mapped back to domain identifiers; empty list
        /// when the reply or its list is null.
        /// </summary>
        public IList<IEntityIdentifier> GetDeclarationsLinkedToJob(IEntityIdentifier jobIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetDeclarationsLinkedToJob(new GetDeclarationsLinkedToJobRequest() { JobIdentifier = jobIdentifier.ToDto() });
                // The parenthesised null test guards both the reply and its collection before
                // Select runs.
                return (response != null && response.DeclarationIdentifiers != null)
                           ? response.DeclarationIdentifiers.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList()
                           : new List<IEntityIdentifier>();
            }
        }

        /// <summary>
        /// All job identifiers go in one request, and the service returns one lookup for the whole
        /// set. jobIdentifiers must not be null, because Select on a null sequence throws
        /// ArgumentNullException.
        /// </summary>
        public ICommunityTransitLookup GetMostProhibitiveCtStatus(IList<IEntityIdentifier> jobIdentifiers)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetMostProhibitiveCtStatus(new GetMostProhibitiveCtStatusRequest() { JobIdentifiers = jobIdentifiers.Select(x => x.ToDto()).ToList() });

                return response?.CommunityTransitLookup?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Note the argument order: costing header first, then job. The request assigns them by
        /// name, so the order only matters to callers.
        /// </summary>
        public void LinkJobCostingHeaderToJob(IEntityIdentifier jobCostingHeaderIdentifier, IEntityIdentifier jobIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.LinkJobCostingHeaderToJob(new LinkJobCostingHeaderToJobRequest() { JobCostingHeaderIdentifier = jobCostingHeaderIdentifier.ToDto(), JobIdentifier = jobIdentifier.ToDto() });
            }
        }

        /// <summary>
        /// Sends both the job identifier and the job reference in one request.
        /// </summary>
        public IList<IEntityIdentifier> GetEntitiesRelatedToJob(IEntityIdentifier jobIdentifier, string jobReference)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetEntitiesRelatedToJob(new GetEntitiesRelatedToJobRequest() { JobIdentifier = jobIdentifier.ToDto(), JobReference = jobReference });
                // Null when either the reply or its identifier list is missing; the next line
                // turns that into an empty list.
                var returnValue = response?.AssociatedJobIdentifiers?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();

                return returnValue ?? new List<IEntityIdentifier>();
            }
        }

        public void UpdateJobCostingJobTaskIsCompletedState(IEntityIdentifier jobCostingHeaderIdentifier, bool isJobTaskComplete)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateJobCostingJobTaskCompletedState(new UpdateJobCostingJobTaskCompletedStateRequest()
                {
                    JobCostingHeaderIdentifier = jobCostingHeaderIdentifier.ToDto(),
                    JobTaskCompletedState = isJobTaskComplete
                });
            }
        }

        /// <summary>
        /// Child jobs of the given parent entity, mapped to job headers with the stored provider.
        /// </summary>
        public IList<IJobHeader> GetJobsLinkedToParent(IEntityIdentifier parentIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetJobsLinkedToParent(new GetJobsLinkedToParentRequest() { ParentIdentifier = parentIdentifier.ToDto() });
                // The null-conditional applies to AssociatedJobs, and a missing list gives an
                // empty result on the following line.
                var returnValue = response.AssociatedJobs?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();

                return returnValue ?? new List<IJobHeader>();
            }
        }

        /// <summary>
        /// Fire-and-forget from the caller's view: the reply is not read, and only exceptions
        /// report failure.
        /// </summary>
        public void RemoveJobCostingHeaderApportionedChargeLines(IEntityIdentifier jobIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.RemoveJobCostingHeaderApportionedChargeLines(new RemoveJobCostingHeaderApportionedChargeLinesRequest()
                {
                    JobIdentifier = jobIdentifier.ToDto()
                });
            }
        }

        /// <summary>
        /// Calls the GetAllExternalJobReferenceTypes operation, so the result is the list of
        /// reference types, not references on any job.
        /// </summary>
        public IList<IExternalJobReferenceType> GetAllExternalJobReferences()
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetAllExternalJobReferenceTypes(new GetAllExternalJobReferenceTypesRequest());
                // The null-coalescing fallback gives an empty list when the service returns no
                // types collection.
                return response.ExternalJobReferenceTypes?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() ?? new List<IExternalJobReferenceType>();
            }
        }

        /// <summary>
        /// Returns the type as mapped from the reply, or null when the reply carries none, rather
        /// than the object that was passed in.
        /// </summary>
        public IExternalJobReferenceType SaveExternalJobReference(IExternalJobReferenceType externalJobReferenceType)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.SaveExternalJobReferenceType(new SaveExternalJobReferenceTypeRequest()
                {
                    ExternalJobReferenceType = externalJobReferenceType.ToDto()
                });
                return response.ExternalJobReferenceType?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// The identifier is sent to the DeleteExternalJobReferenceType operation, so it names a
        /// reference type to delete.
        /// </summary>
        public void DeleteExternalJobReference(IEntityIdentifier externalReferenceToDelete)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.DeleteExternalJobReferenceType(new DeleteExternalJobReferenceTypeRequest()
                {
                    ExternalReferenceToDelete = externalReferenceToDelete.ToDto()
                });
            }
        }

        /// <summary>
        /// The request's JobHeader property takes the job's identifier DTO, not a full header.
        /// </summary>
        public IChargeableVolume GetChargeableVolume(IEntityIdentifier jobHeaderIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetChargeableVolume(new GetChargeableVolumeRequest()
                {
                    JobHeader = jobHeaderIdentifier.ToDto()
                });
                // Null when the reply or its ChargeableVolume is missing, so a job without a
                // stored volume can come back as null.
                return response?.ChargeableVolume?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// The whole volume object is converted with ToDto and sent; the reply is not read.
        /// </summary>
        public void SaveChargeableVolume(IChargeableVolume chargeableVolume)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.SaveChargeableVolume(new SaveChargeableVolumeRequest()
                {
                    ChargeableVolume = chargeableVolume.ToDto()
                });
            }
        }

        /// <summary>
        /// Lookup list with no input; empty list when nothing comes back.
        /// </summary>
        public IList<IVolumeConversion> GetVolumeConversions()
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetVolumeConversions(new GetVolumeConversionsRequest());
                // Null-conditional on both the reply and its list, so a null at either level falls
                // to the empty-list default below.
                var conversions = response?.VolumeConversions?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();
                return conversions ?? new List<IVolumeConversion>();
            }
        }

        /// <summary>
        /// Same pattern as GetVolumeConversions, applied to the volume codes operation.
        /// </summary>
        public IList<IVolumeCode> GetVolumeCodes()
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetVolumeCodes(new GetVolumeCodesRequest());
                var conversions = response?.VolumeCodes?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList();
                return conversions ?? new List<IVolumeCode>();
            }
        }

        /// <summary>
        /// Chargeable dimensions for one job, with the same empty-list fallback as the volume
        /// lookups.
        /// </summary>
        public IList<IChargeableDimension> GetChargeableDimensions(IEntityIdentifier jobEntityIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetChargeableDimensions(new GetChargeableDimensionsRequest() { JobHeader = jobEntityIdentifier.ToDto() });
                return response?.ChargeableDimensions != null ? response.ChargeableDimensions.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() : new List<IChargeableDimension>();
            }
        }

        /// <summary>
        /// latestCreatedOn is sent as given and may be null; the query is converted with ToDto in
        /// the same request.
        /// </summary>
        public IList<IJobFind> FindMatchingJobs(ISequoiaQuery query, DateTime? latestCreatedOn)
        {

            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.FindMatchingJobs(new FindMatchingJobsRequest() { LatestCreatedOn = latestCreatedOn, Query = query.ToDto()});
                // An empty list stands in when the reply has no Jobs collection.
                return response.Jobs?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() ?? new List<IJobFind>();
            }
        }

        /// <summary>
        /// All identifiers go in one request, and one report comes back per entry in the reply's
        /// JobReports.
        /// </summary>
        public IList<IJobReport> GetJobReport(IList<IEntityIdentifier> jobIdentifiers)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetJobReport(new GetJobReportRequest() { JobIdentifiers = jobIdentifiers.Select(x => x.ToDto()).ToList() });
                return response.JobReports?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() ?? new List<IJobReport>();
            }
        }

        public IList<JobSummary> GetJobSummaries(IList<IEntityIdentifier> jobIdentifiers)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetJobSummaries(new GetJobSummariesRequest() { JobIdentifiers = jobIdentifiers.Select(x => x.ToDto()).ToList() });

                // A null summary list gives an empty result instead of null.
                if (response.JobSummaries == null)
                    return new List<JobSummary>();

                return response.JobSummaries.Select(x =>
                {
                    // A new JobSummary is created for each DTO, so the returned list holds no
                    // references to the reply's objects.
                    var returnValue = new JobSummary();
                    // ValueInjecter's InjectFrom copies properties whose names and types match
                    // from the DTO into the new summary.
                    returnValue.InjectFrom(x);
                    return returnValue;
                }).ToList();
            }
        }

        /// <summary>
        /// Asks the service to print the job's report; nothing is returned to the caller.
        /// </summary>
        public void PrintJobReport(IEntityIdentifier jobHeaderIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.PrintJobReport(new PrintJobReportRequest() { JobHeaderIdentifier = jobHeaderIdentifier.ToDto() });
            }
        }

        /// <summary>
        /// suppressDocumentStoreEventPublication defaults to false and is sent to the service with
        /// the identifier in the request.
        /// </summary>
        public void GenerateJobReport(IEntityIdentifier jobHeaderIdentifier, bool suppressDocumentStoreEventPublication = false)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.GenerateJobReport(new GenerateJobReportRequest() { JobHeaderIdentifier = jobHeaderIdentifier.ToDto(), SuppressDocumentStoreEventPublication = suppressDocumentStoreEventPublication });
            }
        }

        /// <summary>
        /// Links a CDS declaration to a job in one call, with the declaration passed first.
        /// </summary>
        public void LinkCdsDeclarationToJob(IEntityIdentifier cdsDeclarationIdentifier, IEntityIdentifier jobIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.LinkCdsDeclarationToJob(new LinkCdsDeclarationToJobRequest() { CdsDeclarationIdentifier = cdsDeclarationIdentifier.ToDto(), JobIdentifier = jobIdentifier.ToDto() });
            }
        }

        /// <summary>
        /// Unlinking sends only the declaration identifier, with no job identifier.
        /// </summary>
        public void UnlinkCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UnlinkCdsDeclaration(new UnlinkCdsDeclarationRequest() { CdsDeclarationIdentifier = cdsDeclarationIdentifier.ToDto() });
            }
        }

        /// <summary>
        /// Returns identifiers for the declarations associated with the job, or an empty list when
        /// the reply or its list is null.
        /// </summary>
        public IList<IEntityIdentifier> GetFrontierTypeDeclarationsAssociatedToJob(IEntityIdentifier jobHeaderIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetFrontierTypeDeclarationsAssociatedToJob(new GetFrontierTypeDeclarationsAssociatedToJobRequest() { JobHeaderIdentifier = jobHeaderIdentifier.ToDto() });
                return response?.AssociatedDeclarations != null ? response.AssociatedDeclarations.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() : new List<IEntityIdentifier>();
            }
        }

        /// <summary>
        /// The query is converted once and sent; an empty list comes back when there is nothing to
        /// map.
        /// </summary>
        public IList<IUnassignedChiefDeclaration> GetUnassignedChiefDeclarations(ISequoiaQuery query)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetUnassignedChiefDeclarations(new GetUnassignedChiefDeclarationsRequest() { Query = query.ToDto()});
                return response?.UnassignedChiefDeclarations != null ? response.UnassignedChiefDeclarations.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() : new List<IUnassignedChiefDeclaration>();
            }
        }

        public FindJobsNotLinkedToAgentInventoryResult FindJobsNotLinkedToAgentInventory(ISequoiaQuery query, int nextPage)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.FindJobsNotLinkedToAgentInventory(new FindJobsNotLinkedToAgentInventoryRequest() { SequoiaQuery = query.ToDto(), NextPage = nextPage });
                return response.Result.ToDomain();
            }
        }

        /// <summary>
        /// Builds the paged result by hand, not through one mapper call on the whole result.
        /// </summary>
        public FindJobsNotLinkedToShipmentResult FindJobsNotLinkedToShipment(ISequoiaQuery query, int nextPage)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.FindJobsNotLinkedToShipment(new FindJobsNotLinkedToShipmentRequest() { SequoiaQuery = query.ToDto(), NextPage = nextPage });

                // When the reply or its Result is null, IsLastPage defaults to false and
                // UnassignedJobHeaders stays null, with no empty-list fallback, so callers must
                // allow a null list.
                return new FindJobsNotLinkedToShipmentResult()
                       {
                           IsLastPage = response?.Result?.IsLastPage ?? false,
                           UnassignedJobHeaders =
                               response?.Result?.UnassignedJobHeaders
                                        ?.Select(
                                            x => x.ToDomain()
                                        )
                                        .ToList()
                       };
            }
        }

        /// <summary>
        /// Sets the job task completion flag for a CDS declaration; mirrors the costing-header
        /// version above.
        /// </summary>
        public void UpdateCdsDeclarationJobTaskIsCompletedState(IEntityIdentifier cdsDeclarationIdentifier, bool isJobTaskComplete)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateCdsDeclarationJobTaskCompletedState(new UpdateCdsDeclarationJobTaskCompletedStateRequest() { CdsDeclarationIdentifier = cdsDeclarationIdentifier.ToDto(), JobTaskCompletedState = isJobTaskComplete });
            }
        }

        /// <summary>
        /// Identifiers of the safety and security declarations linked to the job; empty list when
        /// the reply or its list is null.
        /// </summary>
        public IList<IEntityIdentifier> GetSafetyAndSecurityDeclarationsLinkedToJob(IEntityIdentifier jobIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetSafetyAndSecurityDeclarationsLinkedToJob(new GetSafetyAndSecurityDeclarationsLinkedToJobRequest() { JobIdentifier = jobIdentifier.ToDto() });
                return response?.SafetyAndSecurityDeclarationIdentifiers != null ? response.SafetyAndSecurityDeclarationIdentifiers.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() : new List<IEntityIdentifier>();
            }
        }

        /// <summary>
        /// Links in one call; the job identifier comes first here, unlike the CDS link method.
        /// </summary>
        public void LinkSafetyAndSecurityDeclarationToJob(IEntityIdentifier jobIdentifier, IEntityIdentifier safetyAndSecurityDeclarationIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.LinkSafetyAndSecurityDeclarationToJob(new LinkSafetyAndSecurityDeclarationToJobRequest() { JobIdentifier = jobIdentifier.ToDto(), SafetyAndSecurityDeclarationIdentifier = safetyAndSecurityDeclarationIdentifier.ToDto() });
            }
        }

        /// <summary>
        /// Only the declaration identifier is sent; the job is not named in the request.
        /// </summary>
        public void UnlinkSafetyAndSecurityDeclarationFromJob(IEntityIdentifier safetyAndSecurityDeclarationIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UnlinkSafetyAndSecurityDeclarationFromJob(new UnlinkSafetyAndSecurityDeclarationFromJobRequest() { SafetyAndSecurityDeclarationIdentifier = safetyAndSecurityDeclarationIdentifier.ToDto() });
            }
        }

        /// <summary>
        /// Returns the linked job's identifier, or null when the reply or its JobIdentifier is
        /// null.
        /// </summary>
        public IEntityIdentifier GetJobLinkedWithSafetyAndSecurityDeclaration(IEntityIdentifier safetyAndSecurityEntityIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetJobLinkedWithSafetyAndSecurityDeclaration(new GetJobLinkedWithSafetyAndSecurityDeclarationRequest() { SafetyAndSecurityDeclarationIdentifier = safetyAndSecurityEntityIdentifier.ToDto() });
                return response?.JobIdentifier?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Unlike most list methods here, this returns null, not an empty list, when the reply or
        /// its headers are missing.
        /// </summary>
        public IList<UnassignedJobBySafetyAndSecurityDeclaration> GetJobsNotAssociatedWithSafetyAndSecurityDeclarations()
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetJobsNotAssociatedWithSafetyAndSecurityDeclarations(new GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsRequest());
                // Copies eight fields from each DTO into a new domain object by hand; a field
                // added to the DTO will not appear in the result until it is added here.
                return response?.UnassignedJobHeaders?.Select(x => new UnassignedJobBySafetyAndSecurityDeclaration()
                {
                    JobReference = x.JobReference,
                    JobHeaderId = x.JobHeaderId,
                    Origin = x.Origin,
                    Destination = x.Destination,
                    Customer = x.Customer,
                    Consignee = x.Consignee,
                    Consignor = x.Consignor,
                    Packages = x.Packages
                }).ToList();
            }
        }

        /// <summary>
        /// Links an ICS declaration to the job, with the job identifier first, like the safety and
        /// security link.
        /// </summary>
        public void LinkIcsDeclarationToJob(IEntityIdentifier jobIdentifier, IEntityIdentifier icsDeclarationIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.LinkIcsDeclarationToJob(new LinkIcsDeclarationToJobRequest() { JobIdentifier = jobIdentifier.ToDto(), IcsDeclarationIdentifier = icsDeclarationIdentifier.ToDto() });
            }
        }

        /// <summary>
        /// Unlinking needs only the ICS declaration identifier.
        /// </summary>
        public void UnlinkIcsDeclarationFromJob(IEntityIdentifier icsDeclarationIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UnlinkIcsDeclarationFromJob(new UnlinkIcsDeclarationFromJobRequest() { IcsDeclarationIdentifier = icsDeclarationIdentifier.ToDto() });
            }
        }

        /// <summary>
        /// Returns the job identifier for the ICS declaration, or null when the reply or its
        /// JobIdentifier is missing.
        /// </summary>
        public IEntityIdentifier GetJobLinkedWithIcsDeclaration(IEntityIdentifier icsEntityIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetJobLinkedWithIcsDeclaration(new GetJobLinkedWithIcsDeclarationRequest() { IcsDeclarationIdentifier = icsEntityIdentifier.ToDto() });
                return response?.JobIdentifier?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Sets a job task's completion state, with the task found through the entity it is
        /// associated with rather than a task id.
        /// </summary>
        public void SetCompletionStateOfJobTask(IEntityIdentifier associatedEntity, bool isCompleted)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.SetCompletionStateOfJobTask(new SetCompletionStateOfJobTaskRequest() { AssociatedEntity = associatedEntity.ToDto(), IsCompleted = isCompleted });
            }
        }

        /// <summary>
        /// The job header is passed first, and both identifiers are converted with ToDto in one
        /// request.
        /// </summary>
        public void LinkCdsOfflineImportDeclarationToJob(IEntityIdentifier jobHeaderIdentifier, IEntityIdentifier offlineImportDeclarationIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.LinkCdsOfflineImportDeclarationToJob(new LinkCdsOfflineImportDeclarationToJobRequest() {JobHeaderIdentifier = jobHeaderIdentifier.ToDto(), CdsOfflineImportDeclarationIdentifier = offlineImportDeclarationIdentifier.ToDto()});
            }
        }

        /// <summary>
        /// Only the offline import declaration's identifier is sent to unlink it.
        /// </summary>
        public void UnlinkCdsOfflineImportDeclarationFromJob(IEntityIdentifier offlineImportDeclarationIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UnlinkCdsOfflineImportDeclarationFromJob(new UnlinkCdsOfflineImportDeclarationFromJobRequest() { CdsOfflineImportDeclarationIdentifier = offlineImportDeclarationIdentifier.ToDto() });
            }
        }

        /// <summary>
        /// Null when the service reports no linked job for this offline import declaration.
        /// </summary>
        public IEntityIdentifier GetJobLinkedWithCdsOfflineImportDeclaration(IEntityIdentifier cdsOfflineImportDeclaration)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetJobLinkedWithCdsOfflineImportDeclaration(new GetJobLinkedWithCdsOfflineImportDeclarationRequest() { CdsOfflineImportDeclarationIdentifier = cdsOfflineImportDeclaration.ToDto() });
                return response?.JobIdentifier?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Returns job reference strings, not identifiers, for jobs containing the given
        /// consignment number.
        /// </summary>
        public IList<string> GetJobsContainingUcn(string uniqueConsignmentNumber)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetJobsContainingUcn(new GetJobsContainingUcnRequest() { UniqueConsignmentNumber = uniqueConsignmentNumber});
                // ToList copies the reply's references into a new list; if the reply or its
                // references are null, the result is null, not empty.
                return response?.JobReferences?.ToList();
            }
        }

        /// <summary>
        /// Unlinks a header by its own identifier; no job identifier is part of the request.
        /// </summary>
        public void UnlinkDepHeaderFromJob(IEntityIdentifier depHeaderIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UnlinkDepHeaderFromJob(new UnlinkDepHeaderFromJobRequest() { DepHeaderIdentifier = depHeaderIdentifier.ToDto() });
            }
        }

        /// <summary>
        /// Takes the job identifier and sends it in one request; the reply is not read.
        /// </summary>
        public void DisassociateJobDucrsFromShipment(IEntityIdentifier jobIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.DisassociateJobDucrsFromShipment(new DisassociateJobDucrsFromShipmentRequest() { JobIdentifier = jobIdentifier.ToDto() });
            }
        }

        /// <summary>
        /// Paged lookup where nextPage picks the page, sent with the converted query in one
        /// request.
        /// </summary>
        public GetAvailableJobsForCtcMovementResult GetAvailableJobsForCtcMovement(ISequoiaQuery query, int nextPage)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetAvailableJobsForCtcMovement(new GetAvailableJobsForCtcMovementRequest() { SequoiaQuery = query.ToDto(), NextPage = nextPage });
                // IsLastPage is read straight from the reply, and a missing header list becomes an
                // empty list. Each DTO is copied field by field into a JobHeaderForCtcMovement.
                return new GetAvailableJobsForCtcMovementResult()
                {
                    IsLastPage = response.IsLastPage,
                    UnassignedJobHeaders = response.UnassignedJobHeaders?.Select(dto => new JobHeaderForCtcMovement()
                                                                                        {
                                                                                            CustomerName = dto.CustomerName,
                                                                                            CustomerShortCode = dto.CustomerShortCode,
                                                                                            Destination = dto.Destination,
                                                                                            JobHeaderId = dto.JobHeaderId,
                                                                                            JobReference = dto.JobReference,
                                                                                            JobType = dto.JobType,
                                                                                            Origin = dto.Origin
                                                                                        }).ToList() ?? new List<JobHeaderForCtcMovement>()
                };
            }
        }

        /// <summary>
        /// The request fields are set by name, so filling the declaration before the job header
        /// makes no difference.
        /// </summary>
        public void LinkCdsOfflineExportDeclarationToJob(IEntityIdentifier jobHeaderIdentifier, IEntityIdentifier offlineExportDeclarationIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.LinkCdsOfflineExportDeclarationToJob(new LinkCdsOfflineExportDeclarationToJobRequest() { CdsOfflineExportDeclarationIdentifier = offlineExportDeclarationIdentifier.ToDto(), JobHeaderIdentifier = jobHeaderIdentifier.ToDto() });
            }
        }

        /// <summary>
        /// Null when no job is linked to the offline export declaration or the reply is missing.
        /// </summary>
        public IEntityIdentifier GetJobLinkedWithCdsOfflineExportDeclaration(IEntityIdentifier cdsOfflineExportDeclaration)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetJobLinkedWithCdsOfflineExportDeclaration(new GetJobLinkedWithCdsOfflineExportDeclarationRequest() { CdsOfflineExportDeclarationIdentifier = cdsOfflineExportDeclaration.ToDto() });
                return response?.JobIdentifier?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Mirrors the offline import unlink: only the export declaration identifier is sent.
        /// </summary>
        public void UnlinkCdsOfflineExportDeclarationFromJob(IEntityIdentifier offlineExportDeclarationIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UnlinkCdsOfflineExportDeclarationFromJob(new UnlinkCdsOfflineExportDeclarationFromJobRequest() { CdsOfflineExportDeclarationIdentifier = offlineExportDeclarationIdentifier.ToDto() });
            }
        }
    }
}
