/*
 * Pairs a code with a reference value, forming one entry of a notification payload's
 * ExternalReferences list.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    [DataContract]
    [ProtoContract]
    public class ExternalReferenceDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string Code { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Reference { get; set; }
    }
}
