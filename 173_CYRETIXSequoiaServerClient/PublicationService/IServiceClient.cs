namespace CYRETIX.Sequoia.Server.Client.PublicationService
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Description;

    /// <summary>
    /// Service client to access the Publisher Service
    /// </summary>
    /// <typeparam name="T">Type of the return generic parameter</typeparam>
    public interface IServiceClient<T>
    {
        /// <summary>
        /// Creates a channel to the service
        /// </summary>
        /// <returns>A service channel of the correct type to talk to the RPC Gateway service</returns>
        T GetProxy();

        /// <summary>
        /// Creates a channel factory to the service
        /// </summary>
        /// <returns>Returns a channel factory instance of Type T</returns>
        ChannelFactory<T> GetChannelFactory();

        /// <summary>
        /// Provides an object that wraps a proxy of type T to the service
        /// </summary>
        /// <returns>Returns a wrapped proxy which can be used within a using block</returns>
        ServiceClientWrapper<T> GetDisposableProxy();

        /// <summary>
        /// Provides an object that wraps a proxy of type T to the service
        /// </summary>
        /// <param name="endpointBehaviors">Optional endpoint behaviors to be configured apart from defaults set by Sequoia.</param>
        /// <returns>
        /// Returns a wrapped proxy which can be used within a using block
        /// </returns>
        ServiceClientWrapper<T> GetDisposableProxy(List<IEndpointBehavior> endpointBehaviors);
    }
}
