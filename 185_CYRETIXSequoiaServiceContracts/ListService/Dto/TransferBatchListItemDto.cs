/*
 * Describes one transfer batch row for a list, serializable by both the DataContract serializer
 * and protobuf-net. PrimaryKey forwards TransferBatchID without being serialized, so it is rebuilt
 * from the ID on the receiving side. The ProtoMember tags define the protobuf layout and must stay
 * unique.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    [DataContract]
    [ProtoContract]
    public class TransferBatchListItemDto : IRecordIdentifier
    {

        public Guid PrimaryKey
        {
            get { return this.TransferBatchID; }
        }

        [DataMember]
        [ProtoMember(10)]
        public Guid TransferBatchID { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string BatchReference { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Filename { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Tag 45 uses the gap between ModifiedOn at 40 and CreatedOn at 50.
        /// </summary>
        [DataMember]
        [ProtoMember(45)]
        public string ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string BatchTransferStatus { get; set; }

        /// <summary>
        /// The counts are nullable, so an unknown count carries no value and stays distinct from a
        /// real 0.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public int? NumberOfSales { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public int? NumberOfActuals { get; set; }
    }
}
