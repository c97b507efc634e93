/*
 * Lookup record pairing a string named Xpath with a condition value and a validity window whose
 * end is optional, serializable by DataContractSerializer and protobuf-net.
 */
using CYRETIX.Sequoia.Common.Domain.Enum;
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CtcDataElementConditionLookupDto
    {
        /// <summary>
        /// 05 is plain decimal 5 in C#, the lowest tag in this class.
        /// </summary>
        [DataMember, ProtoMember(05)]
        public Guid CtcDataElementConditionLookupId { get; set; }

        [DataMember, ProtoMember(10)]
        public string Xpath { get; set; }

        [DataMember, ProtoMember(20)]
        public CtcDataElementCondition Condition { get; set; }

        [DataMember, ProtoMember(30)]
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Nullable, unlike ValidFrom, so a record can be sent without this value.
        /// </summary>
        [DataMember, ProtoMember(40)]
        public DateTime? ValidTo { get; set; }
    }
}
