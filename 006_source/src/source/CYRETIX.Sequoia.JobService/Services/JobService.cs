using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.ExceptionHandling.FaultExceptions;
using CYRETIX.Sequoia.Common.Domain.EntityDiscovery;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.FactoryGateways;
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
using CYRETIX.Sequoia.Common.Domain.Entities.Booking;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.JobService
{
    public partial class JobService : IJobService
    {
        private void RemoveJobCostingHeaderApportionedChargeLines(IEntityIdentifier jobIdentifier)
        {
            // check to see if Job Costing is licenced
            var sequoiaLicence = LicenceServiceClient.GetLicence();
            if (sequoiaLicence?.ModuleNames == null || !sequoiaLicence.ModuleNames.Any(x => x.Equals("Job Costing", StringComparison.OrdinalIgnoreCase)))
            {
                Logger.Debug(x => x.Message("Job costing is not licensed for this organisation. No need to attempt to delete apportioned chargelines"));
                return;
            }

            var jobCostingService = m_ServiceClientFactory.GetServiceClient<IJobCostingServiceClient>();

            Logger.Debug(x => x.Message("Invoking job costing service to get job costing header associated to jobID: [{0}]", jobIdentifier.Id));
            var jobCostingHeader = jobCostingService.GetJobCostingHeader(jobIdentifier);

            if (jobCostingHeader != null)
            {
                Logger.Debug(string.Format("About to call DeleteApportionedChargeLines for jobCostingHeaderId[{0}]", jobCostingHeader.Id));
               var jobCostingHeaderIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(jobCostingHeader.Id);
                jobCostingService.DeleteApportionedChargeLines(jobCostingHeaderIdentifier);
            }
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetAllExternalJobReferenceTypesResponse GetAllExternalJobReferenceTypes(GetAllExternalJobReferenceTypesRequest request)
        {
            Logger.Debug(() => $"Invoking datacontract to get all external job reference types");

            var externalJobReferenceTypes = DataProvider.GetAllExternalJobReferenceTypes();

            var response = new GetAllExternalJobReferenceTypesResponse
                               {
                                   ExternalJobReferenceTypes = externalJobReferenceTypes.ToList()
                               };

            Logger.Debug(() => $"End of GetAllExternalJobReferenceTypes()");

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public SaveExternalJobReferenceTypeResponse SaveExternalJobReferenceType(SaveExternalJobReferenceTypeRequest request)
        {
            string validationErrors;
            var result = true;

            Logger.Debug(() => $"SaveExternalJobReferenceType service called - Validating the external job reference type {request.ExternalJobReferenceType.ToJson()} to update");
            
            var existingExternalReferences = DataProvider.GetAllExternalJobReferenceTypes();

            var isValidExternalJobReferenceType = request.ExternalJobReferenceType.TryValidate(out validationErrors) && DetermineIfRecordBeingEditedCanBeUpdated(existingExternalReferences, request.ExternalJobReferenceType);

            if (isValidExternalJobReferenceType)
            {
                Logger.Debug(() => $"Saving the external job reference type: {request.ExternalJobReferenceType.Code}");

                result = DataProvider.SaveExternalJobReferenceType(request.ExternalJobReferenceType);

                //TFS 36644: Ensures cache is cleared on the job services for each node
                ClearExternalJobReferenceTypeLookupCache();
            }
            else
            {
                Logger.Debug(() => $"ExternalJobReferenceType: {request.ExternalJobReferenceType.Code} is invalid so will not be saved. Validation errors are: [{validationErrors}]");
                Logger.Debug(() => $"SaveExternalJobReferenceType service completed - No external job reference type saved");
            }

            return new SaveExternalJobReferenceTypeResponse { Result = result, ValidationMessage = validationErrors };
        }

        private void ClearExternalJobReferenceTypeLookupCache()
        {
            var message = new InvalidateCacheArgs(typeof(IExternalJobReferenceTypeLookup));
            var messageXml = m_XmlSerialization.SerializeObjectToXml(message);

            // TFS 45935 Added call to PublishMessageSync so that it can invalidate the correct cache  
            m_PublisherServiceClient.PublishMessageSync("JobService", "multicast", messageXml, "InvalidateLookupCache");
        }

        private bool DetermineIfRecordBeingEditedCanBeUpdated(IList<IExternalJobReferenceTypeData> existingExternalReferences, IExternalJobReferenceType externalJobReferenceType)
        {
            return
                !existingExternalReferences.Any(
                    x =>
                    x.JobReferenceTypeId != externalJobReferenceType.Id && x.Code == externalJobReferenceType.Code);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteExternalJobReferenceTypeResponse DeleteExternalJobReferenceType(DeleteExternalJobReferenceTypeRequest request)
        {
            Logger.Debug(() => $"Deleting external job reference type with id: [{request.ExternalJobReferenceTypeId}]");

            var result = DataProvider.DeleteExternalJobReferenceType(request.ExternalJobReferenceTypeId);
            
            //TFS 36644: Ensures cache is cleared on the job services for each node
            ClearExternalJobReferenceTypeLookupCache();

            return new DeleteExternalJobReferenceTypeResponse { Result = result };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetChargeableVolumeResponse GetChargeableVolume(GetChargeableVolumeRequest request)
        {
            Logger.Debug(() => $"GetChargeableVolume service called - retrieving volumes for headerIdentifier[{request.HeaderIdentifier}], repositoryIdentifier[{request.RepositoryIdentifier}]");

            var volumes = DataProvider.GetChargeableVolumeForJobHeader(request.HeaderIdentifier.Id);

            var response = new GetChargeableVolumeResponse { ChargeableVolume = volumes };

            Logger.Debug(() => $"GetChargeableVolume service completed - retrieving volumes for headerIdentifier[{request.HeaderIdentifier}], repositoryIdentifier[{request.RepositoryIdentifier}]");
            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveChargeableVolumeResponse SaveChargeableVolume(SaveChargeableVolumeRequest request)
        {
            Logger.Debug(() => $"SaveVolume service called - volumes for job header[{request.ChargeableVolume.ParentIdentifier}]");

            SaveVolume(request.ChargeableVolume);

            var response = new SaveChargeableVolumeResponse();

            Logger.Debug(() => $"SaveVolume service completed - volumes for job header[{request.ChargeableVolume.ParentIdentifier}]");
            return response;
        }

        private void SaveVolume(IChargeableVolume chargeableVolume)
        {
            var headerId = chargeableVolume.Parent.Id;

            var existingVolume = m_JobDataProvider.GetChargeableVolumeForJobHeader(headerId);

            if (existingVolume != null)
            {
                //TFS 74587:Delete the chargeable volumes
                m_JobDataProvider.DeleteChargeableVolume(existingVolume.ChargeableVolumeId);
            }
            var volumeData = chargeableVolume.ToData();
            m_JobDataProvider.InsertChargeableVolumeForJobHeader(volumeData);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetVolumeConversionsResponse GetVolumeConversions(GetVolumeConversionsRequest request)
        {
            var units = DataProvider.GetVolumeConversionInformation();
            return new GetVolumeConversionsResponse { Conversions = units.ToList() };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetVolumeCodesResponse GetVolumeCodes(GetVolumeCodesRequest request)
        {
            var volumeCodes = DataProvider.GetVolumeCodes(request.PopulatePropertyDescriptions, request.Filter);
            return new GetVolumeCodesResponse { VolumeCodes = volumeCodes.ToList() };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetChargeableDimensionsResponse GetChargeableDimensions(GetChargeableDimensionsRequest request)
        {
            var volumes = DataProvider.GetChargeableVolumeForJobHeader(request.HeaderIdentifier.Id);

            if (volumes != null && volumes.IsCalculated && request.RecalculateIfDirty)
            {
                volumes = LegacyJobServiceClient.GetChargeableDimensions(new DataContracts.GetChargeableDimensionsRequest
                    {
                        HeaderIdentifier = request.HeaderIdentifier,
                        RepositoryIdentifier = request.RepositoryIdentifier,
                        RecalculateIfDirty = request.RecalculateIfDirty
                    }).ChargeableVolume;
            }

            return new GetChargeableDimensionsResponse { ChargeableVolume = volumes };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public FindMatchingJobsResponse FindMatchingJobs(FindMatchingJobsRequest request)
        {
            Logger.Debug(() => $"FindMatchingJobs service called for criteria: [{request.Criteria.ToJson()}]");
            var matchingJobKeys = DataProvider.FindMatchingJobs(request.Criteria);
            return new FindMatchingJobsResponse { CollectionOfIJobMatchingJobKey = matchingJobKeys };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobReportResponse GetJobReport(GetJobReportRequest request)
        {
            var jobReport = DataProvider.GetJobReport(request.ReportIdentifier.Id, request.FilterBy.ToData()) ?? new JobReportData();

            var reportXml = MakeEmptyStringIfNull(jobReport.Xml);
            var reportXsl = MakeEmptyStringIfNull(jobReport.Xsl);

            return new GetJobReportResponse { Xml = reportXml, Xsl = reportXsl };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobSummariesResponse GetJobSummaries(GetJobSummariesRequest request)
        {
            var jobSummaries = DataProvider.GetJobSummaries(request.Comparisons);

            return new GetJobSummariesResponse { Results = jobSummaries.ToList() };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public PrintJobReportResponse PrintJobReport(PrintJobReportRequest request)
        {
            var parameters = new JobPrintParameters
                                 {
                                     RecepientKeys = request.RecepientKeys,
                                     WaitForJobPrintToFinish = request.WaitForJobPrintToFinish,
                                     MessageType = request.ExtendedProperties.NotNull("request.ExtendedProperties is null")[Properties.MessageType],
                                     UseJobLocale = Convert.ToBoolean(request.ExtendedProperties["UseJobLocale"] ?? false)
                                 };

            //TFS 58398:To print the report with translation/locale
            JobPrintedEventArgs jobPrintEventArgs = DataProvider.PrintWithArtwork(request.ReportIdentifier, request.IncludePrecursors, parameters, request.FilterBy.ToData());

            if (jobPrintEventArgs.CurrentPrinterStatus == JobPrintStatus.CriticalError)
            {
                Logger.Error($"Job Print has critically failed to complete: [{jobPrintEventArgs.FullErrorText}]");
                throw new JobServiceFault(jobPrintEventArgs.FullErrorText);
            }

            string base64EncodedJobReportAndKey = MakeEmptyStringIfNull(jobPrintEventArgs.PrintableRepresentation);
            return new PrintJobReportResponse
                       {
                           ResultXml = base64EncodedJobReportAndKey,
                           JobPrinted = (jobPrintEventArgs.CurrentPrinterStatus >= JobPrintStatus.Idle),
                           JobSaved = (jobPrintEventArgs.CurrentPrinterStatus >= JobPrintStatus.CheckingJob),
                           Text = jobPrintEventArgs.Text,
                           TextPages = jobPrintEventArgs.TextPages,
                           PostScript = jobPrintEventArgs.PostScript,
                           Descriptor = jobPrintEventArgs.Descriptor,
                           Barcodes = jobPrintEventArgs.Barcodes
                       };
        }
    }
}
