/*
 * Issues an HTTP GET for a URI segment and returns the response asynchronously.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace CYRETIX.Sequoia.Server.Installer.HttpClientWrapper
{
    public interface IHttpClientWrapper
    {
        Task<HttpResponseMessage> GetAsync(string uriSegment);
    }
}
