/*
 * Request contract that wraps the EU customs office payload to update, under protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;
    using Dto;

    [DataContract]
    [ProtoContract]
    public class UpdateEuCustomsOfficeRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EuCustomsOfficeDto EuCustomsOffice { get; set; }
    }
}
