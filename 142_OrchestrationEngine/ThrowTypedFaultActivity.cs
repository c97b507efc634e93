/*
 * Throws an exception whose type is chosen when the workflow is designed and whose message comes
 * from FaultMessage. Execute finds the chosen type's constructor that takes one string, calls it
 * with the message and throws the new object, so the activity faults and never completes normally.
 * The nested validator runs when the workflow is compiled. For activities that have a parent, it
 * reports when the fault type is neither set nor bound, and when the type does not derive from
 * Exception.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;

    /// <summary>
    /// This attribute attaches the nested validator to the activity, so workflow compilation runs
    /// it on each instance.
    /// </summary>
    [ActivityValidator(typeof(ThrowTypedFaultActivity.ThrowTypedFaultValidator))]
    public class ThrowTypedFaultActivity : Activity
    {
        /// <summary>
        /// The Metadata option makes the fault type part of the activity's design-time definition
        /// rather than per-instance runtime data.
        /// </summary>
        public static readonly DependencyProperty FaultTypeProperty = DependencyProperty.Register(
            "FaultType", typeof(Type), typeof(ThrowTypedFaultActivity), new PropertyMetadata(DependencyPropertyOptions.Metadata));

        public static readonly DependencyProperty FaultMessageProperty = DependencyProperty.Register(
            "FaultMessage", typeof(string), typeof(ThrowTypedFaultActivity));

        private const string FaultMessagePropertyName = "FaultMessage";
        private const string FaultTypePropertyName = "FaultType";

        [ValidationOption(ValidationOption.Required)]
        [Editor(typeof(TypeBrowserEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Type FaultType
        {
            get
            {
                // The `as` cast returns null when no type has been set, instead of throwing.
                return this.GetValue(FaultTypeProperty) as Type;
            }

            set
            {
                this.SetValue(FaultTypeProperty, value);
            }
        }

        [ValidationOption(ValidationOption.Required)]
        public string FaultMessage
        {
            get
            {
                return this.GetValue(FaultMessageProperty) as string;
            }

            set
            {
                this.SetValue(FaultMessageProperty, value);
            }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext context)
        {
            // Looks up a public instance constructor whose only parameter is a string; for
            // example, a FaultType of InvalidOperationException resolves to
            // InvalidOperationException(string).
            ConstructorInfo constructor = this.FaultType.GetConstructor(new[] { typeof(String) });
            // FaultMessage is the only argument passed. The validator's 5002 check limits
            // FaultType to types that derive from Exception.
            Exception ex = constructor.Invoke(new object[] { this.FaultMessage }) as Exception;

            // Throwing out of Execute is how this activity faults, so enclosing fault handlers
            // receive an exception of the configured type.
            throw ex;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "ThrowTypedFaultActivity";
        }

        private class ThrowTypedFaultValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as ThrowTypedFaultActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(Resources.WfInvalidActivityType, obj.GetType(), typeof(ThrowTypedFaultActivity)));
                }

                // The base errors are collected first, and the component checks below add to the
                // same collection.
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Only check the component if have a parent.
                if (activity.Parent != null)
                {
                    // Perform any component-level tests.
                    CheckFaultType(activity, errors);
                }

                return errors;
            }

            private static void CheckFaultType(ThrowTypedFaultActivity activity, ValidationErrorCollection errors)
            {
                string propertyName = activity.GetMemberName(x => x.FaultType);

                // A binding counts as supplying the type, so the 5001 error is raised only when
                // there is neither a literal value nor a binding.
                if (activity.FaultType == null && activity.GetBinding(FaultTypeProperty) == null)
                {
                    var e = new ValidationError(string.Format(Resources.GeneralCannotBeNull, propertyName), 5001, false, propertyName);
                    errors.Add(e);
                }

                // For example, typeof(ArgumentException) passes this check, while typeof(string)
                // adds error 5002 naming that type.
                if (!typeof(Exception).IsAssignableFrom(activity.FaultType))
                {
                    var e = new ValidationError(string.Format(Resources.WfNotAValidExceptionType, activity.FaultType), 5002, false, propertyName);
                    errors.Add(e);
                }
            }
        }
    }
}
