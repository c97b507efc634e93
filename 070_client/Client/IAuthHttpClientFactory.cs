/*
 * Contract for getting a cached authenticated client and discarding it.
 */
namespace CYRETIX.Sequoia.Common.Http.Client
{
    public interface IAuthHttpClientFactory
    {
        IHttpClient GetHttpClient();
        void        DestroyHttpClient();
    }
}
