/*
 * Describes a trader party with its identity, address, country and an optional account id.
 * StockRecordDto, StockRecordItemDto, StockRecordEventDto and StockRecordDeclarationDto all reuse
 * this one type for their party members, so a member added here shows up in each of those roles.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract, ProtoContract]
    public class StockPartyDto
    {
        [DataMember, ProtoMember(10)]
        public Guid StockPartyId { get; set; }

        [DataMember, ProtoMember(20)]
        public string Eori { get; set; }

        [DataMember, ProtoMember(30)]
        public string Name { get; set; }

        [DataMember, ProtoMember(40)]
        public string ShortCode { get; set; }

        [DataMember, ProtoMember(50)]
        public string Street { get; set; }

        [DataMember, ProtoMember(60)]
        public string City { get; set; }

        [DataMember, ProtoMember(70)]
        public string State { get; set; }

        [DataMember, ProtoMember(80)]
        public string PostCode { get; set; }

        /// <summary>
        /// Country is a nested lookup DTO rather than a code string, so it serializes as an
        /// embedded message.
        /// </summary>
        [DataMember, ProtoMember(90)]
        public CountryLookupDto Country { get; set; }

        /// <summary>
        /// Nullable, so a party can be sent with no account set.
        /// </summary>
        [DataMember, ProtoMember(100)]
        public Guid? AccountId { get; set; }
    }
}
