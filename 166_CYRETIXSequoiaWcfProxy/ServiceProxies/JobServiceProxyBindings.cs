// Written for the build: what the PostSharp weaver generated for the woven proxy files (the aspect instances and
// method handles their calls hand on, and the method bindings); no file held it. Each aspect is the product's
// ProxyAspectAttribute, which forwards the call to the service behind the endpoint named after its contract.

using CYRETIX.Sequoia.Service.Contracts.JobService;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class JobServiceProxy
    {
        /// <summary>
        /// As with the job costing bindings, each private sealed class here binds one JobService
        /// operation to its response type through ProxyMethodBinding. It keeps its single instance
        /// in a static readonly singleton, which the CLR creates once before first use, even under
        /// concurrent access. Every response type is written with the full JobService.DataContracts
        /// namespace, which pins it there even though the file also imports JobService and
        /// JobService.ServiceContracts.
        /// </summary>
        private sealed class LinkJobCostingHeaderToJobBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.LinkJobCostingHeaderToJobResponse> { public static readonly LinkJobCostingHeaderToJobBinding singleton = new LinkJobCostingHeaderToJobBinding(); }
        /// <summary>
        /// The classes are nested in JobServiceProxy and private, so no code outside that class can
        /// name them, and being sealed, none of them can be subclassed.
        /// </summary>
        private sealed class GetEntitiesRelatedToJobBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetEntitiesRelatedToJobResponse> { public static readonly GetEntitiesRelatedToJobBinding singleton = new GetEntitiesRelatedToJobBinding(); }
        private sealed class UpdateJobCostingJobTaskCompletedStateBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.UpdateJobCostingJobTaskCompletedStateResponse> { public static readonly UpdateJobCostingJobTaskCompletedStateBinding singleton = new UpdateJobCostingJobTaskCompletedStateBinding(); }
        private sealed class GetJobsLinkedToParentBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetJobsLinkedToParentResponse> { public static readonly GetJobsLinkedToParentBinding singleton = new GetJobsLinkedToParentBinding(); }
        private sealed class RemoveJobCostingHeaderApportionedChargeLinesBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.RemoveJobCostingHeaderApportionedChargeLinesResponse> { public static readonly RemoveJobCostingHeaderApportionedChargeLinesBinding singleton = new RemoveJobCostingHeaderApportionedChargeLinesBinding(); }
        /// <summary>
        /// Get, Save and Delete for external job reference types are three bindings with three
        /// response types, one per operation, rather than one binding shared among them.
        /// </summary>
        private sealed class GetAllExternalJobReferenceTypesBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetAllExternalJobReferenceTypesResponse> { public static readonly GetAllExternalJobReferenceTypesBinding singleton = new GetAllExternalJobReferenceTypesBinding(); }
        private sealed class SaveExternalJobReferenceTypeBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.SaveExternalJobReferenceTypeResponse> { public static readonly SaveExternalJobReferenceTypeBinding singleton = new SaveExternalJobReferenceTypeBinding(); }
        private sealed class DeleteExternalJobReferenceTypeBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.DeleteExternalJobReferenceTypeResponse> { public static readonly DeleteExternalJobReferenceTypeBinding singleton = new DeleteExternalJobReferenceTypeBinding(); }
        /// <summary>
        /// The chargeable volume read and save are likewise bound separately. The volume
        /// conversion, volume code and chargeable dimension lookups below each have their own
        /// binding as well.
        /// </summary>
        private sealed class GetChargeableVolumeBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetChargeableVolumeResponse> { public static readonly GetChargeableVolumeBinding singleton = new GetChargeableVolumeBinding(); }
        private sealed class SaveChargeableVolumeBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.SaveChargeableVolumeResponse> { public static readonly SaveChargeableVolumeBinding singleton = new SaveChargeableVolumeBinding(); }
        private sealed class GetVolumeConversionsBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetVolumeConversionsResponse> { public static readonly GetVolumeConversionsBinding singleton = new GetVolumeConversionsBinding(); }
        private sealed class GetVolumeCodesBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetVolumeCodesResponse> { public static readonly GetVolumeCodesBinding singleton = new GetVolumeCodesBinding(); }
        private sealed class GetChargeableDimensionsBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetChargeableDimensionsResponse> { public static readonly GetChargeableDimensionsBinding singleton = new GetChargeableDimensionsBinding(); }
        private sealed class FindMatchingJobsBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.FindMatchingJobsResponse> { public static readonly FindMatchingJobsBinding singleton = new FindMatchingJobsBinding(); }
        /// <summary>
        /// Each of the 15 classes in this file has the same one-line shape. The class name appears
        /// as the class, as the field type and as the constructed type, and all three must change
        /// together when a line is copied for another operation.
        /// </summary>
        private sealed class GetJobReportBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts.GetJobReportResponse> { public static readonly GetJobReportBinding singleton = new GetJobReportBinding(); }
    }
}
