/*
 * Registers one shared ServiceBoundaryErrorHandler with every channel dispatcher of a service
 * host, so faults thrown by the host's operations pass through that handler. The class is both the
 * configuration extension element, which reports its own type and creates a new instance of
 * itself, and the service behavior that the host applies while building its dispatch runtime.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace CYRETIX.Sequoia.Service.Common.FaultHandling
{
    /// <summary>
    /// The service boundary error behavior registers the ServiceBoundaryErrorHandler to handle exceptions thrown in the host service
    /// </summary>
    public class ServiceBoundaryErrorBehavior : BehaviorExtensionElement, IServiceBehavior
    {
        #region Overrides of BehaviorExtensionElement

        public override Type BehaviorType
        {
            get { return typeof(ServiceBoundaryErrorBehavior); }
        }

        protected override object CreateBehavior()
        {
            return new ServiceBoundaryErrorBehavior();
        }

        #endregion

        #region Implementation of IServiceBehavior

        public void AddBindingParameters(ServiceDescription serviceDescription, 
            ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, 
            BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, 
            ServiceHostBase serviceHostBase)
        {
            // A single handler instance is shared by all dispatchers. Dispatchers that are not a
            // ChannelDispatcher are skipped, because only that type exposes ErrorHandlers.
            var errorHandler = new ServiceBoundaryErrorHandler();
            foreach (var dispatcherBase in serviceHostBase.ChannelDispatchers)
            {
                var cd = dispatcherBase as ChannelDispatcher;
                if (cd != null)
                {
                    cd.ErrorHandlers.Add(errorHandler);
                }
            }
        }

        public void Validate(ServiceDescription serviceDescription, 
            ServiceHostBase serviceHostBase)
        {
        }

        #endregion
    }
}
