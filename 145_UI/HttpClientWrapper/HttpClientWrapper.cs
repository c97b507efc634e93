using System.Net.Http;
using System.Threading.Tasks;

namespace CYRETIX.Sequoia.Server.Installer.HttpClientWrapper
{
    /// <summary>
    /// Sends GET requests over one <see cref="HttpClient"/>. It has no base address of its own: the caller names it in the
    /// uri it hands in (the simple install task hands in the licence service's users uri, read from the licence service's config).
    /// </summary>
    public class HttpClientWrapper : IHttpClientWrapper
    {
        private readonly HttpClient m_HttpClient = new HttpClient();

        public Task<HttpResponseMessage> GetAsync(string uriSegment)
        {
            return m_HttpClient.GetAsync(uriSegment);
        }
    }
}
