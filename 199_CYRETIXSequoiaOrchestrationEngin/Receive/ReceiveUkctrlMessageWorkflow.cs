using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive {
    
    
    public sealed class ReceiveUkctrlMessageWorkflow : BaseEdiMessageWorkflow {
        private System.Workflow.Activities.IfElseBranchActivity UnexpectedMessage;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogReceivedUkctrlForDepWorkflow;
        private System.Workflow.Activities.InvokeWorkflowActivity InvokeReceivedUkctrlForDepHeaderWorkflow;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.GetOriginatingBusinessObjectFromMessageActivity GetOriginalBusinessObject;
        private System.Workflow.Activities.IfElseBranchActivity OriginalBusinessObjectNotFound;
        private System.Workflow.Activities.IfElseBranchActivity OriginalBusinessObjectFound;
        private System.Workflow.Activities.IfElseActivity WasOriginalBusinessObjectFound;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogUnableToFindOriginatingRecord;
        private System.Workflow.Activities.IfElseBranchActivity DepHeaderType;
        private System.Workflow.Activities.IfElseBranchActivity JobHeaderType;
        private System.Workflow.Activities.IfElseActivity CheckBusinessObjectType;
        private System.Workflow.Activities.IfElseBranchActivity RemovalType;
        private System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;
        private System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity NotifyWorkflowFailure;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity UpdateMessageLogWithWorkflowFailure;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity LogException;
        private System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogReceivedUkctrlForJobWorkflow;
        private System.Workflow.Activities.InvokeWorkflowActivity InvokeReceivedUkctrlForJobHeaderWorkflow;
        private System.Workflow.Activities.InvokeWorkflowActivity InvokeReceiveUkctrlForRemovalWorkflow;
        private System.Workflow.Activities.IfElseBranchActivity DeclarationType;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;
        private System.Workflow.Activities.IfElseBranchActivity MessageLogExists;
        private System.Workflow.Activities.IfElseActivity DoesMessageLogExist;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetJobHeaderFromDeclarationActivity GetJobFromDeclaration;
        private System.Workflow.Activities.IfElseBranchActivity DeclarationIsAssociatedToJob;
        private System.Workflow.Activities.IfElseActivity IsDeclarationAssociatedToJob;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogReceivedUkctrlForDeclaration;
        private System.Workflow.Activities.IfElseBranchActivity AnotherObjectType;
        private System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        private System.Workflow.Activities.IfElseBranchActivity NotADevforceBasedBusinessObject;
        private System.Workflow.Activities.InvokeWorkflowActivity NonFensafenEntity;
        private System.Workflow.Activities.IfElseBranchActivity ShipmentType;
        private System.Workflow.Activities.CodeActivity RetrieveJobFromShipment;
        private System.Workflow.Activities.IfElseBranchActivity ConsolidationType;
        private System.Workflow.Activities.CodeActivity RetrieveJobFromConsolidation;
        private System.Workflow.Activities.InvokeWorkflowActivity InvokeReceivedUkctrlForShipmentWorkflow;
        private System.Workflow.Activities.InvokeWorkflowActivity InvokeReceivedUkctrlForConsolidationWorkflow;
        private System.Workflow.Activities.InvokeWorkflowActivity InvokeReceivedUkctrlForJobHeaderWorkflowFromDeclaration;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity ConvertMessageLogToBusinessObjectSummary;

        public CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary JobHeaderSummary {
            get;
            private set;
        }

        public ReceiveUkctrlMessageWorkflow()
        {
            InitializeComponent();
        }

        private void GetJobFromShipment(object sender, System.EventArgs e)
        {
            var orm = new CYRETIX.Sequoia.BusinessObjectModel.Factory.PersistenceManagerFactory().CreatePersistenceManager();
            var shipment = GetOriginalBusinessObject.OriginalBusinessObjectSummary.GetBusinessObject(orm) as Shipment;

            if (shipment.IsBusinessObjectNull()) return;

            JobHeaderSummary = BusinessObjectSummary.Create(shipment.JobHeaders[0]);
        }

        private void GetJobFromConsolidation(object sender, System.EventArgs e)
        {
            var orm = new CYRETIX.Sequoia.BusinessObjectModel.Factory.PersistenceManagerFactory().CreatePersistenceManager();
            var consolidation = GetOriginalBusinessObject.OriginalBusinessObjectSummary.GetBusinessObject(orm) as Consolidation;

            if (consolidation.IsBusinessObjectNull()) return;

            var job =
                consolidation.Shipments.SelectMany(shipment => shipment.JobHeaders, (shipment, job) => new {shipment, job})
                    .Where(t => !t.job.IsDeleted).Select(t => t.job).DefaultIfEmpty(orm.GetNullEntity<JobHeader>()).FirstOrDefault();

            JobHeaderSummary = BusinessObjectSummary.Create(job);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference3 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference4 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference5 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference6 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference7 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference8 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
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
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind25 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind26 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind27 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind28 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind29 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind30 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind31 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind32 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind33 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind34 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference9 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference10 = new System.Workflow.Activities.Rules.RuleConditionReference();
            this.InvokeReceivedUkctrlForJobHeaderWorkflowFromDeclaration = new System.Workflow.Activities.InvokeWorkflowActivity();
            this.DeclarationIsAssociatedToJob = new System.Workflow.Activities.IfElseBranchActivity();
            this.UpdateMessageLogWithWorkflowFailure = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity();
            this.InvokeReceivedUkctrlForConsolidationWorkflow = new System.Workflow.Activities.InvokeWorkflowActivity();
            this.RetrieveJobFromConsolidation = new System.Workflow.Activities.CodeActivity();
            this.InvokeReceivedUkctrlForShipmentWorkflow = new System.Workflow.Activities.InvokeWorkflowActivity();
            this.RetrieveJobFromShipment = new System.Workflow.Activities.CodeActivity();
            this.LogReceivedUkctrlForDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.IsDeclarationAssociatedToJob = new System.Workflow.Activities.IfElseActivity();
            this.GetJobFromDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetJobHeaderFromDeclarationActivity();
            this.InvokeReceiveUkctrlForRemovalWorkflow = new System.Workflow.Activities.InvokeWorkflowActivity();
            this.LogReceivedUkctrlForDepWorkflow = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.InvokeReceivedUkctrlForDepHeaderWorkflow = new System.Workflow.Activities.InvokeWorkflowActivity();
            this.LogReceivedUkctrlForJobWorkflow = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.InvokeReceivedUkctrlForJobHeaderWorkflow = new System.Workflow.Activities.InvokeWorkflowActivity();
            this.MessageLogExists = new System.Workflow.Activities.IfElseBranchActivity();
            this.AnotherObjectType = new System.Workflow.Activities.IfElseBranchActivity();
            this.ConsolidationType = new System.Workflow.Activities.IfElseBranchActivity();
            this.ShipmentType = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeclarationType = new System.Workflow.Activities.IfElseBranchActivity();
            this.RemovalType = new System.Workflow.Activities.IfElseBranchActivity();
            this.DepHeaderType = new System.Workflow.Activities.IfElseBranchActivity();
            this.JobHeaderType = new System.Workflow.Activities.IfElseBranchActivity();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.NotifyWorkflowFailure = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.DoesMessageLogExist = new System.Workflow.Activities.IfElseActivity();
            this.LogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.LogUnableToFindOriginatingRecord = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.NonFensafenEntity = new System.Workflow.Activities.InvokeWorkflowActivity();
            this.CheckBusinessObjectType = new System.Workflow.Activities.IfElseActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.OriginalBusinessObjectNotFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.NotADevforceBasedBusinessObject = new System.Workflow.Activities.IfElseBranchActivity();
            this.OriginalBusinessObjectFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.WasOriginalBusinessObjectFound = new System.Workflow.Activities.IfElseActivity();
            this.GetOriginalBusinessObject = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.GetOriginatingBusinessObjectFromMessageActivity();
            this.ConvertMessageLogToBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity();
            // 
            // InvokeReceivedUkctrlForJobHeaderWorkflowFromDeclaration
            // 
            this.InvokeReceivedUkctrlForJobHeaderWorkflowFromDeclaration.Name = "InvokeReceivedUkctrlForJobHeaderWorkflowFromDeclaration";
            activitybind1.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind1.Path = "MessageLogId";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding1.ParameterName = "MessageLogId";
            workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            activitybind2.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind2.Path = "MessageToProcess";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding2.ParameterName = "MessageToProcess";
            workflowparameterbinding2.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            activitybind3.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind3.Path = "SourceGateway";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding3.ParameterName = "SourceGateway";
            workflowparameterbinding3.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            activitybind4.Name = "GetJobFromDeclaration";
            activitybind4.Path = "JobHeaderSummary";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding4.ParameterName = "JobSummary";
            workflowparameterbinding4.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            this.InvokeReceivedUkctrlForJobHeaderWorkflowFromDeclaration.ParameterBindings.Add(workflowparameterbinding1);
            this.InvokeReceivedUkctrlForJobHeaderWorkflowFromDeclaration.ParameterBindings.Add(workflowparameterbinding2);
            this.InvokeReceivedUkctrlForJobHeaderWorkflowFromDeclaration.ParameterBindings.Add(workflowparameterbinding3);
            this.InvokeReceivedUkctrlForJobHeaderWorkflowFromDeclaration.ParameterBindings.Add(workflowparameterbinding4);
            this.InvokeReceivedUkctrlForJobHeaderWorkflowFromDeclaration.TargetWorkflow = typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive.ReceiveUkctrlForJobHeaderHostedWorkflow);
            // 
            // DeclarationIsAssociatedToJob
            // 
            this.DeclarationIsAssociatedToJob.Activities.Add(this.InvokeReceivedUkctrlForJobHeaderWorkflowFromDeclaration);
            ruleconditionreference1.ConditionName = "JobIsAssociatedToDeclaration";
            this.DeclarationIsAssociatedToJob.Condition = ruleconditionreference1;
            this.DeclarationIsAssociatedToJob.Name = "DeclarationIsAssociatedToJob";
            // 
            // UpdateMessageLogWithWorkflowFailure
            // 
            this.UpdateMessageLogWithWorkflowFailure.Name = "UpdateMessageLogWithWorkflowFailure";
            activitybind5.Name = "ConvertMessageLogToBusinessObjectSummary";
            activitybind5.Path = "MessageLogSummary";
            this.UpdateMessageLogWithWorkflowFailure.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.UpdateMessageLogWithWorkflowFailureActivity.MessageLogSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            // 
            // InvokeReceivedUkctrlForConsolidationWorkflow
            // 
            this.InvokeReceivedUkctrlForConsolidationWorkflow.Name = "InvokeReceivedUkctrlForConsolidationWorkflow";
            activitybind6.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind6.Path = "SourceGateway";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding5 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding5.ParameterName = "SourceGateway";
            workflowparameterbinding5.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            activitybind7.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind7.Path = "MessageLogId";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding6 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding6.ParameterName = "MessageLogId";
            workflowparameterbinding6.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            activitybind8.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind8.Path = "JobHeaderSummary";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding7 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding7.ParameterName = "JobSummary";
            workflowparameterbinding7.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            activitybind9.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind9.Path = "MessageToProcess";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding8 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding8.ParameterName = "MessageToProcess";
            workflowparameterbinding8.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.InvokeReceivedUkctrlForConsolidationWorkflow.ParameterBindings.Add(workflowparameterbinding5);
            this.InvokeReceivedUkctrlForConsolidationWorkflow.ParameterBindings.Add(workflowparameterbinding6);
            this.InvokeReceivedUkctrlForConsolidationWorkflow.ParameterBindings.Add(workflowparameterbinding7);
            this.InvokeReceivedUkctrlForConsolidationWorkflow.ParameterBindings.Add(workflowparameterbinding8);
            this.InvokeReceivedUkctrlForConsolidationWorkflow.TargetWorkflow = typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive.ReceiveUkctrlForJobHeaderHostedWorkflow);
            // 
            // RetrieveJobFromConsolidation
            // 
            this.RetrieveJobFromConsolidation.Name = "RetrieveJobFromConsolidation";
            this.RetrieveJobFromConsolidation.ExecuteCode += new System.EventHandler(this.GetJobFromConsolidation);
            // 
            // InvokeReceivedUkctrlForShipmentWorkflow
            // 
            this.InvokeReceivedUkctrlForShipmentWorkflow.Name = "InvokeReceivedUkctrlForShipmentWorkflow";
            activitybind10.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind10.Path = "JobHeaderSummary";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding9 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding9.ParameterName = "JobSummary";
            workflowparameterbinding9.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            activitybind11.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind11.Path = "MessageToProcess";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding10 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding10.ParameterName = "MessageToProcess";
            workflowparameterbinding10.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            activitybind12.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind12.Path = "MessageLogId";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding11 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding11.ParameterName = "MessageLogId";
            workflowparameterbinding11.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            activitybind13.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind13.Path = "SourceGateway";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding12 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding12.ParameterName = "SourceGateway";
            workflowparameterbinding12.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            this.InvokeReceivedUkctrlForShipmentWorkflow.ParameterBindings.Add(workflowparameterbinding9);
            this.InvokeReceivedUkctrlForShipmentWorkflow.ParameterBindings.Add(workflowparameterbinding10);
            this.InvokeReceivedUkctrlForShipmentWorkflow.ParameterBindings.Add(workflowparameterbinding11);
            this.InvokeReceivedUkctrlForShipmentWorkflow.ParameterBindings.Add(workflowparameterbinding12);
            this.InvokeReceivedUkctrlForShipmentWorkflow.TargetWorkflow = typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive.ReceiveUkctrlForJobHeaderHostedWorkflow);
            // 
            // RetrieveJobFromShipment
            // 
            this.RetrieveJobFromShipment.Name = "RetrieveJobFromShipment";
            this.RetrieveJobFromShipment.ExecuteCode += new System.EventHandler(this.GetJobFromShipment);
            // 
            // LogReceivedUkctrlForDeclaration
            // 
            this.LogReceivedUkctrlForDeclaration.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Low;
            this.LogReceivedUkctrlForDeclaration.Name = "LogReceivedUkctrlForDeclaration";
            this.LogReceivedUkctrlForDeclaration.TextToLog = "Receive UKCTRL for Job workflow invoked from Declaration";
            // 
            // IsDeclarationAssociatedToJob
            // 
            this.IsDeclarationAssociatedToJob.Activities.Add(this.DeclarationIsAssociatedToJob);
            this.IsDeclarationAssociatedToJob.Name = "IsDeclarationAssociatedToJob";
            // 
            // GetJobFromDeclaration
            // 
            this.GetJobFromDeclaration.Name = "GetJobFromDeclaration";
            activitybind14.Name = "GetOriginalBusinessObject";
            activitybind14.Path = "OriginalBusinessObjectSummary";
            this.GetJobFromDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetJobHeaderFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            // 
            // InvokeReceiveUkctrlForRemovalWorkflow
            // 
            this.InvokeReceiveUkctrlForRemovalWorkflow.Name = "InvokeReceiveUkctrlForRemovalWorkflow";
            activitybind15.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind15.Path = "SourceGateway";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding13 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding13.ParameterName = "SourceGateway";
            workflowparameterbinding13.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            activitybind16.Name = "GetOriginalBusinessObject";
            activitybind16.Path = "OriginalBusinessObjectSummary";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding14 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding14.ParameterName = "RemovalSummary";
            workflowparameterbinding14.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            activitybind17.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind17.Path = "MessageToProcess";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding15 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding15.ParameterName = "MessageToProcess";
            workflowparameterbinding15.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            activitybind18.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind18.Path = "MessageLogId";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding16 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding16.ParameterName = "MessageLogId";
            workflowparameterbinding16.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            this.InvokeReceiveUkctrlForRemovalWorkflow.ParameterBindings.Add(workflowparameterbinding13);
            this.InvokeReceiveUkctrlForRemovalWorkflow.ParameterBindings.Add(workflowparameterbinding14);
            this.InvokeReceiveUkctrlForRemovalWorkflow.ParameterBindings.Add(workflowparameterbinding15);
            this.InvokeReceiveUkctrlForRemovalWorkflow.ParameterBindings.Add(workflowparameterbinding16);
            this.InvokeReceiveUkctrlForRemovalWorkflow.TargetWorkflow = typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive.ReceiveUkctrlForRemovalHostedWorkflow);
            // 
            // LogReceivedUkctrlForDepWorkflow
            // 
            this.LogReceivedUkctrlForDepWorkflow.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Low;
            this.LogReceivedUkctrlForDepWorkflow.Name = "LogReceivedUkctrlForDepWorkflow";
            this.LogReceivedUkctrlForDepWorkflow.TextToLog = "Receive UKCTRL for Dep workflow invoked";
            // 
            // InvokeReceivedUkctrlForDepHeaderWorkflow
            // 
            this.InvokeReceivedUkctrlForDepHeaderWorkflow.Name = "InvokeReceivedUkctrlForDepHeaderWorkflow";
            activitybind19.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind19.Path = "SourceGateway";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding17 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding17.ParameterName = "SourceGateway";
            workflowparameterbinding17.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            activitybind20.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind20.Path = "MessageToProcess";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding18 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding18.ParameterName = "MessageToProcess";
            workflowparameterbinding18.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            activitybind21.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind21.Path = "MessageLogId";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding19 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding19.ParameterName = "MessageLogId";
            workflowparameterbinding19.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            activitybind22.Name = "GetOriginalBusinessObject";
            activitybind22.Path = "OriginalBusinessObjectSummary";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding20 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding20.ParameterName = "DepHeaderSummary";
            workflowparameterbinding20.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            this.InvokeReceivedUkctrlForDepHeaderWorkflow.ParameterBindings.Add(workflowparameterbinding17);
            this.InvokeReceivedUkctrlForDepHeaderWorkflow.ParameterBindings.Add(workflowparameterbinding18);
            this.InvokeReceivedUkctrlForDepHeaderWorkflow.ParameterBindings.Add(workflowparameterbinding19);
            this.InvokeReceivedUkctrlForDepHeaderWorkflow.ParameterBindings.Add(workflowparameterbinding20);
            this.InvokeReceivedUkctrlForDepHeaderWorkflow.TargetWorkflow = typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive.ReceiveUkctrlForDepHeaderHostedWorkflow);
            // 
            // LogReceivedUkctrlForJobWorkflow
            // 
            this.LogReceivedUkctrlForJobWorkflow.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Low;
            this.LogReceivedUkctrlForJobWorkflow.Name = "LogReceivedUkctrlForJobWorkflow";
            this.LogReceivedUkctrlForJobWorkflow.TextToLog = "Receive UKCTRL for Job workflow invoked";
            // 
            // InvokeReceivedUkctrlForJobHeaderWorkflow
            // 
            this.InvokeReceivedUkctrlForJobHeaderWorkflow.Name = "InvokeReceivedUkctrlForJobHeaderWorkflow";
            activitybind23.Name = "GetOriginalBusinessObject";
            activitybind23.Path = "OriginalBusinessObjectSummary";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding21 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding21.ParameterName = "JobSummary";
            workflowparameterbinding21.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            activitybind24.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind24.Path = "MessageLogId";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding22 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding22.ParameterName = "MessageLogId";
            workflowparameterbinding22.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            activitybind25.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind25.Path = "MessageToProcess";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding23 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding23.ParameterName = "MessageToProcess";
            workflowparameterbinding23.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            activitybind33.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind33.Path = "SourceGateway";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding24 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding24.ParameterName = "SourceGateway";
            workflowparameterbinding24.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind33)));
            this.InvokeReceivedUkctrlForJobHeaderWorkflow.ParameterBindings.Add(workflowparameterbinding21);
            this.InvokeReceivedUkctrlForJobHeaderWorkflow.ParameterBindings.Add(workflowparameterbinding22);
            this.InvokeReceivedUkctrlForJobHeaderWorkflow.ParameterBindings.Add(workflowparameterbinding23);
            this.InvokeReceivedUkctrlForJobHeaderWorkflow.ParameterBindings.Add(workflowparameterbinding24);
            this.InvokeReceivedUkctrlForJobHeaderWorkflow.TargetWorkflow = typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive.ReceiveUkctrlForJobHeaderHostedWorkflow);
            // 
            // MessageLogExists
            // 
            this.MessageLogExists.Activities.Add(this.UpdateMessageLogWithWorkflowFailure);
            ruleconditionreference2.ConditionName = "CheckIfMessageLogExists";
            this.MessageLogExists.Condition = ruleconditionreference2;
            this.MessageLogExists.Name = "MessageLogExists";
            // 
            // AnotherObjectType
            // 
            this.AnotherObjectType.Name = "AnotherObjectType";
            // 
            // ConsolidationType
            // 
            this.ConsolidationType.Activities.Add(this.RetrieveJobFromConsolidation);
            this.ConsolidationType.Activities.Add(this.InvokeReceivedUkctrlForConsolidationWorkflow);
            ruleconditionreference3.ConditionName = "IsConsolidation";
            this.ConsolidationType.Condition = ruleconditionreference3;
            this.ConsolidationType.Name = "ConsolidationType";
            // 
            // ShipmentType
            // 
            this.ShipmentType.Activities.Add(this.RetrieveJobFromShipment);
            this.ShipmentType.Activities.Add(this.InvokeReceivedUkctrlForShipmentWorkflow);
            ruleconditionreference4.ConditionName = "IsShipment";
            this.ShipmentType.Condition = ruleconditionreference4;
            this.ShipmentType.Name = "ShipmentType";
            // 
            // DeclarationType
            // 
            this.DeclarationType.Activities.Add(this.GetJobFromDeclaration);
            this.DeclarationType.Activities.Add(this.IsDeclarationAssociatedToJob);
            this.DeclarationType.Activities.Add(this.LogReceivedUkctrlForDeclaration);
            ruleconditionreference5.ConditionName = "IsDeclaration";
            this.DeclarationType.Condition = ruleconditionreference5;
            this.DeclarationType.Name = "DeclarationType";
            // 
            // RemovalType
            // 
            this.RemovalType.Activities.Add(this.InvokeReceiveUkctrlForRemovalWorkflow);
            ruleconditionreference6.ConditionName = "IsRemoval";
            this.RemovalType.Condition = ruleconditionreference6;
            this.RemovalType.Name = "RemovalType";
            // 
            // DepHeaderType
            // 
            this.DepHeaderType.Activities.Add(this.InvokeReceivedUkctrlForDepHeaderWorkflow);
            this.DepHeaderType.Activities.Add(this.LogReceivedUkctrlForDepWorkflow);
            ruleconditionreference7.ConditionName = "IsDepHeader";
            this.DepHeaderType.Condition = ruleconditionreference7;
            this.DepHeaderType.Name = "DepHeaderType";
            // 
            // JobHeaderType
            // 
            this.JobHeaderType.Activities.Add(this.InvokeReceivedUkctrlForJobHeaderWorkflow);
            this.JobHeaderType.Activities.Add(this.LogReceivedUkctrlForJobWorkflow);
            ruleconditionreference8.ConditionName = "IsJobHeader";
            this.JobHeaderType.Condition = ruleconditionreference8;
            this.JobHeaderType.Name = "JobHeaderType";
            // 
            // ThrowAfterLogging
            // 
            activitybind26.Name = "FaultHandler";
            activitybind26.Path = "Fault";
            activitybind27.Name = "FaultHandler";
            activitybind27.Path = "FaultType";
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            // 
            // NotifyWorkflowFailure
            // 
            this.NotifyWorkflowFailure.ContentToSend = null;
            this.NotifyWorkflowFailure.EventName = "ukctrlMessageRaisedException";
            this.NotifyWorkflowFailure.Name = "NotifyWorkflowFailure";
            // 
            // DoesMessageLogExist
            // 
            this.DoesMessageLogExist.Activities.Add(this.MessageLogExists);
            this.DoesMessageLogExist.Name = "DoesMessageLogExist";
            // 
            // LogException
            // 
            activitybind28.Name = "FaultHandler";
            activitybind28.Path = "Fault";
            this.LogException.Name = "LogException";
            this.LogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind28)));
            // 
            // LogUnableToFindOriginatingRecord
            // 
            this.LogUnableToFindOriginatingRecord.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Low;
            this.LogUnableToFindOriginatingRecord.Name = "LogUnableToFindOriginatingRecord";
            this.LogUnableToFindOriginatingRecord.TextToLog = "Unable to find originating business object for UKCTRL message";
            // 
            // NonFensafenEntity
            // 
            this.NonFensafenEntity.Name = "NonFensafenEntity";
            activitybind29.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind29.Path = "SourceGateway";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding25 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding25.ParameterName = "SourceGateway";
            workflowparameterbinding25.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind29)));
            activitybind30.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind30.Path = "MessageToProcess";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding26 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding26.ParameterName = "MessageToProcess";
            workflowparameterbinding26.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind30)));
            activitybind34.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind34.Path = "MessageLogId";
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding27 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            workflowparameterbinding27.ParameterName = "MessageLogId";
            workflowparameterbinding27.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind34)));
            this.NonFensafenEntity.ParameterBindings.Add(workflowparameterbinding25);
            this.NonFensafenEntity.ParameterBindings.Add(workflowparameterbinding26);
            this.NonFensafenEntity.ParameterBindings.Add(workflowparameterbinding27);
            this.NonFensafenEntity.TargetWorkflow = typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive.ReceiveUkctrlForIExportHostedWorkflow);
            // 
            // CheckBusinessObjectType
            // 
            this.CheckBusinessObjectType.Activities.Add(this.JobHeaderType);
            this.CheckBusinessObjectType.Activities.Add(this.DepHeaderType);
            this.CheckBusinessObjectType.Activities.Add(this.RemovalType);
            this.CheckBusinessObjectType.Activities.Add(this.DeclarationType);
            this.CheckBusinessObjectType.Activities.Add(this.ShipmentType);
            this.CheckBusinessObjectType.Activities.Add(this.ConsolidationType);
            this.CheckBusinessObjectType.Activities.Add(this.AnotherObjectType);
            this.CheckBusinessObjectType.Name = "CheckBusinessObjectType";
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.LogException);
            this.FaultHandler.Activities.Add(this.DoesMessageLogExist);
            this.FaultHandler.Activities.Add(this.NotifyWorkflowFailure);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Low;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "ReceiveUkctrlMessageWorkflow cancelled";
            // 
            // OriginalBusinessObjectNotFound
            // 
            this.OriginalBusinessObjectNotFound.Activities.Add(this.LogUnableToFindOriginatingRecord);
            this.OriginalBusinessObjectNotFound.Name = "OriginalBusinessObjectNotFound";
            // 
            // NotADevforceBasedBusinessObject
            // 
            this.NotADevforceBasedBusinessObject.Activities.Add(this.NonFensafenEntity);
            ruleconditionreference9.ConditionName = "NotADevforceBusinessObjectCheck";
            this.NotADevforceBasedBusinessObject.Condition = ruleconditionreference9;
            this.NotADevforceBasedBusinessObject.Name = "NotADevforceBasedBusinessObject";
            // 
            // OriginalBusinessObjectFound
            // 
            this.OriginalBusinessObjectFound.Activities.Add(this.CheckBusinessObjectType);
            ruleconditionreference10.ConditionName = "OriginatingBusinessObjectFound";
            this.OriginalBusinessObjectFound.Condition = ruleconditionreference10;
            this.OriginalBusinessObjectFound.Name = "OriginalBusinessObjectFound";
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
            // WasOriginalBusinessObjectFound
            // 
            this.WasOriginalBusinessObjectFound.Activities.Add(this.OriginalBusinessObjectFound);
            this.WasOriginalBusinessObjectFound.Activities.Add(this.NotADevforceBasedBusinessObject);
            this.WasOriginalBusinessObjectFound.Activities.Add(this.OriginalBusinessObjectNotFound);
            this.WasOriginalBusinessObjectFound.Name = "WasOriginalBusinessObjectFound";
            // 
            // GetOriginalBusinessObject
            // 
            activitybind31.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind31.Path = "MessageToProcess";
            this.GetOriginalBusinessObject.Name = "GetOriginalBusinessObject";
            this.GetOriginalBusinessObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.GetOriginatingBusinessObjectFromMessageActivity.MessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind31)));
            // 
            // ConvertMessageLogToBusinessObjectSummary
            // 
            this.ConvertMessageLogToBusinessObjectSummary.Name = "ConvertMessageLogToBusinessObjectSummary";
            activitybind32.Name = "ReceiveUkctrlMessageWorkflow";
            activitybind32.Path = "MessageLogId";
            this.ConvertMessageLogToBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.ConvertMessageLogToBusinessObjectSummaryActivity.MessageLogIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind32)));
            // 
            // ReceiveUkctrlMessageWorkflow
            // 
            this.MessageGroupIdentifier = null;
            this.MessageLogId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.MessageToProcess = null;
            this.Name = "ReceiveUkctrlMessageWorkflow";
            this.Activities.Add(this.ConvertMessageLogToBusinessObjectSummary);
            this.Activities.Add(this.GetOriginalBusinessObject);
            this.Activities.Add(this.WasOriginalBusinessObjectFound);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.SourceGateway = null;
            this.CanModifyActivities = false;

        }
    }
}
