/*
 * Request to create an air waybill batch from the batch data supplied. The matching reply type
 * carries no fields.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class CreateAirWaybillBatchRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public AirWaybillBatchDto AirWaybillBatch { get; set; }
    }
}
