/*
 * Adds a new CallbackChannelSessionExtension to each instance context being initialised, so every
 * session holds its own callback channel slot.
 */
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Service.Common.Session.Callback
{
    public class CallbackSessionCreationInitializer : ISessionCreationInitializer
    {
        #region Implementation of IInstanceContextInitializer

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public void Initialize(InstanceContext instanceContext, Message message)
        {
            Logger.Debug("Initializing a new CallbackChannelSessionExtension");
            // The channel is not set here; SetCallbackChannel must be called later before
            // GetCallbackChannel can succeed.
            instanceContext.Extensions.Add(new CallbackChannelSessionExtension());
            Logger.Debug("CallbackChannelSessionExtension initialized");
        }

        #endregion
    }
}
