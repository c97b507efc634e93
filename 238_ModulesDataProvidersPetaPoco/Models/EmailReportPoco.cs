using System;
using System.Collections.Generic;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models
{
   [TableName("[Crm].[EmailReport]")]
   [PrimaryKey("EmailReportID", autoIncrement = false)]
   public class EmailReportPoco
   {
      [Column("EmailReportID")]
      public System.Guid EmailReportId { get; set; }
      [Column("AccountID")]
      public System.Guid AccountId { get; set; }
      [Column("EmailTo")]
      public string EmailTo { get; set; }
      [Column("CarbonCopy")]
      public string CarbonCopy { get; set; }
      [Column("BlindCarbonCopy")]
      public string BlindCarbonCopy { get; set; }
      [Column("Subject")]
      public string Subject { get; set; }

      /// <summary>
      /// This will be populated manually due to the nature of the collection and
      /// will not exist in the database (hence why we use PetaPoco here).
      /// </summary>
      [Ignore]
      public List<EmailReportAssociatedReportPoco> AssociatedReports { get; set; }

      public EmailReportPoco()
      {
         AssociatedReports = new List<EmailReportAssociatedReportPoco>();
      }
   }
}
