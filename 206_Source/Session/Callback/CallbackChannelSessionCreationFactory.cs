/*
 * Supplies callback sessions with a configuration object and with an initializer that adds a
 * CallbackChannelSessionExtension to each instance context.
 */
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Service.Common.Session.Callback
{
    public class CallbackChannelSessionCreationFactory : ISessionCreationFactory
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        #region Implementation of ISessionCreationFactory

        /// <summary>
        /// The contract description is not used, so every contract gets the same initializer type.
        /// </summary>
        public ISessionCreationInitializer GetSessionCreationInitializer(System.ServiceModel.Description.ContractDescription contractDescription)
        {
            Logger.Debug("Creating a new CallbackSessionCreationInitializer");
            return new CallbackSessionCreationInitializer();
        }

        /// <summary>
        /// The user name and password are ignored, since the callback configuration holds no
        /// fields.
        /// </summary>
        public ISessionConfiguration GetSessionConfiguration(string userName, string password)
        {
            return new CallbackChannelSessionConfiguration
            {
                
            };
        }
        #endregion
    }
}
