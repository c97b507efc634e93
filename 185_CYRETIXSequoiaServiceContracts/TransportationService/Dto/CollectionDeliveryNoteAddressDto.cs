/*
 * Defines two wire contracts for an address used on collection or delivery notes. The first is a
 * full record with street lines, city, state, post code, a country lookup and role flags. The
 * second is a summary with only key, name, code and Eori. Both carry DataContract and
 * ProtoContract attributes, so either can travel through WCF data-contract serialization or
 * protobuf-net.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract, ProtoContract]
    public class CollectionDeliveryNoteAddressDto
    {
        /// <summary>
        /// The ProtoMember numbers are the protobuf field tags and step by ten, which leaves free
        /// numbers between them. Changing or reusing an existing tag breaks reading of data written
        /// with the old numbers.
        /// </summary>
        [DataMember, ProtoMember(10)]
        public Guid PrimaryKey
        {
            get;
            set;
        }

        [DataMember, ProtoMember(20)]
        public string Code
        {
            get;
            set;
        }

        [DataMember, ProtoMember(30)]
        public string Name
        {
            get;
            set;
        }

        [DataMember, ProtoMember(40)]
        public string Street1
        {
            get;
            set;
        }

        [DataMember, ProtoMember(50)]
        public string Street2
        {
            get;
            set;
        }

        [DataMember, ProtoMember(60)]
        public string Street3
        {
            get;
            set;
        }

        [DataMember, ProtoMember(70)]
        public string City
        {
            get;
            set;
        }

        [DataMember, ProtoMember(80)]
        public string State
        {
            get;
            set;
        }

        [DataMember, ProtoMember(90)]
        public string PostCode
        {
            get;
            set;
        }

        [DataMember, ProtoMember(100)]
        public CountryLookupDto Country
        {
            get;
            set;
        }

        [DataMember, ProtoMember(110)]
        public string Eori
        {
            get;
            set;
        }

        /// <summary>
        /// IsDelivery, IsPrimaryAddress and IsCollection are independent flags that default to
        /// false. Nothing checks them against each other, so an address can be marked for both
        /// roles or for neither.
        /// </summary>
        [DataMember, ProtoMember(120)]
        public bool IsDelivery
        {
            get;
            set;
        }

        [DataMember, ProtoMember(130)]
        public bool IsPrimaryAddress
        {
            get;
            set;
        }

        [DataMember, ProtoMember(140)]
        public bool IsCollection 
        {
            get;
            set;
        }
    }

    [DataContract, ProtoContract]
    public class CollectionDeliveryNoteAddressSummaryDto
    {

        /// <summary>
        /// The summary uses tags 10 to 40 in a different order from the full DTO: Name is tag 20
        /// here, while Code is tag 20 there. The two types are therefore not interchangeable on the
        /// protobuf wire.
        /// </summary>
        [DataMember, ProtoMember(10)]
        public Guid PrimaryKey
        {
            get;
            set;
        }

        [DataMember, ProtoMember(20)]
        public string Name
        {
            get;
            set;
        }

        [DataMember, ProtoMember(30)]
        public string Code
        {
            get;
            set;
        }

        [DataMember, ProtoMember(40)]
        public string Eori
        {
            get;
            set;
        }
    }
}
