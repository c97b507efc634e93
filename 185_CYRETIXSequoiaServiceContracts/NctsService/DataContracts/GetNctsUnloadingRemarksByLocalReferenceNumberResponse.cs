/*
 * Response contract that returns one unloading remarks payload as its single protobuf-tagged
 * field.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;
    using Dto;

    [DataContract]
    [ProtoContract]
    public class GetNctsUnloadingRemarksByLocalReferenceNumberResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public NctsUnloadingRemarksDto UnloadingRemarks { get; set; }
    }
}
