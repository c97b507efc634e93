namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Printing {
    
    
    /// <summary>
    ///     The PrintC1ReportWorkflow prints the C1 report for a business object
    /// </summary>
    public sealed class PrintC1ReportWorkflow : BaseBusinessObjectWorkflow {

        /// <summary>
        ///     Creates the workflow and builds its activities
        /// </summary>
        public PrintC1ReportWorkflow() {
            InitializeComponent();
        }

        #region Designer generated code

        /// <summary>
        ///     Member variable for PrintC1ReportWorkflowFailed
        /// </summary>
        private global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity PrintC1ReportWorkflowFailed;

        /// <summary>
        ///     Member variable for EnterpriseLibraryLogException
        /// </summary>
        private global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;

        /// <summary>
        ///     Member variable for FaultHandler
        /// </summary>
        private global::System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;

        /// <summary>
        ///     Member variable for LogCancellation
        /// </summary>
        private global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;

        /// <summary>
        ///     member variable for FaultHandlers
        /// </summary>
        private global::System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;

        /// <summary>
        ///     member variable for CancellationHandler
        /// </summary>
        private global::System.Workflow.ComponentModel.CancellationHandlerActivity CancellationHandler;

        /// <summary>
        ///     member variable for GetPrintConfigurationFromBusinessObject
        /// </summary>
        private global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromBusinessObjectActivity GetPrintConfigurationFromBusinessObject;

        /// <summary>
        ///     Member variable for ThrowAfterLogging
        /// </summary>
        private global::System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;

        /// <summary>
        ///     member variable for PrintC1Report
        /// </summary>
        private global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintC1Report;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.PrintC1ReportWorkflowFailed = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.CancellationHandler = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.PrintC1Report = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.GetPrintConfigurationFromBusinessObject = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromBusinessObjectActivity();
            // 
            // activitybind1
            // 
            activitybind1.Name = "FaultHandler";
            activitybind1.Path = "Fault";
            // 
            // activitybind2
            // 
            activitybind2.Name = "FaultHandler";
            activitybind2.Path = "FaultType";
            // 
            // ThrowAfterLogging
            // 
            this.ThrowAfterLogging.Name = "ThrowAfterLogging";
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.ThrowAfterLogging.SetBinding(System.Workflow.ComponentModel.ThrowActivity.FaultTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // activitybind14
            // 
            activitybind14.Name = "PrintC1ReportWorkflow";
            activitybind14.Path = "RequestingClient";
            // 
            // activitybind15
            // 
            activitybind15.Name = "FaultHandler";
            activitybind15.Path = "Fault";
            // 
            // PrintC1ReportWorkflowFailed
            // 
            this.PrintC1ReportWorkflowFailed.EventName = "sendPrintC1ReportWorkflowFailed";
            this.PrintC1ReportWorkflowFailed.Name = "PrintC1ReportWorkflowFailed";
            this.PrintC1ReportWorkflowFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            this.PrintC1ReportWorkflowFailed.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            // 
            // activitybind16
            // 
            activitybind16.Name = "FaultHandler";
            activitybind16.Path = "Fault";
            // 
            // EnterpriseLibraryLogException
            // 
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PrintC1ReportWorkflowFailed);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(global::System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = global::CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.AboveNormal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The PrintC1ReportWorkflow was cancelled";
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
            // PrintC1Report
            // 
            this.PrintC1Report.Author = "Unknown";
            // 
            // activitybind17
            // 
            activitybind17.Name = "GetPrintConfigurationFromBusinessObject";
            activitybind17.Path = "Badge";
            this.PrintC1Report.Name = "PrintC1Report";
            // 
            // activitybind18
            // 
            activitybind18.Name = "PrintC1ReportWorkflow";
            activitybind18.Path = "Entity";
            // 
            // activitybind19
            // 
            activitybind19.Name = "GetPrintConfigurationFromBusinessObject";
            activitybind19.Path = "PrintClientName";
            this.PrintC1Report.ReferenceNumber = "Not Supplied";
            this.PrintC1Report.ReportName = "C1Report";
            // 
            // activitybind20
            // 
            activitybind20.Name = "GetPrintConfigurationFromBusinessObject";
            activitybind20.Path = "UserRole";
            this.PrintC1Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            this.PrintC1Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.BadgeCodeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            this.PrintC1Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            this.PrintC1Report.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            // 
            // activitybind21
            // 
            activitybind21.Name = "PrintC1ReportWorkflow";
            activitybind21.Path = "Entity";
            // 
            // GetPrintConfigurationFromBusinessObject
            // 
            this.GetPrintConfigurationFromBusinessObject.Name = "GetPrintConfigurationFromBusinessObject";
            // 
            // activitybind22
            // 
            activitybind22.Name = "PrintC1ReportWorkflow";
            activitybind22.Path = "UserId";
            this.GetPrintConfigurationFromBusinessObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromBusinessObjectActivity.BusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            this.GetPrintConfigurationFromBusinessObject.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromBusinessObjectActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            // 
            // PrintC1ReportWorkflow
            // 
            this.Activities.Add(this.GetPrintConfigurationFromBusinessObject);
            this.Activities.Add(this.PrintC1Report);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "PrintC1ReportWorkflow";
            this.RequestingClient = null;
            this.UserId = new global::System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }
        #endregion
    }
}
