/*
 * HTTP server settings: a list of endpoint strings and a list of routes.
 */
namespace CYRETIX.Sequoia.Common.Http {
    using System.Collections.Generic;

    public interface IHttpServerConfiguration {
        List<string> EndPoints { get; }
        List<HttpRoute> Routes { get; }
    }
}
