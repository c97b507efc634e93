// Written for the build: what the PostSharp weaver generated for the woven proxy files (the aspect instances and
// method handles their calls hand on, and the method bindings); no file held it. Each aspect is the product's
// ProxyAspectAttribute, which forwards the call to the service behind the endpoint named after its contract.

using System.Reflection;
using CYRETIX.Sequoia.WcfProxy;
using CYRETIX.Sequoia.Service.Contracts.JobService;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;

namespace PostSharp.ImplementationDetails
{
    /// <summary>
    /// Holds one reflected method handle and one ProxyAspectAttribute for each IJobService
    /// operation it lists, every aspect bound to the "JobService" endpoint. Unlike the other
    /// classes, the aspects are named ProxyAspect660 through ProxyAspect674 rather than after their
    /// operation. The only cue that pairs an aspect with its handle is position: each aspect field
    /// directly follows the method field it belongs with. All fields are static readonly and are
    /// filled once, in textual order, when the class is first initialized. A failing lookup makes
    /// every field in the class throw TypeInitializationException on access.
    /// </summary>
    internal static class ProxyAspectCache
    {
        /// <summary>
        /// Every type reference in this class is written with its full namespace, so each one
        /// refers only to the IJobService in the ServiceContracts namespace.
        /// </summary>
        internal static readonly MethodBase LinkJobCostingHeaderToJobMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService).GetMethod("LinkJobCostingHeaderToJob");
        /// <summary>
        /// Nothing in this class reads the numeric suffix; only the field name tells the aspects
        /// apart. A new pair needs a suffix not already in use here.
        /// </summary>
        internal static readonly ProxyAspectAttribute ProxyAspect660 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService), "JobService");
        internal static readonly MethodBase GetEntitiesRelatedToJobMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService).GetMethod("GetEntitiesRelatedToJob");
        internal static readonly ProxyAspectAttribute ProxyAspect661 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService), "JobService");
        internal static readonly MethodBase UpdateJobCostingJobTaskCompletedStateMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService).GetMethod("UpdateJobCostingJobTaskCompletedState");
        internal static readonly ProxyAspectAttribute ProxyAspect662 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService), "JobService");
        internal static readonly MethodBase GetJobsLinkedToParentMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService).GetMethod("GetJobsLinkedToParent");
        internal static readonly ProxyAspectAttribute ProxyAspect663 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService), "JobService");
        /// <summary>
        /// If "RemoveJobCostingHeaderApportionedChargeLines" is misspelled or renamed on the
        /// interface, GetMethod returns null without an error. The aspect that follows is still
        /// built normally.
        /// </summary>
        internal static readonly MethodBase RemoveJobCostingHeaderApportionedChargeLinesMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService).GetMethod("RemoveJobCostingHeaderApportionedChargeLines");
        internal static readonly ProxyAspectAttribute ProxyAspect664 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService), "JobService");
        internal static readonly MethodBase GetAllExternalJobReferenceTypesMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService).GetMethod("GetAllExternalJobReferenceTypes");
        internal static readonly ProxyAspectAttribute ProxyAspect665 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService), "JobService");
        internal static readonly MethodBase SaveExternalJobReferenceTypeMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService).GetMethod("SaveExternalJobReferenceType");
        internal static readonly ProxyAspectAttribute ProxyAspect666 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService), "JobService");
        internal static readonly MethodBase DeleteExternalJobReferenceTypeMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService).GetMethod("DeleteExternalJobReferenceType");
        internal static readonly ProxyAspectAttribute ProxyAspect667 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService), "JobService");
        /// <summary>
        /// GetChargeableVolume and SaveChargeableVolume are looked up separately. A change in the
        /// overloads of one does not affect the other's handle.
        /// </summary>
        internal static readonly MethodBase GetChargeableVolumeMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService).GetMethod("GetChargeableVolume");
        internal static readonly ProxyAspectAttribute ProxyAspect668 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService), "JobService");
        internal static readonly MethodBase SaveChargeableVolumeMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService).GetMethod("SaveChargeableVolume");
        internal static readonly ProxyAspectAttribute ProxyAspect669 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService), "JobService");
        internal static readonly MethodBase GetVolumeConversionsMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService).GetMethod("GetVolumeConversions");
        internal static readonly ProxyAspectAttribute ProxyAspect670 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService), "JobService");
        internal static readonly MethodBase GetVolumeCodesMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService).GetMethod("GetVolumeCodes");
        internal static readonly ProxyAspectAttribute ProxyAspect671 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService), "JobService");
        internal static readonly MethodBase GetChargeableDimensionsMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService).GetMethod("GetChargeableDimensions");
        internal static readonly ProxyAspectAttribute ProxyAspect672 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService), "JobService");
        /// <summary>
        /// Only the name is passed, with no parameter types. If the interface gains a second
        /// FindMatchingJobs overload, this line throws AmbiguousMatchException and the whole class
        /// fails to initialize.
        /// </summary>
        internal static readonly MethodBase FindMatchingJobsMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService).GetMethod("FindMatchingJobs");
        internal static readonly ProxyAspectAttribute ProxyAspect673 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService), "JobService");
        /// <summary>
        /// To add an operation, place its method field first and its aspect right after it. Build
        /// the aspect with the same contract type and the "JobService" string so the positional
        /// pairing still holds.
        /// </summary>
        internal static readonly MethodBase GetJobReportMethod = typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService).GetMethod("GetJobReport");
        internal static readonly ProxyAspectAttribute ProxyAspect674 = new ProxyAspectAttribute(typeof(CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts.IJobService), "JobService");
    }
}
