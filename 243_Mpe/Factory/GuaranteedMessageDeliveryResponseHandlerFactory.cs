/*
 * Resolves a response handler from the Unity container by using the Helios message action as the
 * registration name, so each action maps to whatever handler is registered under that name. A null
 * or empty action is logged as an error and then raises InvalidOperationException rather than
 * reaching the container.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Mpe.Helios.Interfaces;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Helios.Factory
{
    public class GuaranteedMessageDeliveryResponseHandlerFactory : IGuaranteedMessageDeliveryResponseHandlerFactory
    {

        private readonly IUnityContainer m_UnityContainer;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public GuaranteedMessageDeliveryResponseHandlerFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IGuaranteedMessageDeliveryResponseHandler GetGuaranteedMessageDeliveryHandler(string heliosMessageAction)
        {
            if (!string.IsNullOrEmpty(heliosMessageAction))
            {
                // The action string must exactly match a name registered for this interface.
                return m_UnityContainer.Resolve<IGuaranteedMessageDeliveryResponseHandler>(heliosMessageAction);
            }

            Logger.Error(x => x.Message("Unable to resolve handler type as no type specified"));
            throw new InvalidOperationException("Unable to resolve handler type as no type specified");
        }
    }
}
