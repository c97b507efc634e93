/*
 * Response contract that returns one arrival payload as its single protobuf-tagged field.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;
    using Dto;

    [DataContract]
    [ProtoContract]
    public class GetNctsArrivalByLocalReferenceNumberResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public NctsArrivalDto NctsArrival { get; set; }
    }
}
