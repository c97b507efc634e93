/*
 * Declares access to a duplex service proxy and its underlying duplex channel.
 */
using System.ServiceModel;

namespace CYRETIX.Sequoia.Api.IntermediaryService.ServiceClient
{
    public interface IDuplexServiceClient<out T> where T : class
    {
        T GetProxy();

        IDuplexContextChannel DuplexInnerChannel { get; }
    }
}
