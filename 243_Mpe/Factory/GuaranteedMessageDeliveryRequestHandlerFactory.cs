/*
 * Resolves a request handler from the Unity container by using the process URI as the registration
 * name, so the container's named registrations decide which handler serves each process. A null or
 * empty URI is never resolved: it is logged as an error and an InvalidOperationException is
 * thrown.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Mpe.Helios.Interfaces;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Helios.Factory
{
    public class GuaranteedMessageDeliveryRequestHandlerFactory : IGuaranteedMessageDeliveryRequestHandlerFactory
    {

        private readonly IUnityContainer m_UnityContainer;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public GuaranteedMessageDeliveryRequestHandlerFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IGuaranteedMessageDeliveryRequestHandler GetGuaranteedMessageDeliveryHandler(string processUri)
        {
            if (!string.IsNullOrEmpty(processUri))
            {
                // The process URI must equal a name registered for this interface in the container
                // for resolution to find a handler.
                return m_UnityContainer.Resolve<IGuaranteedMessageDeliveryRequestHandler>(processUri);
            }

            Logger.Error(x => x.Message("Unable to resolve handler type as no type specified"));
            throw new InvalidOperationException("Unable to resolve handler type as no type specified");
        }
    }
}
