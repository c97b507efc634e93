/*
 * Base contract shared by the service clients, exposing a settable credential.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;

namespace CYRETIX.Sequoia.Server.Client
{
    public interface IServiceClient
    {
        ICredential Credential { get; set; }
    }
}
