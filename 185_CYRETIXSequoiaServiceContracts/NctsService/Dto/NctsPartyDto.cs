namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class NctsPartyDto
    {
        [DataMember]    
        [ProtoMember(10)]
        public Guid NctsPartyId { get; set; }

        [DataMember]    
        [ProtoMember(20)]
        public AccountLookupDto Account { get; set; }

        [DataMember]    
        [ProtoMember(30)]
        public NctsPartyType AccountType { get; set; }

        /// <summary>
        /// In case of EU Customs Office, "NctsPartyNumber" should be an EORI number
        /// </summary>
        [DataMember]    
        [ProtoMember(35)]
        public string TraderIdentityNumber { get; set; }

        /// <summary>
        /// In case of EU Customs Office, "NctsPartyName" should match a matching EU Enquiry Office's Name
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string Name { get; set; }

        /// <summary>
        /// Short name of the EU Customs Enquiry Office
        /// </summary>
        [DataMember]    
        [ProtoMember(50)]
        public string ShortCode { get; set; }

        [DataMember]    
        [ProtoMember(60)]
        public string Street { get; set; }

        [DataMember]    
        [ProtoMember(70)]
        public string City { get; set; }

        [DataMember]    
        [ProtoMember(80)]
        public string PostCode { get; set; }

        [DataMember]  
        [ProtoMember(90)]
        public CountryLookupDto Country { get; set; }
    }
}
