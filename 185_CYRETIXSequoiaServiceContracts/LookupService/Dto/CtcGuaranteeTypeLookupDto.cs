/*
 * Guarantee type lookup row whose key property is CtcGuaranteeTypeLookupId rather than Id, with
 * the code, description and a ValidFrom date under tags 20 to 40.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract, ProtoContract]
    public class CtcGuaranteeTypeLookupDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CtcGuaranteeTypeLookupId { get; set; }

        [DataMember, ProtoMember(20)]
        public string GuaranteeTypeCode { get; set; }

        [DataMember, ProtoMember(30)]
        public string Description { get; set; }

        [DataMember, ProtoMember(40)]
        public DateTime ValidFrom { get; set; }
    }
}
