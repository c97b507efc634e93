/*
 * Describes one offline export declaration: its identifier, a parent entity reference, its
 * consignment and movement references, a status lookup, a row version, entry and clearance
 * statuses, and timestamps.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    using System;
    using LookupService.Dto;
    using System.Runtime.Serialization;
    using ProtoBuf;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;


    [DataContract]
    [ProtoContract]
    public class CdsOfflineExportDeclarationDto
    {
        /// <summary>
        /// Tags 5, 7 and 15 sit between the usual steps of ten, so field order on the wire follows
        /// these numbers.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public Guid CdsOfflineExportDeclarationId { get; set; }

        [DataMember]
        [ProtoMember(7)]
        public EntityIdentifierDto Parent { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public string UniqueConsignmentReference { get; set; }

        [DataMember]
        [ProtoMember(15)]
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// The status is a lookup object, while StatusOfEntry and ImportClearanceStatus below are
        /// free strings, so the three are not linked by this class.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public CdsDeclarationStatusLookupDto DeclarationStatus { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public int RowVersion { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string StatusOfEntry { get; set; }
        
        [DataMember]
        [ProtoMember(50)]
        public string ImportClearanceStatus { get; set; }
        
        /// <summary>
        /// Both timestamps are nullable and are not set here, so either may be missing.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public DateTime? CreatedOn { get; set; }
        
        [DataMember]
        [ProtoMember(70)]
        public DateTime? ModifiedOn { get; set; }
    }
}
