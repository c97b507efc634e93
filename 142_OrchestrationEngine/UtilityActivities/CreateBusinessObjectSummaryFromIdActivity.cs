/*
 * Turns a business object's id and type into a BusinessObjectSummary during a workflow. Both
 * inputs are dependency properties, so they can be bound to other activities. Execute checks the
 * inputs, calls BusinessObjectSummary.Create and keeps the result in an ordinary field that
 * outside code can only read. A failure inside Create is logged and then rethrown, so the activity
 * faults instead of closing. The nested validator runs at compile time and, for activities with a
 * parent, reports error 5001 for each input that is neither set nor bound.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;

    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Resources;

    [ActivityValidator(typeof(CreateBusinessObjectSummaryFromIdActivity.CreateBusinessObjectSummaryFromIdActivityValidator))]
    public class CreateBusinessObjectSummaryFromIdActivity : Activity
    {
        /// <summary>
        /// The logger is static, so one logger named after this class is shared by every instance.
        /// </summary>
        [NonSerialized] 
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// These are plain registrations; the validator accepts a binding in place of a literal
        /// value for either property.
        /// </summary>
        public static DependencyProperty BusinessObjectIdProperty = DependencyProperty.Register(
            "BusinessObjectId", typeof(Guid), typeof(CreateBusinessObjectSummaryFromIdActivity));
        public static DependencyProperty BusinessObjectTypeProperty = DependencyProperty.Register(
            "BusinessObjectType", typeof(Type), typeof(CreateBusinessObjectSummaryFromIdActivity));

        public CreateBusinessObjectSummaryFromIdActivity()
        {
            this.InitializeComponent();
        }

        [Description("BusinessObjectId"), 
        Category("BusinessObjectId Category"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Guid BusinessObjectId
        {
            get
            {
                return ((Guid)(base.GetValue(BusinessObjectIdProperty)));
            }
            set
            {
                base.SetValue(BusinessObjectIdProperty, value);
            }
        }

        [Description("BusinessObjectType"), 
        Category("BusinessObjectType Category"),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Type BusinessObjectType
        {
            get
            {
                return ((Type)(base.GetValue(BusinessObjectTypeProperty)));
            }
            set
            {
                base.SetValue(BusinessObjectTypeProperty, value);
            }
        }

        /// <summary>
        /// Only Execute writes this field, through the private setter, so the summary stays null
        /// until the activity has run.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private BusinessObjectSummary businessObjectSummary;
        public BusinessObjectSummary BusinessObjectSummary
        {
            get
            {
                return this.businessObjectSummary;
            }

            private set
            {
                this.businessObjectSummary = value;
            }
        }

        protected override ActivityExecutionStatus Execute(
            ActivityExecutionContext executionContext)
        {
            // These guards run before the try block, so the catch below does not log their
            // failures. They check the values as resolved at run time, which covers a bound value
            // that turns out empty or null.
            Guard.Check.PropertyNotEmptyGuid(this.BusinessObjectId, "BusinessObjectId");
            Guard.Check.PropertyNotNull(this.BusinessObjectType, "BusinessObjectType");

            try
            {
                Logger.Debug("About to create business object");
                // Only a failure from this call reaches the catch below.
                this.BusinessObjectSummary = BusinessObjectSummary.Create(this.BusinessObjectId, this.BusinessObjectType);
            }
            catch (Exception e)
            {
                // The full exception is logged first. `throw;` then rethrows it and keeps its
                // original stack trace, so the activity faults.
                Logger.Error("Unexpected error occurred {0}", e);
                
                throw;
            }

            // Returning Closed reports synchronous completion, so later activities can read
            // BusinessObjectSummary.
            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "CreateBusinessObjectSummaryFromIdActivity";
        }

        private class CreateBusinessObjectSummaryFromIdActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CreateBusinessObjectSummaryFromIdActivity;
                if (activity == null)
                {
                    // Receiving any other activity type here is a wiring error rather than a
                    // validation finding, so it throws instead of adding an error.
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CreateBusinessObjectSummaryFromIdActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Only activities placed inside a parent get the property checks; an activity with
                // no parent returns just the base errors.
                if (activity.Parent != null)
                {
                    // Perform any component-level tests.
                    CheckBusinessObjectId(activity, errors);
                    CheckBusinessObjectType(activity, errors);
                }

                return errors;
            }

            private static void CheckBusinessObjectId(CreateBusinessObjectSummaryFromIdActivity activity, ValidationErrorCollection errors)
            {
                // For example, Guid.Empty with no binding adds an error. Guid.Empty with a binding
                // passes, because the bound value is known only at run time, when Execute's guard
                // checks it.
                if (activity.BusinessObjectId == Guid.Empty && activity.GetBinding(BusinessObjectIdProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.BusinessObjectId);
                    var e = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(e);
                }
            }

            private static void CheckBusinessObjectType(CreateBusinessObjectSummaryFromIdActivity activity, ValidationErrorCollection errors)
            {
                // The type follows the same rule: an error is added only when the value is null
                // and no binding is present.
                if (activity.BusinessObjectType == null && activity.GetBinding(BusinessObjectTypeProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.BusinessObjectType);
                    var e = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(e);
                }
            }
        }
    }
}
