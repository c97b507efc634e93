/*
 * Holds one offline import declaration record: ids and a parent identifier, the authorised trader
 * and warehouse site as lookup DTOs, consignment, procedure and reference strings, audit fields,
 * RowVersion and an IsDeleted flag. The whole record is serialisable through both WCF and
 * protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsOfflineImportDeclarationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CdsOfflineImportDeclarationId { get; set; }
        /// <summary>
        /// Tags otherwise step by ten from 10 to 190, and Parent takes 15 in the first gap.
        /// </summary>
        [DataMember]
        [ProtoMember(15)]
        public EntityIdentifierDto Parent { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public string SubType { get; set; }
        [DataMember]
        [ProtoMember(30)]
        public AccountLookupDto AuthorisedTrader { get; set; }
        /// <summary>
        /// Non-nullable, so a record never given a date carries DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public DateTime OfflineAcceptanceDate { get; set; }
        /// <summary>
        /// IsCfsp and IsDeleted are plain bools defaulting to false, so an unset flag cannot be
        /// told apart from an explicit false.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public bool IsCfsp { get; set; }
        [DataMember]
        [ProtoMember(60)]
        public string UniqueConsignmentReference { get; set; }
        [DataMember]
        [ProtoMember(70)]
        public string UniqueConsignmentReferencePart { get; set; }
        [DataMember]
        [ProtoMember(80)]
        public string LocalReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(90)]
        public string MovementReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(100)]
        public string CustomsProcedureCode { get; set; }
        [DataMember]
        [ProtoMember(110)]
        public string WarehouseAuthorisation { get; set; }
        [DataMember]
        [ProtoMember(120)]
        public WarehouseSiteLookupDto WarehouseSite { get; set; }
        [DataMember]
        [ProtoMember(130)]
        public Guid CreatedBy { get; set; }
        [DataMember]
        [ProtoMember(140)]
        public DateTime CreatedOn { get; set; }
        [DataMember]
        [ProtoMember(150)]
        public Guid? ModifiedBy { get; set; }
        [DataMember]
        [ProtoMember(160)]
        public DateTime? ModifiedOn { get; set; }
        [DataMember]
        [ProtoMember(170)]
        public int RowVersion { get; set; }
        [DataMember]
        [ProtoMember(180)]
        public string AgentBranchReference { get; set; }
        /// <summary>
        /// The deleted flag travels inside the DTO, so a flagged record can still be serialised and
        /// returned; any filtering on it is up to the code reading it.
        /// </summary>
        [DataMember]
        [ProtoMember(190)]
        public bool IsDeleted { get; set; }
    }
}
