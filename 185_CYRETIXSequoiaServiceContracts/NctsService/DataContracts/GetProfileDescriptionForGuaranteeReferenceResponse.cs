/*
 * Response contract that returns a single profile description string under protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetProfileDescriptionForGuaranteeReferenceResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public string NctsProfileDescription { get; set; }
    }
}
