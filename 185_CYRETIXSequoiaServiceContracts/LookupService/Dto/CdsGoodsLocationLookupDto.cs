/*
 * Carries one goods location lookup entry: its country, type, qualifier and location parts, a
 * formatted form and an identifier, an optional default shed and a default flag.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract, ProtoContract]
    public class CdsGoodsLocationLookupDto
    {
        [DataMember, ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember, ProtoMember(30)]
        public string Description { get; set; }

        [DataMember, ProtoMember(40)]
        public string GoodsLocationCountry { get; set; }

        [DataMember, ProtoMember(50)]
        public string GoodsLocationType { get; set; }

        [DataMember, ProtoMember(60)]
        public string GoodsLocationQualifier { get; set; }

        [DataMember, ProtoMember(70)]
        public string GoodsLocation { get; set; }

        /// <summary>
        /// Tags follow numeric order rather than declaration order: DefaultShedId uses 85 and
        /// DefaultShed uses 80. Protobuf-net matches by tag, so reordering the properties is
        /// harmless, but changing a number is not.
        /// </summary>
        [DataMember, ProtoMember(85)]
        public Guid? DefaultShedId { get; set; }

        [DataMember, ProtoMember(80)]
        public string DefaultShed { get; set; }

        [DataMember, ProtoMember(90)]
        public bool IsDefault { get; set; }

        [DataMember, ProtoMember(100)]
        public string FormattedGoodsLocation { get; set; }

        [DataMember, ProtoMember(110)]
        public string GoodsLocationIdentifier { get; set; }
    }
}
