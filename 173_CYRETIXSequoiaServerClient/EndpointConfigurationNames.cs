namespace CYRETIX.Sequoia.Server.Client
{
    /// <summary>
    /// Names of the client endpoints in the .config that the service clients use by default
    /// </summary>
    public static class EndpointConfigurationNames
    {
        public const string EventLoggingService = "endPointEventLoggingServiceNetTcp";

        public const string RpcGatewaysService = "endPointRpcGatewayServiceNetTcp";

        public const string RpcGatewayClientService = "endPointRpcGatewayClientServiceNetTcp";
    }
}
