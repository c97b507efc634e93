/*
 * Defines a sequence activity that takes a job summary, runs a child check on that job's
 * consignments, and then runs a branch guarded by the AreAllConsignmentsDisassociated rule
 * condition. That branch disassociates the shipment from its consolidation and then publishes a
 * jobLinksUpdate event carrying the job summary. JobSummary is the only input. The designer code
 * binds both the check child and the publish step to it. It binds the disassociation step to the
 * ShipmentSummary that the check child produces, so the check must run before the branch. A
 * validator, attached by attribute, reports an error when JobSummary is neither set nor bound.
 */
using System;
using System.CodeDom;
using System.Linq.Expressions;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations
{
    [ActivityValidator(typeof(CheckConsignmentsAndDisassociateShipmentActivityValidator))]
    public partial class CheckConsignmentsAndDisassociateShipmentActivity : SequenceActivity
    {
        /// <summary>
        /// The job summary
        /// </summary>
        public static readonly DependencyProperty JobSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<CheckConsignmentsAndDisassociateShipmentActivity>(x => x.JobSummary), typeof(BusinessObjectSummary), typeof(CheckConsignmentsAndDisassociateShipmentActivity));

        public BusinessObjectSummary JobSummary
        {
            get { return (BusinessObjectSummary)this.GetValue(JobSummaryProperty); }
            set { this.SetValue(JobSummaryProperty, value); }
        }

        public CheckConsignmentsAndDisassociateShipmentActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Validation method for the properties.
        /// </summary>
        /// <param name="activity">The activity.</param>
        /// <param name="errors">The errors.</param>
        private static void CheckJobSummary(CheckConsignmentsAndDisassociateShipmentActivity activity, ValidationErrorCollection errors)
        {
            // Either a literal value or an ActivityBind satisfies this rule, so the error is added
            // only when both are missing.
            if (activity.JobSummary == null && activity.GetBinding(JobSummaryProperty) == null)
            {
                string propertyName = activity.GetMemberName(x => x.JobSummary);
                // Error number 5001 is created with isWarning false, so it is reported as an
                // error, not a warning.
                ValidationError validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                errors.Add(validationError);
            }
        }

        private class CheckConsignmentsAndDisassociateShipmentActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                CheckConsignmentsAndDisassociateShipmentActivity activity = obj as CheckConsignmentsAndDisassociateShipmentActivity;

                // An object of the wrong type throws instead of being reported through the
                // returned collection.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (CheckConsignmentsAndDisassociateShipmentActivity)));

                var val = base.ValidateProperties(manager, obj);

                // JobSummary is checked only when the activity sits inside a parent, so an unset
                // JobSummary on a root activity designed on its own goes unreported.
                if (activity.Parent != null)
                {
                    CheckJobSummary(activity, val);
                }

                return val;
            }
        }
    }
}
