#pragma warning disable 1591

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep {
    using System;
    using System.ComponentModel.Design;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;

    [System.Workflow.ComponentModel.Compiler.ActivityValidator(typeof(DisassociateUcrAfterDepWithdrawalActivity.DisassociateUcrAfterDepWithdrawalActivityValidator))]
    public partial class DisassociateUcrAfterDepWithdrawalActivity : SequenceActivity {
        public static readonly DependencyProperty DepHeaderSummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<DisassociateUcrAfterDepWithdrawalActivity>(x => x.DepHeaderSummary), typeof(CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary), typeof(DisassociateUcrAfterDepWithdrawalActivity));
        public static readonly DependencyProperty UserIdProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<DisassociateUcrAfterDepWithdrawalActivity>(x => x.UserId), typeof(Guid), typeof(DisassociateUcrAfterDepWithdrawalActivity));
        public static readonly DependencyProperty RequestingClientProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<DisassociateUcrAfterDepWithdrawalActivity>(x => x.RequestingClient), typeof(string), typeof(DisassociateUcrAfterDepWithdrawalActivity));

        public CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary DepHeaderSummary {
            get {
                return ((CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary)(GetValue(DisassociateUcrAfterDepWithdrawalActivity.DepHeaderSummaryProperty)));
            }
            set {
                SetValue(DisassociateUcrAfterDepWithdrawalActivity.DepHeaderSummaryProperty, value);
            }
        }

        public System.Guid UserId {
            get {
                return ((System.Guid)(GetValue(DisassociateUcrAfterDepWithdrawalActivity.UserIdProperty)));
            }
            set {
                SetValue(DisassociateUcrAfterDepWithdrawalActivity.UserIdProperty, value);
            }
        }

        public string RequestingClient {
            get {
                return ((string)(GetValue(DisassociateUcrAfterDepWithdrawalActivity.RequestingClientProperty)));
            }
            set {
                SetValue(DisassociateUcrAfterDepWithdrawalActivity.RequestingClientProperty, value);
            }
        }
        private SetIsPendingDisassociationActivity SetJobHeaderIsPendingDisassociation;

        private CodeActivity SetDisassociationProcessUri;

        private GetJobHeaderFromDepHeaderActivity GetJobHeaderFromDepHeader;

        private IfElseBranchActivity JobHeaderNotFound;

        private IfElseBranchActivity JobHeaderFound;

        private IfElseActivity HasJobBeenFound;

        private EnterpriseLibraryLogTextActivity LogUnableToGetJobToKickOffWorkflow;

        private InvokeWorkflowActivity InvokeDisassociationWorkflow;

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            this.LogUnableToGetJobToKickOffWorkflow = new EnterpriseLibraryLogTextActivity();
            this.InvokeDisassociationWorkflow = new System.Workflow.Activities.InvokeWorkflowActivity();
            this.SetJobHeaderIsPendingDisassociation = new SetIsPendingDisassociationActivity();
            this.SetDisassociationProcessUri = new System.Workflow.Activities.CodeActivity();
            this.JobHeaderNotFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.JobHeaderFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.HasJobBeenFound = new System.Workflow.Activities.IfElseActivity();
            this.GetJobHeaderFromDepHeader = new GetJobHeaderFromDepHeaderActivity();

            LogUnableToGetJobToKickOffWorkflow.LogPriority = CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.Medium;
            LogUnableToGetJobToKickOffWorkflow.Name = "LogUnableToGetJobToKickOffWorkflow";
            LogUnableToGetJobToKickOffWorkflow.TextToLog = "DisassociateUcrAfterDepWithdrawal activity could not retrieve the job record to kic" +
                "k off the SendDisassociationMessagesWorkflow";

            InvokeDisassociationWorkflow.Name = "InvokeDisassociationWorkflow";
            activitybind1.Name = "DisassociateUcrAfterDepWithdrawalActivity";
            activitybind1.Path = "DisassociationUri";
            workflowparameterbinding1.ParameterName = "DestinationProcessUri";
            workflowparameterbinding1.SetBinding(WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            activitybind2.Name = "DisassociateUcrAfterDepWithdrawalActivity";
            activitybind2.Path = "DepHeaderSummary";
            workflowparameterbinding2.ParameterName = "Entity";
            workflowparameterbinding2.SetBinding(WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            activitybind3.Name = "DisassociateUcrAfterDepWithdrawalActivity";
            activitybind3.Path = "RequestingClient";
            workflowparameterbinding3.ParameterName = "RequestingClient";
            workflowparameterbinding3.SetBinding(WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            activitybind4.Name = "DisassociateUcrAfterDepWithdrawalActivity";
            activitybind4.Path = "UserId";
            workflowparameterbinding4.ParameterName = "UserId";
            workflowparameterbinding4.SetBinding(WorkflowParameterBinding.ValueProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            this.InvokeDisassociationWorkflow.ParameterBindings.Add(workflowparameterbinding1);
            this.InvokeDisassociationWorkflow.ParameterBindings.Add(workflowparameterbinding2);
            this.InvokeDisassociationWorkflow.ParameterBindings.Add(workflowparameterbinding3);
            this.InvokeDisassociationWorkflow.ParameterBindings.Add(workflowparameterbinding4);
            this.InvokeDisassociationWorkflow.TargetWorkflow = typeof(DummyWorkflow);
            this.SetJobHeaderIsPendingDisassociation.IsPendingDisassociation = true;
            activitybind6.Name = "GetJobHeaderFromDepHeader";
            activitybind6.Path = "JobHeaderRecord.Id";
            this.SetJobHeaderIsPendingDisassociation.Name = "SetJobHeaderIsPendingDisassociation";
            this.SetJobHeaderIsPendingDisassociation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SetIsPendingDisassociationActivity.JobHeaderPrimaryKeyProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            this.SetDisassociationProcessUri.Name = "SetDisassociationProcessUri";
            this.SetDisassociationProcessUri.ExecuteCode += new System.EventHandler(this.GenerateDisassociationProcessUri);
            this.JobHeaderNotFound.Activities.Add(this.LogUnableToGetJobToKickOffWorkflow);
            this.JobHeaderNotFound.Name = "JobHeaderNotFound";
            this.JobHeaderFound.Activities.Add(this.SetDisassociationProcessUri);
            this.JobHeaderFound.Activities.Add(this.SetJobHeaderIsPendingDisassociation);
            this.JobHeaderFound.Activities.Add(this.InvokeDisassociationWorkflow);
            ruleconditionreference1.ConditionName = "IsJobRecordNotNull";
            this.JobHeaderFound.Condition = ruleconditionreference1;
            this.JobHeaderFound.Name = "JobHeaderFound";
            this.HasJobBeenFound.Activities.Add(this.JobHeaderFound);
            this.HasJobBeenFound.Activities.Add(this.JobHeaderNotFound);
            this.HasJobBeenFound.Name = "HasJobBeenFound";
            activitybind5.Name = "DisassociateUcrAfterDepWithdrawalActivity";
            activitybind5.Path = "DepHeaderSummary";
            this.GetJobHeaderFromDepHeader.Name = "GetJobHeaderFromDepHeader";
            this.GetJobHeaderFromDepHeader.SetBinding(GetJobHeaderFromDepHeaderActivity.DepHeaderSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            this.Activities.Add(this.GetJobHeaderFromDepHeader);
            this.Activities.Add(this.HasJobBeenFound);
            this.Name = "DisassociateUcrAfterDepWithdrawalActivity";
            this.CanModifyActivities = false;
        }

        private CYRETIX.Sequoia.Common.ProcessUri _DepDisassociationUri;

        private void GenerateDisassociationProcessUri(object sender, EventArgs e) {
            DisassociationUri = new CYRETIX.Sequoia.Common.ProcessUri("process://ukcinv.eacd.ccsuk");
        }

        public CYRETIX.Sequoia.Common.ProcessUri DisassociationUri {
            get {
                return _DepDisassociationUri;
            }
            private set {
                _DepDisassociationUri = value;
            }
        }

        public DisassociateUcrAfterDepWithdrawalActivity() {
            InitializeComponent();
            try {
                // Temporary fix until Workflow runtime works out Lowest common denominator Assemby Binding issue with containing and contained assemblies.
                if (Assembly.GetEntryAssembly().FullName.Split(',')[0].Trim().Equals("CYRETIX.Sequoia.OrchestrationEngine",
                                                                                      StringComparison.
                                                                                          InvariantCultureIgnoreCase))
                    SetTargetWorkflow();
            }
            catch (Exception) {
            }
        }

        private void SetTargetWorkflow() {
            Type workflowtype =
                OrchestrationEngineTypeResolver.GetOrchestrationEngineType(
                    "CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send.SendDepDisassociationMessageWorkflow");
            if (workflowtype != null) InvokeDisassociationWorkflow.TargetWorkflow = workflowtype;
        }
    }
}

#pragma warning restore 1591
