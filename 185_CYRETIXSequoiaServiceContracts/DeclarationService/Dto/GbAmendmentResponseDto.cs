/*
 * Carries one amended value as a previous/current pair, marked for both DataContractSerializer and
 * protobuf-net so the same object travels over either. Each kind of value has its own nullable
 * pair (float amount, float quantity, int, string), and the pairs that are not used can stay null.
 * IsHeader and IsItem are two independent flags, and nothing here stops both from being true or
 * both from being false.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbAmendmentResponseDto
    {
        /// <summary>
        /// Protobuf-net matches fields by these tag numbers, not by property names, so existing
        /// numbers must not change or be reused.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Label { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public float? PreviousAmount { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public float? CurrentAmount { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public float? PreviousQuantity { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public float? CurrentQuantity { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public int? PreviousIntegerValue { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public int? CurrentIntegerValue { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string PreviousCharacters { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string CurrentCharacters { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public bool IsHeader { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public bool IsItem { get; set; }
    }
}
