namespace CYRETIX.Sequoia.Server.Client.RpcGateway
{
    /// <summary>
    ///   Provides functionality to deserialize/serialize rpc gateway client configuration.
    /// </summary>
    public interface IRpcClientConfigurationReader
    {
        #region Methods

        /// <summary>
        /// Gets the RPC client configuration.
        /// </summary>
        /// <returns>IRpcClientConfiguration</returns>
        IRpcClientConfiguration GetConfiguration();

        #endregion
    }
}
