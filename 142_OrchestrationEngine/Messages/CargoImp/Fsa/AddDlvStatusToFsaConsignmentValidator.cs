/*
 * Design-time validation for the activity: the ActivityValidator attribute on the activity selects
 * this nested validator. It casts the object, runs the base validation, and then checks the two
 * required properties. The property checks only run when the activity sits inside a parent. Each
 * required property that is neither set nor bound adds one error, with code 5001, naming that
 * property.
 */
using System;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsa
{
	/// <summary>
	/// Custom argument validator for the AddDlvStatusToFsaConsignmentActivity activity.
	/// </summary>
	public partial class AddDlvStatusToFsaConsignmentActivity
	{
		// Inner class due to partial class nature of the workflow activity and code separation
		private class AddDlvStatusToFsaConsignmentValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var addDlvStatusToFsaConsignmentActivity = obj as AddDlvStatusToFsaConsignmentActivity;

				// Any other object type is a programming error, so it throws instead of adding a
				// validation error.
				if (addDlvStatusToFsaConsignmentActivity == null)
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
					                                                  typeof(AddDlvStatusToFsaConsignmentActivity)));

				ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

				// An activity with no parent returns only the base errors.
				if (addDlvStatusToFsaConsignmentActivity.Parent != null)
				{
					CheckFsaConsignmentToPopulate(addDlvStatusToFsaConsignmentActivity, errors);

					CheckSourceErtsInventory(addDlvStatusToFsaConsignmentActivity, errors);
				}
				return errors;
			}

			private static void CheckSourceErtsInventory(AddDlvStatusToFsaConsignmentActivity activity,
			                                             ValidationErrorCollection errors)
			{
				// A binding counts as satisfied even though its value is only known at run time,
				// where Execute's null guard checks it again.
				if (activity.SourceErtsInventory == null && activity.GetBinding(SourceErtsInventoryProperty) == null)
				{
					string sourceErtsInventory =
						activity.GetMemberName(x => x.SourceErtsInventory);
					// The false argument makes this an error rather than a warning, and the last
					// argument ties it to the property by name.
					var validationError =
						new ValidationError(
							string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, sourceErtsInventory), 5001,
							false, sourceErtsInventory);
					errors.Add(validationError);
				}
			}

			private static void CheckFsaConsignmentToPopulate(AddDlvStatusToFsaConsignmentActivity activity,
			                                                  ValidationErrorCollection errors)
			{
				// Same set-or-bound rule as the inventory check, applied to the consignment.
				if (activity.FsaConsignmentToPopulate == null && activity.GetBinding(FsaConsignmentToPopulateProperty) == null)
				{
					string fsaConsignmentToPopulate =
						activity.GetMemberName(x => x.FsaConsignmentToPopulate);
					var validationError =
						new ValidationError(
							string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, fsaConsignmentToPopulate), 5001,
							false, fsaConsignmentToPopulate);
					errors.Add(validationError);
				}
			}
		}
	}
}
