/*
 * Carries one account record as flat data that can be serialized both by the WCF
 * DataContractSerializer, through DataContract and DataMember, and by protobuf-net, through
 * ProtoContract and ProtoMember. Each serialized member is a plain auto-property with no logic.
 * The read-only PrimaryKey exposes AccountId as the record's identifier for code working through
 * IRecordIdentifier, and it is never serialized itself.
 */
using System;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    /// <summary>
    /// No DataMember sets Order or Name, so the XML serializer writes members under their property
    /// names in alphabetical order. Renaming a property therefore changes that contract, while
    /// protobuf-net still matches the member by its tag alone.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CrmListItemDto : IRecordIdentifier
    {
        /// <summary>
        /// Tags step by ten from 10 to 400, which leaves gaps where a new member can be slotted
        /// between neighbours. A tag that is already used must keep meaning the same property,
        /// because protobuf readers match fields by number only.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid AccountId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string ShortCode { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Name { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string AccountNumber { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public bool IsActive { get; set; }

        /// <summary>
        /// This flag is nullable, unlike IsActive, so a sender can leave the value unknown as null
        /// instead of being forced to false. The other bool? flags below follow the same pattern.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public bool? IsDeleted { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// CreatedOn is a plain DateTime but ModifiedOn is nullable, so a record that was never
        /// modified can carry null here instead of DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public DateTime? ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public string Eori { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string Fax { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public string MainPhone { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public string Website { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public bool? IsCustomer { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public bool? IsSupplier { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public bool? IsProspect { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public bool IsSingleUse { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public Guid? CountryID { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string AccountCountryCode { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public string ContactTitle { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public string ContactFirstName { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public string ContactLastName { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public string ContactEmail { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public string ContactPosition { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public string ContactTelephone { get; set; }

        [DataMember]
        [ProtoMember(270)]
        public string MainAddressStreet1 { get; set; }

        [DataMember]
        [ProtoMember(280)]
        public string MainAddressStreet2 { get; set; }

        [DataMember]
        [ProtoMember(290)]
        public string MainAddressStreet3 { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string MainAddressCity { get; set; }

        [DataMember]
        [ProtoMember(310)]
        public string MainAddressState { get; set; }

        [DataMember]
        [ProtoMember(320)]
        public string MainAddressPostCode { get; set; }

        [DataMember]
        [ProtoMember(330)]
        public string MainAddressCountryName { get; set; }

        [DataMember]
        [ProtoMember(340)]
        public string AccountTypes { get; set; }

        [DataMember]
        [ProtoMember(350)]
        public string ExternalId { get; set; }

        [DataMember]
        [ProtoMember(360)]
        public string AccountCode { get; set; }

        [DataMember]
        [ProtoMember(370)]
        public string Invoicee { get; set; }

        [DataMember]
        [ProtoMember(380)]
        public bool IsInvoicee { get; set; }

        [DataMember]
        [ProtoMember(390)]
        public string DefermentNumber { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public bool IsPvaEnabled { get; set; }

        /// <summary>
        /// This property has neither DataMember nor ProtoMember, so neither serializer writes it. A
        /// receiver still gets the same key because it is recomputed from AccountId, which is
        /// Guid.Empty when unset.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return AccountId; }
        }
    }
}
