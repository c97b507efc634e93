/*
 * Contract that returns the event logging data provider for a given provider name.
 */
namespace CYRETIX.Sequoia.Service.Common.EventLogging
{
    public interface IEventLoggingDataProviderProvider
    {
        IEventLoggingDataProvider GetProvider(string providerName);
    }
}
