/*
 * Implements one part of the IJobService contract on the partial JobServiceProxy class, covering
 * job summaries, job reports, lookups by Ucn, declaration linking and unlinking, searches for
 * unlinked jobs and job task completion. Every method here returns null without reading its
 * request or calling other code, so callers must check the response for null before using it.
 */
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class JobServiceProxy : IJobService
    {
        /// <summary>
        /// The request is never read, so null comes back even when request itself is null, and no
        /// argument exception is raised.
        /// </summary>
        public GetJobSummariesResponse GetJobSummaries(GetJobSummariesRequest request)
        {
            return null;
        }

        public PrintJobReportResponse PrintJobReport(PrintJobReportRequest request)
        {
            return null;
        }

        public GenerateJobReportResponse GenerateJobReport(GenerateJobReportRequest request)
        {
            return null;
        }

        public GetJobsContainingUcnResponse GetJobsContainingUcn(GetJobsContainingUcnRequest request)
        {
            return null;
        }

        /// <summary>
        /// Returns null without linking anything and changes no state on the proxy, so the response
        /// gives the caller no success or failure indication.
        /// </summary>
        public LinkCdsDeclarationToJobResponse LinkCdsDeclarationToJob(LinkCdsDeclarationToJobRequest request)
        {
            return null;
        }

        public UnlinkCdsDeclarationResponse UnlinkCdsDeclaration(UnlinkCdsDeclarationRequest request)
        {
            return null;
        }

        public GetFrontierTypeDeclarationsAssociatedToJobResponse GetFrontierTypeDeclarationsAssociatedToJob(GetFrontierTypeDeclarationsAssociatedToJobRequest request)
        {
            return null;
        }

        public GetUnassignedChiefDeclarationsResponse GetUnassignedChiefDeclarations(GetUnassignedChiefDeclarationsRequest request)
        {
            return null;
        }

        public FindJobsNotLinkedToAgentInventoryResponse FindJobsNotLinkedToAgentInventory(FindJobsNotLinkedToAgentInventoryRequest request)
        {
            return null;
        }

        public FindJobsNotLinkedToShipmentResponse FindJobsNotLinkedToShipment(FindJobsNotLinkedToShipmentRequest request)
        {
            return null;
        }

        /// <summary>
        /// No completion state is recorded, so repeated calls with the same request give the same
        /// null result.
        /// </summary>
        public SetCompletionStateOfJobTaskResponse SetCompletionStateOfJobTask(SetCompletionStateOfJobTaskRequest request)
        {
            return null;
        }

        public LinkCdsOfflineImportDeclarationToJobResponse LinkCdsOfflineImportDeclarationToJob(LinkCdsOfflineImportDeclarationToJobRequest request)
        {
            return null;
        }

        public LinkCdsOfflineExportDeclarationToJobResponse LinkCdsOfflineExportDeclarationToJob(LinkCdsOfflineExportDeclarationToJobRequest request)
        {
            return null;
        }

        public UnlinkCdsOfflineImportDeclarationFromJobResponse UnlinkCdsOfflineImportDeclarationFromJob(UnlinkCdsOfflineImportDeclarationFromJobRequest request)
        {
            return null;
        }

        /// <summary>
        /// A caller gets null for every declaration here, whether or not a job is linked to it.
        /// </summary>
        public GetJobLinkedWithCdsOfflineImportDeclarationResponse GetJobLinkedWithCdsOfflineImportDeclaration(GetJobLinkedWithCdsOfflineImportDeclarationRequest request)
        {
            return null;
        }
    }
}
