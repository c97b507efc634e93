/*
 * Updates receipts for one entity through a chain of child activities, added in this order: gather
 * lists, create, amend, delete, then send the changes. The first activity reads the workflow's
 * Entity and exposes an inventory summary and separate create, amend and delete lists, which the
 * later activities take through property bindings. The workflow's UserId is passed to each change
 * step.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities.Rules;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    public sealed class ErtsReceiptAmendmentsWorkflow : BaseWcfObjectWorkflow
    {
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandlerActivity;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.CreateNewReceiptForErtsActivity CreateNewErtsReceipts;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.ProcessReceiptAmendmentsForErtsActivity ProcessErtsReceiptAmendments;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.ProcessReceiptDeletionsForErtsActivity ProcessErtsReceiptDeletions;
        /// <summary>
        /// Also binds OriginalPiecesReceived from the list step, plus the workflow's
        /// RequestingClient and UserId.
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.SendReceiptChangesForErtsActivity SendReceiptChangesToCcsuk;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity PublishSendErtsReceiptAmendmentsFailed;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        /// <summary>
        /// Catches any System.Exception. It logs the exception, publishes it to RequestingClient as
        /// the sendErtsReceiptAmendmentsFailed event, then rethrows the same fault and fault type,
        /// so the failure still propagates.
        /// </summary>
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;
        /// <summary>
        /// On cancellation, logs a fixed high-priority message.
        /// </summary>
        private System.Workflow.ComponentModel.CancellationHandlerActivity cancellationHandlerActivity1;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        /// <summary>
        /// Must stay first, since every later step binds to its outputs.
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.GetListOfReceiptAmendmentsActivity GetListsOfReceiptAmendmentsToProcess;

        public ErtsReceiptAmendmentsWorkflow()
        {
            // Sets Entity and RequestingClient to null, so callers must assign them after
            // construction.
            InitializeComponent();
        }

        #region Designer generated code

        /// <summary>
        /// This method is required for Visual Studio support
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishSendErtsReceiptAmendmentsFailed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.cancellationHandlerActivity1 = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.SendReceiptChangesToCcsuk = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.SendReceiptChangesForErtsActivity();
            this.ProcessErtsReceiptDeletions = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.ProcessReceiptDeletionsForErtsActivity();
            this.ProcessErtsReceiptAmendments = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.ProcessReceiptAmendmentsForErtsActivity();
            this.CreateNewErtsReceipts = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.CreateNewReceiptForErtsActivity();
            this.GetListsOfReceiptAmendmentsToProcess = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.GetListOfReceiptAmendmentsActivity();
            // 
            // ThrowAfterLogging
            // 
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "Fault";
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, activitybind2);
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, activitybind3);
            // 
            // PublishSendErtsReceiptAmendmentsFailed
            // 
            activitybind4.Name = "ErtsReceiptAmendmentsWorkflow";
            activitybind4.Path = "RequestingClient";
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault";
            this.PublishSendErtsReceiptAmendmentsFailed.EventName = "sendErtsReceiptAmendmentsFailed";
            this.PublishSendErtsReceiptAmendmentsFailed.Name = "PublishSendErtsReceiptAmendmentsFailed";
            this.PublishSendErtsReceiptAmendmentsFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, activitybind4);
            this.PublishSendErtsReceiptAmendmentsFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, activitybind5);
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind6.Name = "FaultHandler";
            activitybind6.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind6);
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.High;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The send QUANEBEX amendments workflow was cancelled";
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishSendErtsReceiptAmendmentsFailed);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // cancellationHandlerActivity1
            // 
            this.cancellationHandlerActivity1.Activities.Add(this.LogCancellation);
            this.cancellationHandlerActivity1.Name = "cancellationHandlerActivity1";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // SendReceiptChangesToCcsuk
            // 
            activitybind7.Name = "GetListsOfReceiptAmendmentsToProcess";
            activitybind7.Path = "ErtsInventorySummary";
            this.SendReceiptChangesToCcsuk.Name = "SendReceiptChangesToCcsuk";
            activitybind8.Name = "GetListsOfReceiptAmendmentsToProcess";
            activitybind8.Path = "OriginalPiecesReceived";
            activitybind9.Name = "ErtsReceiptAmendmentsWorkflow";
            activitybind9.Path = "RequestingClient";
            activitybind10.Name = "ErtsReceiptAmendmentsWorkflow";
            activitybind10.Path = "UserId";
            this.SendReceiptChangesToCcsuk.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.SendReceiptChangesForErtsActivity.ErtsInventorySummaryProperty, activitybind7);
            this.SendReceiptChangesToCcsuk.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.SendReceiptChangesForErtsActivity.OriginalPiecesReceivedProperty, activitybind8);
            this.SendReceiptChangesToCcsuk.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.SendReceiptChangesForErtsActivity.RequestingClientProperty, activitybind9);
            this.SendReceiptChangesToCcsuk.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.SendReceiptChangesForErtsActivity.UserIdProperty, activitybind10);
            // 
            // ProcessErtsReceiptDeletions
            // 
            activitybind11.Name = "ErtsReceiptAmendmentsWorkflow";
            activitybind11.Path = "UserId";
            activitybind12.Name = "GetListsOfReceiptAmendmentsToProcess";
            activitybind12.Path = "ErtsInventorySummary";
            this.ProcessErtsReceiptDeletions.Name = "ProcessErtsReceiptDeletions";
            activitybind13.Name = "GetListsOfReceiptAmendmentsToProcess";
            activitybind13.Path = "ReceiptsToBeDeleted";
            this.ProcessErtsReceiptDeletions.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.ProcessReceiptDeletionsForErtsActivity.ErtsInventorySummaryProperty, activitybind12);
            this.ProcessErtsReceiptDeletions.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.ProcessReceiptDeletionsForErtsActivity.ReceiptAmendmentRecordsProperty, activitybind13);
            this.ProcessErtsReceiptDeletions.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.ProcessReceiptDeletionsForErtsActivity.CurrentUserIdProperty, activitybind11);
            // 
            // ProcessErtsReceiptAmendments
            // 
            activitybind14.Name = "ErtsReceiptAmendmentsWorkflow";
            activitybind14.Path = "UserId";
            activitybind15.Name = "GetListsOfReceiptAmendmentsToProcess";
            activitybind15.Path = "ErtsInventorySummary";
            this.ProcessErtsReceiptAmendments.Name = "ProcessErtsReceiptAmendments";
            activitybind16.Name = "GetListsOfReceiptAmendmentsToProcess";
            activitybind16.Path = "ReceiptsToBeAmended";
            this.ProcessErtsReceiptAmendments.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.ProcessReceiptAmendmentsForErtsActivity.ErtsInventorySummaryProperty, activitybind15);
            this.ProcessErtsReceiptAmendments.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.ProcessReceiptAmendmentsForErtsActivity.ReceiptAmendmentsProperty, activitybind16);
            this.ProcessErtsReceiptAmendments.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.ProcessReceiptAmendmentsForErtsActivity.CurrentUserIdProperty, activitybind14);
            // 
            // CreateNewErtsReceipts
            // 
            activitybind17.Name = "ErtsReceiptAmendmentsWorkflow";
            activitybind17.Path = "UserId";
            activitybind18.Name = "GetListsOfReceiptAmendmentsToProcess";
            activitybind18.Path = "ErtsInventorySummary";
            this.CreateNewErtsReceipts.Name = "CreateNewErtsReceipts";
            activitybind19.Name = "GetListsOfReceiptAmendmentsToProcess";
            activitybind19.Path = "ReceiptsToBeCreated";
            this.CreateNewErtsReceipts.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.CreateNewReceiptForErtsActivity.CurrentUserIdProperty, activitybind17);
            this.CreateNewErtsReceipts.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.CreateNewReceiptForErtsActivity.ErtsInventorySummaryProperty, activitybind18);
            this.CreateNewErtsReceipts.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.CreateNewReceiptForErtsActivity.ReceiptsToCreateProperty, activitybind19);
            // 
            // GetListsOfReceiptAmendmentsToProcess
            // 
            activitybind20.Name = "ErtsReceiptAmendmentsWorkflow";
            activitybind20.Path = "Entity";
            this.GetListsOfReceiptAmendmentsToProcess.Name = "GetListsOfReceiptAmendmentsToProcess";
            this.GetListsOfReceiptAmendmentsToProcess.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts.GetListOfReceiptAmendmentsActivity.ReceiptAmendmentCoordinatorProperty, activitybind20);
            // 
            // ErtsReceiptAmendmentsWorkflow
            // 
            this.Activities.Add(this.GetListsOfReceiptAmendmentsToProcess);
            this.Activities.Add(this.CreateNewErtsReceipts);
            this.Activities.Add(this.ProcessErtsReceiptAmendments);
            this.Activities.Add(this.ProcessErtsReceiptDeletions);
            this.Activities.Add(this.SendReceiptChangesToCcsuk);
            this.Activities.Add(this.FaultHandlers);
            this.Activities.Add(this.cancellationHandlerActivity1);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "ErtsReceiptAmendmentsWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }

        #endregion
    }
}
