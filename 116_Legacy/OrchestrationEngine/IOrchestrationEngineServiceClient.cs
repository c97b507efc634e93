/*
 * Contract for a client that starts an orchestration process for a business object summary, on top
 * of IServiceClient.
 */
using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine
{
    public interface IOrchestrationEngineServiceClient : IServiceClient
    {

        void StartProcessWithBusinessObjectSummary(BusinessObjectSummary entity, ProcessUri processUri, string client, Guid userId);
    }
}
