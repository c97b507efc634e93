using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using System;
namespace CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine
{
    public interface IOrchestrationServiceClient:IServiceClient
    {
        /// <summary>
        /// This passes in the server user id as the user obtained in client Credentials from the parent class
        /// </summary>
        /// <param name="entityIdentifier"></param>
        /// <param name="processToInvoke"></param>
        /// <param name="client"></param>
        void InvokeServerProcess(IEntityIdentifier entityIdentifier, string processToInvoke, string client);
        /// <summary>
        /// This allows a userid to be passed in the userId parameter 
        /// </summary>
        /// <param name="entityIdentifier"></param>
        /// <param name="processToInvoke"></param>
        /// <param name="client"></param>
        /// <param name="userId"></param>
        void InvokeServerProcess(IEntityIdentifier entityIdentifier, string processToInvoke, string client, Guid userId);
    }
}
