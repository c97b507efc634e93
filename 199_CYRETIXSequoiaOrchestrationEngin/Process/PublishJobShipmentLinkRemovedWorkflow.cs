using System;
using System.Workflow.Activities;
using System.Workflow.Runtime;
using System.Workflow.Runtime.Hosting;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Diagnostics;
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    public sealed class PublishJobShipmentLinkRemovedWorkflow : BaseBusinessObjectWorkflow
    {

        #region Fields
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.AfterShipmentLinkRemovedActivity AfterShipmentLinkRemoved;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity PublishJobShipmentLinkRemovedFailed;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity PublishJobLinksUpdate;
        #endregion

        public PublishJobShipmentLinkRemovedWorkflow()
        {
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishJobShipmentLinkRemovedFailed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.PublishJobLinksUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity();
            this.AfterShipmentLinkRemoved = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.AfterShipmentLinkRemovedActivity();
            // 
            // activitybind9
            // 
            activitybind9.Name = "FaultHandler";
            activitybind9.Path = "Fault";
            // 
            // activitybind10
            // 
            activitybind10.Name = "FaultHandler";
            activitybind10.Path = "FaultType";
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // activitybind11
            // 
            activitybind11.Name = "PublishJobShipmentLinkRemovedWorkflow";
            activitybind11.Path = "RequestingClient";
            // 
            // activitybind12
            // 
            activitybind12.Name = "FaultHandler";
            activitybind12.Path = "Fault";
            // 
            // PublishJobShipmentLinkRemovedFailed
            // 
            this.PublishJobShipmentLinkRemovedFailed.EventName = "sendPublishJobShipmentLinkRemovedFailed";
            this.PublishJobShipmentLinkRemovedFailed.Name = "PublishJobShipmentLinkRemovedFailed";
            this.PublishJobShipmentLinkRemovedFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            this.PublishJobShipmentLinkRemovedFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // activitybind13
            // 
            activitybind13.Name = "FaultHandler";
            activitybind13.Path = "Fault";
            // 
            // EnterpriseLibraryLogException
            // 
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishJobShipmentLinkRemovedFailed);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Debug;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The publishJobShipmentlinkRemoved workflow was cancelled";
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
            // activitybind14
            // 
            activitybind14.Name = "PublishJobShipmentLinkRemovedWorkflow";
            activitybind14.Path = "Entity";
            // 
            // PublishJobLinksUpdate
            // 
            this.PublishJobLinksUpdate.EventName = "jobLinksUpdate";
            this.PublishJobLinksUpdate.Name = "PublishJobLinksUpdate";
            this.PublishJobLinksUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishEntityIdentiferActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            // 
            // activitybind15
            // 
            activitybind15.Name = "PublishJobShipmentLinkRemovedWorkflow";
            activitybind15.Path = "Entity";
            // 
            // AfterShipmentLinkRemoved
            // 
            this.AfterShipmentLinkRemoved.Name = "AfterShipmentLinkRemoved";
            this.AfterShipmentLinkRemoved.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.AfterShipmentLinkRemovedActivity.JobHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            // 
            // PublishJobShipmentLinkRemovedWorkflow
            // 
            this.Activities.Add(this.AfterShipmentLinkRemoved);
            this.Activities.Add(this.PublishJobLinksUpdate);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "PublishJobShipmentLinkRemovedWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }
    }


}
