/*
 * Response contract that returns the profile fallback payload as its single field.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;
    using Dto;

    [DataContract]
    [ProtoContract]
    public class GetNctsFallbackForProfileResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public NctsProfileFallbackDto NctsProfileFallback { get; set; }
    }
}
