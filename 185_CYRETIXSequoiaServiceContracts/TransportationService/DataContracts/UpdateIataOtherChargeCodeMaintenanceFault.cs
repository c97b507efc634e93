/*
 * Fault contract holding validation messages for an IATA other charge code update, serialized only
 * by DataContractSerializer.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    public class UpdateIataOtherChargeCodeMaintenanceFault
    {
        /// <summary>
        /// DataContractSerializer skips constructors when deserializing, so a received fault that
        /// omits the list has ValidationErrors null.
        /// </summary>
        public UpdateIataOtherChargeCodeMaintenanceFault()
        {
            ValidationErrors = new List<string>();
        }

        [DataMember]
        public IList<string> ValidationErrors { get; set; }
    }
}
