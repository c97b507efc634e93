/*
 * Each call to Initialize adds a fresh PersistenceManagerSessionExtension to the given WCF
 * instance context's extensions and logs before and after; the incoming message is not read.
 */
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Common.Properties;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;

namespace CYRETIX.Sequoia.Service.Common.Session.FensaFen
{
    public class PersistenceManagerSessionCreationInitializer : ISessionCreationInitializer
    {
        private static readonly ILoggingService Logger = new LoggerFactory()
            .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Adding to Extensions makes WCF call the extension's Attach with this context, so the
        /// extension can then be found through instanceContext.Extensions.
        /// </summary>
        public void Initialize(InstanceContext instanceContext, System.ServiceModel.Channels.Message message)
        {
            Logger.Debug("Initializing a new PersistenceManagerSessionExtension");
            instanceContext.Extensions.Add(new PersistenceManagerSessionExtension());
            Logger.Debug("PersistenceManagerSessionExtension initialized");
        }
    }
}
