/*
 * Checks the configuration of the activity declared in the other partial file, which attaches this
 * validator through its ActivityValidator attribute. Objects of any other type are rejected, and
 * then base validation runs. Only when the activity has a parent does it add error 5001 if UserId
 * has no binding, or if DepHeaderSummary is neither set nor bound. All errors go into one
 * collection, which is returned to the validation manager.
 */
using System;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using Object = System.Object;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep {
    public partial class DisassociateUcrAfterDepWithdrawalActivity {
        private class DisassociateUcrAfterDepWithdrawalActivityValidator : ActivityValidator {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, Object obj) {
                // A wrong object type is a caller error, so this throws instead of returning a
                // validation error; the message names the actual and expected types.
                if (!(obj is DisassociateUcrAfterDepWithdrawalActivity))
                    throw new InvalidOperationException(string.Format(
                        WorkflowStringResources.InvalidActivityType, obj.GetType(),
                        typeof (DisassociateUcrAfterDepWithdrawalActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                var activity = obj as DisassociateUcrAfterDepWithdrawalActivity;

                // If activity has a parent, it is being used in eg-code.
                // The requirement for being set as a property does not apply - otherwise Validation would always fail
                // even if we were binding these values
                if (activity.Parent != null) {
                    // Both checks append to the same collection, so a single pass can report both
                    // missing properties.
                    CheckUserId(activity, errors);
                    CheckDepHeaderSummary(activity, errors);
                }
                return errors;
            }

            private static void CheckUserId(DisassociateUcrAfterDepWithdrawalActivity activity,
                                            ValidationErrorCollection errors) {
                // Unlike the DepHeaderSummary check, a directly assigned value does not satisfy
                // this; only a binding does.
                if (activity.GetBinding(UserIdProperty) == null) {
                    string propertyName = activity.GetMemberName(x => x.UserId);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false,
                        propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckDepHeaderSummary(DisassociateUcrAfterDepWithdrawalActivity activity,
                                                      ValidationErrorCollection errors) {
                // Fails only when both are missing: either a set value or a binding is enough.
                if (activity.DepHeaderSummary == null && activity.GetBinding(DepHeaderSummaryProperty) == null) {
                    string propertyName = activity.GetMemberName(x => x.DepHeaderSummary);
                    // The false argument marks this as an error rather than a warning, so
                    // validation fails.
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false,
                        propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
