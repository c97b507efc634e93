#region

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    public sealed partial class UpdateDepHeaderFromUkcinvErsMessageWorkflow : BaseBusinessObjectWorkflow
    {
        #region Designer generated code

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind activitybind1 = new ActivityBind();
            ActivityBind activitybind2 = new ActivityBind();
            ActivityBind activitybind3 = new ActivityBind();
            ActivityBind activitybind4 = new ActivityBind();
            ActivityBind activitybind5 = new ActivityBind();
            ActivityBind activitybind6 = new ActivityBind();
            ActivityBind activitybind7 = new ActivityBind();
            ActivityBind activitybind8 = new ActivityBind();
            RuleConditionReference ruleconditionreference1 = new RuleConditionReference();
            ActivityBind activitybind9 = new ActivityBind();
            ActivityBind activitybind10 = new ActivityBind();
            ActivityBind activitybind11 = new ActivityBind();
            ActivityBind activitybind12 = new ActivityBind();
            ActivityBind activitybind13 = new ActivityBind();
            ActivityBind activitybind14 = new ActivityBind();
            ActivityBind activitybind15 = new ActivityBind();
            this.ThrowAfterLogging = new ThrowActivity();
            this.PublishSaveJobWorkflowFailed = new PublishNotificationActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.PublishJobUpdated = new PublishEntityIdentiferActivity();
            this.UpdateJobHeaderFinalisedStatus = new UpdateJobHeaderFinalisedStatusActivity();
            this.UpdateDepJobTaskStatus = new UpdateDepJobTaskStatusActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.JobIsAssociated = new IfElseBranchActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.CancellationHandler = new CancellationHandlerActivity();
            this.PublishDepStatusUpdate = new PublishGlobalNotificationActivity();
            this.CheckJobAssociatedWithDepHeader = new IfElseActivity();
            this.GetJobHeaderFromDepHeader = new GetJobHeaderFromDepHeaderActivity();
            this.UpdateDepState = new UpdateDepStateActivity();
            this.UpdateDepHeaderFromMessage = new UpdateDepHeaderFromResponseActivity();
            // 
            // ThrowAfterLogging
            // 
            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultProperty, activitybind1);
            this.ThrowAfterLogging.SetBinding(ThrowActivity.FaultTypeProperty, activitybind2);
            // 
            // PublishSaveJobWorkflowFailed
            // 
            activitybind3.Name = "UpdateDepHeaderFromUkcinvErsMessageWorkflow";
            activitybind3.Path = "RequestingClient";
            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault";
            this.PublishSaveJobWorkflowFailed.EventName = "updateDepHeaderFromUkcinvErsMessageWorkflowFailed";
            this.PublishSaveJobWorkflowFailed.Name = "PublishSaveJobWorkflowFailed";
            this.PublishSaveJobWorkflowFailed.SetBinding(PublishNotificationActivity.ClientNameProperty, activitybind3);
            this.PublishSaveJobWorkflowFailed.SetBinding(PublishNotificationActivity.ContentToSendProperty, activitybind4);
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind5);
            // 
            // PublishJobUpdated
            // 
            activitybind6.Name = "GetJobHeaderFromDepHeader";
            activitybind6.Path = "JobHeaderRecord";
            this.PublishJobUpdated.EventName = "jobUpdated";
            this.PublishJobUpdated.Name = "PublishJobUpdated";
            this.PublishJobUpdated.SetBinding(PublishEntityIdentiferActivity.ContentToSendProperty, activitybind6);
            // 
            // UpdateJobHeaderFinalisedStatus
            // 
            activitybind7.Name = "GetJobHeaderFromDepHeader";
            activitybind7.Path = "JobHeaderRecord";
            this.UpdateJobHeaderFinalisedStatus.Name = "UpdateJobHeaderFinalisedStatus";
            this.UpdateJobHeaderFinalisedStatus.SetBinding(UpdateJobHeaderFinalisedStatusActivity.JobHeaderSummaryProperty, activitybind7);
            // 
            // UpdateDepJobTaskStatus
            // 
            activitybind8.Name = "UpdateDepHeaderFromUkcinvErsMessageWorkflow";
            activitybind8.Path = "Entity";
            this.UpdateDepJobTaskStatus.Name = "UpdateDepJobTaskStatus";
            this.UpdateDepJobTaskStatus.SetBinding(UpdateDepJobTaskStatusActivity.DepSummaryProperty, activitybind8);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PublishSaveJobWorkflowFailed);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = Priority.Low;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The update DepHeader from UKCINVERS message workflow was cancelled";
            // 
            // JobIsAssociated
            // 
            this.JobIsAssociated.Activities.Add(this.UpdateDepJobTaskStatus);
            this.JobIsAssociated.Activities.Add(this.UpdateJobHeaderFinalisedStatus);
            this.JobIsAssociated.Activities.Add(this.PublishJobUpdated);
            ruleconditionreference1.ConditionName = "IsJobAssociatedToDepHeader";
            this.JobIsAssociated.Condition = ruleconditionreference1;
            this.JobIsAssociated.Name = "JobIsAssociated";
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
            // PublishDepStatusUpdate
            // 
            activitybind9.Name = "UpdateDepHeaderFromUkcinvErsMessageWorkflow";
            activitybind9.Path = "Entity";
            this.PublishDepStatusUpdate.EventName = "depStatusUpdate";
            this.PublishDepStatusUpdate.Name = "PublishDepStatusUpdate";
            this.PublishDepStatusUpdate.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind9);
            // 
            // CheckJobAssociatedWithDepHeader
            // 
            this.CheckJobAssociatedWithDepHeader.Activities.Add(this.JobIsAssociated);
            this.CheckJobAssociatedWithDepHeader.Name = "CheckJobAssociatedWithDepHeader";
            // 
            // GetJobHeaderFromDepHeader
            // 
            activitybind10.Name = "UpdateDepHeaderFromUkcinvErsMessageWorkflow";
            activitybind10.Path = "Entity";
            this.GetJobHeaderFromDepHeader.Name = "GetJobHeaderFromDepHeader";
            this.GetJobHeaderFromDepHeader.SetBinding(GetJobHeaderFromDepHeaderActivity.DepHeaderSummaryProperty, activitybind10);
            // 
            // UpdateDepState
            // 
            activitybind11.Name = "UpdateDepHeaderFromUkcinvErsMessageWorkflow";
            activitybind11.Path = "Entity";
            activitybind12.Name = "UpdateDepHeaderFromUkcinvErsMessageWorkflow";
            activitybind12.Path = "GatewayName";
            this.UpdateDepState.Name = "UpdateDepState";
            this.UpdateDepState.SetBinding(UpdateDepStateActivity.DepHeaderSummaryProperty, activitybind11);
            this.UpdateDepState.SetBinding(UpdateDepStateActivity.GatewayNameProperty, activitybind12);
            // 
            // UpdateDepHeaderFromMessage
            // 
            activitybind13.Name = "UpdateDepHeaderFromUkcinvErsMessageWorkflow";
            activitybind13.Path = "Entity";
            activitybind14.Name = "UpdateDepHeaderFromUkcinvErsMessageWorkflow";
            activitybind14.Path = "GatewayName";
            this.UpdateDepHeaderFromMessage.Name = "UpdateDepHeaderFromMessage";
            activitybind15.Name = "UpdateDepHeaderFromUkcinvErsMessageWorkflow";
            activitybind15.Path = "SourceMessage";
            this.UpdateDepHeaderFromMessage.SetBinding(UpdateDepHeaderFromResponseActivity.GatewayNameProperty, activitybind14);
            this.UpdateDepHeaderFromMessage.SetBinding(UpdateDepHeaderFromResponseActivity.DepHeaderSummaryProperty, activitybind13);
            this.UpdateDepHeaderFromMessage.SetBinding(UpdateDepHeaderFromResponseActivity.SourceMessageProperty, activitybind15);
            // 
            // UpdateDepHeaderFromUkcinvErsMessageWorkflow
            // 
            this.Activities.Add(this.UpdateDepHeaderFromMessage);
            this.Activities.Add(this.UpdateDepState);
            this.Activities.Add(this.GetJobHeaderFromDepHeader);
            this.Activities.Add(this.CheckJobAssociatedWithDepHeader);
            this.Activities.Add(this.PublishDepStatusUpdate);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "UpdateDepHeaderFromUkcinvErsMessageWorkflow";
            this.RequestingClient = null;
            this.UserId = new Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }

        #endregion

        private UpdateDepStateActivity UpdateDepState;
        private IfElseBranchActivity JobIsAssociated;
        private IfElseActivity CheckJobAssociatedWithDepHeader;
        private PublishEntityIdentiferActivity PublishJobUpdated;
        private ThrowActivity ThrowAfterLogging;
        private UpdateJobHeaderFinalisedStatusActivity UpdateJobHeaderFinalisedStatus;
        private GetJobHeaderFromDepHeaderActivity GetJobHeaderFromDepHeader;
        private CancellationHandlerActivity CancellationHandler;
        private FaultHandlerActivity FaultHandler;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private FaultHandlersActivity FaultHandlers;
        private PublishNotificationActivity PublishSaveJobWorkflowFailed;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private UpdateDepJobTaskStatusActivity UpdateDepJobTaskStatus;
        private PublishGlobalNotificationActivity PublishDepStatusUpdate;
        private UpdateDepHeaderFromResponseActivity UpdateDepHeaderFromMessage;
    }
}
