/*
 * Carries one declaration record as flat data that the WCF DataContractSerializer and protobuf-net
 * can both serialize, with DeclarationID as the key returned by PrimaryKey. Most lookup values
 * travel as a text field next to a nullable Guid, so one item holds both the display text and the
 * referenced id.
 */
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    [DataContract]
    [ProtoContract]
    public class OfflineEntryListItemDto : IRecordIdentifier
    {
        /// <summary>
        /// This expression-bodied getter has no serialization attribute, so the key is recomputed
        /// from DeclarationID rather than sent.
        /// </summary>
        public Guid PrimaryKey { get => DeclarationID; }

        [DataMember]
        [ProtoMember(1)]
        public Guid DeclarationID { get; set; }

        [DataMember]
        [ProtoMember(2)]
        public Guid? DeclarationTypeID { get; set; }

        [DataMember]
        [ProtoMember(3)]
        public string ConsignmentReference { get; set; }

        [DataMember]
        [ProtoMember(4)]
        public string PartNumber { get; set; }

        [DataMember]
        [ProtoMember(5)]
        public string IcsCode { get; set; }

        [DataMember]
        [ProtoMember(6)]
        public Guid? IcsCodeID { get; set; }

        [DataMember]
        [ProtoMember(7)]
        public string EntryRoute { get; set; }

        [DataMember]
        [ProtoMember(8)]
        public Guid? EntryRouteID { get; set; }

        [DataMember]
        [ProtoMember(9)]
        public string StatusOfExportEntry { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public Guid? StatusOfExportEntryID { get; set; }

        [DataMember]
        [ProtoMember(11)]
        public string ShedIdentity { get; set; }

        [DataMember]
        [ProtoMember(12)]
        public string GoodsLocation { get; set; }

        [DataMember]
        [ProtoMember(13)]
        public string DeclarationStatus { get; set; }

        /// <summary>
        /// Unlike the neighbouring id fields, this Guid is not nullable. It always holds a value
        /// and reads as Guid.Empty when the sender set none.
        /// </summary>
        [DataMember]
        [ProtoMember(14)]
        public Guid DeclarationStatusID { get; set; }

        [DataMember]
        [ProtoMember(15)]
        public string JobReference { get; set; }

        [DataMember]
        [ProtoMember(16)]
        public Guid? JobHeaderID { get; set; }

        [DataMember]
        [ProtoMember(17)]
        public string BadgeCode { get; set; }

        [DataMember]
        [ProtoMember(18)]
        public Guid? BadgeID { get; set; }

        /// <summary>
        /// CreatedOn is always present, while ModifiedOn and Finalised may be null.
        /// </summary>
        [DataMember]
        [ProtoMember(19)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public DateTime? ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(21)]
        public DateTime? Finalised { get; set; }

        /// <summary>
        /// Tag 22 is the highest one used, so a new member needs 23 or another unused number.
        /// </summary>
        [DataMember]
        [ProtoMember(22)]
        public bool IsDeleted { get; set; }
    }
}
