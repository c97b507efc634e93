/*
 * Extension methods on WCF MessageHeaders that find the header named after T's full name and
 * namespace, with actor "Anyone", read its body as an XML string and deserialize it. The second
 * overload asks the domain entities provider for a T instance and deserializes into that
 * instance's runtime type before casting to T. Both return null when the type has no full name or
 * namespace or no header matches, and log then rethrow any failure.
 */
using System;
using System.ServiceModel.Channels;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Common
{
  public static class MessageHeadersExtension
  {
    /// <summary>
    /// A static field initializer runs inside the static constructor, so DeclaringType resolves to
    /// this class and log entries are tagged with it.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    public static T GetRequest<T>(this MessageHeaders messageHeaders) where T : class
    {
      try
      {
        // FullName is null for generic type parameters and Namespace is null for global-namespace
        // types; without both, no header lookup can be formed.
        if (typeof(T).FullName == null || typeof(T).Namespace == null)
        {
          Logger.WarnFormat("Type:[{0}] does not have a fullname or namespace defined");
          return default(T);
        }

        const string actor = "Anyone";

        // FindHeader matches name, namespace and actor exactly and returns -1 when nothing
        // matches. It throws when several headers match, and the outer catch logs and rethrows
        // that.
        var index = messageHeaders.FindHeader(typeof(T).FullName, typeof(T).Namespace, actor);
        if (index < 0)
        {
          Logger.DebugFormat("Expected MessageHeader Fullname:[{0}], Namespace:[{1}] was not found in the incoming message headers", typeof(T).FullName, typeof(T).Namespace);
          return default(T);
        }

        // The sender must have written the header body as a string holding the XML.
        var xml = messageHeaders.GetHeader<string>(index);
        try
        {
          var result = Utilities.DeserializeFromXml<T>(xml);
          return result;
        }
        catch (Exception ex)
        {
          Logger.ErrorFormat("Could not deserialise a message header into type:[{0}]", ex, typeof(T).ToString());
          throw;
        }
      }
      catch (Exception ex)
      {
        Logger.ErrorFormat("An error occurred while retrieving or deserializing the messageheader for:[{0}]", ex, typeof(T).ToString());
        throw;
      }
    }

    public static T GetRequest<T>(this MessageHeaders messageHeaders, IDomainEntitiesProvider domainEntitiesProvider ) where T : class, ISequoiaEntity
    {
      try
      {
        if (typeof(T).FullName == null || typeof(T).Namespace == null)
        {
          Logger.WarnFormat("Type:[{0}] does not have a fullname or namespace defined");
          return default(T);
        }

        const string actor = "Anyone";

        var index = messageHeaders.FindHeader(typeof(T).FullName, typeof(T).Namespace, actor);
        if (index < 0)
        {
          Logger.DebugFormat("Expected MessageHeader Fullname:[{0}], Namespace:[{1}] was not found in the incoming message headers", typeof(T).FullName, typeof(T).Namespace);
          return default(T);
        }

        var xml = messageHeaders.GetHeader<string>(index);
        try
        {
          // The created entity only reveals the concrete type behind T, because T may be an
          // abstraction the deserializer cannot instantiate.
          var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<T>();
          var entityType = sequoiaEntity.GetType();
          var result = (T) Utilities.DeserializeFromXml(xml, entityType);
          return result;
        }
        catch (Exception ex)
        {
          Logger.ErrorFormat("Could not deserialise a message header into type:[{0}]", ex, typeof(T).ToString());
          throw;
        }
      }
      catch (Exception ex)
      {
        Logger.ErrorFormat("An error occurred while retrieving or deserializing the messageheader for:[{0}]", ex, typeof(T).ToString());
        throw;
      }
    }
  }
}
