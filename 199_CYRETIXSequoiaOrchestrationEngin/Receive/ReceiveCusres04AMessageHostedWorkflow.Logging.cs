using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    /// <summary>
    /// Workflow for the receipt of Erts CUSRES 04A messages.
    /// </summary>
    public sealed partial class ReceiveCusres04AMessageHostedWorkflow : BaseEdiMessageWorkflow
    {
        private static readonly ILoggingService m_Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
