// Written for the build: hands a received message to a running workflow's queue (ReceiveMessageService), trying again a
// given number of times while the workflow has not yet created the queue it waits on.
using System;
using System.Reflection;
using System.Threading;
using System.Workflow.Runtime;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.OrchestrationEngine
{
    public class WorkflowMessageQueuer
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly int m_Attempts;

        public WorkflowMessageQueuer(int attempts)
        {
            m_Attempts = attempts;
        }

        public void Enqueue(WorkflowInstance workflowInstance, IComparable queueName, object item)
        {
            for (var attempt = 1; ; attempt++)
            {
                try
                {
                    workflowInstance.EnqueueItem(queueName, item, null, null);
                    return;
                }
                catch (InvalidOperationException ex)
                {
                    if (attempt >= m_Attempts)
                    {
                        throw;
                    }

                    Logger.DebugFormat("Workflow [{0}] queue [{1}] not ready ({2}); attempt {3} of {4}", workflowInstance.InstanceId, queueName, ex.Message, attempt, m_Attempts);
                    Thread.Sleep(TimeSpan.FromSeconds(attempt));
                }
            }
        }
    }
}
