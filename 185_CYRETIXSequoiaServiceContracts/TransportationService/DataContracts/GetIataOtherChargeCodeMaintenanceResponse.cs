/*
 * Returns IATA other charge code maintenance records in an IList, and the constructor fills the
 * property with an empty List.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetIataOtherChargeCodeMaintenanceResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<IataOtherChargeCodeMaintenanceDto> IataOtherChargeCodeMaintenanceList { get; set; }

        /// <summary>
        /// Protobuf-net appends deserialized items to this list, but DataContractSerializer skips
        /// constructors and may leave the property null.
        /// </summary>
        public GetIataOtherChargeCodeMaintenanceResponse()
        {
            IataOtherChargeCodeMaintenanceList = new List<IataOtherChargeCodeMaintenanceDto>();
        }
    }
}
