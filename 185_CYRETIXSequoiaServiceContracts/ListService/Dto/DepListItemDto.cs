/*
 * Carries one record keyed by DepHeaderID as flat data, serializable by the WCF
 * DataContractSerializer and by protobuf-net through the paired attributes on every stored
 * property. PrimaryKey hands back DepHeaderID as the identifier; because it carries no
 * serialization attribute, it is rebuilt on the receiving side rather than sent.
 */
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    [DataContract]
    [ProtoContract]
    public class DepListItemDto : IRecordIdentifier
    {
        /// <summary>
        /// ProtoMember tags run from 1 to 24 without gaps, in declaration order. A new member needs
        /// an unused tag, and changing an existing tag breaks reading of data written with the old
        /// numbering.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public Guid DepHeaderID { get; set; }

        [DataMember]
        [ProtoMember(2)]
        public Guid DepStateID { get; set; }

        [DataMember]
        [ProtoMember(3)]
        public string DepLocation { get; set; }

        [DataMember]
        [ProtoMember(4)]
        public string JobReference { get; set; }

        [DataMember]
        [ProtoMember(5)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember(6)]
        public string DeclarationUcrPartNumber { get; set; }

        /// <summary>
        /// Every DateTime here is nullable except CreatedOn, so each of them can be absent as null
        /// instead of defaulting to DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember(7)]
        public DateTime? ArrivalDateTime { get; set; }

        [DataMember]
        [ProtoMember(8)]
        public string StatusOfEntry { get; set; }

        [DataMember]
        [ProtoMember(9)]
        public string Ics { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public string CustomsStatusCode { get; set; }

        [DataMember]
        [ProtoMember(11)]
        public string CustomsStatus { get; set; }

        [DataMember]
        [ProtoMember(12)]
        public DateTime? StatusDateTime { get; set; }

        [DataMember]
        [ProtoMember(13)]
        public string State { get; set; }

        [DataMember]
        [ProtoMember(14)]
        public DateTime? DestinationDateTime { get; set; }

        [DataMember]
        [ProtoMember(15)]
        public string DestinationPort { get; set; }

        [DataMember]
        [ProtoMember(16)]
        public string DestinationShed { get; set; }

        [DataMember]
        [ProtoMember(17)]
        public string TransportIdentity { get; set; }

        [DataMember]
        [ProtoMember(18)]
        public string TransportModeDescription { get; set; }

        [DataMember]
        [ProtoMember(19)]
        public string TransportNationality { get; set; }

        /// <summary>
        /// This is a plain bool, so false is sent both when the record is not deleted and when
        /// nothing was set.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public bool IsDeleted { get; set; }

        [DataMember]
        [ProtoMember(21)]
        public string CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(22)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(23)]
        public string ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(24)]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// This read-only key is derived from DepHeaderID, so an unset header id yields Guid.Empty.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return DepHeaderID; }
        }
    }
}
