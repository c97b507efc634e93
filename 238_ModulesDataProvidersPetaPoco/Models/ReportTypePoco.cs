/*
 * Maps the ReportType table in the System schema, not Crm, giving each report type a code, names,
 * a declaration flag and a nullable ModifiedOn.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models
{
   [TableName("[System].[ReportType]")]
   [PrimaryKey("ReportTypeID", autoIncrement = false)]
   public class ReportTypePoco
   {
      [Column("ReportTypeID")]
      public System.Guid ReportTypeId { get; set; }
      [Column("Code")]
      public string Code { get; set; }
      [Column("Name")]
      public string Name { get; set; }
      [Column("IsDeclaration")]
      public bool IsDeclaration { get; set; }
      [Column("ModifiedOn")]
      public DateTime? ModifiedOn { get; set; }
      [Column("DisplayName")]
      public string DisplayName { get; set; }
   }
}
