/*
 * Pairs a profile description with a guarantee reference; it has no identity field, only the two
 * strings at tags 10 and 20.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class ProfileGuaranteeReferenceDto
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public string ProfileDescription { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public string GuaranteeReference { get; set; }
    }
}
