/*
 * Adds three more ITransportationService operations to the proxy, each marked with its own
 * per-operation binding attribute instead of the exception-log pair, and each returning null
 * without reading its request.
 */
namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    using System.ServiceModel;
    using Sequoia.Service.Contracts.TransportationService;
    using Sequoia.Service.Contracts.TransportationService.ServiceContracts;
    using Sequoia.Service.Contracts.TransportationService.DataContracts;

    public partial class TransportationServiceProxy : ITransportationService
    {
        [SaveVehicleRegistrationServiceOperationBinding]
        public SaveVehicleRegistrationResponse SaveVehicleRegistration(SaveVehicleRegistrationRequest request)
        {
            // A caller that reads a property of this result gets a NullReferenceException.
            return null;
        }

        [DeleteVehicleRegistrationServiceOperationBinding]
        public DeleteVehicleRegistrationResponse DeleteVehicleRegistration(DeleteVehicleRegistrationRequest request)
        {
            return null;
        }

        [GetDriverIdentificationTypesServiceOperationBinding]
        public GetDriverIdentificationTypesResponse GetDriverIdentificationTypes(GetDriverIdentificationTypesRequest request)
        {
            return null;
        }
    }
}
