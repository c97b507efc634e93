// Written for the build: what the PostSharp weaver generated for the woven proxy files (the aspect instances and
// method handles their calls hand on, and the method bindings); no file held it. Each aspect is the product's
// ProxyAspectAttribute, which forwards the call to the service behind the endpoint named after its contract.

using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class TransportationServiceProxy
    {
        private sealed class GetConsolidationOceanDocumentBinding : ProxyMethodBinding<GetConsolidationOceanDocumentResponse> { public static readonly GetConsolidationOceanDocumentBinding singleton = new GetConsolidationOceanDocumentBinding(); }
        private sealed class BuildCollectionNoteBinding : ProxyMethodBinding<BuildCollectionNoteResponse> { public static readonly BuildCollectionNoteBinding singleton = new BuildCollectionNoteBinding(); }
        private sealed class BuildDeliveryNoteBinding : ProxyMethodBinding<BuildDeliveryNoteResponse> { public static readonly BuildDeliveryNoteBinding singleton = new BuildDeliveryNoteBinding(); }
        private sealed class SaveAirWaybillBinding : ProxyMethodBinding<SaveAirWaybillResponse> { public static readonly SaveAirWaybillBinding singleton = new SaveAirWaybillBinding(); }
        private sealed class GetAirWaybillBinding : ProxyMethodBinding<GetAirWaybillResponse> { public static readonly GetAirWaybillBinding singleton = new GetAirWaybillBinding(); }
        private sealed class DeleteAirWaybillBinding : ProxyMethodBinding<DeleteAirWaybillResponse> { public static readonly DeleteAirWaybillBinding singleton = new DeleteAirWaybillBinding(); }

        private sealed partial class GetIataOtherChargeCodeMaintenanceBinding
        {
            public static readonly GetIataOtherChargeCodeMaintenanceBinding singleton = new GetIataOtherChargeCodeMaintenanceBinding();
        }
    }
}
