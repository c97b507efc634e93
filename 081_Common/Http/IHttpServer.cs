/*
 * Minimal contract for an HTTP server that can be started and stopped.
 */
namespace CYRETIX.Sequoia.Common.Http {

    public interface IHttpServer {
        void Start();
        void Stop();
    }
}
