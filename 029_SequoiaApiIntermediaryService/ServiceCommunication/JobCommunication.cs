namespace CYRETIX.Sequoia.Api.IntermediaryService.Common.ServiceCommunication
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Api.Common.IntermediaryService;
    using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
    using CYRETIX.Sequoia.Api.IntermediaryService.Common.Mapping;
    using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;

    /// <summary>
    /// Provides methods for communicating with Sequoia via the API Intermediary Service in respect of Job information.
    /// </summary>
    public class JobCommunication : ApiCommunicationBase
    {
        /// <summary>
        /// The _logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Stores a Jobs information in Sequoia via the API Intermediary Service.
        /// </summary>
        /// <param name="sequoiaApiRequests">
        /// The sequoia Api Requests.
        /// </param>
        /// <param name="apiIntermediaryMessageProcessor">
        /// The api intermediary message processor.
        /// </param>
        /// <param name="transactionId">
        /// The transaction id.
        /// </param>
        /// <param name="impersonationContext">
        /// The Impersonation Context.
        /// </param>
        /// <returns>
        /// The reference of the job stored in Sequoia.
        /// </returns>
        public string StoreJob(IEnumerable<SequoiaRequest> sequoiaApiRequests, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, string impersonationContext)
        {
            var jobs = sequoiaApiRequests.Where(x => x.RootSchemaType == SupportedRootSchemaTypes.Job).ToArray();
            if (jobs.Length != 1)
            {
                Logger.Info("No Job information to store.");
                return string.Empty;
            }

            var job = jobs[0];

            var updateJobRequest = this.MakeIntermediaryServiceRequest(transactionId, job, "UpdateJob", impersonationContext);
            var response = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(updateJobRequest));
            var updateResponse = GetSequoiaApiResponse(response);

            if (updateResponse.Errors == null || updateResponse.Errors.Count == 0)
            {
                Logger.Info("Job updated");
                return updateResponse.ReturnValue;
            }

            if (!updateResponse.Errors.ContainsError("Unable to find job to update from the reference provided"))
            {
                LogResponseErrorsAndThrow(updateResponse.Errors, Logger);
                return string.Empty;
            }

            var createJobRequest = this.MakeIntermediaryServiceRequest(transactionId, job, "CreateJob", impersonationContext);
            response = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(createJobRequest));
            var createResponse = GetSequoiaApiResponse(response);

            if (createResponse.Errors != null && createResponse.Errors.Count > 0)
            {
                LogResponseErrorsAndThrow(createResponse.Errors, Logger);
                return string.Empty;
            }

            Logger.Info("Job created");
            return createResponse.ReturnValue;
        }

        /// <summary>
        /// Deletes a job from Sequoia via the API Intermediary Service.
        /// </summary>
        /// <param name="sequoiaApiRequests">
        /// The sequoia API requests.
        /// </param>
        /// <param name="apiIntermediaryMessageProcessor">
        /// The api intermediary message processor.
        /// </param>
        /// <param name="transactionId">
        /// The transaction id.
        /// </param>
        /// <param name="throwOnException">
        /// The throw On Exception.
        /// </param>
        /// <param name="impersonationContext">
        /// The impersonation context.
        /// </param>
        public void DeleteJob(IEnumerable<SequoiaRequest> sequoiaApiRequests, IApiIntermediaryMessageProcessor apiIntermediaryMessageProcessor, string transactionId, bool throwOnException, string impersonationContext)
        {
            var deleteRequests = sequoiaApiRequests.Where(x => x.RootSchemaType == SupportedRootSchemaTypes.JobIdentifier).ToArray();

            if (deleteRequests.Length == 0)
            {
                Logger.Info("No delete job request available to send.");
                return;
            }

            var deleteJobRequest = deleteRequests[0];

            var request = this.MakeIntermediaryServiceRequest(transactionId, deleteJobRequest, "DeleteJob", impersonationContext);
            var response = apiIntermediaryMessageProcessor.Process(this.SerializeObjectToXml(request));
            var sequoiaSaveResponse = GetSequoiaApiResponse(response);

            if (sequoiaSaveResponse.Errors == null || sequoiaSaveResponse.Errors.Count == 0)
            {
                Logger.Info("Job Deleted");
            }
            else if (!throwOnException)
            {
                LogResponseErrors(sequoiaSaveResponse.Errors, Logger);
            }
            else
            {
                LogResponseErrorsAndThrow(sequoiaSaveResponse.Errors, Logger);
            }
        }
    }
}
