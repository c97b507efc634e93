/*
 * Decides whether the declaration behind an incoming message is linked to a job, as a workflow
 * condition. It loads the originating declaration through a new persistence manager and records a
 * job header summary when one exists. The outcome goes back through the condition event args.
 * Failures whose message mentions a deadlock are retried after a one-second pause, and any other
 * failure is logged and rethrown.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    using System;
    using System.Linq;
    using System.Threading;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;

    using FensaFen.Persistence;

    /// <summary>
    /// This class represents a message handler for incoming CUSRES04a messages.
    /// </summary>
    public sealed partial class ReceiveCusres04AMessageHostedWorkflow
    {
        private void CheckIsOleDeclarationAssociatedToJob(object sender, System.Workflow.Activities.ConditionalEventArgs e)
        {
            int retryCount = 0;
            // Allows up to four attempts: the first one plus three retries.
            while (retryCount <= 3)
            {
                try
                {
                    m_Logger.Debug("Getting PersistenceManager");
                    // Created inside the loop, so each attempt uses its own manager.
                    var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                    m_Logger.Debug("Retrieving business object from summary");

                    var declaration = LookupOriginatingObject.OriginalBusinessObjectSummary.GetBusinessObject(persistenceManager) as Declaration;
                    Guard.Check.ValidBusinessObject(declaration);

                    m_Logger.Debug("Generating related JobHeader summary if it exists");
                    if (!BusinessObjectFunctions.IsBusinessObjectNull(declaration.JobHeader))
                    {
                        m_Logger.Debug("Creating JobHeader business object summary");
                        // The flag is never reset to false here, so it keeps any earlier value
                        // when there is no job header.
                        IsJobAssociated = true;
                        JobHeaderSummary = BusinessObjectSummary.Create(declaration.JobHeader.JobHeaderID, typeof(JobHeader));
                    }

                    e.Result = IsJobAssociated;
                    // Leaves the loop after a successful attempt.
                    break;
                }
                catch (Exception e1)
                {
                    // Deadlocks on attempts one to three raise the count to 3, so a fourth
                    // deadlock is rethrown.
                    if ((e1.Message.Contains("deadlock")) && (retryCount < 3))
                    {
                        retryCount++;
                        m_Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", retryCount);
                        // Blocks the current thread before the next attempt.
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        m_Logger.Error("Throwing the exception", e1);
                        throw;
                    }
                }
            }
        }
    }
}
