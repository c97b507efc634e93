/*
 * Picks a request processor for a web request using the server configuration.
 */
namespace CYRETIX.Sequoia.Common.Http {

    public interface IRequestProcessorFactory {
        IRequestProcessor GetRequestProcessor(WebRequestInfo webRequestInfo, IHttpServerConfiguration httpServerConfiguration);
    }
}
