/*
 * Binds query rows that describe a document held against an account; without TableName or
 * PrimaryKey attributes, any generated insert or update would use PetaPoco's defaults.
 */
namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models
{
   public class CrmDocumentPoco
   {
      /// <summary>
      /// The global prefix is needed because, inside this namespace, PetaPoco would resolve to the
      /// enclosing Crm.PetaPoco namespace rather than to the library.
      /// </summary>
      [global::PetaPoco.Column("CrmDocumentID")]
      public System.Guid CrmDocumentId { get; set; }
      [global::PetaPoco.Column("AccountID")]
      public System.Guid AccountId { get; set; } 
      
      [global::PetaPoco.Column("DocumentCodeID")]
      public System.Guid DocumentCodeId { get; set; }
      
      [global::PetaPoco.Column("DocumentStatusID")]
      public System.Guid? DocumentStatusId { get; set; }

      public string Description { get; set; }
      public string Part { get; set; }
      public double? Quantity { get; set; }
      public string Reference { get; set; }
      public string Reason { get; set; }
      public string CpcCode { get; set; }
      public bool AutomaticAddToDeclaration { get; set; }
   }
}
