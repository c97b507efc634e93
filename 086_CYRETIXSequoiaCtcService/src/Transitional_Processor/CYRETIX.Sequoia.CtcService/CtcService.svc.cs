/*
 * Partial WCF service class for ICtcService; InstanceContextMode.PerCall creates a new instance
 * for each call, and the other two attributes add a worker-thread-pool behaviour and an error
 * handler.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;


namespace CYRETIX.Sequoia.CtcService
{
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    
    public partial class CtcService : ICtcService
    {
        /// <summary>
        /// A private enum with one member for each of three operations, named after them.
        /// </summary>
        private enum PagedSizeEnum
        {
            FindCtcMovement,
            GetCtcDeclarationTemplate,
            GetCtcArrivalTemplate
        }
    }
}
