/*
 * Runs a three-step sequence built in InitializeComponent: read the latest DEP response for the
 * bound DEP header, get the export entry status from it, then pick a branch of CheckSoeCode. The
 * branch conditions are tried in the order D, E, R, 1, 2, 3, 4, 5, 7, 8, 9, and the first that
 * holds runs. Most branches first set a customs status and then a DEP state, both on the same
 * header summary. Code 9 hands off to a cancelled, seized or destroyed handler that also gets the
 * gateway, client and user. Any other code only logs a message.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
    using System;
    using System.Linq.Expressions;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.DirectDataAccess;

    /// <summary>
    /// Handle the logic for updating the DEP state
    /// </summary>
    [ActivityValidator(typeof(UpdateDepStateActivityValidator))]
    public partial class UpdateDepStateActivity : SequenceActivity
    {
        /// <summary>
        /// The DEP Header <see cref="BusinessObjectSummary"/>.
        /// </summary>
        public static readonly DependencyProperty DepHeaderSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateDepStateActivity>(x => x.DepHeaderSummary),
                                                                                                                       typeof(BusinessObjectSummary),
                                                                                                                       typeof(UpdateDepStateActivity));
        /// <summary>
        /// Gets or sets a Business Object reference.
        /// </summary>
        /// <value>The Business Object summary</value>
        public BusinessObjectSummary DepHeaderSummary
        {
            // The value lives in the dependency property store, so the bindings to
            // DepHeaderSummary in InitializeComponent read whatever a parent sets or binds here.
            get { return (BusinessObjectSummary)GetValue(DepHeaderSummaryProperty); }
            set { SetValue(DepHeaderSummaryProperty, value); }
        }

        /// <summary>
        ///  The Gateway ID that this workflow belongs to.
        /// </summary>
        public static readonly DependencyProperty GatewayNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdateDepStateActivity>(x => x.GatewayName), typeof(string), typeof(UpdateDepStateActivity));

        /// <summary>
        /// Gets or sets the Gateway ID that this workflow belongs to.
        /// </summary>
        /// <value>The Gateway name.</value>
        public string GatewayName
        {
            get { return (string)GetValue(GatewayNameProperty); }
            set { SetValue(GatewayNameProperty, value); }
        }

        public UpdateDepStateActivity()
        {
            // Builds the child activity tree and its bindings, and ends with CanModifyActivities
            // set to false.
            InitializeComponent();
        }

        private class UpdateDepStateActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateDepStateActivity;
                // The validator is only meant for this activity type, so any other object is a
                // setup error and throws rather than being reported as a validation error.
                if (null == activity)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateDepStateActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Required inputs are checked only when the activity sits inside a parent
                // workflow.
                if (null != activity.Parent)
                {
                    CheckDepHeaderSummary(activity, errors);
                    CheckGatewayName(activity, errors);
                }
                return errors;
            }

            private static void CheckDepHeaderSummary(UpdateDepStateActivity activity, ValidationErrorCollection errors)
            {
                // The check passes if the property has either a non-null value or a binding, since
                // a binding is only resolved at run time.
                if ((null == activity.DepHeaderSummary) && (null == activity.GetBinding(DepHeaderSummaryProperty)))
                {
                    var fieldName = activity.GetMemberName(x => x.DepHeaderSummary);

                    // The error uses number 5001, and false marks it as an error rather than a
                    // warning, tied to the property by name.
                    var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, fieldName), 5001, false, fieldName);
                    errors.Add(validationError);
                }
            }

            private static void CheckGatewayName(UpdateDepStateActivity activity, ValidationErrorCollection errors)
            {
                // Same rule as for DepHeaderSummary: a null value is allowed only when a binding
                // supplies it.
                if ((null == activity.GatewayName) && (null == activity.GetBinding(GatewayNameProperty)))
                {
                    var fieldName = activity.GetMemberName(x => x.GatewayName);

                    var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, fieldName), 5001, false, fieldName);
                    errors.Add(validationError);
                }
            }
        }
    }
}
