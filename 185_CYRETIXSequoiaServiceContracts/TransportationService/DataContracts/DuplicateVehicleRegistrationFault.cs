/*
 * Empty fault type for a duplicate vehicle registration; it holds no data, so its type alone
 * carries the meaning.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    public class DuplicateVehicleRegistrationFault
    {
        public DuplicateVehicleRegistrationFault()
        { }
    }        
}
