/*
 * Carries one declaration's party and trade-term data as a serialisable record: five account
 * lookups for the parties, plus strings for the nature of transaction, delivery terms and
 * valuation. Both WCF's DataContractSerializer and protobuf-net read the attributes. In protobuf
 * data each field is identified by its ProtoMember number, not by property order, so a number must
 * stay fixed once data has been written with it.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract, ProtoContract]
    public class CdsAccountRelationshipDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CdsAccountRelationshipId { get; set; }

        /// <summary>
        /// Each party is a separate reference, so one account may fill several roles, and any role
        /// left unset stays null.
        /// </summary>
        [DataMember, ProtoMember(20)]
        public AccountLookupDto Customer { get; set; }

        [DataMember, ProtoMember(30)]
        public AccountLookupDto Exporter { get; set; }

        [DataMember, ProtoMember(40)]
        public AccountLookupDto Importer { get; set; }

        [DataMember, ProtoMember(50)]
        public AccountLookupDto Seller { get; set; }

        [DataMember, ProtoMember(60)]
        public AccountLookupDto Buyer { get; set; }

        [DataMember, ProtoMember(70)]
        public string NatureOfTransaction { get; set; }

        [DataMember, ProtoMember(80)]
        public string DeliveryTerms { get; set; }

        [DataMember, ProtoMember(90)]
        public string DeliveryTermsLocode { get; set; }

        [DataMember, ProtoMember(100)]
        public string DeliveryTermsLocation { get; set; }

        [DataMember, ProtoMember(110)]
        public string ValuationMethod { get; set; }

        [DataMember, ProtoMember(120)]
        public string ValuationIndicator { get; set; }
    }
}
