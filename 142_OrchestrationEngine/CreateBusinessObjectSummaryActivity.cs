using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using System;
using System.Diagnostics;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    /// <summary>
    /// Creates a Business Object Summary object from the CYRETIX Business Object object.
    /// </summary>
    /// <remarks>Checking Activities will be derived from the CreateBusinessObjectSummary activity.
    ///          This aligns with the principal that the CreateBusinessObjectSummary constains the logic to 
    ///          create a photograph of an CYRETIXBusinessObject at a specific point in time. 
    ///          The derived classes will focus on the checking/updating of a single entity and publish relevant messages as required.
    /// </remarks>
    [ActivityValidator(typeof(CreateBusinessObjectSummaryActivity.CreateBusinessObjectSummaryValidator))]
    public class CreateBusinessObjectSummaryActivity : Activity
    {
        /// <summary>
        /// Defines a dependency property for the Business Object Summary object.
        /// </summary>
        public static DependencyProperty BusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateBusinessObjectSummaryActivity>(activity => activity.BusinessObjectSummary), typeof(BusinessObjectSummary), typeof(CreateBusinessObjectSummaryActivity));

        /// <summary>
        /// Exposes the BusinessObjectSummary object as a mutable property.
        /// </summary>
        public BusinessObjectSummary BusinessObjectSummary
        {
            get { return (BusinessObjectSummary)GetValue(BusinessObjectSummaryProperty); }
            set { SetValue(BusinessObjectSummaryProperty, value); }
        }

        /// <summary>
        /// Defines a dependency property for the CYRETIX Business Object object.
        /// </summary>
        public static DependencyProperty BusinessObjectProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateBusinessObjectSummaryActivity>(activity => activity.BusinessObject), typeof(CYRETIXBusinessObject), typeof(CreateBusinessObjectSummaryActivity));

        /// <summary>
        /// Exposes the CYRETIX Business Object as a mutable property.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public CYRETIXBusinessObject BusinessObject
        {
            get { return (CYRETIXBusinessObject)GetValue(BusinessObjectProperty); }
            set { SetValue(BusinessObjectProperty, value); }
        }

        /// <summary>
        /// Creates a CreateBusinessObjectSummaryActivity instance.
        /// </summary>
        public CreateBusinessObjectSummaryActivity()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Executes the CreateBusinessObjectSummary business logic.
        /// </summary>
        /// <param name="executionContext">Execution context.</param>
        /// <returns>Activity execution status.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyIsValidBusinessObject(BusinessObject,
                                                      this.GetMemberName(
                                                          thisActivity => thisActivity.BusinessObject));

            BusinessObjectSummary = BusinessObjectSummary.Create(BusinessObject);

            return ActivityExecutionStatus.Closed;

        }

        /// <summary>
        /// Initializes the activity's design-time settings.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "CreateBusinessObjectSummaryActivity";
        }

        /// <summary>
        /// Validates required activity properties are set.
        /// </summary>
        private class CreateBusinessObjectSummaryValidator : ActivityValidator
        {
            /// <summary>
            /// Validates the properties of the activity.
            /// </summary>
            /// <param name="manager">The validation manager.</param>
            /// <param name="obj">The activity to validate.</param>
            /// <returns>The validation errors.</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                CreateBusinessObjectSummaryActivity activity = obj as CreateBusinessObjectSummaryActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType,
                                      obj.GetType(), typeof(CreateBusinessObjectSummaryActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    //check the Business Object Has Been Set
                    CheckBusinessObject(activity, errors);    
                }

                return errors;
            }

            private static void CheckBusinessObject(CreateBusinessObjectSummaryActivity activity, ValidationErrorCollection errors)
            {
                // Property Business Object must either be set or bound
                if (activity.BusinessObject == null && activity.GetBinding(BusinessObjectProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.BusinessObject);

                    //add the error
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), Constants.WfCannotBeNull, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
