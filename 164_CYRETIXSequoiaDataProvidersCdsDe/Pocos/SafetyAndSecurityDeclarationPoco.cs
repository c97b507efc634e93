using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    /// <summary>
    /// poco to get [SafetyAndSecurity].[SafetyAndSecurityDeclaration]
    /// </summary>
    [TableName("[SafetyAndSecurity].[SafetyAndSecurityDeclaration]")]
    [PrimaryKey("SafetyAndSecurityDeclarationID", autoIncrement = false)]
    public class SafetyAndSecurityDeclarationPoco
    {
        /// <summary>
        /// SafetyAndSecurityDeclarationId.
        /// </summary>
        [Column("SafetyAndSecurityDeclarationID")]
        public Guid SafetyAndSecurityDeclarationId { get; set; }

        /// <summary>
        /// LocalReferenceNumber.
        /// </summary>
        [Column("LocalReferenceNumber")]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// MovementReferenceNumber.
        /// </summary>
        [Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// StatusCode.
        /// </summary>
        [Column("StatusCode")]
        public int StatusCode { get; set; }

        /// <summary>
        /// StatusDateTime.
        /// </summary>
        [Column("StatusDateTime")]
        public DateTime StatusDateTime { get; set; }

        /// <summary>
        /// ConsignorId.
        /// </summary>
        [Column("ConsignorID")]
        public Guid? ConsignorId { get; set; }

        /// <summary>
        /// ConsigneeId.
        /// </summary>
        [Column("ConsigneeID")]
        public Guid? ConsigneeId { get; set; }

        /// <summary>
        /// CarrierId.
        /// </summary>
        [Column("CarrierID")]
        public Guid? CarrierId { get; set; }

        /// <summary>
        /// PersonLodgingEnsId.
        /// </summary>
        [Column("PersonLodgingEnsID")]
        public Guid? PersonLodgingEnsId { get; set; }

        /// <summary>
        /// NotifyPartyId.
        /// </summary>
        [Column("NotifyPartyID")]
        public Guid? NotifyPartyId { get; set; }

        /// <summary>
        /// ItemData.
        /// </summary>
        [Column("ItemData")]
        public string ItemData { get; set; }

        /// <summary>
        /// TraderReference.
        /// </summary>
        [Column("TraderReference")]
        public string TraderReference { get; set; }

        /// <summary>
        /// ConsignorName.
        /// </summary>
        [Column("ConsignorName")]
        public string ConsignorName { get; set; }

        /// <summary>
        /// ConsigneeName.
        /// </summary>
        [Column("ConsigneeName")]
        public string ConsigneeName { get; set; }

        /// <summary>
        /// CreatedOn.
        /// </summary>
        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// LastSubmittingUserId.
        /// </summary>
        [Column("LastSubmittingUserID")]
        public Guid? LastSubmittingUserId { get; set; }
    }
}
