/*
 * Describes a trader party with identity number, name, postal address, short code and a nested
 * contact person. CdsDeclarationIdentifierDto uses it for both its consignee and its consignor.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CtcBuilderPartyDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string TradersIdentityNumber { get; set; }
        
        [DataMember]
        [ProtoMember(20)]
        public string Name { get; set; }
        
        [DataMember]
        [ProtoMember(30)]
        public string Street { get; set; }
        
        [DataMember]
        [ProtoMember(40)]
        public string PostCode { get; set; }
        
        [DataMember]
        [ProtoMember(50)]
        public string City { get; set; }
        
        [DataMember]
        [ProtoMember(60)]
        public string Country { get; set; }
        
        /// <summary>
        /// Nested object that protobuf-net writes as an embedded message under tag 70; when it is
        /// null, the field is left out.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public CtcBuilderContactPersonDto ContactDetails { get; set; }

        /// <summary>
        /// Tag 80 is the highest here, so a new member needs a tag above 80 or an unused gap.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public string ShortCode { get; set; }
    }
}
