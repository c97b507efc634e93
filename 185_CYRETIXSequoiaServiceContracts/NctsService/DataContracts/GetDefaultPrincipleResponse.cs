/*
 * Response contract that returns the default principle payload as its single field.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;
    using Dto;
    
    [DataContract]
    [ProtoContract]
    public class GetDefaultPrincipleResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public NctsDefaultPrincipleDto DefaultPrinciple { get; set; }
    }
}
