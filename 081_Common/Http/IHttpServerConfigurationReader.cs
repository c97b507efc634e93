/*
 * Supplies an HTTP server configuration through a single read-only property.
 */
namespace CYRETIX.Sequoia.Common.Http {

    public interface IHttpServerConfigurationReader {
        IHttpServerConfiguration Configuration { get; }
    }
}
