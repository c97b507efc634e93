/*
 * Checks at design and compile time that the declaration-arrived payload activity has a
 * declaration to work from. Workflow validation calls ValidateProperties, which first runs the
 * base property checks and then adds one error of its own to the same collection. The declaration
 * id counts as supplied if it holds a value other than Guid.Empty or is bound to another property.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    public partial class GenerateDeclarationArrivedNotificationInternalPayloadActivity
    {
        /// <summary>
        /// Validates the specified activity.
        /// </summary>
        private class GenerateDeclarationArrivedNotificationInternalPayloadActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validates the properties.
            /// </summary>
            /// <param name="manager">The manager.</param>
            /// <param name="obj">The obj.</param>
            /// <returns>A <see cref="ValidationErrorCollection"/></returns>
            /// <exception cref="InvalidOperationException">Will be thrown if the object is not of type <see cref="GenerateDeclarationArrivedNotificationInternalPayloadActivity"/></exception>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // A soft cast, so an activity of the wrong type reaches the explicit type check
                // below instead of failing inside the cast.
                var activity = obj as GenerateDeclarationArrivedNotificationInternalPayloadActivity;

                // Only a wrong type is reported here, by exception; missing values are reported as
                // validation errors further down.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GenerateDeclarationArrivedNotificationInternalPayloadActivity)));

                // The base errors come first, and any error added below goes into the same
                // collection.
                var errors = base.ValidateProperties(manager, obj);

                // An activity with no parent is not yet part of a workflow, so only the base
                // errors are returned and the declaration check is skipped.
                if (activity.Parent == null)
                    return errors;

                // Adds to the errors collection in place rather than returning a new one.
                CheckBusinessObjectSummary(activity, errors);

                return errors;
            }

            /// <summary>
            /// Checks the business object summary.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckBusinessObjectSummary(GenerateDeclarationArrivedNotificationInternalPayloadActivity activity, ValidationErrorCollection errors)
            {
                // Reports an error only when both ways of supplying the id are missing: the value
                // is still Guid.Empty and no binding is set on DeclarationIdProperty.
                if (activity.DeclarationId == Guid.Empty && activity.GetBinding(DeclarationIdProperty) == null)
                {
                    // The name comes from the expression, so the message and the error's property
                    // name follow any rename of DeclarationId.
                    var propertyName = activity.GetMemberName(parentActivity => parentActivity.DeclarationId);
                    // The false argument marks this as an error, not a warning, so a workflow that
                    // omits the id fails validation.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
