#pragma warning disable 1591

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send {
    public sealed class SendDisassociationUkcinvMessageWorkflow : BaseBusinessObjectWorkflow {
        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PublishNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
            this.LogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.InvokeSendDisassociationHostedWorkflow = new System.Workflow.Activities.InvokeWorkflowActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.ForEachDeclaration = new System.Workflow.Activities.WhileActivity();
            this.GetDeclarationsForProcessing = new System.Workflow.Activities.CodeActivity();
            this.GetDeclarationsFromJob = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.GetDeclarationsFromJobHeaderActivity();
            this.RemoveApportionedChargeLines = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.RemoveApportionedChargeLinesActivity();
            this.SetProcessUriBasedOnGateway = new System.Workflow.Activities.CodeActivity();
            this.GetBadgeDetailsFromJobHeader = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.GetBadgeForMucrClosureActivity();
            // ThrowAfterLogging
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, activitybind1);
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, activitybind2);
            // PublishNotification
            activitybind7.Name = "SendDisassociationUkcinvMessageWorkflow";
            activitybind7.Path = "RequestingClient";
            activitybind8.Name = "FaultHandler";
            activitybind8.Path = "Fault.Message";
            this.PublishNotification.EventName = "disassociationFailed";
            this.PublishNotification.Name = "PublishNotification";
            this.PublishNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.PublishNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // LogException
            activitybind11.Name = "FaultHandler";
            activitybind11.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            // FaultHandler
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.PublishNotification);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // LogCancellation
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Low;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "SendDisassociationUkcinvMessageWorkflow Cancelled";
            // InvokeSendDisassociationHostedWorkflow
            this.InvokeSendDisassociationHostedWorkflow.Name = "InvokeSendDisassociationHostedWorkflow";
            activitybind12.Name = "SendDisassociationUkcinvMessageWorkflow";
            activitybind12.Path = "DeclarationSummary";
            workflowparameterbinding1.ParameterName = "Entity";
            workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            activitybind13.Name = "SendDisassociationUkcinvMessageWorkflow";
            activitybind13.Path = "RequestingClient";
            workflowparameterbinding2.ParameterName = "RequestingClient";
            workflowparameterbinding2.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            activitybind14.Name = "SendDisassociationUkcinvMessageWorkflow";
            activitybind14.Path = "UserId";
            workflowparameterbinding3.ParameterName = "UserId";
            workflowparameterbinding3.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            activitybind15.Name = "SendDisassociationUkcinvMessageWorkflow";
            activitybind15.Path = "DestinationProcessUri";
            workflowparameterbinding4.ParameterName = "DestinationProcessUri";
            workflowparameterbinding4.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            this.InvokeSendDisassociationHostedWorkflow.ParameterBindings.Add(workflowparameterbinding1);
            this.InvokeSendDisassociationHostedWorkflow.ParameterBindings.Add(workflowparameterbinding2);
            this.InvokeSendDisassociationHostedWorkflow.ParameterBindings.Add(workflowparameterbinding3);
            this.InvokeSendDisassociationHostedWorkflow.ParameterBindings.Add(workflowparameterbinding4);
            this.InvokeSendDisassociationHostedWorkflow.TargetWorkflow = typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send.SendDisassociationUkcinvMessageHostedWorkflow);
            this.InvokeSendDisassociationHostedWorkflow.Invoking += new System.EventHandler(this.InvokeSendDisassociationHostedWorkflow_Invoking);
            // FaultHandlers
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // CancellationHandler
            this.CancellationHandler.Activities.Add(this.LogCancellation);
            this.CancellationHandler.Name = "CancellationHandler";
            // ForEachDeclaration
            this.ForEachDeclaration.Activities.Add(this.InvokeSendDisassociationHostedWorkflow);
            ruleconditionreference1.ConditionName = "IsDeclarationAvailableToProcess";
            this.ForEachDeclaration.Condition = ruleconditionreference1;
            this.ForEachDeclaration.Name = "ForEachDeclaration";
            // GetDeclarationsForProcessing
            this.GetDeclarationsForProcessing.Name = "GetDeclarationsForProcessing";
            this.GetDeclarationsForProcessing.ExecuteCode += new System.EventHandler(this.SetupDeclarationsRecordsForProcessing);
            // GetDeclarationsFromJob
            activitybind9.Name = "SendDisassociationUkcinvMessageWorkflow";
            activitybind9.Path = "Entity";
            this.GetDeclarationsFromJob.Name = "GetDeclarationsFromJob";
            this.GetDeclarationsFromJob.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.GetDeclarationsFromJobHeaderActivity.JobSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            // RemoveApportionedChargeLines
            activitybind10.Name = "SendDisassociationUkcinvMessageWorkflow";
            activitybind10.Path = "Entity.Id";
            this.RemoveApportionedChargeLines.Name = "RemoveApportionedChargeLines";
            this.RemoveApportionedChargeLines.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.RemoveApportionedChargeLinesActivity.JobHeaderIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // SetProcessUriBasedOnGateway
            this.SetProcessUriBasedOnGateway.Name = "SetProcessUriBasedOnGateway";
            this.SetProcessUriBasedOnGateway.ExecuteCode += new System.EventHandler(this.GenerateProcessUri);
            // GetBadgeDetailsFromJobHeader
            this.GetBadgeDetailsFromJobHeader.Name = "GetBadgeDetailsFromJobHeader";
            // SendDisassociationUkcinvMessageWorkflow
            this.Activities.Add(this.GetBadgeDetailsFromJobHeader);
            this.Activities.Add(this.SetProcessUriBasedOnGateway);
            this.Activities.Add(this.RemoveApportionedChargeLines);
            this.Activities.Add(this.GetDeclarationsFromJob);
            this.Activities.Add(this.GetDeclarationsForProcessing);
            this.Activities.Add(this.ForEachDeclaration);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "SendDisassociationUkcinvMessageWorkflow";
            this.RequestingClient = null;
            this.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }

        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.RemoveApportionedChargeLinesActivity RemoveApportionedChargeLines;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.GetBadgeForMucrClosureActivity GetBadgeDetailsFromJobHeader;
        private System.Workflow.Activities.CodeActivity GetDeclarationsForProcessing;
        private System.Workflow.Activities.WhileActivity ForEachDeclaration;
        private System.Workflow.Activities.InvokeWorkflowActivity InvokeSendDisassociationHostedWorkflow;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity PublishNotification;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity LogException;
        private System.Workflow.Activities.CodeActivity SetProcessUriBasedOnGateway;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.GetDeclarationsFromJobHeaderActivity GetDeclarationsFromJob;
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;

        #region Properties

        public bool DeclarationAvailableToProcess { get; private set; }
        public BusinessObjectSummary DeclarationSummary {
            get { return GetNextDeclaration(); }
        }
        #endregion

        public SendDisassociationUkcinvMessageWorkflow() {
            InitializeComponent();
        }

        private System.Guid[] DeclarationIds;
        private int m_DeclarationLoopPointer;

        private void GenerateProcessUri(object sender, System.EventArgs e)
        {
            DestinationProcessUri = new ProcessUri("process://ukcinv.eacd." + GetBadgeDetailsFromJobHeader.GatewayName.ToLower(System.Globalization.CultureInfo.InvariantCulture));
        }


        private BusinessObjectSummary GetNextDeclaration() 
        {
            var currentDeclaration = BusinessObjectSummary.Create(DeclarationIds[m_DeclarationLoopPointer], typeof(Declaration));
            m_DeclarationLoopPointer = m_DeclarationLoopPointer + 1;

            if (m_DeclarationLoopPointer > DeclarationIds.Length - 1)
                DeclarationAvailableToProcess = false;

            return currentDeclaration;
        }


        private void SetupDeclarationsRecordsForProcessing(object sender, System.EventArgs e)
        {
            DeclarationIds = GetDeclarationsFromJob.DeclarationRecords;

            if (DeclarationIds.Length > 0)
                DeclarationAvailableToProcess = true;
        }

        
        private void InvokeSendDisassociationHostedWorkflow_Invoking(object sender, System.EventArgs e) {
            
        }
    }
}

#pragma warning restore 1591
