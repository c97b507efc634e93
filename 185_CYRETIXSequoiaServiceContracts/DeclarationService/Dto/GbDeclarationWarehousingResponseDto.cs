/*
 * Carries the warehousing details returned for a GB declaration, for a premises and for a Spoff
 * party. Each one is a flat set of strings: code, name, up to four street lines, city, post code
 * and country code. Nothing is nested, so these country codes are plain strings, unlike the lookup
 * objects used elsewhere. The class is serializable by WCF and protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbDeclarationWarehousingResponseDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid WarehousingResponseId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string PremisesCode { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string PremisesName { get; set; }

        /// <summary>
        /// Street lines run from PremisesStreet to PremisesStreet4. Unused lines can stay null, and
        /// protobuf-net then writes nothing for them.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string PremisesStreet { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string PremisesStreet2 { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string PremisesStreet3 { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string PremisesStreet4 { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string PremisesCity { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string PremisesPostCode { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string PremisesCountryCode { get; set; }

        /// <summary>
        /// The Spoff block repeats the premises layout under tags 110 to 190, but puts name before
        /// code where premises puts code before name. The tag numbers, not this order, fix the wire
        /// layout.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public string SpoffName { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string SpoffCode { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public string SpoffStreet { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public string SpoffStreet2 { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public string SpoffStreet3 { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public string SpoffStreet4 { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public string SpoffCity { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public string SpoffPostCode { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public string SpoffCountryCode { get; set; }
    }
}
