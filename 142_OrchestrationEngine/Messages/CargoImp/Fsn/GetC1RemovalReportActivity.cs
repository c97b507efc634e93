using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn
{
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    [ActivityValidator(typeof(GetC1RemovalReportActivityValidator))]
    public class GetC1RemovalReportActivity : global::System.Workflow.ComponentModel.Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BusinessObjectSummary removalReportSummary;

        public static DependencyProperty AgentInventorySummaryProperty = DependencyProperty.Register(
            Utilities.GetMemberName<GetC1RemovalReportActivity>(x => x.AgentInventorySummary),
            typeof(BusinessObjectSummary),
            typeof(GetC1RemovalReportActivity));

        public BusinessObjectSummary AgentInventorySummary
        {
            get
            {
                return ((BusinessObjectSummary)(base.GetValue(AgentInventorySummaryProperty)));
            }
            set
            {
                base.SetValue(AgentInventorySummaryProperty, value);
            }
        }

        public BusinessObjectSummary RemovalReportSummary
        {
            get
            {
                return this.removalReportSummary;
            }

            private set
            {
                this.removalReportSummary = value;
            }
        }

        public GetC1RemovalReportActivity()
        {
            this.InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            {
                Check.PropertyNotNull(this.AgentInventorySummary, "AgentInventorySummary");

                AgentInventory agentInventory = this.GetAgentInventoryRecord();

                ReportType reportType = agentInventory.PersistenceManager.GetEntity<ReportType>(RdbQueryLibrary.GetReportTypeByName("C1"));

                int piecesReceivedOnReport = DetermineOutstandingPiecesReceived(agentInventory);

                RemovalReport removalReport = GetRemovalReport(
                    agentInventory,
                    piecesReceivedOnReport,
                    reportType);

                this.RemovalReportSummary = BusinessObjectSummary.Create(removalReport);

                return ActivityExecutionStatus.Closed;
            }
        }

        private AgentInventory GetAgentInventoryRecord()
        {
            int retryCount = 1;
            AgentInventory agentInventory;
            //we must look at the agent inventory record to determine how many RemovalReports have been "received" such that the agent system will not re-report them.
            do
            {
                if (retryCount >= 60)
                    throw new TimeoutException("Timed out when waiting on CusRes to be processed for removal record creation in order to create C1 report.");

                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
                agentInventory =
                    persistenceManager.GetEntity<AgentInventory>(
                        RdbLibrary.AgentInventoryQueries.GetAgentInventoryWithRemovalResponses(AgentInventorySummary.Id), QueryStrategy.DataSourceOnly);

                var removalResponseCount = agentInventory.Declaration.Removal.RemovalResponses.Count;

                Logger.Trace(x => x.Message("RemovalResponse count for AgentInventory ID [{0}] is [{1}] on attempt # [{2}]",
                    AgentInventorySummary.Id, removalResponseCount, retryCount));

                if (removalResponseCount > 0) break;

                retryCount++;

                new ThreadWrapper().Sleep(500);

            } while (true);
            return agentInventory;
        }

        private static RemovalReport GetRemovalReport(AgentInventory agentInventory, int piecesReceivedOnReport, ReportType reportType)
        {
            {
                RemovalReport removalReport;

                if (piecesReceivedOnReport != agentInventory.PiecesRecieved)
                {
                    removalReport = agentInventory.Declaration.Removal.AddRemovalReport(reportType);

                    removalReport.NumberOfPieces = agentInventory.PiecesRecieved - piecesReceivedOnReport;

                    removalReport.ReportDate = DateTime.Now;
                }
                else
                    removalReport = agentInventory.Declaration.Removal.RemovalReports[agentInventory.Declaration.Removal.RemovalReports.Count - 1];

                var removalResponse = agentInventory.Declaration.Removal.RemovalResponses[0];

                removalResponse.CustomsStatusText = agentInventory.CustomsSummaryText;

                removalResponse.DateOfEntry = agentInventory.CustomsSummaryTime;

                removalReport.PersistenceManager.SaveChanges();

                return removalReport;
            }
        }

        private static int DetermineOutstandingPiecesReceived(AgentInventory agentInventory)
        {
            int rc = agentInventory.Declaration.Removal.RemovalReports.Select(removalReport => removalReport.NumberOfPieces).Sum();
            return rc;
        }

        [DebuggerNonUserCode()]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            {
                this.Name = "GetC1RemovalReportActivity";
                return;
            }
        }

        private class GetC1RemovalReportActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                {
                    var activity = obj as GetC1RemovalReportActivity;
                    if (activity == null)
                        throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetC1RemovalReportActivity)));

                    var validationErrors = base.ValidateProperties(manager, obj);

                    if (activity.Parent != null)
                    {
                        CheckAgentInventorySummary(activity, validationErrors);
                    }

                    return validationErrors;
                }
            }

            private static void CheckAgentInventorySummary(GetC1RemovalReportActivity activity, ValidationErrorCollection errors)
            {
                {
                    if ((activity.AgentInventorySummary == null && activity.GetBinding(AgentInventorySummaryProperty) == null))
                    {
                        string propName = activity.GetMemberName(x => x.AgentInventorySummary);
                        var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName), 5001, false, propName);
                        errors.Add(validationError);
                    }
                }
            }
        }
    }
}
