using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.BusinessObjectTypeMapping
{
  public class BusinessObjectTypeNameFactory : IBusinessObjectTypeNameFactory
  {
    private readonly IUnityContainer m_UnityContainer;

    public BusinessObjectTypeNameFactory(IUnityContainer unityContainer)
    {
      m_UnityContainer = unityContainer;
    }

    [NonSerialized] private static readonly ILoggingService Logger =
      new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    public string GetBusinessObjectTypeName(string entityTypeToMap)
    {
      if(string.IsNullOrEmpty(entityTypeToMap))
      {
        throw new InvalidOperationException("EntityType not specified");
      }

      if(!entityTypeToMap.StartsWith("CYRETIX.Sequoia.Common.Domain"))
      {
        //
        // This function is only to resolve entity types that we've got for the 
        // business objects - any other entity types that are passed into this 
        // function are returned untouched
        // 
        return entityTypeToMap;
      }

      //
      // Convert a type like "CYRETIX.Sequoia.Common.Domain.Entities.Consolidation.Consolidation, CYRETIX.Sequoia.Common.Domain"
      // into the type name of the matching business object
      //
      var splitTypeName = entityTypeToMap.Split(new[]{'.', ','});

      if(splitTypeName.Length < 7)
      {
        return entityTypeToMap;
      }

      string domainObjectName = splitTypeName[6];

      Logger.Debug(x => x.Message("Resolving a provider for [{0}]", domainObjectName));
      //
      // Find the provider that knows how to process this name
      //
      if(!m_UnityContainer.IsRegistered<IBusinessObjectTypeNameProvider>(domainObjectName))
      {
        Logger.Debug(x => x.Message("No provider registered for [{0}]", entityTypeToMap));
        return entityTypeToMap;
      }

      IBusinessObjectTypeNameProvider provider =
        m_UnityContainer.Resolve<IBusinessObjectTypeNameProvider>(domainObjectName);

      return provider.BusinessObjectTypeName;
    }
  }
}
