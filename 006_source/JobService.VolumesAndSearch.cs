/*
 * Exposes job service operations for external job reference types, chargeable volumes, volume
 * codes, conversions and dimensions, and job search, summaries and reports. Each public operation
 * hands its request to a like-named private method and returns that method's response unchanged.
 * Only deleting a reference type, saving a chargeable volume and printing a job report require a
 * transaction scope. The private helpers do four jobs: they remove apportioned charge lines only
 * when Job Costing is licensed, publish a lookup cache invalidation, check reference type codes
 * for clashes, and save a volume by replacing any existing one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Legacy.Contracts;
using CYRETIX.Sequoia.JobService.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Licence;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.JobService
{
    public partial class JobService : IJobService
    {
        /// <summary>
        /// Reads the licence first, and only when the Job Costing module is listed does it look up
        /// the job's costing header and delete that header's apportioned charge lines. When the
        /// module is absent or the job has no costing header, the method returns without deleting
        /// anything.
        /// </summary>
        private void RemoveJobCostingHeaderApportionedChargeLines(IEntityIdentifier jobIdentifier)
        {
            // check to see if Job Costing is licenced
            var sequoiaLicence = LicenceServiceClient.GetLicence();
            // A null licence or a null ModuleNames list counts as unlicensed through the
            // null-conditional check. The match ignores case, so a module named "job costing" also
            // passes.
            if (sequoiaLicence?.ModuleNames == null || !sequoiaLicence.ModuleNames.Any(x => x.Equals("Job Costing", StringComparison.OrdinalIgnoreCase)))
            {
                Logger.Debug(x => x.Message("Job costing is not licensed for this organisation. No need to attempt to delete apportioned chargelines"));
                return;
            }

            // The costing client is requested from the factory on every call and is not cached,
            // unlike the lazily held clients on the service's properties.
            var jobCostingService = m_ServiceClientFactory.GetServiceClient<IJobCostingServiceClient>();

            Logger.Debug(x => x.Message("Invoking job costing service to get job costing header associated to jobID: [{0}]", jobIdentifier.Id));
            var jobCostingHeader = jobCostingService.GetJobCostingHeader(jobIdentifier);

            // A null header means the job has no costing header, so nothing is deleted and no
            // error is raised.
            if (jobCostingHeader != null)
            {
                Logger.Debug(string.Format("About to call DeleteApportionedChargeLines for jobCostingHeaderId[{0}]", jobCostingHeader.Id));
               // The delete call takes an identifier typed as IJobCostingHeader, built from the
               // fetched header's Id, rather than the header object itself.
               var jobCostingHeaderIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(jobCostingHeader.Id);
                jobCostingService.DeleteApportionedChargeLines(jobCostingHeaderIdentifier);
            }
        }

        /// <summary>
        /// Runs without requiring a transaction scope, and returns whatever
        /// ListExternalJobReferenceTypes produces.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetAllExternalJobReferenceTypesResponse GetAllExternalJobReferenceTypes(GetAllExternalJobReferenceTypesRequest request)
        {
            return ListExternalJobReferenceTypes(request); // another version's body stood here; built from JobService.ReferenceTypesAndVolumes.cs
        }

        /// <summary>
        /// Saving runs without a required transaction scope, whereas deleting a reference type
        /// requires one.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public SaveExternalJobReferenceTypeResponse SaveExternalJobReferenceType(SaveExternalJobReferenceTypeRequest request)
        {
            return UpsertExternalJobReferenceType(request); // another version's body stood here; built from JobService.ReferenceTypesAndVolumes.cs
        }

        /// <summary>
        /// Wraps the IExternalJobReferenceTypeLookup type in an InvalidateCacheArgs, serializes it
        /// to XML and passes it to PublishMessageSync together with the strings "JobService",
        /// "multicast" and "InvalidateLookupCache".
        /// </summary>
        private void ClearExternalJobReferenceTypeLookupCache()
        {
            var message = new InvalidateCacheArgs(typeof(IExternalJobReferenceTypeLookup));
            var messageXml = m_XmlSerialization.SerializeObjectToXml(message);

            // TFS 45935 Added call to PublishMessageSync so that it can invalidate the correct cache  
            m_PublisherServiceClient.PublishMessageSync("JobService", "multicast", messageXml, "InvalidateLookupCache");
        }

        /// <summary>
        /// Returns false only when another record, one with a different JobReferenceTypeId, already
        /// uses the same Code. For example, with existing {Id 1, "A"} and {Id 2, "B"}, editing Id 1
        /// with Code "A" gives true because its own row is ignored, while editing Id 1 with Code
        /// "B" gives false. An empty list always gives true.
        /// </summary>
        private bool DetermineIfRecordBeingEditedCanBeUpdated(IList<IExternalJobReferenceTypeData> existingExternalReferences, IExternalJobReferenceType externalJobReferenceType)
        {
            return
                !existingExternalReferences.Any(
                    x =>
                    x.JobReferenceTypeId != externalJobReferenceType.Id && x.Code == externalJobReferenceType.Code);
        }

        /// <summary>
        /// Requires a transaction scope, so the delete runs inside one.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteExternalJobReferenceTypeResponse DeleteExternalJobReferenceType(DeleteExternalJobReferenceTypeRequest request)
        {
            return DeleteExternalJobReferenceType2(request); // another version's body stood here; built from JobService.ReferenceTypesAndVolumes.cs
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetChargeableVolumeResponse GetChargeableVolume(GetChargeableVolumeRequest request)
        {
            return GetChargeableVolumeForJob(request); // another version's body stood here; built from JobService.ReferenceTypesAndVolumes.cs
        }

        /// <summary>
        /// Requires a transaction scope, unlike the read operation above it.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveChargeableVolumeResponse SaveChargeableVolume(SaveChargeableVolumeRequest request)
        {
            return StoreChargeableVolume(request); // another version's body stood here; built from JobService.ReferenceTypesAndVolumes.cs
        }

        /// <summary>
        /// Keeps at most one chargeable volume per job header along this path. Any volume already
        /// stored for the parent header is deleted before the new one is inserted, so calling it
        /// twice for one header leaves only the second volume.
        /// </summary>
        private void SaveVolume(IChargeableVolume chargeableVolume)
        {
            // Uses the header id taken from the volume's Parent to find the volume that is already
            // stored.
            var headerId = chargeableVolume.Parent.Id;

            var existingVolume = m_JobDataProvider.GetChargeableVolumeForJobHeader(headerId);

            if (existingVolume != null)
            {
                //TFS 74587:Delete the chargeable volumes
                m_JobDataProvider.DeleteChargeableVolume(existingVolume.ChargeableVolumeId);
            }
            // Converts the domain volume to its data form before inserting it against the header.
            var volumeData = chargeableVolume.ToData();
            m_JobDataProvider.InsertChargeableVolumeForJobHeader(volumeData);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetVolumeConversionsResponse GetVolumeConversions(GetVolumeConversionsRequest request)
        {
            return ListVolumeConversions(request); // another version's body stood here; built from JobService.ReferenceTypesAndVolumes.cs
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetVolumeCodesResponse GetVolumeCodes(GetVolumeCodesRequest request)
        {
            return ListVolumeCodes(request); // another version's body stood here; built from JobService.ReferenceTypesAndVolumes.cs
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetChargeableDimensionsResponse GetChargeableDimensions(GetChargeableDimensionsRequest request)
        {
            return ListChargeableDimensions(request); // another version's body stood here; built from JobService.ReferenceTypesAndVolumes.cs
        }

        /// <summary>
        /// The search and report operations below forward their requests in the same way. Only
        /// PrintJobReport requires a transaction scope.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public FindMatchingJobsResponse FindMatchingJobs(FindMatchingJobsRequest request)
        {
            return FindMatchingJobs2(request); // another version's body stood here; built from JobService.JobReports.cs
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobReportResponse GetJobReport(GetJobReportRequest request)
        {
            return FetchJobReportData(request); // another version's body stood here; built from JobService.JobReports.cs
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobSummariesResponse GetJobSummaries(GetJobSummariesRequest request)
        {
            return ListJobSummaries(request); // another version's body stood here; built from JobService.JobReports.cs
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public PrintJobReportResponse PrintJobReport(PrintJobReportRequest request)
        {
            return PrintJobReportDocument(request); // another version's body stood here; built from JobService.JobReports.cs
        }
    }
}
