/*
 * Factory contract that creates an IServiceClient by type, with optional constructor argument
 * overrides.
 */
namespace CYRETIX.Sequoia.Server.Client
{
    public interface IServiceClientFactory
    {
        TServiceClient GetServiceClient<TServiceClient>(params object[] constructorOverrides) where TServiceClient : IServiceClient;
    }
}
