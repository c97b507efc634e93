/*
 * Request contract that pairs a declaration payload with a local reference number string, under
 * protobuf tags 10 and 20.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;
    using Dto;

    [DataContract]
    [ProtoContract]
    public class CreateDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public NctsDeclarationDto Declaration { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string LocalReferenceNumber { get; set; }
    }
}
