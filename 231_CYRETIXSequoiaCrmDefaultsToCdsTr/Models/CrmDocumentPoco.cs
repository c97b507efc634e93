/*
 * Maps a row of [Crm].[CrmDocument] through PetaPoco, linking an account to a document code and an
 * optional document status, along with the document's details.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Models
{
    [TableName("[Crm].[CrmDocument]")]
    [PrimaryKey("CrmDocumentId", autoIncrement = false)]
    public class CrmDocumentPoco
    {
        [Column("CrmDocumentID")]
        public Guid CrmDocumentId { get; set; }
        [Column("AccountID")]
        public Guid AccountId { get; set; }
        [Column("DocumentCodeID")]
        public Guid DocumentCodeId { get; set; }
        [Column("DocumentStatusID")]
        public Guid? DocumentStatusId { get; set; }
        /// <summary>
        /// These unattributed properties map to columns of the same names; Quantity is a nullable
        /// double.
        /// </summary>
        public string Description { get; set; }
        public string Part { get; set; }
        public double? Quantity { get; set; }
        public string Reference { get; set; }
        public string Reason { get; set; }
        public string CpcCode { get; set; }
        public bool AutomaticAddToDeclaration { get; set; }
    }
}
