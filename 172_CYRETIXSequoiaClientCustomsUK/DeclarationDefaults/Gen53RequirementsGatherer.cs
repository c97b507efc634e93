/*
 * Reads GEN53 requirement settings from the lookup service and turns their XML values into typed
 * requirement objects. Each public method queries one distributed client setting by its key and
 * hands its Value to a shared generic deserialiser. A missing setting or XML that fails to
 * deserialise yields null, the latter also logged as a warning, so callers must test for null
 * before using the result.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Server.Client.LookupService;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationDefaults
{
  public class Gen53RequirementsGatherer
  {
    /// <summary>
    /// The logger is named after the declaring type, obtained by reflection in a static
    /// initialiser, and is shared by all instances.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
    private readonly ISequoiaEntityLookupService m_LookupService;

    public Gen53RequirementsGatherer(ISequoiaEntityLookupService lookupService)
    {
      m_LookupService = lookupService;
    }

    public Gen53StatementRequirements GetGen53StatementRequirements()
    {
      // The filter string selects the setting whose Key is exactly Gen53StatementRequirements; the
      // ex-warehouse method uses its own key, so the two requirement sets are configured
      // separately.
      IDistributedClientSettingLookup distributedClientSettingLookup = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'Gen53StatementRequirements'");
      if (distributedClientSettingLookup == null)
      {
        return null; 
      }

      return DeserializeXmlFromLookup<Gen53StatementRequirements>(distributedClientSettingLookup.Value);
    }

    public Gen53StatementExWarehouseRequirements GetGen53StatementExWarehouseRequirements()
    {
      IDistributedClientSettingLookup distributedClientSettingLookup = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'Gen53StatementExWarehouseRequirements'");
      if (distributedClientSettingLookup == null)
      {
        return null; 
      }

      return DeserializeXmlFromLookup<Gen53StatementExWarehouseRequirements>(distributedClientSettingLookup.Value);
    }
    
    /// <summary>
    /// Any exception from deserialisation, including malformed XML, is caught and turned into null
    /// after logging the raw XML and target type, so a bad setting disables GEN53 defaulting
    /// instead of failing the caller.
    /// </summary>
    private TDeserialisationType DeserializeXmlFromLookup<TDeserialisationType>(string xmlData) where TDeserialisationType : class
    {
      TDeserialisationType deserialisationResult;
      try
      {
        IXmlSerialization xmlSerialization = new XmlSerialization();
        deserialisationResult = xmlSerialization.DeserializeFromXml<TDeserialisationType>(xmlData);
      }
      catch (Exception exception)
      {
        Logger.Warn(logger => logger.Message("An unexpected error occured when trying to deserialise XML data: [{0}] into object {1}", xmlData, typeof(TDeserialisationType)).Exception(exception));
        return null;
      }
      return deserialisationResult;
    }
  }
}
