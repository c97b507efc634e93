/*
 * Runs a closure check on the job summary, then, only when the ClosureMessageRequired rule
 * condition holds, invokes a child workflow that receives UserId and JobSummary as its UserId and
 * Entity parameters. The designer code fixes this order and these bindings, and the constructor
 * may afterwards repoint the invoke at the real send workflow. A nested validator rejects the
 * activity when it sits in a parent and either property is neither set nor bound.
 */
using System;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel;

// ReSharper disable once CheckNamespace - do not want to invoke breaking changes by moving the namespace
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    [ActivityValidator(typeof(SendClosureMessageActivityValidator))]
    public partial class SendClosureMessageActivity : SequenceActivity
    {
        /// <summary>
        /// Registered under the property's own name so the designer bindings with Path "JobSummary"
        /// resolve to it; both the check activity and the invoked workflow's Entity parameter read
        /// this value.
        /// </summary>
        public static readonly DependencyProperty JobSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<SendClosureMessageActivity>(x => x.JobSummary), typeof(BusinessObjectSummary), typeof(SendClosureMessageActivity));

        public BusinessObjectSummary JobSummary
        {
            get => (BusinessObjectSummary)GetValue(JobSummaryProperty);
            set => SetValue(JobSummaryProperty, value);
        }

        /// <summary>
        /// Left unset, this holds Guid.Empty, which the validator treats as missing.
        /// </summary>
        public static readonly DependencyProperty UserIdProperty = DependencyProperty.Register(Utilities.GetMemberName<SendClosureMessageActivity>(x => x.UserId), typeof(Guid), typeof(SendClosureMessageActivity));

        public Guid UserId
        {
            get => (Guid)GetValue(UserIdProperty);
            set => SetValue(UserIdProperty, value);
        }

        public SendClosureMessageActivity()
        {
            // Must run first: it creates InvokeSendCloseMucrWorkflow, which SetTargetWorkflow then
            // assigns to.
            InitializeComponent();

            try
            {
                // Keeps the simple name before the first comma, so "Name, Version=...,
                // Culture=..." yields "Name". GetEntryAssembly can return null in some hosts, and
                // the resulting exception falls into the catch, leaving the designer's target in
                // place.
                var trimmedEntryAssemblyName = Assembly.GetEntryAssembly().FullName.Split(',')[0].Trim();

                if (trimmedEntryAssemblyName.Equals("CYRETIX.Sequoia.OrchestrationEngine", StringComparison.InvariantCultureIgnoreCase))
                    SetTargetWorkflow();
            }
            catch (Exception)
            {
                // ignored in this case
            }
        }

        private void SetTargetWorkflow()
        {
            const string sendClosureMessageWorkflowType = "CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send.SendShipmentClosureUkcinvMessageWorkflow";

            // The workflow type is found by its full name rather than referenced directly.
            var orchestrationEngineType = OrchestrationEngineTypeResolver.GetOrchestrationEngineType(sendClosureMessageWorkflowType);

            // When the type cannot be resolved, the invoke keeps the target set by
            // InitializeComponent.
            if (orchestrationEngineType != null)
                InvokeSendCloseMucrWorkflow.TargetWorkflow = orchestrationEngineType;
        }

        #region SendClosureMessageActivityValidator Class

        private class SendClosureMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SendClosureMessageActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SendClosureMessageActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // The checks apply only once the activity is placed inside a parent; a root
                // activity passes with base validation alone.
                if (activity.Parent != null)
                {
                    CheckJobSummary(activity, errors);
                    CheckUserId(activity, errors);
                }
                return errors;
            }

            private static void CheckJobSummary(SendClosureMessageActivity activity, ValidationErrorCollection errors)
            {
                // Passes when either a direct value or a binding is present, so a bound property
                // may still read null at design time.
                if (activity.JobSummary == null &&
                    activity.GetBinding(JobSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.JobSummary);
                    var message = string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName);
                    // Error number 5001; false marks it as an error rather than a warning, and the
                    // property name ties it to that property.
                    var error = new ValidationError(message, 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckUserId(SendClosureMessageActivity activity, ValidationErrorCollection errors)
            {
                if (activity.UserId == Guid.Empty &&
                    activity.GetBinding(UserIdProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.UserId);
                    var message = string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName);
                    var error = new ValidationError(message, 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
