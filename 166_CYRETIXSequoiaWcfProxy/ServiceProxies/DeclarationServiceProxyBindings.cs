// Written for the build: what the PostSharp weaver generated for the woven proxy files (the aspect instances and
// method handles their calls hand on, and the method bindings); no file held it. Each aspect is the product's
// ProxyAspectAttribute, which forwards the call to the service behind the endpoint named after its contract.

using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class DeclarationServiceProxy
    {
        /// <summary>
        /// Each nested class here is a private sealed ProxyMethodBinding fixed to one response
        /// type, with one shared instance in its static readonly singleton field. The CLR runs that
        /// initializer once, before first access. WCF builds a new DeclarationServiceProxy for each
        /// call, but every instance reuses the same binding object.
        /// </summary>
        private sealed class GetGbDeclarationByIdBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts.GetGbDeclarationByIdResponse> { public static readonly GetGbDeclarationByIdBinding singleton = new GetGbDeclarationByIdBinding(); }
        /// <summary>
        /// The generic argument ties each binding to a single response type. The by-Id and by-Ducr
        /// lookups return different types, so they cannot share one binding.
        /// </summary>
        private sealed class GetGbDeclarationByDucrBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts.GetGbDeclarationByDucrResponse> { public static readonly GetGbDeclarationByDucrBinding singleton = new GetGbDeclarationByDucrBinding(); }
        private sealed class GetRemovalDeclarationBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts.GetRemovalDeclarationResponse> { public static readonly GetRemovalDeclarationBinding singleton = new GetRemovalDeclarationBinding(); }
        /// <summary>
        /// The response type is GetLastAcceptedResponseResponse, written with both Response endings
        /// exactly as the contract names it.
        /// </summary>
        private sealed class GetLastAcceptedResponseBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts.GetLastAcceptedResponseResponse> { public static readonly GetLastAcceptedResponseBinding singleton = new GetLastAcceptedResponseBinding(); }
        private sealed class GetDeclarationUcrPartNumbersAssociatedToDeclarationBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts.GetDeclarationUcrPartNumbersAssociatedToDeclarationResponse> { public static readonly GetDeclarationUcrPartNumbersAssociatedToDeclarationBinding singleton = new GetDeclarationUcrPartNumbersAssociatedToDeclarationBinding(); }
        /// <summary>
        /// Unlike its neighbours, this response comes from CrmService.DataContracts rather than
        /// DeclarationService.DataContracts, so it stays fully qualified. No using directive in
        /// this part covers that namespace.
        /// </summary>
        private sealed class UpdateDeclarationDefaultsBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts.UpdateDeclarationDefaultsResponse> { public static readonly UpdateDeclarationDefaultsBinding singleton = new UpdateDeclarationDefaultsBinding(); }
        private sealed class GetUnarrivedRoadDeclarationsBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts.GetUnarrivedRoadDeclarationsResponse> { public static readonly GetUnarrivedRoadDeclarationsBinding singleton = new GetUnarrivedRoadDeclarationsBinding(); }
        private sealed class ArriveRoadDeclarationsBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts.ArriveRoadDeclarationsResponse> { public static readonly ArriveRoadDeclarationsBinding singleton = new ArriveRoadDeclarationsBinding(); }
        /// <summary>
        /// CreateDeclarationDefaults takes its response from DeclarationService.DataContracts,
        /// while UpdateDeclarationDefaults above uses the CrmService contracts. The two defaults
        /// bindings are therefore not interchangeable.
        /// </summary>
        private sealed class CreateDeclarationDefaultsBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts.CreateDeclarationDefaultsResponse> { public static readonly CreateDeclarationDefaultsBinding singleton = new CreateDeclarationDefaultsBinding(); }
        /// <summary>
        /// The type argument is GetDeclarationItemCountAssociatedToShipmentsRespose, and the
        /// binding compiles only against that exact name.
        /// </summary>
        private sealed class GetDeclarationItemCountAssociatedToShipmentsBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts.GetDeclarationItemCountAssociatedToShipmentsRespose> { public static readonly GetDeclarationItemCountAssociatedToShipmentsBinding singleton = new GetDeclarationItemCountAssociatedToShipmentsBinding(); }
        private sealed class InterrogateUnclearedImportDeclarationsBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts.InterrogateUnclearedImportDeclarationsResponse> { public static readonly InterrogateUnclearedImportDeclarationsBinding singleton = new InterrogateUnclearedImportDeclarationsBinding(); }
        private sealed class UpdateDeclarationStatusByNaturalKeyBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts.UpdateDeclarationStatusByNaturalKeyResponse> { public static readonly UpdateDeclarationStatusByNaturalKeyBinding singleton = new UpdateDeclarationStatusByNaturalKeyBinding(); }
        private sealed class SetManualClearanceStateBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts.SetManualClearanceStateResponse> { public static readonly SetManualClearanceStateBinding singleton = new SetManualClearanceStateBinding(); }
        /// <summary>
        /// UpdateDeclarationIcsCodeResponse is taken from the ServiceContracts namespace, not
        /// DataContracts, because that is where the type resolves.
        /// </summary>
        private sealed class UpdateDeclarationIcsCodeBinding : ProxyMethodBinding<CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts.UpdateDeclarationIcsCodeResponse> { public static readonly UpdateDeclarationIcsCodeBinding singleton = new UpdateDeclarationIcsCodeBinding(); }
        /// <summary>
        /// From here on, response types are written by short name and resolve through the using
        /// directives for DeclarationService.DataContracts and DeclarationService.ServiceContracts.
        /// A type of the same name in both namespaces would make the reference ambiguous and stop
        /// the build.
        /// </summary>
        private sealed class GetDeclarationsForFsdBinding : ProxyMethodBinding<GetDeclarationsForFsdResponse> { public static readonly GetDeclarationsForFsdBinding singleton = new GetDeclarationsForFsdBinding(); }
        private sealed class GetFsdDeclarationBinding : ProxyMethodBinding<GetFsdDeclarationResponse> { public static readonly GetFsdDeclarationBinding singleton = new GetFsdDeclarationBinding(); }
        private sealed class LinkFsdToReportedDeclarationsBinding : ProxyMethodBinding<LinkFsdToReportedDeclarationsResponse> { public static readonly LinkFsdToReportedDeclarationsBinding singleton = new LinkFsdToReportedDeclarationsBinding(); }
        /// <summary>
        /// The Get and Update operations for the orphaned supplementary summary each keep their own
        /// binding class and singleton. A new operation needs one more class in this same form with
        /// its own response type.
        /// </summary>
        private sealed class GetCfspOrphanedSupplementarySummaryBinding : ProxyMethodBinding<GetCfspOrphanedSupplementarySummaryResponse> { public static readonly GetCfspOrphanedSupplementarySummaryBinding singleton = new GetCfspOrphanedSupplementarySummaryBinding(); }
        private sealed class UpdateCfspOrphanedSupplementarySummaryBinding : ProxyMethodBinding<UpdateCfspOrphanedSupplementarySummaryResponse> { public static readonly UpdateCfspOrphanedSupplementarySummaryBinding singleton = new UpdateCfspOrphanedSupplementarySummaryBinding(); }
        private sealed class AfterDeclarationSavedBinding : ProxyMethodBinding<AfterDeclarationSavedResponse> { public static readonly AfterDeclarationSavedBinding singleton = new AfterDeclarationSavedBinding(); }
        private sealed class GetDeclarationDefaultDataBinding : ProxyMethodBinding<GetDeclarationDefaultDataResponse> { public static readonly GetDeclarationDefaultDataBinding singleton = new GetDeclarationDefaultDataBinding(); }
        private sealed class GetGbDeclarationBinding : ProxyMethodBinding<GetGbDeclarationResponse> { public static readonly GetGbDeclarationBinding singleton = new GetGbDeclarationBinding(); }
        /// <summary>
        /// CreateGbDeclaration and CreateAndSendGbDeclaration return different types, so each has
        /// its own binding despite the similar names.
        /// </summary>
        private sealed class CreateGbDeclarationBinding : ProxyMethodBinding<CreateGbDeclarationResponse> { public static readonly CreateGbDeclarationBinding singleton = new CreateGbDeclarationBinding(); }
        private sealed class CreateAndSendGbDeclarationBinding : ProxyMethodBinding<CreateAndSendGbDeclarationResponse> { public static readonly CreateAndSendGbDeclarationBinding singleton = new CreateAndSendGbDeclarationBinding(); }
        private sealed class DeleteDeclarationBinding : ProxyMethodBinding<DeleteDeclarationResponse> { public static readonly DeleteDeclarationBinding singleton = new DeleteDeclarationBinding(); }
        private sealed class SendDeclarationBinding : ProxyMethodBinding<SendDeclarationResponse> { public static readonly SendDeclarationBinding singleton = new SendDeclarationBinding(); }
        /// <summary>
        /// The plain and by-measure-group correlation lookups likewise return distinct response
        /// types and need separate bindings.
        /// </summary>
        private sealed class GetMeasurePreferenceCorrelationBinding : ProxyMethodBinding<GetMeasurePreferenceCorrelationResponse> { public static readonly GetMeasurePreferenceCorrelationBinding singleton = new GetMeasurePreferenceCorrelationBinding(); }
        private sealed class GetMeasurePreferenceCorrelationByMeasureGroupBinding : ProxyMethodBinding<GetMeasurePreferenceCorrelationByMeasureGroupResponse> { public static readonly GetMeasurePreferenceCorrelationByMeasureGroupBinding singleton = new GetMeasurePreferenceCorrelationByMeasureGroupBinding(); }
        /// <summary>
        /// The singleton field is public, but its class is private. It can therefore be reached
        /// only from code inside DeclarationServiceProxy, across all of its partial parts.
        /// </summary>
        private sealed class GetCpcDetailsBinding : ProxyMethodBinding<GetCpcDetailsResponse> { public static readonly GetCpcDetailsBinding singleton = new GetCpcDetailsBinding(); }
    }
}
