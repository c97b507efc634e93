using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn {
	[ActivityValidator(typeof (UpdateInventoryLinkedCustomsActionJobTaskActivityValidator))]
	public class UpdateInventoryLinkedCustomsActionJobTaskActivity : System.Workflow.ComponentModel.Activity {
		[NonSerialized]
		private static readonly CYRETIX.Common.Logging.ILoggingService Logger = new CYRETIX.Common.Logging.LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		public static DependencyProperty BusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateInventoryLinkedCustomsActionJobTaskActivity>(x => x.BusinessObjectSummary),
			typeof (BusinessObjectSummary),
			typeof (UpdateInventoryLinkedCustomsActionJobTaskActivity));

		public BusinessObjectSummary BusinessObjectSummary {
			get { return (BusinessObjectSummary) GetValue(BusinessObjectSummaryProperty); }
			set { SetValue(BusinessObjectSummaryProperty, value); }
		}

		public UpdateInventoryLinkedCustomsActionJobTaskActivity() {
			InitializeComponent();
		}

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
			Check.PropertyNotNull(BusinessObjectSummary, "BusinessObjectSummary");

			int retryTracker = 0; // Keeps track of the number of retries
			while (retryTracker < 4) {
				try {
					Logger.Debug("Getting PersistenceManager");
					var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

					Logger.Debug("Retrieving agent inventory business object from summary");
					var agentInventory = BusinessObjectSummary.GetBusinessObject(persistenceManager) as AgentInventory;
					Check.ValidBusinessObject<AgentInventory>(agentInventory);

					if (agentInventory.JobHeader.IsBusinessObjectNull()) {
						return ActivityExecutionStatus.Closed;
					}

					var jobTaskStatus = agentInventory.JobHeader.JobTaskStatuses.Where(jobTaskStatus1 => jobTaskStatus1.JobTask.TaskKey == "jobTask://imports.air.customsAction").DefaultIfEmpty(null).FirstOrDefault();

					if (jobTaskStatus.IsBusinessObjectNull()) {
						return ActivityExecutionStatus.Closed;
					}

					var isInventoryTaskComplete = agentInventory.IsInventoryTaskComplete();

					Logger.Debug("Getting DataContext");
					var dc = DirectDataAccessFactory.Create();
					dc.JobTaskStatus(jobTaskStatus.JobTaskStatusID).IsCompleted(isInventoryTaskComplete).Update();

					// Touch the job header

					dc.JobHeader(agentInventory.JobHeader.JobHeaderID).ModifiedOn(DateTime.Now).Update();

					Logger.Debug("About to do save changes");
					dc.SaveChanges();

					return ActivityExecutionStatus.Closed;
				}
				catch (Exception exception) {
					// If we got deadlocked, then retry 
					if (exception.Message.Contains("deadlock") && retryTracker < 3) {
						retryTracker++;
						Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", retryTracker);
						Thread.Sleep(1000);
						// Wait a bit and retry
					}
					else {
						Logger.Error("Throwing the exception", exception);
						throw;
					}
				}
			}

			return ActivityExecutionStatus.Closed;
		}

		#region Activity Validator

		private class UpdateInventoryLinkedCustomsActionJobTaskActivityValidator : ActivityValidator {
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) {
				var activity = obj as UpdateInventoryLinkedCustomsActionJobTaskActivity;

				if (activity == null) {
					throw new InvalidOperationException(String.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType,
																	  obj.GetType(), typeof(UpdateInventoryLinkedCustomsActionJobTaskActivity)));
				}

				ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

				// Only run this additional validation if the validator is running as a result of having
				// been called by Validation.Validate()
				if (activity.Parent != null) {
					CheckBusinessObjectSummary(activity, errors);
				}

				return errors;
			}

			private static void CheckBusinessObjectSummary(UpdateInventoryLinkedCustomsActionJobTaskActivity activity,
														   ValidationErrorCollection errors) {
				if (activity.BusinessObjectSummary == null &&
					activity.GetBinding(UpdateInventoryLinkedCustomsActionJobTaskActivity.BusinessObjectSummaryProperty) == null) {
					var memberName = activity.GetMemberName(parentActivity => parentActivity.BusinessObjectSummary);
					var validationError = new ValidationError(
						string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName),
						5001, false, memberName);
					errors.Add(validationError);
				}
			}
		}

		#endregion

		#region InitializeComponent

		[DebuggerNonUserCode]
		[GeneratedCode("", "")]
		private void InitializeComponent() {
			// 
			// UpdateInventoryLinkedCustomsActionJobTaskActivity
			// 
			Name = "UpdateInventoryLinkedCustomsActionJobTaskActivity";
		}

		#endregion
	}
}
