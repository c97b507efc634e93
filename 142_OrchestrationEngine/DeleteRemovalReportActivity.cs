/*
 * Removes an agent inventory's removal reports when their reported piece count exceeds the pieces
 * received. Execute loads the inventory from the bound summary through a fresh persistence
 * manager. CheckAndDeleteRemovalReports then compares the summed report pieces with the received
 * count. DeleteRemovalReports deletes the reports by ID through a separate direct data access
 * context and commits once. The nested validator requires AgentInventorySummary to be bound when
 * the activity has a parent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.Common.Resources;


namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities {
	[ActivityValidator(typeof(DeleteRemovalReportActivity.DeleteRemovalReportActivityValidator))]
	public class DeleteRemovalReportActivity : Activity {

		public static readonly DependencyProperty AgentInventorySummaryProperty =
				DependencyProperty.Register(Utilities.GetMemberName<DeleteRemovalReportActivity>(activity => activity.AgentInventorySummary),
				typeof(BusinessObjectSummary),
				typeof(DeleteRemovalReportActivity));


		public BusinessObjectSummary AgentInventorySummary {
			get { return (BusinessObjectSummary) GetValue(AgentInventorySummaryProperty); }
			set { SetValue(AgentInventorySummaryProperty, value); }
		}

		public DeleteRemovalReportActivity() {
			InitializeComponent();
		}

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
			// Fails fast when the summary is null, before any persistence manager is created.
			Guard.Check.PropertyNotNull(AgentInventorySummary, this.GetMemberName(activity => activity.AgentInventorySummary));
			var pm = new PersistenceManagerFactory().CreatePersistenceManager();
			// If the business object is not an AgentInventory, the cast yields null and the next
			// guard rejects it.
			var agentInventory = AgentInventorySummary.GetBusinessObject(pm) as AgentInventory;
			Guard.Check.ValidBusinessObject<AgentInventory>(agentInventory);

			// No removal, or a removal with no reports, leaves nothing to check, so the activity
			// closes without deleting anything.
			if (agentInventory.Declaration.Removal.IsBusinessObjectNull() || agentInventory.Declaration.Removal.RemovalReports.Count == 0) {
				return ActivityExecutionStatus.Closed;
			}
			CheckAndDeleteRemovalReports(agentInventory);
			return ActivityExecutionStatus.Closed;
		}

		private static void CheckAndDeleteRemovalReports(AgentInventory agentInventory) {
			var totalPiecesReported = agentInventory.Declaration.Removal.RemovalReports.Sum(removalReport => removalReport.NumberOfPieces);
			// Reports are kept while their total does not exceed the received count. With reports
			// of 3 and 4 pieces and 7 received, nothing is deleted. With 5 received, the total of
			// 7 exceeds it and every report is deleted, not only the excess.
			if (totalPiecesReported <= agentInventory.PiecesRecieved) {
				return;
			}
			DeleteRemovalReports(agentInventory.Declaration.Removal.RemovalReports);
		}

		private static void DeleteRemovalReports(IEnumerable<RemovalReport> reportsToDelete) {
			// Deletion goes through a new direct data access context keyed by RemovalReportID, not
			// through the persistence manager that loaded the reports.
			var dataContext = DirectDataAccessFactory.Create();
			foreach (var removalReport in reportsToDelete) {
				dataContext.RemovalReport(removalReport.RemovalReportID).Delete();
			}
			// One SaveChanges commits all the deletes after the loop.
			dataContext.SaveChanges();
		}

		private static void CheckAgentInventorySummary(DeleteRemovalReportActivity activity, ValidationErrorCollection errors) {
			// Only the presence of a binding is tested; a non-null value set without a binding
			// still adds error 5001.
			if (activity.GetBinding(AgentInventorySummaryProperty) == null) {
				var propertyName = activity.GetMemberName(x => x.AgentInventorySummary);
				var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001) { PropertyName = propertyName };
				errors.Add(error);
			}
		}

		[DebuggerNonUserCode]
		private void InitializeComponent() {
			Name = "DeleteRemovalReportActivity";
		}


		private class DeleteRemovalReportActivityValidator : ActivityValidator {
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) {
				var activity = obj as DeleteRemovalReportActivity;
				if (activity == null) {
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DeleteRemovalReportActivity)));
				}
				var errors = base.ValidateProperties(manager, obj);
				// The binding check is skipped for a standalone activity and runs only once the
				// activity has a parent in a workflow.
				if (activity.Parent != null) {
					CheckAgentInventorySummary(activity, errors);
				}
				return errors;
			}
		}
	}
}
