/*
 * Generic contract for anything that can hand out a proxy of type T.
 */
namespace CYRETIX.Sequoia.Server.Client.ApiService
{
    public interface IDualChannelServiceClient<T>
    {
        T GetProxy();
    }
}
