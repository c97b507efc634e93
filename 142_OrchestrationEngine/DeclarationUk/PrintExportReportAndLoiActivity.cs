/*
 * Validates a workflow sequence activity whose properties give the declaration summary, the object
 * to print, the author, two report names and a user role. The class's ActivityValidator attribute
 * links the nested validator to the activity, and the workflow framework calls ValidateProperties
 * on it. That method runs the base validation first and then appends one error for each required
 * property that has neither a value nor a binding. The property checks run only once the activity
 * has a parent.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Activities;


namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    /// <summary>
    /// The PrintExportReportAndLoiActivity class.
    /// </summary>
    [ActivityValidator(typeof(PrintExportReportAndLoiActivity.PrintExportReportAndLoiActivityValidator))]
    public partial class PrintExportReportAndLoiActivity  : SequenceActivity
    {
        /// <summary>
        /// Initializes a new instance of the PrintExportReportAndLoiActivity class.
        /// </summary>
        public PrintExportReportAndLoiActivity()
        {
            // InitializeComponent sets up the instance's initial state, so it has to run here
            // before the activity is used.
            InitializeComponent();
        }

        /// <summary>
        /// The PrintExportReportAndLoiActivityValidator class.
        /// </summary>
        private class PrintExportReportAndLoiActivityValidator : ActivityValidator
        {
            /// <summary>
            /// The ValidateProperties method.
            /// </summary>
            /// <param name="manager">The ValidationManager instance.</param>
            /// <param name="obj">The object instance.</param>
            /// <returns>The ValidationErrorCollection instance.</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // The as-cast returns null for any object of another type, so the check below can
                // reject it.
                PrintExportReportAndLoiActivity activity = obj as PrintExportReportAndLoiActivity;
                // A wrong type is treated as a misuse of the validator, not as a validation
                // result, so it throws rather than adding an error; the message gives the actual
                // and expected types.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                                                      typeof(PrintExportReportAndLoiActivity)));

                // The base errors go in first, and every check below adds to this same collection,
                // which is then returned.
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                // With no parent, only the base validation applies. An activity checked on its own
                // gets no property errors, even if every property is unset.
                if (activity.Parent != null)
                {
                    // Each check adds at most one error, and this call order fixes the order of
                    // the errors. For example, if Author and UserRole are both unset and unbound,
                    // the Author error is listed before the UserRole error.
                    CheckDeclarationBusinessObjectSummary(activity, errors);
                    CheckObjectToPrint(activity, errors);
                    CheckAuthor(activity, errors);
                    CheckReportName(activity, errors);
                    CheckLoiReportName(activity, errors);
                    CheckUserRole(activity, errors);
                }
                return errors;
            }

            /// <summary>
            /// The CheckDeclarationBusinessObjectSummary method.
            /// </summary>
            /// <param name="activity">The PrintExportReportAndLoiActivity instance.</param>
            /// <param name="errors">The ValidationErrorCollection instance.</param>
            private static void CheckDeclarationBusinessObjectSummary(PrintExportReportAndLoiActivity activity, ValidationErrorCollection errors)
            {
                // The property passes if it has a non-null value or an ActivityBind on its
                // dependency property. A bound property may still read as null before the workflow
                // runs, so only the case where both are missing counts as an error.
                if (null == activity.DeclarationBusinessObjectSummary && null == activity.GetBinding(DeclarationBusinessObjectSummaryProperty))
                {
                    // The same member name goes into the message text and into the error's
                    // property name, so the error points at this property.
                    string memberName = activity.GetMemberName(x => x.DeclarationBusinessObjectSummary);
                    // 5001 is the error number all six checks use, and false marks the entry as an
                    // error rather than a warning.
                    ValidationError error =
                        new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName),
                                            5001, false, memberName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// The CheckObjectToPrint method.
            /// </summary>
            /// <param name="activity">The PrintExportReportAndLoiActivity instance.</param>
            /// <param name="errors">The ValidationErrorCollection instance.</param>
            private static void CheckObjectToPrint(PrintExportReportAndLoiActivity activity, ValidationErrorCollection errors)
            {
                // The same set-or-bound rule as above. Here the test is on ObjectToPrintProperty,
                // so a binding on any other property does not satisfy it.
                if (null == activity.ObjectToPrint && null == activity.GetBinding(ObjectToPrintProperty))
                {
                    string memberName = activity.GetMemberName(x => x.ObjectToPrint);
                    ValidationError error =
                        new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName),
                                            5001, false, memberName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// The CheckReportName method.
            /// </summary>
            /// <param name="activity">The PrintExportReportAndLoiActivity instance.</param>
            /// <param name="errors">The ValidationErrorCollection instance.</param>
            private static void CheckReportName(PrintExportReportAndLoiActivity activity, ValidationErrorCollection errors)
            {
                // ReportName and LoiReportName are checked independently, so leaving both unset
                // and unbound produces two 5001 errors, one per property.
                if (null == activity.ReportName && null == activity.GetBinding(ReportNameProperty))
                {
                    string memberName = activity.GetMemberName(x => x.ReportName);
                    ValidationError error =
                        new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName),
                                            5001, false, memberName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// The CheckLoiReportName method.
            /// </summary>
            /// <param name="activity">The PrintExportReportAndLoiActivity instance.</param>
            /// <param name="errors">The ValidationErrorCollection instance.</param>
            private static void CheckLoiReportName(PrintExportReportAndLoiActivity activity, ValidationErrorCollection errors)
            {
                // This passes if LoiReportName is set, even when ReportName is not. Neither check
                // depends on the other.
                if (null == activity.LoiReportName && null == activity.GetBinding(LoiReportNameProperty))
                {
                    string memberName = activity.GetMemberName(x => x.LoiReportName);
                    ValidationError error =
                        new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName),
                                            5001, false, memberName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// The CheckUserRole method.
            /// </summary>
            /// <param name="activity">The PrintExportReportAndLoiActivity instance.</param>
            /// <param name="errors">The ValidationErrorCollection instance.</param>
            private static void CheckUserRole(PrintExportReportAndLoiActivity activity, ValidationErrorCollection errors)
            {
                // Only null fails here. Any non-null value passes without further inspection.
                if (null == activity.UserRole && null == activity.GetBinding(UserRoleProperty))
                {
                    string memberName = activity.GetMemberName(x => x.UserRole);
                    ValidationError error =
                        new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName),
                                            5001, false, memberName);
                    errors.Add(error);
                }
            }

            /// <summary>
            /// The CheckAuthor method.
            /// </summary>
            /// <param name="activity">The PrintExportReportAndLoiActivity instance.</param>
            /// <param name="errors">The ValidationErrorCollection instance.</param>
            private static void CheckAuthor(PrintExportReportAndLoiActivity activity, ValidationErrorCollection errors)
            {
                // This check is declared last but runs third, because ValidateProperties calls it
                // right after CheckObjectToPrint.
                if (null == activity.Author && null == activity.GetBinding(AuthorProperty))
                {
                    string memberName = activity.GetMemberName(x => x.Author);
                    ValidationError error =
                        new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName),
                                            5001, false, memberName);
                    errors.Add(error);
                }
            }
        }
    }
}
