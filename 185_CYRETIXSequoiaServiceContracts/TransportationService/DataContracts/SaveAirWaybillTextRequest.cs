/*
 * Sends air waybill text to save, apart from the header save, in its own AirWaybillTextDto under
 * tag 10.
 */
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class SaveAirWaybillTextRequest
    {
        /// <summary>
        /// The air waybill text to save.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public AirWaybillTextDto AirWaybillText { get; set; }
    }
}
