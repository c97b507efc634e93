using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using System.Workflow.ComponentModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    public partial class PrintExportReportAndLoiActivity
    {
        /// <summary>
        /// Holds the DependencyProperty for the DeclarationBusinessObjectSummary property.
        /// </summary>
        public static readonly DependencyProperty DeclarationBusinessObjectSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintExportReportAndLoiActivity>(x => x.DeclarationBusinessObjectSummary),
                                        typeof(BusinessObjectSummary), typeof(PrintExportReportAndLoiActivity));

        /// <summary>
        /// Get or set the value of the DeclarationBusinessObjectSummary property.
        /// </summary>
        /// <value>Defines the DeclarationBusinessObjectSummary to print</value>
        public BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(DeclarationBusinessObjectSummaryProperty);
            }
            set
            {
                SetValue(DeclarationBusinessObjectSummaryProperty, value);
            }
        }

        /// <summary>
        /// Holds the DependencyProperty for the ObjectToPrint property.
        /// </summary>
        public static readonly DependencyProperty ObjectToPrintProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintExportReportAndLoiActivity>(x => x.ObjectToPrint), typeof(object)
                                        , typeof(PrintExportReportAndLoiActivity));

        /// <summary>
        /// Get or set the value of the ObjectToPrint property.
        /// </summary>
        /// <value>Defines the ObjectToPrint</value>
        public object ObjectToPrint
        {
            get
            {
                return (object)GetValue(ObjectToPrintProperty);
            }
            set
            {
                SetValue(ObjectToPrintProperty, value);
            }
        }

        /// <summary>
        /// Holds the DependencyProperty for the ReportName property.
        /// </summary>
        public static readonly DependencyProperty ReportNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintExportReportAndLoiActivity>(x => x.ReportName),
                                        typeof(string), typeof(PrintExportReportAndLoiActivity));

        /// <summary>
        /// Get or set the value of the ReportName property.
        /// </summary>
        /// <value>Defines the ReportName</value>
        public string ReportName
        {
            get
            {
                return (string)GetValue(ReportNameProperty);
            }
            set
            {
                SetValue(ReportNameProperty, value);
            }
        }

        /// <summary>
        /// Holds the DependencyProperty for the UserRole property.
        /// </summary>
        public static readonly DependencyProperty UserRoleProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintExportReportAndLoiActivity>(x => x.UserRole),
                                        typeof(string), typeof(PrintExportReportAndLoiActivity));

        /// <summary>
        /// Get or set the value of the UserRole property.
        /// </summary>
        /// <value>Defines the UserRole</value>
        public string UserRole
        {
            get
            {
                return (string)GetValue(UserRoleProperty);
            }
            set
            {
                SetValue(UserRoleProperty, value);
            }
        }

        /// <summary>
        /// Holds the DependencyProperty for the ReferenceNumber property.
        /// </summary>
        public static readonly DependencyProperty ReferenceNumberProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintExportReportAndLoiActivity>(x => x.ReferenceNumber)
                                        , typeof(string), typeof(PrintExportReportAndLoiActivity));

        /// <summary>
        /// Get or set the value of the ReferenceNumber property.
        /// </summary>
        /// <value>Defines the ReferenceNumber</value>
        public string ReferenceNumber
        {
            get
            {
                return (string)GetValue(ReferenceNumberProperty);
            }
            set
            {
                SetValue(ReferenceNumberProperty, value);
            }
        }

        /// <summary>
        /// Holds the DependencyProperty for the Author property.
        /// </summary>
        public static readonly DependencyProperty AuthorProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintExportReportAndLoiActivity>(x => x.Author),
                                        typeof(string), typeof(PrintExportReportAndLoiActivity));

        /// <summary>
        /// Get or set the value of the Author property.
        /// </summary>
        /// <value>Defines the Author</value>
        public string Author
        {
            get
            {
                return (string)GetValue(AuthorProperty);
            }
            set
            {
                SetValue(AuthorProperty, value);
            }
        }

        /// <summary>
        /// Holds the DependencyProperty for the PrintClientName property.
        /// </summary>
        public static readonly DependencyProperty PrintClientNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintExportReportAndLoiActivity>(x => x.PrintClientName),
                                        typeof(string), typeof(PrintExportReportAndLoiActivity));

        /// <summary>
        /// Get or set the value of the PrintClientName property.
        /// </summary>
        /// <value>Defines the PrintClientName</value>
        public string PrintClientName
        {
            get
            {
                return (string)GetValue(PrintClientNameProperty);
            }
            set
            {
                SetValue(PrintClientNameProperty, value);
            }
        }

        /// <summary>
        /// Holds the DependencyProperty for the LoiReportName property.
        /// </summary>
        public static readonly DependencyProperty LoiReportNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintExportReportAndLoiActivity>(x => x.LoiReportName),
                                        typeof(string), typeof(PrintExportReportAndLoiActivity));

        /// <summary>
        /// Get or set the value of the LoiReportName property.
        /// </summary>
        /// <value>Defines the LoiReportName</value>
        public string LoiReportName
        {
            get
            {
                return (string)GetValue(LoiReportNameProperty);
            }
            set
            {
                SetValue(LoiReportNameProperty, value);
            }
        }

        /// <summary>
        /// Holds the DependencyProperty for the BadgeCode property.
        /// </summary>
        public static readonly DependencyProperty BadgeCodeProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PrintExportReportAndLoiActivity>(x => x.BadgeCode),
                                        typeof(string), typeof(PrintExportReportAndLoiActivity));

        /// <summary>
        /// Get or set the value of the BadgeCode property.
        /// </summary>
        /// <value>Defines the BadgeCode</value>
        public string BadgeCode
        {
            get
            {
                return (string)GetValue(BadgeCodeProperty);
            }
            set
            {
                SetValue(BadgeCodeProperty, value);
            }
        }
        private Printing.PrintReportActivity PrintCoverPageReport;

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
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
            PrintCoverPageReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            // 
            // activitybind1
            // 
            activitybind1.Name = "PrintExportReportAndLoiActivity";
            activitybind1.Path = "Author";
            // 
            // activitybind2
            // 
            activitybind2.Name = "PrintExportReportAndLoiActivity";
            activitybind2.Path = "BadgeCode";
            // 
            // PrintCoverPageReport
            // 
            this.PrintCoverPageReport.Name = "PrintCoverPageReport";
            activitybind3.Name = "PrintExportReportAndLoiActivity";
            activitybind3.Path = "DeclarationBusinessObjectSummary";
            activitybind4.Name = "PrintExportReportAndLoiActivity";
            activitybind4.Path = "PrintClientName";
            activitybind5.Name = "PrintExportReportAndLoiActivity";
            activitybind5.Path = "ReferenceNumber";
            activitybind6.Name = "PrintExportReportAndLoiActivity";
            activitybind6.Path = "ReportName";
            activitybind7.Name = "PrintExportReportAndLoiActivity";
            activitybind7.Path = "UserRole";
            this.PrintCoverPageReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            this.PrintCoverPageReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            this.PrintCoverPageReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.PrintCoverPageReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.PrintCoverPageReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            this.PrintCoverPageReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReportNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            this.PrintCoverPageReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // PrintExportReportAndLoiActivity
            // 
            this.Activities.Add(this.PrintCoverPageReport);
            this.Name = "PrintExportReportAndLoiActivity";
            this.CanModifyActivities = false;

        }
    }
}
