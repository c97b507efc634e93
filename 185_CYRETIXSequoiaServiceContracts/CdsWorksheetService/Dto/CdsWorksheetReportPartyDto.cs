/*
 * Party details shown on a worksheet report: EORI, name, street, city, post code, country, plus
 * two identifiers, a short code and an external id. Every field is a plain string, and none is
 * given a default value.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [ProtoContract]
    [DataContract]
    public class CdsWorksheetReportPartyDto
    {
        [ProtoMember(10)]
        [DataMember]
        public string Eori { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public string Name { get; set; }

        [ProtoMember(30)]
        [DataMember]
        public string Street { get; set; }

        [ProtoMember(40)]
        [DataMember]
        public string City { get; set; }

        [ProtoMember(50)]
        [DataMember]
        public string PostCode { get; set; }

        [ProtoMember(60)]
        [DataMember]
        public string Country { get; set; }

        /// <summary>
        /// ShortCode and ExternalId identify the party; they are not part of its postal address.
        /// </summary>
        [ProtoMember(70)]
        [DataMember]
        public string ShortCode { get; set; }

        [ProtoMember(80)]
        [DataMember]
        public string ExternalId { get; set; }
    }
}
