/*
 * Defines one row of a list of declarations awaiting acceptance. Like the other list rows, it is
 * serialized for both WCF and protobuf-net through paired DataMember and ProtoMember attributes.
 * Its identifier comes from one of two nullable declaration IDs, chosen in PrimaryKey.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    [DataContract]
    [ProtoBuf.ProtoContract]
    public class DeclarationAwaitingAcceptanceListItemDto : IRecordIdentifier
    {
        /// <summary>
        /// Prefers DeclarationId and falls back to CdsDeclarationId only when DeclarationId is
        /// null. With both set, DeclarationId wins; with only CdsDeclarationId set to g, the result
        /// is g. At least one must be set, since reading Value of a null Guid? throws
        /// InvalidOperationException. The property is not serialized, so each side recomputes it.
        /// </summary>
        public Guid PrimaryKey
        {
            get 
            { 
                if(DeclarationId == null)
                {
                    return CdsDeclarationId.Value;
                }
                return DeclarationId.Value;
                
            }
        }
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public Guid? DeclarationId { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(20)]
        public string WarehouseAuthorisation { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(30)]
        public string DeclarationType { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(40)]
        public string BadgeCode { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(50)]
        public string DeclarationUcr { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(60)]
        public string DeclarationUcrPartNumber { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(70)]
        public string TraderReference { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(80)]
        public string DefermentNumber { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(90)]
        public string ConsignorName { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(100)]
        public string ConsigneeName { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(110)]
        public string DeclarantName { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(120)]
        public string DeclarationStatus { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(130)]
        public string StockNumber { get; set; }
        /// <summary>
        /// CreatedOn and ModifiedOn are both non-nullable here, so an unset modification time
        /// arrives as DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(140)]
        public DateTime CreatedOn { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(150)]
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// A plain Guid, so an unset removal state reads as Guid.Empty.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(160)]
        public Guid RemovalStateID { get; set; }
        [DataMember]
        [ProtoBuf.ProtoMember(170)]
        public Guid? CdsDeclarationId { get; set; }
    }
}
