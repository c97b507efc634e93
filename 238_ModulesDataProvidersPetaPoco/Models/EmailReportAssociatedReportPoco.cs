/*
 * Maps the Crm EmailReportAssociatedReport table, where each row pairs an email report with a
 * report type by their Guid keys; the caller supplies the row's own Guid key.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models
{
   [TableName("[Crm].[EmailReportAssociatedReport]")]
   [PrimaryKey("EmailReportAssociatedReportID", autoIncrement = false)]
   public class EmailReportAssociatedReportPoco
   {
      [Column("EmailReportAssociatedReportID")]
      public System.Guid EmailReportAssociatedReportId { get; set; }
      [Column("EmailReportID")]
      public System.Guid EmailReportId { get; set; }
      [Column("ReportTypeID")]
      public System.Guid ReportTypeId { get; set; }
   }
}
