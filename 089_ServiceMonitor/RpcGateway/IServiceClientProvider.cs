namespace CYRETIX.Sequoia.ServiceMonitor.RpcGateway
{
    /// <summary>
    /// Provides access to service clients
    /// </summary>
    public interface IServiceClientProvider
    {
        /// <summary>
        /// Gets a service client based on the contract name.  This DOES NOT
        /// yet open the service client.  Once the client is invoked, it will
        /// by lazy loaded at that point.  You an parse this service client to
        /// IClientBase to check the state before invoking.
        /// </summary>
        /// <param name="contract">The fully qualified name of the contract</param>
        /// <returns>Object service client or null if not found</returns>
        object GetServiceClient(string contract);
    }
}
