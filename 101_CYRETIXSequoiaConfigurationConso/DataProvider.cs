/*
 * Reads and writes one consolidation configuration record per site through PetaPoco. Values are
 * copied between the table record and the configuration interface by matching property names. Each
 * call gets its own database from the injected provider and enlists it. GetConfiguration returns
 * null when no row matches the site. SaveConfiguration updates the matching row or inserts a new
 * one, and in both cases stores an empty manifest image instead of null.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Configuration.Consolidation.DataProvider.PetaPoco.Models;
using CYRETIX.Sequoia.Configuration.DataProviders;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
using PetaPoco;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Configuration.Consolidation.DataProvider.PetaPoco
{
  public class DataProvider : IConsolidationConfigurationDataProvider
  {
    private readonly IDatabaseProvider m_DatabaseProvider;

    /// <summary>
    /// The logger is static, so all instances share it, and it is tied to the DataProvider type.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

    public DataProvider(IDatabaseProvider databaseProvider)
    {
      m_DatabaseProvider = databaseProvider;
    }

    public IConsolidationConfigurationData GetConfiguration(Guid siteId)
    {
      Logger.Debug(x => x.Message("Getting Consoliation Configuration for SiteID: [{0}]", siteId));

      using (var db = m_DatabaseProvider.GetDatabase())
      {
        using (db.Enlist())
        {
          // Filters on SiteID only, so each site is expected to have at most one configuration
          // row.
          var sql = global::PetaPoco.Sql.Builder.Where("SiteID = @0", siteId);
          var poco = db.SingleOrDefault<ConsolidationConfigurationPoco>(sql);

          if(poco == null)
          {
            Logger.Debug(x => x.Message("No Consolidation Configuration for SiteID: [{0}]. Returning NULL", siteId));
            return null;
          }

          Logger.Debug(x => x.Message("Consolidation Configuration for SiteID: [{0}]. Returning mapped ConsolidationConfigurationData", siteId));
          IConsolidationConfigurationData consolidationConfigurationData = new ConsolidationConfigurationData();
          // Copies the properties with the same name and type from the record, so all three values
          // come from the row.
          consolidationConfigurationData.InjectFrom(poco);

          return consolidationConfigurationData;
        }
      }
    }

    public void SaveConfiguration(IConsolidationConfigurationData consolidationConfigurationData)
    {
      using (var db = m_DatabaseProvider.GetDatabase())
      {
        using (db.Enlist())
        {
          var sql = global::PetaPoco.Sql.Builder.Where("SiteID = @0", consolidationConfigurationData.SiteId);
          var poco = db.SingleOrDefault<ConsolidationConfigurationPoco>(sql);

          if(poco != null)
          {
            // The existing key is written onto the caller's object before copying back, so the
            // record keeps its primary key and Update targets the matched row. The caller also
            // gets to see that key.
            consolidationConfigurationData.SiteConfigurationId = poco.SiteConfigurationId;
            
            poco.InjectFrom(consolidationConfigurationData);

            if(consolidationConfigurationData.ManifestImage == null)
            {
              // A null image is replaced by an empty array, so a null image is never written for
              // this column.
              poco.ManifestImage = new byte[0];
            }
            

            Logger.Debug(x => x.Message("Updating Consolidation Configuration with ID [{0}]", consolidationConfigurationData.SiteConfigurationId));

            db.Update(poco);

          }
          else
          {
            poco = new ConsolidationConfigurationPoco();
            poco.InjectFrom(consolidationConfigurationData);

            
            // A key supplied by the caller is kept. Only an empty Guid gets a new comb Guid,
            // because the key is not auto-incremented.
            if(poco.SiteConfigurationId == Guid.Empty)
            {
              poco.SiteConfigurationId = GuidComb.NewComb();
            }
            

            if(poco.ManifestImage == null)
            {
              poco.ManifestImage = new byte[0];
            }

            Logger.Debug(x => x.Message("Creating new Console Configuration with ID [{0}]:", poco.SiteConfigurationId));


            db.Insert(poco);
          }
        }
      }
    }

    /// <summary>
    /// A plain property holder that GetConfiguration fills and returns.
    /// </summary>
    private class ConsolidationConfigurationData : IConsolidationConfigurationData
    {
      public Guid SiteConfigurationId { get; set; }
      public Guid SiteId { get; set; }
      public byte[] ManifestImage { get; set; }
    }
  }
}
