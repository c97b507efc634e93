/*
 * Attaches a new QueryTokenManagerExtension to each instance context the dispatcher initialises,
 * so every context gets its own query token manager.
 */
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Service.Common.QueryToken
{
    public class QueryTokenManagerInstanceContextInitializer : IQueryTokenManagerInstanceContextInitializer
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        #region Implementation of IInstanceContextInitializer

        public void Initialize(InstanceContext instanceContext, Message message)
        {
            Logger.Debug("Initializing a new QueryTokenManagerExtension");
            // Constructing the extension loads and initialises the manager. If that throws, the
            // exception escapes Initialize and no extension is added.
            instanceContext.Extensions.Add(new QueryTokenManagerExtension());
            Logger.Debug("QueryTokenManagerExtension initialized");
        }

        #endregion
    }
}
