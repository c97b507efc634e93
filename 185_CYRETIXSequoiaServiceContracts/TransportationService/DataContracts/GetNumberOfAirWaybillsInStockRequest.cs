using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetNumberOfAirWaybillsInStockRequest
    {
        /// <summary>
        /// The air carrier to check the stock records against.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public AirCarrierLookupDto AirCarrierLookup { get; set; }
    }
}
