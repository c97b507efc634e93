#region

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Printing
{
    public sealed partial class PrintAdsFromConsolidationWorkflow : BaseBusinessObjectWorkflow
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
            ActivityBind activitybind9 = new ActivityBind();
            ActivityBind activitybind10 = new ActivityBind();
            this.ThrowAfterLogging = new ThrowActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogWorkflowCancelled = new EnterpriseLibraryLogTextActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.cancellationHandlerActivity1 = new CancellationHandlerActivity();
            this.PrintAdsReport = new PrintReportActivity();
            this.GetUserDetailsFromConsolidation = new GetUserDetailsFromConsolidationActivity();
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
            // EnterpriseLibraryLogException
            // 
            activitybind3.Name = "FaultHandler";
            activitybind3.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind3);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogWorkflowCancelled
            // 
            this.LogWorkflowCancelled.LogPriority = Priority.Low;
            this.LogWorkflowCancelled.Name = "LogWorkflowCancelled";
            this.LogWorkflowCancelled.TextToLog = "Print ADS from Consolidation cancelled";
            // 
            // FaultHandlers
            // 
            this.FaultHandlers.Activities.Add(this.FaultHandler);
            this.FaultHandlers.Name = "FaultHandlers";
            // 
            // cancellationHandlerActivity1
            // 
            this.cancellationHandlerActivity1.Activities.Add(this.LogWorkflowCancelled);
            this.cancellationHandlerActivity1.Name = "cancellationHandlerActivity1";
            // 
            // PrintAdsReport
            // 
            activitybind4.Name = "GetUserDetailsFromConsolidation";
            activitybind4.Path = "Author";
            this.PrintAdsReport.BadgeCode = null;
            this.PrintAdsReport.Name = "PrintAdsReport";
            activitybind5.Name = "PrintAdsFromConsolidationWorkflow";
            activitybind5.Path = "Entity";
            activitybind6.Name = "GetUserDetailsFromConsolidation";
            activitybind6.Path = "PrintClientName";
            activitybind7.Name = "GetUserDetailsFromConsolidation";
            activitybind7.Path = "ReferenceNumber";
            this.PrintAdsReport.ReportName = "AdsReport";
            activitybind8.Name = "GetUserDetailsFromConsolidation";
            activitybind8.Path = "UserRole";
            this.PrintAdsReport.SetBinding(PrintReportActivity.ReferenceNumberProperty, activitybind7);
            this.PrintAdsReport.SetBinding(PrintReportActivity.PrintClientNameProperty, activitybind6);
            this.PrintAdsReport.SetBinding(PrintReportActivity.UserRoleProperty, activitybind8);
            this.PrintAdsReport.SetBinding(PrintReportActivity.AuthorProperty, activitybind4);
            this.PrintAdsReport.SetBinding(PrintReportActivity.ObjectToPrintProperty, activitybind5);
            // 
            // GetUserDetailsFromConsolidation
            // 
            activitybind9.Name = "PrintAdsFromConsolidationWorkflow";
            activitybind9.Path = "Entity";
            this.GetUserDetailsFromConsolidation.Name = "GetUserDetailsFromConsolidation";
            activitybind10.Name = "PrintAdsFromConsolidationWorkflow";
            activitybind10.Path = "UserId";
            this.GetUserDetailsFromConsolidation.SetBinding(GetUserDetailsFromConsolidationActivity.ConsolidationBusinessObjectSummaryProperty, activitybind9);
            this.GetUserDetailsFromConsolidation.SetBinding(GetUserDetailsFromConsolidationActivity.UserIdProperty, activitybind10);
            // 
            // PrintAdsFromConsolidationWorkflow
            // 
            this.Activities.Add(this.GetUserDetailsFromConsolidation);
            this.Activities.Add(this.PrintAdsReport);
            this.Activities.Add(this.cancellationHandlerActivity1);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "PrintAdsFromConsolidationWorkflow";
            this.RequestingClient = null;
            this.UserId = new Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }

        #endregion

        private PrintReportActivity PrintAdsReport;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private FaultHandlerActivity FaultHandler;
        private EnterpriseLibraryLogTextActivity LogWorkflowCancelled;
        private FaultHandlersActivity FaultHandlers;
        private CancellationHandlerActivity cancellationHandlerActivity1;
        private ThrowActivity ThrowAfterLogging;

        private GetUserDetailsFromConsolidationActivity GetUserDetailsFromConsolidation;
    }
}
