/*
 * Lets a service class give each new InstanceContext a session extension. As a contract behavior,
 * it asks the subclass for an initializer for the contract while the dispatch side is being set
 * up, and appends that initializer to the dispatch runtime's InstanceContextInitializers. The
 * binding-parameter, client and validation hooks are empty, so the attribute changes nothing on
 * the client side.
 */
namespace CYRETIX.Sequoia.Service.Common.Session
{
    using System;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using CYRETIX.Common.Logging;

    /// <summary>
    /// Put on a service class: each new InstanceContext of the service's contracts gets the extension that the attribute's
    /// initializer adds (as SubscriptionSessionInstanceAttribute does for the subscription session).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public abstract class SessionInstanceAttribute : Attribute, IContractBehavior
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Called each time ApplyDispatchBehavior runs, so each contract gets its own initializer,
        /// built here by the subclass's session creation factory.
        /// </summary>
        protected abstract IInstanceContextInitializer GetInstanceContextInitializer(ContractDescription contractDescription);

        public void AddBindingParameters(ContractDescription contractDescription, ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void ApplyDispatchBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, DispatchRuntime dispatchRuntime)
        {
            Logger.Debug(x => x.Message("Applying {0} to contract {1}", GetType().Name, contractDescription.Name));
            // Appended rather than replacing the list, so initializers already registered still
            // run for each new InstanceContext.
            dispatchRuntime.InstanceContextInitializers.Add(GetInstanceContextInitializer(contractDescription));
        }

        public void Validate(ContractDescription contractDescription, ServiceEndpoint endpoint)
        {
        }
    }
}
