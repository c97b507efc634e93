/*
 * Maps rows of the [Job].[UnassignedSafetyAndSecurityDeclarationView] view through PetaPoco. Each
 * row holds a declaration key, consignor and consignee names, local and trader references, a
 * creation date and a status.
 */
namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    using System;
    using global::PetaPoco;

    [TableName("[Job].[UnassignedSafetyAndSecurityDeclarationView]")]
    [PrimaryKey("PrimaryKey", autoIncrement = false)]
    public class UnassignedSafetyAndSecurityDeclarationViewPoco
    {
        [Column("SafetyAndSecurityDeclarationID")]
        public Guid SafetyAndSecurityDeclarationId { get; set; }

        [Column("Consignor")]
        public string Consignor { get; set; }
        
        [Column("Consignee")]
        public string Consignee { get; set; }
        
        [Column("LocalReferenceNumber")]
        public string LocalReferenceNumber { get; set; }
        
        [Column("TraderReference")]
        public string TraderReference { get; set; }
        
        /// <summary>
        /// Non-nullable DateTime, so a value that is never set reads as DateTime.MinValue.
        /// </summary>
        [Column("CreationDate")]
        public DateTime CreationDate { get; set; }
        
        [Column("Status")]
        public string Status { get; set; }
    }
}
