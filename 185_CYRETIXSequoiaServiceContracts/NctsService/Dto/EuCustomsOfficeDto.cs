/*
 * Carries one customs office record, meaning its references, name, postal address and contact
 * details, as a data contract serialized by both WCF and protobuf-net. The country is a nested
 * CountryLookupDto, so both serializers must be able to handle that type as well.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class EuCustomsOfficeDto {

        [DataMember]
        [ProtoMember(10)]
        public System.Guid EuCustomsOfficeId { get; set; }


        [DataMember]
        [ProtoMember(30)]
        public string CustomsOfficeReference { get; set; }


        [DataMember]
        [ProtoMember(40)]
        public string MainOfficeReference { get; set; }


        [DataMember]
        [ProtoMember(50)]
        public string HigherAuthorityReference { get; set; }


        [DataMember]
        [ProtoMember(60)]
        public string Name { get; set; }


        [DataMember]
        [ProtoMember(70)]
        public string Street1 { get; set; }


        [DataMember]
        [ProtoMember(80)]
        public string Street2 { get; set; }


        [DataMember]
        [ProtoMember(90)]
        public string Street3 { get; set; }


        [DataMember]
        [ProtoMember(100)]
        public string City { get; set; }


        [DataMember]
        [ProtoMember(110)]
        public string State { get; set; }


        [DataMember]
        [ProtoMember(120)]
        public string PostCode { get; set; }

        /// <summary>
        /// Tag 125 sits in the gap between PostCode and TelephoneNumber that numbering in tens
        /// leaves open. Any new field must use a number not already taken here.
        /// </summary>
        [DataMember]
        [ProtoMember(125)]
        public CountryLookupDto CountryLookup { get; set; }


        [DataMember]
        [ProtoMember(130)]
        public string TelephoneNumber { get; set; }


        [DataMember]
        [ProtoMember(140)]
        public string FaxNumber { get; set; }


        [DataMember]
        [ProtoMember(150)]
        public string EmailAddress { get; set; }


	

	}
}
