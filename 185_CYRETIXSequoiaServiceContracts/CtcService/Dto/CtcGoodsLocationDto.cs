/*
 * Describes where goods are located as a flat set of optional strings. It allows several
 * alternative ways of pinning the place: an authorisation number, a UN/LOCODE, a customs office,
 * coordinates, an economic operator, a street address or a postcode address, plus a nested contact
 * person. Every member carries both DataMember and ProtoMember, so the type can travel over either
 * serializer. Nothing here checks which alternative is filled.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CtcGoodsLocationDto
    {
        /// <summary>
        /// Tags step by 100, with 850, 870 and 950 placed in the gaps. Protobuf tags only need to
        /// be unique within the type, and changing an existing one would stop stored or in-flight
        /// payloads from mapping back to the property.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public string LocationType { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string IdentificationQualifier { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string AuthorisationNumber { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string AdditionalIdentifier { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string UNLocode { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string CustomsOfficeReferenceNumber { get; set; }

        /// <summary>
        /// Coordinates are plain strings, so no numeric format or range is enforced here.
        /// </summary>
        [DataMember]
        [ProtoMember(700)]
        public string Latitude { get; set; }

        [DataMember]
        [ProtoMember(800)]
        public string Longitude { get; set; }

        [DataMember]
        [ProtoMember(850)]
        public Guid? AssociatedAccountId { get; set; }

        [DataMember]
        [ProtoMember(870)]
        public string EconomicOperatorShortCode { get; set; }

        [DataMember]
        [ProtoMember(900)]
        public string Eori { get; set; }

        [DataMember]
        [ProtoMember(950)]
        public string Name { get; set; }

        [DataMember]
        [ProtoMember(1000)]
        public string AddressStreet { get; set; }

        [DataMember]
        [ProtoMember(1100)]
        public string AddressPostCode { get; set; }

        [DataMember]
        [ProtoMember(1200)]
        public string AddressCity { get; set; }

        [DataMember]
        [ProtoMember(1300)]
        public string AddressCountry { get; set; }

        [DataMember]
        [ProtoMember(1400)]
        public string PostCodeAddressHouseNumber { get; set; }

        [DataMember]
        [ProtoMember(1500)]
        public string PostCodeAddressPostCode { get; set; }

        [DataMember]
        [ProtoMember(1600)]
        public string PostCodeAddressCountry { get; set; }

        [DataMember]
        [ProtoMember(1700)]
        public CtcContactPersonDto ContactPerson { get; set; }
    }
}
