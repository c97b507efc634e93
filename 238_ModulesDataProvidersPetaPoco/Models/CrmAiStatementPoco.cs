/*
 * Maps rows of the Crm CrmAiStatement table, each linking an account to a statement code, for
 * PetaPoco.
 */
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models
{
   [TableName("[Crm].[CrmAiStatement]")]
   [PrimaryKey("CrmAiStatementId", autoIncrement = false)]
   public class CrmAiStatementPoco
   {
      [Column("CrmAiStatementID")]
      public System.Guid CrmAiStatementId { get; set; }
      [Column("AccountID")]
      public System.Guid AccountId { get; set; }
      [Column("AiStatementCodeID")]
      public System.Guid AiStatementCodeId { get; set; }

      /// <summary>
      /// Properties without a Column attribute bind to columns of the same name under PetaPoco's
      /// default mapping.
      /// </summary>
      public string Description { get; set; }
      public string AiStatementText { get; set; }
      public string CpcCode { get; set; }
      public bool AutomaticAddToDeclaration { get; set; }
   }
}
