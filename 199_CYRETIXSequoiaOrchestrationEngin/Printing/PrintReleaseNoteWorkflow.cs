/*
 * Prints a release-note report for the workflow's Entity. The Print sequence first runs
 * ConfigureUserPrintingFromErtsRecord on Entity and UserId, and PrintReport then takes its Badge,
 * PrintClientName and UserRole outputs. Any exception is logged, published to RequestingClient as
 * a failure notification and rethrown, while cancellation only logs a message.
 */
using System;
using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Printing
{
    public sealed class PrintReleaseNoteWorkflow : BaseBusinessObjectWorkflow
    {
        private PrintReportActivity PrintReport;
        private PublishNotificationActivity PrintReleaseNoteFailed;
        private EnterpriseLibraryLogExceptionActivity EnterpriseLibraryLogException;
        private FaultHandlerActivity FaultHandler;
        private EnterpriseLibraryLogTextActivity LogCancellation;
        private FaultHandlersActivity FaultHandlers;
        private CancellationHandlerActivity CancellationHandler;
        /// <summary>
        /// Must stay ahead of PrintReport in the Print sequence, because PrintReport's bindings
        /// read values this activity sets.
        /// </summary>
        private ConfigureUserPrintingFromErtsRecordActivity ConfigureUserPrintingFromErtsRecord;
        private ThrowActivity ThrowAfterLogging;
        private SequenceActivity Print;

        public PrintReleaseNoteWorkflow()
        {
            InitializeComponent();
        }

        [DebuggerNonUserCode]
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
            ActivityBind activitybind11 = new ActivityBind();
            this.ThrowAfterLogging = new ThrowActivity();
            this.PrintReleaseNoteFailed = new PublishNotificationActivity();
            this.EnterpriseLibraryLogException = new EnterpriseLibraryLogExceptionActivity();
            this.FaultHandler = new FaultHandlerActivity();
            this.LogCancellation = new EnterpriseLibraryLogTextActivity();
            this.PrintReport = new PrintReportActivity();
            this.ConfigureUserPrintingFromErtsRecord = new ConfigureUserPrintingFromErtsRecordActivity();
            this.FaultHandlers = new FaultHandlersActivity();
            this.CancellationHandler = new CancellationHandlerActivity();
            this.Print = new SequenceActivity();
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
            // PrintReleaseNoteFailed
            // 
            activitybind3.Name = "PrintReleaseNoteWorkflow";
            activitybind3.Path = "RequestingClient";
            activitybind4.Name = "FaultHandler";
            activitybind4.Path = "Fault";
            this.PrintReleaseNoteFailed.EventName = "sendPrintReleaseNoteFailed";
            this.PrintReleaseNoteFailed.Name = "PrintReleaseNoteFailed";
            this.PrintReleaseNoteFailed.SetBinding(PublishNotificationActivity.ClientNameProperty, activitybind3);
            this.PrintReleaseNoteFailed.SetBinding(PublishNotificationActivity.ContentToSendProperty, activitybind4);
            // 
            // EnterpriseLibraryLogException
            // 
            activitybind5.Name = "FaultHandler";
            activitybind5.Path = "Fault";
            this.EnterpriseLibraryLogException.Name = "EnterpriseLibraryLogException";
            this.EnterpriseLibraryLogException.SetBinding(EnterpriseLibraryLogExceptionActivity.ExceptionToLogProperty, activitybind5);
            // 
            // FaultHandler
            // 
            this.FaultHandler.Activities.Add(this.EnterpriseLibraryLogException);
            this.FaultHandler.Activities.Add(this.PrintReleaseNoteFailed);
            this.FaultHandler.Activities.Add(this.ThrowAfterLogging);
            this.FaultHandler.FaultType = typeof(Exception);
            this.FaultHandler.Name = "FaultHandler";
            // 
            // LogCancellation
            // 
            this.LogCancellation.LogPriority = Priority.Normal;
            this.LogCancellation.Name = "LogCancellation";
            this.LogCancellation.TextToLog = "The PrintReleaseNote workflow was cancelled";
            // 
            // PrintReport
            // 
            this.PrintReport.Author = "Auto Generated";
            activitybind6.Name = "ConfigureUserPrintingFromErtsRecord";
            activitybind6.Path = "Badge";
            this.PrintReport.Name = "PrintReport";
            activitybind7.Name = "PrintReleaseNoteWorkflow";
            activitybind7.Path = "Entity";
            activitybind8.Name = "ConfigureUserPrintingFromErtsRecord";
            activitybind8.Path = "PrintClientName";
            this.PrintReport.ReferenceNumber = "ReferenceNumber";
            this.PrintReport.ReportName = "QuanebexReleaseNote";
            activitybind9.Name = "ConfigureUserPrintingFromErtsRecord";
            activitybind9.Path = "UserRole";
            this.PrintReport.SetBinding(PrintReportActivity.ObjectToPrintProperty, activitybind7);
            this.PrintReport.SetBinding(PrintReportActivity.PrintClientNameProperty, activitybind8);
            this.PrintReport.SetBinding(PrintReportActivity.UserRoleProperty, activitybind9);
            this.PrintReport.SetBinding(PrintReportActivity.BadgeCodeProperty, activitybind6);
            // 
            // ConfigureUserPrintingFromErtsRecord
            // 
            activitybind10.Name = "PrintReleaseNoteWorkflow";
            activitybind10.Path = "Entity";
            this.ConfigureUserPrintingFromErtsRecord.Name = "ConfigureUserPrintingFromErtsRecord";
            activitybind11.Name = "PrintReleaseNoteWorkflow";
            activitybind11.Path = "UserId";
            this.ConfigureUserPrintingFromErtsRecord.SetBinding(ConfigureUserPrintingFromErtsRecordActivity.ErtsInventoryBusinessObjectSummaryProperty, activitybind10);
            this.ConfigureUserPrintingFromErtsRecord.SetBinding(ConfigureUserPrintingFromErtsRecordActivity.UserIdProperty, activitybind11);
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
            // Print
            // 
            this.Print.Activities.Add(this.ConfigureUserPrintingFromErtsRecord);
            this.Print.Activities.Add(this.PrintReport);
            this.Print.Name = "Print";
            // 
            // PrintReleaseNoteWorkflow
            // 
            this.Activities.Add(this.Print);
            this.Activities.Add(this.CancellationHandler);
            this.Activities.Add(this.FaultHandlers);
            this.DestinationProcessUri = null;
            this.Entity = null;
            this.Name = "PrintReleaseNoteWorkflow";
            this.RequestingClient = null;
            this.UserId = new Guid("00000000-0000-0000-0000-000000000000");
            this.CanModifyActivities = false;
        }
    }
}
