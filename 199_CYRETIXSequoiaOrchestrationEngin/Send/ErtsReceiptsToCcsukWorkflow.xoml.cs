/*
 * Sends amended ERTS inventory records onward, one at a time. First GetListOfAmendmentsToSend
 * collects record IDs for the bound Entity. Then the while loop runs ProcessErtsInventoryUpdate
 * once for each record that passes the status and age check. The loop condition handler shares an
 * index across evaluations and sets CurrentRecordSummary, which the update activity reads through
 * its binding. Any exception is logged, published to the requesting client as a failure
 * notification and then rethrown, while a cancellation is only logged.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;

using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using FensaFen.Persistence;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    public sealed class ErtsReceiptsToCcsukWorkflow : BaseBusinessObjectWorkflow
    {
        #region Fields

        private Guid[] m_InventoryRecordIds;
        /// <summary>
        /// Position of the next ID to examine in m_InventoryRecordIds; it persists across loop
        /// iterations and also moves past records that are skipped.
        /// </summary>
        private Int32 m_InventoryRecordIndex;

        private ProcessErtsInventoryUpdateActivity ProcessErtsInventoryUpdate;
        private ThrowActivity ThrowAfterLogging;
        private CancellationHandlerActivity CancellationHandler;
        private FaultHandlerActivity FaultHandler;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private FaultHandlersActivity FaultHandlers;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private PublishNotificationActivity PublishSendErtsReceiptToCcsukFailed;
        private WhileActivity WhileErtsRecordRemainsToBeUpdated;
        private GetListOfAmendedErtsRecordsActivity GetListOfAmendmentsToSend;

        #endregion //Fields

        #region Properties

        /// <summary>
        /// Set by ProcessNextRecord before each loop pass and bound into
        /// ProcessErtsInventoryUpdate, so it must hold the current record when that activity runs.
        /// </summary>
        public BusinessObjectSummary CurrentRecordSummary { get; private set; }
        public ProcessUri CuscarFrcProcessUri
        {
            get { return new ProcessUri("process://cuscar.frc.ccsuk"); }
        }
        public ReadOnlyCollection<Guid> ReleaseNotesToDelete
        {
            get { return new ReadOnlyCollection<Guid>(m_ReleaseNotesToDelete); }
        }

        /// <summary>
        /// Starts empty so the read-only wrapper never wraps null; AreThereReleaseNotesToDelete
        /// replaces it.
        /// </summary>
        private Guid[] m_ReleaseNotesToDelete = new Guid[0];

        #endregion //Properties

        #region Constructors

        public ErtsReceiptsToCcsukWorkflow()
        {
            InitializeComponent();
        }

        #endregion //Constructors

        #region Activity Event Handlers

        private void ProcessNextErtsRecord(object sender, ConditionalEventArgs e)
        {
            // The ID array is copied afresh on every condition check, and the shared index is
            // applied to whatever the list holds at that moment.
            m_InventoryRecordIds = GetListOfAmendmentsToSend.RecordIdsToSend.ToArray();

            e.Result = ProcessNextRecord();
        }

        private Boolean ProcessNextRecord()
        {
            // With three IDs, indexes 0, 1 and 2 each select a record, and at index 3 the loop
            // ends.
            if (m_InventoryRecordIds.Length == m_InventoryRecordIndex)
                return false;

            CurrentRecordSummary = BusinessObjectSummary.Create(m_InventoryRecordIds[m_InventoryRecordIndex],
                typeof(ErtsInventory));
            // The index advances before the send check, so a rejected record is not retried and
            // the recursive call moves straight to the next ID; one condition check can consume
            // several IDs.
            m_InventoryRecordIndex++;

            //To avoid error : ERST066 - This erts receipt is past 6 month period allowed for amending and has been marked as archived
            if (!CanSendReceipt())
                return ProcessNextRecord();

            return true;
        }

        private Boolean CanSendReceipt()
        {
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var inventory = CurrentRecordSummary.GetBusinessObject(persistenceManager) as ErtsInventory;

            // A record that cannot be loaded counts as unsendable and is skipped.
            if (BusinessObjectFunctions.IsBusinessObjectNull(inventory))
                return false;

            return DoesStatusAllowProcessing(inventory, persistenceManager);
        }

        /// <summary>
        /// Any status outside the seven listed is allowed. A listed status is blocked only when
        /// CustomsSummaryTime is set and more than 179 days have passed: at 180 days it returns
        /// false, at 100 days it returns true.
        /// </summary>
        private static Boolean DoesStatusAllowProcessing(ErtsInventory inventory, PersistenceManager manager)
        {
            //Check if the status is one of the list of allowable status before proceeding further
            if (inventory.ErtsInventoryStatus != ErtsInventoryStatusDataRow.GoodsPartiallyDelivered(manager) &&
            inventory.ErtsInventoryStatus != ErtsInventoryStatusDataRow.GoodsDelivered(manager) &&
            inventory.ErtsInventoryStatus != ErtsInventoryStatusDataRow.ConsignmentReleased(manager) &&
            inventory.ErtsInventoryStatus != ErtsInventoryStatusDataRow.ConsignmentSeizedDestroyedOrRetainedByCustoms(manager) &&
            inventory.ErtsInventoryStatus != ErtsInventoryStatusDataRow.GoodsPartiallyDeliveredAwaitingFurtherDelivery(manager) &&
            inventory.ErtsInventoryStatus != ErtsInventoryStatusDataRow.ConsignmentReleaseAndAwaitingPartDelivery(manager) &&
            inventory.ErtsInventoryStatus != ErtsInventoryStatusDataRow.ConsignmentReleasedAndAwaitingDelivery(manager))
                return true;

            if (!inventory.CustomsSummaryTime.HasValue)
                return true;

            if (DateTime.Now > inventory.CustomsSummaryTime.Value.AddDays(179))
                return false;

            return true;
        }

        private void AreThereReleaseNotesToDelete(object sender, ConditionalEventArgs e)
        {
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            var inventory = CurrentRecordSummary.GetBusinessObject(persistenceManager) as ErtsInventory;

            if (BusinessObjectFunctions.IsBusinessObjectNull(inventory))
                return;

            // Collection happens only when more pieces arrived than expected, for example 12
            // received against 10 expected. Otherwise e.Result and the stored IDs stay unchanged.
            if (inventory.PiecesReceived <= inventory.PiecesExpected)
                return;

            m_ReleaseNotesToDelete = (from ertsReleaseNote in inventory.ErtsReleaseNotes
                                      select ertsReleaseNote.ErtsReleaseNoteID).ToArray();

            e.Result = (m_ReleaseNotesToDelete.Length > 0);
        }

        #endregion //Activity Event Handlers

        #region Autogenerated Section

        /// <summary>
        /// The fault handler catches System.Exception and publishes the
        /// "sendErtsReceiptToCcsukFailed" event. ThrowAfterLogging rethrows the same fault through
        /// its bindings, so the workflow still faults after the notification is sent.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.CodeCondition DoWhileCondition = new System.Workflow.Activities.CodeCondition();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishSendErtsReceiptToCcsukFailed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.ProcessErtsInventoryUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.ProcessErtsInventoryUpdateActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.WhileErtsRecordRemainsToBeUpdated = new System.Workflow.Activities.WhileActivity();
            this.GetListOfAmendmentsToSend = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.GetListOfAmendedErtsRecordsActivity();
            // 
            // ThrowAfterLogging
            // 
            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // PublishSendErtsReceiptToCcsukFailed
            // 
            activitybind3.Name = "ErtsReceiptsToCcsukWorkflow";
            activitybind3.Path = "RequestingClient";
            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault";
            this.PublishSendErtsReceiptToCcsukFailed.EventName = "sendErtsReceiptToCcsukFailed";
            this.PublishSendErtsReceiptToCcsukFailed.Name = "PublishSendErtsReceiptToCcsukFailed";
            this.PublishSendErtsReceiptToCcsukFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            this.PublishSendErtsReceiptToCcsukFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishSendErtsReceiptToCcsukFailed);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Normal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The send Erts receipt to Ccsuk workflow was cancelled";
            // 
            // ProcessErtsInventoryUpdate
            // 
            activitybind6.Name = "ErtsReceiptsToCcsukWorkflow";
            activitybind6.Path = "CurrentRecordSummary";
            activitybind7.Name = "ErtsReceiptsToCcsukWorkflow";
            activitybind7.Path = "UserId";
            this.ProcessErtsInventoryUpdate.Name = "ProcessErtsInventoryUpdate";
            this.ProcessErtsInventoryUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.ProcessErtsInventoryUpdateActivity.CurrentRecordSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            this.ProcessErtsInventoryUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.ProcessErtsInventoryUpdateActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // CancellationHandler
            // 
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";
            // 
            // WhileErtsRecordRemainsToBeUpdated
            // 
            this.WhileErtsRecordRemainsToBeUpdated.Activities.Add(this.ProcessErtsInventoryUpdate);
            DoWhileCondition.Condition += new EventHandler<ConditionalEventArgs>(ProcessNextErtsRecord);
            this.WhileErtsRecordRemainsToBeUpdated.Condition = DoWhileCondition;
            this.WhileErtsRecordRemainsToBeUpdated.Name = "WhileErtsRecordRemainsToBeUpdated";
            // 
            // GetListOfAmendmentsToSend
            // 
            activitybind8.Name = "ErtsReceiptsToCcsukWorkflow";
            activitybind8.Path = "Entity";
            this.GetListOfAmendmentsToSend.Name = "GetListOfAmendmentsToSend";
            this.GetListOfAmendmentsToSend.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.GetListOfAmendedErtsRecordsActivity.ObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // ErtsReceiptsToCcsukWorkflow
            // 
            this.Activities.Add(this.GetListOfAmendmentsToSend);
            this.Activities.Add(this.WhileErtsRecordRemainsToBeUpdated);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "ErtsReceiptsToCcsukWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }

        #endregion
    }
}
