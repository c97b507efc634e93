/*
 * Defines one row of a list of offline imports, keyed by its non-nullable DeclarationID. It is
 * serialized for both WCF and protobuf-net. It carries entry and acceptance times, a job reference
 * and link, audit fields, a deletion flag and the authorised trader's name, short code and Tid.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    [DataContract]
    [ProtoBuf.ProtoContract]
    public class OfflineImportListItemDto : IRecordIdentifier
    {
        /// <summary>
        /// Not serialized and recomputed from DeclarationID, so an unset ID yields Guid.Empty.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return DeclarationID; }
        }
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public Guid DeclarationID { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(20)]
        public string DeclarationSubType { get; set; }
        /// <summary>
        /// Tag 25 sits in the gap between 20 and 30, so DeclarationStatus gets its own protobuf
        /// field without renumbering its neighbours. Because DataMember sets no Order, WCF orders
        /// members alphabetically whatever the tag.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(25)]
        public string DeclarationStatus { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(30)]
        public string DeclarationUcr { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(40)]
        public string DeclarationUcrPartNumber { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(50)]
        public string EntryEpuNumber { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(60)]
        public string EntryNumber { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(70)]
        public Nullable<DateTime> EntryTime { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(80)]
        public Nullable<DateTime> AcceptanceTime { get; set; }
        /// <summary>
        /// JobReference is text and JobHeaderID is a nullable ID, so a row can carry either, both
        /// or neither. Nothing in this class ties them together.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(90)]
        public string JobReference { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(100)]
        public Guid? JobHeaderID { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(110)]
        public DateTime CreatedOn { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(120)]
        public Nullable<DateTime> ModifiedOn { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(130)]
        public string CreatedBy { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(140)]
        public string ModifiedBy { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(150)]
        public DateTime? Finalised { get; set; }
        /// <summary>
        /// A plain bool, so a row from a sender that omits it reads as not deleted.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(160)]
        public bool IsDeleted { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(170)]
        public string AuthorisedTraderName { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(180)]
        public string AuthorisedTraderShortCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(190)]
        public string AuthorisedTraderTid { get; set; }
    }
}
