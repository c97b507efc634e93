using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.OrchestrationEngineService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.OrchestrationEngineService.ServiceContracts
{
    [ServiceContract]
    public interface IOrchestrationEngineServiceEx
    {
        /// <summary>
        /// Invokes the server process.
        /// </summary>
        /// <param name="request">Invoke server process request.</param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.NotAllowed)]
        void InvokeServerProcess(InvokeServerProcessRequest request);
    }
}
