namespace CYRETIX.Sequoia.Service.Common.FaultHandling
{
    using System;
    using System.Collections.ObjectModel;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;

    /// <summary>
    /// Implements the attribute that will allow the service to be decorated with a <see cref="ServiceBoundaryErrorHandler"/>
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceBoundaryErrorHandlerAttribute : Attribute, IServiceBehavior, IErrorHandler
    {
        protected Type ServiceType { get; set; }

        #region Implementation of IServiceBehavior

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach(var dispatcher in serviceHostBase.ChannelDispatchers)
            {
                var channelDispatcher = dispatcher as ChannelDispatcher;
                channelDispatcher.ErrorHandlers.Add(this);
            }
        }

        /// <summary>
        /// Provides a message and converts the exception to a fault
        /// </summary>
        /// <param name="error"></param>
        /// <param name="version"></param>
        /// <param name="fault"></param>
        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            var serviceBoundaryErroHandler = new ServiceBoundaryErrorHandler();
            serviceBoundaryErroHandler.ProvideFault(error, version, ref fault);
        }

        /// <summary>
        /// Handles the error
        /// </summary>
        /// <returns></returns>
        public bool HandleError(Exception error)
        {
            // Returning true suppresses from the service pipeline
            var serviceBoundaryErrorHandler = new ServiceBoundaryErrorHandler();
            return serviceBoundaryErrorHandler.HandleError(error);
        }

        #endregion
    }
}
