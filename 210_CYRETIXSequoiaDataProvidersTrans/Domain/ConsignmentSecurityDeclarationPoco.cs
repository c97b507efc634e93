/*
 * Holds one consignment security declaration row for PetaPoco, with its status and special
 * handling code as required Guid keys and its exemption code, origin, destination and two transfer
 * points as optional ones. Screening methods are not held here; rows of the screening method table
 * point back to this one through ConsignmentSecurityDeclarationID.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    /// <summary>
    /// With autoIncrement false, the caller supplies the Guid key before an insert.
    /// </summary>
    [TableName("[Transportation].[ConsignmentSecurityDeclaration]"), PrimaryKey("ConsignmentSecurityDeclarationId", autoIncrement = false)]
    public class ConsignmentSecurityDeclarationPoco
    {
        [Column("ConsignmentSecurityDeclarationID")]
        public Guid ConsignmentSecurityDeclarationId { get; set; }

        /// <summary>
        /// StatusId and SpecialHandlingCodeId are non-nullable, so an unset object carries
        /// Guid.Empty in both.
        /// </summary>
        [Column("StatusID")]
        public Guid StatusId { get; set; }

        [Column("SpecialHandlingCodeID")]
        public Guid SpecialHandlingCodeId { get; set; }

        [Column("ExemptionCodeID")]
        public Guid? ExemptionCodeId { get; set; }

        [Column("OriginID")]
        public Guid? OriginId { get; set; }

        [Column("DestinationID")]
        public Guid? DestinationId { get; set; }

        [Column("FirstTransferPointID")]
        public Guid? FirstTransferPointId { get; set; }

        [Column("SecondTransferPointID")]
        public Guid? SecondTransferPointId { get; set; }

        [Column("UniqueConsignmentIdentifier")]
        public string UniqueConsignmentIdentifier { get; set; }

        [Column("IssuedBy")]
        public string IssuedBy { get; set; }

        [Column("IssuedOn")]
        public DateTime? IssuedOn { get; set; }

        [Column("Contents")]
        public string Contents { get; set; }

        /// <summary>
        /// IsConsolidation is a plain bool and defaults to false on a new object.
        /// </summary>
        [Column("IsConsolidation")]
        public bool IsConsolidation { get; set; }

        [Column("AdditionalSecurityInformation")]
        public string AdditionalSecurityInformation { get; set; }

        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
    }
}
