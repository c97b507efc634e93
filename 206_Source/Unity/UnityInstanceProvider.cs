/*
 * Serves WCF service instances by resolving a fixed contract type from a Unity container each time
 * the dispatcher asks for one, and passes released instances back to the container's Teardown. A
 * resolution failure is logged with the contract type and then rethrown unchanged, so WCF still
 * sees the original exception.
 */
using Microsoft.Practices.Unity;
using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Service.Common.Unity
{
    public class UnityInstanceProvider : IInstanceProvider
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IUnityContainer m_Container;

        private readonly Type m_ContractType;

        public UnityInstanceProvider(IUnityContainer container, Type contractType)
        {
            m_Container = container;
            m_ContractType = contractType;
        }

        /// <summary>
        /// The overload without a message forwards a null message, and GetInstance never reads the
        /// message, so both overloads resolve the same type.
        /// </summary>
        public object GetInstance(InstanceContext instanceContext) => GetInstance(instanceContext, null);

        public object GetInstance(InstanceContext instanceContext, Message message)
        {
            try {
                return m_Container.Resolve(m_ContractType);
            }
            catch (Exception exception) {
                Logger.Error(x => x.Message("Error while resolving service type: [{0}]", m_ContractType).Exception(exception));
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        public void ReleaseInstance(InstanceContext instanceContext, object instance) => m_Container.Teardown(instance);
    }
}
