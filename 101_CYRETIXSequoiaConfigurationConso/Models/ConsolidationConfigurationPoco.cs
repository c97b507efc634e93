/*
 * Maps the Consolidation.SiteConfiguration table for PetaPoco, one property per column.
 * SiteConfigurationID is the key, and the application must supply it because the database does not
 * generate it.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.Consolidation.DataProvider.PetaPoco.Models
{
  [TableName("[Consolidation].[SiteConfiguration]")]
  [PrimaryKey("SiteConfigurationID", autoIncrement = false)]
  public class ConsolidationConfigurationPoco
  {
    [Column("SiteConfigurationID")]
    public Guid SiteConfigurationId { get; set; }
    [Column("SiteID")]
    public Guid SiteId { get; set; }
    [Column("ManifestImage")]
    public byte[] ManifestImage { get; set; }
  }
}
