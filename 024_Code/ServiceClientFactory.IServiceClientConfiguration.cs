/*
 * Declares the contracts for looking up a named service client's URL and origin settings, and for
 * building an XSockets client from a URL and origin.
 */
namespace CYRETIX.Sequoia.Server.Client.XSockets
{
    public interface IServiceClientConfiguration
    {
        string Name { get; set; }
        string Url { get; set; }
        string Origin { get; set; }
    }

    public interface IServiceClientConfigurationProvider
    {
        IServiceClientConfiguration GetConfiguration(string serviceClientName);
    }

    public interface IXSocketClientProvider
    {
        global::XSockets.Client40.Common.Interfaces.IXSocketClient GetXSocketClient(string url, string origin);
    }
}
