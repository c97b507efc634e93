/*
 * Supplies the code-behind for a workflow that first sends and logs a message for the superior
 * record held in Entity, then loops over that record's subordinate records. The loop's condition
 * handler loads the subordinates on its first call, and each call then moves a cursor forward,
 * exposing the next record through CurrentSubordinateRecord for the per-record activities to bind
 * to. The cursor lives in two fields and only moves forward.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    using System.Linq;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using FensaFen.Persistence;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.DirectDataAccess;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.EdiMessages.CodeLookup;
    using CYRETIX.Sequoia.OrchestrationEngine.Common;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;

    public sealed partial class SendAgentInventoryPrearrivalFriWorkflow : BaseBusinessObjectWorkflow
    {
        /// <summary>
        /// Summaries of the subordinate records; null until the loop condition first runs.
        /// </summary>
        BusinessObjectSummary[] m_SubordinateRecords;
        /// <summary>
        /// Index of the next record to hand out; starts at 0 and stops at the array length.
        /// </summary>
        int m_SubordinateRecordIndex;

        public ProcessUri CuscarFriProcessUri
        {
            get
            {
                // A new ProcessUri is built on each read; the activity bindings read its
                // GatewayName.
                return new ProcessUri("process://cuscar.fri.ccsuk");
            }
        }

        /// <summary>
        /// Set only by the cursor, so once the loop ends it still holds the last record.
        /// </summary>
        public BusinessObjectSummary CurrentSubordinateRecord { get; private set; }
        public BusinessObjectSummary SuperiorRecord { get { return Entity; } }

        public SendAgentInventoryPrearrivalFriWorkflow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Condition handler for the while loop; setting e.Result to true runs one more pass of the
        /// per-record sequence.
        /// </summary>
        private void ProcessNextSubordinateRecord(object sender, ConditionalEventArgs e)
        {
            if (m_SubordinateRecords == null)
            {
                // These records were retrieved in a different persistence manager,
                // so we need to recreate the underlying business objects and get the subordinate records.

                PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
                // Reloads the entity through a fresh persistence manager before reading its child
                // rows.
                var agentInventoryReanimated = (AgentInventory)Entity.GetBusinessObject(persistenceManager);
                m_SubordinateRecords = ((AgentInventoryDataRow)agentInventoryReanimated).AgentInventories.Select(agentInventory => BusinessObjectSummary.Create(agentInventory)).ToArray();
            }

            e.Result = ProcessNextSubordinateRecord();
        }

        private bool ProcessNextSubordinateRecord()
        {
            // With 2 records, successive calls return true, true, then false; with none, the first
            // call returns false.
            if (m_SubordinateRecordIndex == m_SubordinateRecords.Length)
                return false;

            CurrentSubordinateRecord = m_SubordinateRecords[m_SubordinateRecordIndex];
            m_SubordinateRecordIndex++;
            return true;
        }
    }
}
