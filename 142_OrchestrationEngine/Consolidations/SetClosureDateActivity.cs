/*
 * A workflow activity that sets a consolidation's master UCR close time to the current local time
 * and saves the change through a direct data-access context. When the activity has a parent, the
 * nested validator requires ConsolidationId to be either non-empty or bound. At run time, Execute
 * does nothing while the id is still empty. Otherwise it creates a context, updates the record and
 * saves it, logging and rethrowing any exception. Execute returns Closed on every path that does
 * not throw, so the activity finishes within a single call.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Sequoia.DirectDataAccess;
using System.Reflection;
using System.Linq.Expressions;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations
{
	[ActivityValidator(typeof (SetClosureDateActivity.SetClosureDateActivityValidator))]
	public class SetClosureDateActivity : Activity
	{
		/// <summary>
		/// Shared by every instance; the static initializer's declaring type is this class, so log
		/// entries are tagged with it.
		/// </summary>
		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// The registered name is taken from the lambda, so it follows a rename of ConsolidationId;
		/// keeping the value in the dependency store is what lets a workflow binding supply it.
		/// </summary>
		public static readonly DependencyProperty ConsolidationIdProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<SetClosureDateActivity>(x => x.ConsolidationId), typeof(Guid), typeof(SetClosureDateActivity));

		public Guid ConsolidationId {
			get { return ((Guid)base.GetValue(SetClosureDateActivity.ConsolidationIdProperty)); }
			set { base.SetValue(SetClosureDateActivity.ConsolidationIdProperty, value); }
		}

		public SetClosureDateActivity() {
			InitializeComponent();
		}

		[System.Diagnostics.DebuggerNonUserCode]
		private void InitializeComponent() {
			this.Name = "SetClosureDateActivity";
		}

		class SetClosureDateActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				SetClosureDateActivity activity = obj as SetClosureDateActivity;
				if (activity == null) {
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SetClosureDateActivity)));
				}
				ValidationErrorCollection validationResults = base.ValidateProperties(manager, obj);
				// The id check runs only for an activity placed under a parent; one with no parent
				// passes with just the base results.
				if (activity.Parent != null)
				{
					CheckConsolidationId(activity, validationResults);
				}
				return validationResults;
			}

			private static void CheckConsolidationId(SetClosureDateActivity activity, ValidationErrorCollection errors) {
				// An empty Guid is accepted when a binding exists, because the bound value is only
				// resolved at run time; error 5001 is raised as an error, not a warning, since the
				// third argument is false.
				if (activity.ConsolidationId == Guid.Empty && activity.GetBinding(SetClosureDateActivity.ConsolidationIdProperty) == null) {
					string propName = activity.GetMemberName(x => x.ConsolidationId);
					ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName), 5001, false, propName);
					errors.Add(error);
				}
			}
		}

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			// Covers a binding that resolved to Guid.Empty: the activity completes without
			// creating a data context.
			if (ConsolidationId == Guid.Empty)
				return ActivityExecutionStatus.Closed;
			
				Logger.DebugFormat("Activity is: {0}", Name);
				try {
					Logger.Debug("Creating Data Context");
					DataContext dataContext = DirectDataAccessFactory.Create();

					Logger.DebugFormat("Updating MasterUcrCloseDateTime on Consolidation: {0}", this.ConsolidationId);
					// The close time and the modified stamp each read the local clock through
					// DateTime.Now.
					dataContext.Consolidation(this.ConsolidationId).MasterUcrCloseDateTime(DateTime.Now).ModifiedOn(DateTime.Now).Update();
				
					Logger.Trace("Saving Changes");
					dataContext.SaveChanges();
				} catch (Exception ex) {
					Logger.ErrorFormat("Exception occured:{0}", ex);
					// A bare throw keeps the original stack trace, so the exception still reaches
					// the caller after it is logged.
					throw;
				}

				return ActivityExecutionStatus.Closed;
		}
	}
}
