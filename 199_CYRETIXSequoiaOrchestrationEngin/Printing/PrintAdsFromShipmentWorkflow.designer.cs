namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Printing {
    
    
    /// <summary>
    /// This workflow is responsible for printing an ADS at request of the user
    /// </summary>
    public sealed class PrintAdsFromShipmentWorkflow : BaseBusinessObjectWorkflow {

        /// <summary>
        /// Creates the workflow and builds its activities
        /// </summary>
        public PrintAdsFromShipmentWorkflow() {
            InitializeComponent();
        }
        
        #region Designer generated code
        
        /// <summary>
        /// member variable for ShipmentNotPartOfConsolidation
        /// </summary>
        private global::System.Workflow.Activities.IfElseBranchActivity ShipmentNotPartOfConsolidation;

        /// <summary>
        /// member variable for ShipmentIsPartOfConsolidation
        /// </summary>
        private global::System.Workflow.Activities.IfElseBranchActivity ShipmentIsPartOfConsolidation;

        /// <summary>
        /// member variable for IsShipmentPartOfConsolidation
        /// </summary>
        private global::System.Workflow.Activities.IfElseActivity IsShipmentPartOfConsolidation;

        /// <summary>
        /// member variable for GetUserDetailsFromConsolidation
        /// </summary>
        private global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.GetUserDetailsFromConsolidationActivity GetUserDetailsFromConsolidation;

        /// <summary>
        /// member variable for PrintAdsReport
        /// </summary>
        private global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintAdsReport;

        /// <summary>
        /// member variable for PrintShipmentAdsReport
        /// </summary>
        private global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintShipmentAdsReport;

        /// <summary>
        /// member variable for EnterpriseLibraryLogException
        /// </summary>
        private global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;

        /// <summary>
        /// member variable for FaultHandler
        /// </summary>
        private global::System.Workflow.ComponentModel.FaultHandlerActivity FaultHandler;

        /// <summary>
        /// member variable for LogCancellation
        /// </summary>
        private global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity LogCancellation;

        /// <summary>
        /// member variable for FaultHandlers
        /// </summary>
        private global::System.Workflow.ComponentModel.FaultHandlersActivity FaultHandlers;

        /// <summary>
        /// member variable for cancellationHandlerActivity1
        /// </summary>
        private global::System.Workflow.ComponentModel.CancellationHandlerActivity cancellationHandlerActivity1;

        /// <summary>
        /// member variable for ThrowAfterLogging
        /// </summary>
        private global::System.Workflow.ComponentModel.ThrowActivity ThrowAfterLogging;
        
        /// <summary>
        /// member variable for GetDetailsFromShipment
        /// </summary>
        private global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.GetReportDetailsFromShipmentActivity GetDetailsFromShipment;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind25 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind26 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind27 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind28 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind29 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind30 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleConditionReference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind31 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind32 = new System.Workflow.ComponentModel.ActivityBind();
            this.ThrowAfterLogging = new System.Workflow.ComponentModel.ThrowActivity();
            this.EnterpriseLibraryLogException = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogExceptionActivity();
            this.PrintShipmentAdsReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.PrintAdsReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.GetUserDetailsFromConsolidation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.GetUserDetailsFromConsolidationActivity();
            this.FaultHandler = new System.Workflow.ComponentModel.FaultHandlerActivity();
            this.LogCancellation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.EnterpriseLibraryLogTextActivity();
            this.ShipmentNotPartOfConsolidation = new System.Workflow.Activities.IfElseBranchActivity();
            this.ShipmentIsPartOfConsolidation = new System.Workflow.Activities.IfElseBranchActivity();
            this.FaultHandlers = new System.Workflow.ComponentModel.FaultHandlersActivity();
            this.cancellationHandlerActivity1 = new System.Workflow.ComponentModel.CancellationHandlerActivity();
            this.IsShipmentPartOfConsolidation = new System.Workflow.Activities.IfElseActivity();
            this.GetDetailsFromShipment = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.GetReportDetailsFromShipmentActivity();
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
            // activitybind17
            // 
            activitybind17.Name = "GetDetailsFromShipment";
            activitybind17.Path = "Author";
            // 
            // PrintShipmentAdsReport
            // 
            this.PrintShipmentAdsReport.BadgeCode = null;
            this.PrintShipmentAdsReport.Name = "PrintShipmentAdsReport";
            // 
            // activitybind18
            // 
            activitybind18.Name = "PrintAdsFromShipmentWorkflow";
            activitybind18.Path = "Entity";
            // 
            // activitybind22
            // 
            activitybind22.Name = "GetDetailsFromShipment";
            activitybind22.Path = "PrintClientName";
            // 
            // activitybind23
            // 
            activitybind23.Name = "GetDetailsFromShipment";
            activitybind23.Path = "ReferenceNumber";
            this.PrintShipmentAdsReport.ReportName = "AdsReportForShipment";
            // 
            // activitybind24
            // 
            activitybind24.Name = "GetDetailsFromShipment";
            activitybind24.Path = "UserRole";
            this.PrintShipmentAdsReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            this.PrintShipmentAdsReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            this.PrintShipmentAdsReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            this.PrintShipmentAdsReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            this.PrintShipmentAdsReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            // 
            // activitybind25
            // 
            activitybind25.Name = "GetUserDetailsFromConsolidation";
            activitybind25.Path = "Author";
            // 
            // PrintAdsReport
            // 
            this.PrintAdsReport.BadgeCode = null;
            this.PrintAdsReport.Name = "PrintAdsReport";
            // 
            // activitybind26
            // 
            activitybind26.Name = "GetDetailsFromShipment";
            activitybind26.Path = "ConsolidationBusinessObjectSummary";
            // 
            // activitybind27
            // 
            activitybind27.Name = "GetUserDetailsFromConsolidation";
            activitybind27.Path = "PrintClientName";
            // 
            // activitybind28
            // 
            activitybind28.Name = "GetUserDetailsFromConsolidation";
            activitybind28.Path = "ReferenceNumber";
            this.PrintAdsReport.ReportName = "AdsReport";
            // 
            // activitybind29
            // 
            activitybind29.Name = "GetUserDetailsFromConsolidation";
            activitybind29.Path = "UserRole";
            this.PrintAdsReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ReferenceNumberProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind28)));
            this.PrintAdsReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            this.PrintAdsReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind29)));
            this.PrintAdsReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.AuthorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            this.PrintAdsReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            // 
            // activitybind30
            // 
            activitybind30.Name = "GetDetailsFromShipment";
            activitybind30.Path = "ConsolidationBusinessObjectSummary";
            // 
            // GetUserDetailsFromConsolidation
            // 
            this.GetUserDetailsFromConsolidation.Name = "GetUserDetailsFromConsolidation";
            // 
            // activitybind31
            // 
            activitybind31.Name = "PrintAdsFromShipmentWorkflow";
            activitybind31.Path = "UserId";
            this.GetUserDetailsFromConsolidation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.GetUserDetailsFromConsolidationActivity.ConsolidationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind30)));
            this.GetUserDetailsFromConsolidation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.GetUserDetailsFromConsolidationActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind31)));
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(global::System.Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = global::CYRETIX.Sequoia.Common.EnterpriseLibrary.Priority.AboveNormal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "Print ADS from Shipment or Consolidation cancelled";
            // 
            // ShipmentNotPartOfConsolidation
            // 
            this.ShipmentNotPartOfConsolidation.Activities.Add(this.PrintShipmentAdsReport);
            this.ShipmentNotPartOfConsolidation.Name = "ShipmentNotPartOfConsolidation";
            // 
            // ShipmentIsPartOfConsolidation
            // 
            this.ShipmentIsPartOfConsolidation.Activities.Add(this.GetUserDetailsFromConsolidation);
            this.ShipmentIsPartOfConsolidation.Activities.Add(this.PrintAdsReport);
            ruleConditionReference1.ConditionName = "NotPartofConsolidation";
            this.ShipmentIsPartOfConsolidation.Condition = ruleConditionReference1;
            this.ShipmentIsPartOfConsolidation.Name = "ShipmentIsPartOfConsolidation";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // cancellationHandlerActivity1
            // 
            this.cancellationHandlerActivity1.Activities.Add(this.LogCancellation);
            this.cancellationHandlerActivity1.Name = "cancellationHandlerActivity1";
            // 
            // IsShipmentPartOfConsolidation
            // 
            this.IsShipmentPartOfConsolidation.Activities.Add(this.ShipmentIsPartOfConsolidation);
            this.IsShipmentPartOfConsolidation.Activities.Add(this.ShipmentNotPartOfConsolidation);
            this.IsShipmentPartOfConsolidation.Name = "IsShipmentPartOfConsolidation";
            // 
            // GetDetailsFromShipment
            // 
            this.GetDetailsFromShipment.Name = "GetDetailsFromShipment";
            // 
            // activitybind32
            // 
            activitybind32.Name = "PrintAdsFromShipmentWorkflow";
            activitybind32.Path = "Entity";
            // 
            // activitybind3
            // 
            activitybind3.Name = "PrintAdsFromShipmentWorkflow";
            activitybind3.Path = "UserId";
            this.GetDetailsFromShipment.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.GetReportDetailsFromShipmentActivity.ShipmentBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind32)));
            this.GetDetailsFromShipment.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.GetReportDetailsFromShipmentActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // PrintAdsFromShipmentWorkflow
            // 
            this.Activities.Add(this.GetDetailsFromShipment);
            this.Activities.Add(this.IsShipmentPartOfConsolidation);
            this.Activities.Add(this.cancellationHandlerActivity1);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "PrintAdsFromShipmentWorkflow";
            this.RequestingClient = null;
            this.UserId = new global::System.Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;

        }
        #endregion
    }
}
