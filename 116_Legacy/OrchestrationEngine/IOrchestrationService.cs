/*
 * WCF service contract for starting orchestration processes; only the two overloads marked
 * OperationContract are exposed as service operations, and both are one-way, so callers get no
 * reply or fault back.
 */
using System;
using System.ServiceModel;
using CYRETIX.Sequoia.OrchestrationEngine;

namespace CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine
{
    [ServiceContract(Namespace = "http://CYRETIX.Sequoia.OrchestrationEngine/2010/01")]
    public interface IOrchestrationService : IDisposable
    {
        /// <summary>
        /// Both exposed overloads share the C# name StartProcess, so each Name gives WCF a distinct
        /// operation.
        /// </summary>
        [OperationContract(Name = "StartProcessWithWcfObject", IsOneWay = true)]
        void StartProcess(StartProcessWithWcfObjectRequest request);

        [OperationContract(Name = "StartProcessWithCyretixBusinessObject", IsOneWay = true)]
        void StartProcess(StartProcessWithCyretixBusinessObjectRequest request);

        void StartProcess(ISequoiaMessage receivedMessage, string sourceGateway, Guid messageLogId);

        void StartProcess(ISequoiaMessage receivedMessage, string sourceGateway, string messageGroupIdentifier, Guid messageLogId);
    }
}
