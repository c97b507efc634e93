/*
 * Sends an air waybill header to be saved, and SaveAirWaybillResponse returns the same DTO type,
 * so the saved header can be read back.
 */
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class SaveAirWaybillRequest
    {
        /// <summary>
        /// The air waybill to be saved.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public AirWaybillHeaderDto AirWaybillHeader { get; set; }
    }
}
