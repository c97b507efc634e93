/*
 * Maps [Crm].[CrmAiStatement] rows through PetaPoco, linking an account to an AI statement code
 * with the statement text and a CpcCode.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Models
{
    [TableName("[Crm].[CrmAiStatement]")]
    [PrimaryKey("CrmAiStatementId", autoIncrement = false)]
    public class CrmAiStatementPoco
    {
        [Column("CrmAiStatementID")]
        public Guid CrmAiStatementId { get; set; }
        [Column("AccountID")]
        public Guid AccountId { get; set; }
        [Column("AiStatementCodeID")]
        public Guid AiStatementCodeId { get; set; }
        /// <summary>
        /// These properties have no Column attributes and the class has no ExplicitColumns, so
        /// PetaPoco maps them by property name.
        /// </summary>
        public string Description { get; set; }
        public string AiStatementText { get; set; }
        public string CpcCode { get; set; }
        public bool AutomaticAddToDeclaration { get; set; }
    }
}
