/*
 * Reply that wraps a single TransitGuaranteeDto under tag 10. It is null unless the sender assigns
 * it.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class GetTransitGuaranteeResponse
    {
        [DataMember]    
        [ProtoMember(10)]
        public TransitGuaranteeDto TransitGuarantee { get; set; }
    }
}
