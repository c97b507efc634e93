/*
 * Supplies persistence-manager sessions with an initializer per contract and with a configuration
 * built from the caller's credentials.
 */
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Service.Common.Session.FensaFen
{
    public class PersistenceManagerSessionCreationFactory : ISessionCreationFactory
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #region Implementation of ISessionCreationFactory

        /// <summary>
        /// The contract description is not used.
        /// </summary>
        public ISessionCreationInitializer GetSessionCreationInitializer(System.ServiceModel.Description.ContractDescription contractDescription)
        {
            Logger.Debug("Creating a new PersistenceManagerSessionCreationInitializer");
            return new PersistenceManagerSessionCreationInitializer();
        }

        /// <summary>
        /// Copies the user name and password unchanged into the configuration that
        /// PersistenceManagerSessionExtension.Configure later casts and logs in with.
        /// </summary>
        public ISessionConfiguration GetSessionConfiguration(string userName, string password)
        {
            return new PersistenceManagerSessionConfiguration
            {
                UserName = userName,
                Password = password
            };
        }

        #endregion
    }
}
