/*
 * Implements fourteen IJobService operations that link, unlink, update task state and look up
 * declarations and other entities against jobs. Every method carries the
 * IJobServiceExceptionHandlerAspect and HttpWcfRequestResponseHandlerAspect attributes, and its
 * body alone returns null. Whatever reaches the caller beyond null therefore comes from those
 * attributes. The methods keep no shared state, and none depends on another being called first.
 */
using System.ServiceModel;

using PostSharp.Aspects;

using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies {          
    public partial class JobServiceProxy : IJobService {
        /// <summary>
        /// Both attributes appear on every method in this file, so a change to either aspect
        /// reaches all fourteen operations at once.
        /// </summary>
        [IJobServiceExceptionHandlerAspect]
        [HttpWcfRequestResponseHandlerAspect]
        public UnlinkDepHeaderFromJobResponse UnlinkDepHeaderFromJob(UnlinkDepHeaderFromJobRequest request) {

            // The request is never read. The local is set to null and returned, which compiles
            // only because the response type is a reference or nullable type, and the same holds
            // for every response type in this file.
            UnlinkDepHeaderFromJobResponse rslt=null;
            return rslt;
        }

        [IJobServiceExceptionHandlerAspect]
        [HttpWcfRequestResponseHandlerAspect]
        public DisassociateJobDucrsFromShipmentResponse DisassociateJobDucrsFromShipment(DisassociateJobDucrsFromShipmentRequest request) {

            DisassociateJobDucrsFromShipmentResponse rslt=null;
            return rslt;
        }

        [IJobServiceExceptionHandlerAspect]
        [HttpWcfRequestResponseHandlerAspect]
        public GetAvailableJobsForCtcMovementResponse GetAvailableJobsForCtcMovement(GetAvailableJobsForCtcMovementRequest request) {

            GetAvailableJobsForCtcMovementResponse rslt=null;
            return rslt;
        }

        /// <summary>
        /// The CDS offline export group has a lookup of the job for a declaration, an unlink and a
        /// task-state update, but no link method among them.
        /// </summary>
        [IJobServiceExceptionHandlerAspect]
        [HttpWcfRequestResponseHandlerAspect]
        public GetJobLinkedWithCdsOfflineExportDeclarationResponse GetJobLinkedWithCdsOfflineExportDeclaration(GetJobLinkedWithCdsOfflineExportDeclarationRequest request) {

            GetJobLinkedWithCdsOfflineExportDeclarationResponse rslt=null;
            return rslt;
        }

        [IJobServiceExceptionHandlerAspect]
        [HttpWcfRequestResponseHandlerAspect]
        public UnlinkCdsOfflineExportDeclarationFromJobResponse UnlinkCdsOfflineExportDeclarationFromJob(UnlinkCdsOfflineExportDeclarationFromJobRequest request) {

            UnlinkCdsOfflineExportDeclarationFromJobResponse rslt=null;
            return rslt;
        }

        [IJobServiceExceptionHandlerAspect]
        [HttpWcfRequestResponseHandlerAspect]
        public UpdateCdsDeclarationJobTaskCompletedStateResponse UpdateCdsDeclarationJobTaskCompletedState(UpdateCdsDeclarationJobTaskCompletedStateRequest request) {

            UpdateCdsDeclarationJobTaskCompletedStateResponse rslt=null;
            return rslt;
        }

        /// <summary>
        /// The safety and security group has five operations: declarations for a job, link, unlink,
        /// the job for a declaration, and jobs without such declarations. Each still returns null
        /// from its own body.
        /// </summary>
        [IJobServiceExceptionHandlerAspect]
        [HttpWcfRequestResponseHandlerAspect]
        public GetSafetyAndSecurityDeclarationsLinkedToJobResponse GetSafetyAndSecurityDeclarationsLinkedToJob(GetSafetyAndSecurityDeclarationsLinkedToJobRequest request) {

            GetSafetyAndSecurityDeclarationsLinkedToJobResponse rslt=null;
            return rslt;
        }

        [IJobServiceExceptionHandlerAspect]
        [HttpWcfRequestResponseHandlerAspect]
        public LinkSafetyAndSecurityDeclarationToJobResponse LinkSafetyAndSecurityDeclarationToJob(LinkSafetyAndSecurityDeclarationToJobRequest request) {

            LinkSafetyAndSecurityDeclarationToJobResponse rslt=null;
            return rslt;
        }

        [IJobServiceExceptionHandlerAspect]
        [HttpWcfRequestResponseHandlerAspect]
        public UnlinkSafetyAndSecurityDeclarationFromJobResponse UnlinkSafetyAndSecurityDeclarationFromJob(UnlinkSafetyAndSecurityDeclarationFromJobRequest request) {

            UnlinkSafetyAndSecurityDeclarationFromJobResponse rslt=null;
            return rslt;
        }

        [IJobServiceExceptionHandlerAspect]
        [HttpWcfRequestResponseHandlerAspect]
        public GetJobLinkedWithSafetyAndSecurityDeclarationResponse GetJobLinkedWithSafetyAndSecurityDeclaration(GetJobLinkedWithSafetyAndSecurityDeclarationRequest request) {

            GetJobLinkedWithSafetyAndSecurityDeclarationResponse rslt=null;
            return rslt;
        }

        [IJobServiceExceptionHandlerAspect]
        [HttpWcfRequestResponseHandlerAspect]
        public GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsResponse GetJobsNotAssociatedWithSafetyAndSecurityDeclarations(GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsRequest request) {

            GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsResponse rslt=null;
            return rslt;
        }

        /// <summary>
        /// The ICS declaration methods that end the file match the safety and security link, unlink
        /// and job lookup methods, each with its own request and response types.
        /// </summary>
        [IJobServiceExceptionHandlerAspect]
        [HttpWcfRequestResponseHandlerAspect]
        public LinkIcsDeclarationToJobResponse LinkIcsDeclarationToJob(LinkIcsDeclarationToJobRequest request) {

            LinkIcsDeclarationToJobResponse rslt=null;
            return rslt;
        }

        [IJobServiceExceptionHandlerAspect]
        [HttpWcfRequestResponseHandlerAspect]
        public UnlinkIcsDeclarationFromJobResponse UnlinkIcsDeclarationFromJob(UnlinkIcsDeclarationFromJobRequest request) {

            UnlinkIcsDeclarationFromJobResponse rslt=null;
            return rslt;
        }

        [IJobServiceExceptionHandlerAspect]
        [HttpWcfRequestResponseHandlerAspect]
        public GetJobLinkedWithIcsDeclarationResponse GetJobLinkedWithIcsDeclaration(GetJobLinkedWithIcsDeclarationRequest request) {

            GetJobLinkedWithIcsDeclarationResponse rslt=null;
            return rslt;
        }
    }
}
