namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;

    public class PrintUnloadingPermissionReportActivity : SequenceActivity
    {
        public PrintUnloadingPermissionReportActivity()
        {
            InitializeComponent();
        }
    
        #region Designer generated code
        
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            this.cancellationHandlerActivity1 = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.PrintUnloadingPermissionReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.GetUnloadingPermissionReportPayload = new GetUnloadingPermissionReportPayloadActivity();
            // 
            // cancellationHandlerActivity1
            // 
            this.cancellationHandlerActivity1.Name = "cancellationHandlerActivity1";
            // 
            // PrintUnloadingPermissionReport
            // 
            activitybind2.Name = "PrintUnloadingPermissionReportActivity";
            activitybind2.Path = "Author";
            activitybind8.Name = "PrintUnloadingPermissionReportActivity";
            activitybind8.Path = "BadgeCode";
            this.PrintUnloadingPermissionReport.Name = "PrintUnloadingPermissionReport";
            activitybind4.Name = "GetUnloadingPermissionReportPayload";
            activitybind4.Path = "ReportXml";
            activitybind3.Name = "PrintUnloadingPermissionReportActivity";
            activitybind3.Path = "PrintClientName";
            activitybind5.Name = "PrintUnloadingPermissionReportActivity";
            activitybind5.Path = "ReferenceNumber";
            activitybind7.Name = "PrintUnloadingPermissionReportActivity";
            activitybind7.Path = "ReportName";
            activitybind6.Name = "PrintUnloadingPermissionReportActivity";
            activitybind6.Path = "UserRole";
            this.PrintUnloadingPermissionReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, activitybind2);
            this.PrintUnloadingPermissionReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, activitybind8);
            this.PrintUnloadingPermissionReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, activitybind4);
            this.PrintUnloadingPermissionReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, activitybind3);
            this.PrintUnloadingPermissionReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, activitybind5);
            this.PrintUnloadingPermissionReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReportNameProperty, activitybind7);
            this.PrintUnloadingPermissionReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, activitybind6);
            // 
            // GetUnloadingPermissionReportPayload
            // 
            this.GetUnloadingPermissionReportPayload.Name = "GetUnloadingPermissionReportPayload";
            activitybind17.Name = "PrintUnloadingPermissionReportActivity";
            activitybind17.Path = "NctsDeclarationBusinessObjectSummary";
            this.GetUnloadingPermissionReportPayload.ReportXml = null;
            this.GetUnloadingPermissionReportPayload.SetBinding(GetUnloadingPermissionReportPayloadActivity.NctsDeclarationBusinessObjectSummaryProperty, activitybind17);
            // 
            // PrintUnloadingPermissionReportActivity
            // 
            this.Activities.Add(this.GetUnloadingPermissionReportPayload);
            this.Activities.Add(this.PrintUnloadingPermissionReport);
            this.Activities.Add(this.cancellationHandlerActivity1);
            this.Name = "PrintUnloadingPermissionReportActivity";
            this.CanModifyActivities = false;

        }

        #endregion

        private System.Workflow.ComponentModel.CancellationHandlerActivity cancellationHandlerActivity1;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintUnloadingPermissionReport;
        private GetUnloadingPermissionReportPayloadActivity GetUnloadingPermissionReportPayload;

        #region Custom Properties

        /// <summary>
        /// Summary information of the requested declaration.
        /// </summary>
        public BusinessObjectSummary NctsDeclarationBusinessObjectSummary
        {
            get { return (BusinessObjectSummary)GetValue(NctsDeclarationBusinessObjectSummaryProperty); }
            set { SetValue(NctsDeclarationBusinessObjectSummaryProperty, value); }
        }

        public static readonly DependencyProperty NctsDeclarationBusinessObjectSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintUnloadingPermissionReportActivity>(x => x.NctsDeclarationBusinessObjectSummary),
            typeof(BusinessObjectSummary), typeof(PrintUnloadingPermissionReportActivity));

        public object ObjectToPrint
        {
            get { return GetValue(ObjectToPrintProperty); }

            set { SetValue(ObjectToPrintProperty, value); }
        }

        public static readonly DependencyProperty ObjectToPrintProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintUnloadingPermissionReportActivity>(x => x.ObjectToPrint), typeof(object), typeof(PrintUnloadingPermissionReportActivity));

        public string ReportName
        {
            get { return (string)GetValue(ReportNameProperty); }

            set { SetValue(ReportNameProperty, value); }
        }

        public static readonly DependencyProperty ReportNameProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintUnloadingPermissionReportActivity>(x => x.ReportName), typeof(string), typeof(PrintUnloadingPermissionReportActivity));

        public string UserRole
        {
            get { return (string)GetValue(UserRoleProperty); }

            set { SetValue(UserRoleProperty, value); }
        }

        public static readonly DependencyProperty UserRoleProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintUnloadingPermissionReportActivity>(x => x.UserRole), typeof(string), typeof(PrintUnloadingPermissionReportActivity));

        public string ReferenceNumber
        {
            get { return (string)GetValue(ReferenceNumberProperty); }

            set { SetValue(ReferenceNumberProperty, value); }
        }

        public static readonly DependencyProperty ReferenceNumberProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintUnloadingPermissionReportActivity>(x => x.ReferenceNumber), typeof(string), typeof(PrintUnloadingPermissionReportActivity));

        public string Author
        {
            get { return (string)GetValue(AuthorProperty); }

            set { SetValue(AuthorProperty, value); }
        }

        public static readonly DependencyProperty AuthorProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintUnloadingPermissionReportActivity>(x => x.Author), typeof(string), typeof(PrintUnloadingPermissionReportActivity));

        public string PrintClientName
        {
            get { return (string)GetValue(PrintClientNameProperty); }

            set { SetValue(PrintClientNameProperty, value); }
        }

        public static readonly DependencyProperty PrintClientNameProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintUnloadingPermissionReportActivity>(x => x.PrintClientName), typeof(string), typeof(PrintUnloadingPermissionReportActivity));

        public string LoiReportName
        {
            get { return (string)GetValue(LoiReportNameProperty); }

            set { SetValue(LoiReportNameProperty, value); }
        }

        public static readonly DependencyProperty LoiReportNameProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintUnloadingPermissionReportActivity>(x => x.LoiReportName), typeof(string), typeof(PrintUnloadingPermissionReportActivity));

        public string BadgeCode
        {
            get { return (string)GetValue(BadgeCodeProperty); }

            set { SetValue(BadgeCodeProperty, value); }
        }

        public static readonly DependencyProperty BadgeCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<PrintUnloadingPermissionReportActivity>(x => x.BadgeCode), typeof(string), typeof(PrintUnloadingPermissionReportActivity));

        #endregion

    }

}
