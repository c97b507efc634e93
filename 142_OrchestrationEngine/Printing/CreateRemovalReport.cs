/*
 * A Windows Workflow activity that loads an agent inventory from the bound AgentInventorySummary
 * through a new persistence manager and asks its declaration's removal to check and add a removal
 * report. Only when that call returns true does it set the report date, save, and publish the
 * report as RemovalReportSummary. The nested validator requires AgentInventorySummary to be set or
 * bound once the activity sits under a parent.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.Activities;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Linq.Expressions;

using FensaFen.Persistence;
using FensaFen.Common.EntityModel;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
	[ActivityValidator(typeof(CreateRemovalReportActivity.CreateRemovalReportActivityValidator))]
	public class CreateRemovalReportActivity : Activity
	{
		/// <summary>
		/// Registered under the name taken from the property expression, so the validator's
		/// GetBinding lookup and workflow bindings refer to the same property.
		/// </summary>
		public static readonly DependencyProperty AgentInventorySummaryProperty = DependencyProperty.Register(
			Utilities.GetMemberName<CreateRemovalReportActivity>(x => x.AgentInventorySummary), typeof(BusinessObjectSummary),
			typeof(CreateRemovalReportActivity));

		public BusinessObjectSummary AgentInventorySummary
		{
			get { return (BusinessObjectSummary)GetValue(AgentInventorySummaryProperty); }
			set { SetValue(AgentInventorySummaryProperty, value); }
		}

		private BusinessObjectSummary removalReportSummary;
		/// <summary>
		/// A plain field rather than a dependency property; only Execute sets it, and it stays
		/// unchanged when no report is added.
		/// </summary>
		public BusinessObjectSummary RemovalReportSummary { get { return removalReportSummary; } private set { removalReportSummary = value; } }

		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		#region Constructors

		public CreateRemovalReportActivity()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			try
			{
				//Initialize all data first
				Logger.Debug("About to create persistence manager connection");
				var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

				Logger.Debug("Getting agent inventory business object");
				var agentInventory = AgentInventorySummary.GetBusinessObject(persistenceManager) as AgentInventory;
				
				//No need to create several report records
				if (agentInventory.IsBusinessObjectNull() || agentInventory.Declaration.Removal.IsBusinessObjectNull())
					return ActivityExecutionStatus.Closed;

				Logger.Debug("About to do removal report");
				RemovalReport removalReport;
				// When this returns false, nothing is saved and the activity still closes
				// normally.
				if (agentInventory.Declaration.Removal.CheckAndAddRemovalReport(out removalReport))
				{
					//Perform necessary updates
					removalReport.ReportDate = DateTime.Now;
					Logger.Debug("Saving changes to the removal report");
					persistenceManager.SaveChanges();

					// Built after SaveChanges from the report's ID and type, so later code can
					// reload the report by summary.
					RemovalReportSummary = BusinessObjectSummary.Create(removalReport.RemovalReportID, typeof(RemovalReport));
				}
			}
			catch (Exception ex)
			{
				// Rethrowing with throw keeps the original stack, so the workflow runtime sees the
				// failure after it is logged.
				Logger.Error("Unexpected error occurred {0}", ex);
				throw;
			}
			 
			// The early return for a missing inventory or removal also yields Closed, so every
			// path that does not throw completes synchronously.
			return ActivityExecutionStatus.Closed;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent()
		{
			Name = "CreateRemovalReportActivity";
		}

		#endregion

		private class CreateRemovalReportActivityValidator : ActivityValidator
		{
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                CreateRemovalReportActivity activity = obj as CreateRemovalReportActivity;
                // A wrong object type throws instead of adding a validation error.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CreateRemovalReportActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Detached activities, such as one being designed on its own, skip the check.
                if (activity.Parent != null)
                {
                    CheckAgentInventorySummary(activity, errors);
                }

                return errors;
            }

            private static void CheckAgentInventorySummary(CreateRemovalReportActivity activity, ValidationErrorCollection errors)
            {
                // An error is added only when there is neither a value nor a binding; 5001 is its
                // error number, and false marks it as an error, not a warning.
                if (activity.AgentInventorySummary == null && activity.GetBinding(AgentInventorySummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.AgentInventorySummary);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }
	}
}
