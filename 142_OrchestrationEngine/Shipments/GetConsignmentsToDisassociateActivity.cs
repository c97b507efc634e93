/*
 * Runs as a sequence that first gets the job header keys for a shipment and then dissociates and
 * updates each job in turn. GetConsignmentsFromShipment reads the bound ShipmentSummary and
 * exposes the keys through JobHeaderPrimaryKeys. A while loop then calls ProcessNextRecord before
 * each pass, and that method copies the next key into CurrentJobHeaderId. That property is bound
 * to the JobId of DissociateAndUpdateJob. The nested validator reports an error when
 * ShipmentSummary is neither set nor bound.
 */
using System;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Activities;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments
{
    [ActivityValidator(typeof(GetConsignmentsToDisassociateActivityValidator))]
    public class GetConsignmentsToDisassociateActivity : SequenceActivity
    {
        /// <summary>
        /// Registered under the property's own name so the "ShipmentSummary" binding path and the
        /// validator's GetBinding lookup both find this property.
        /// </summary>
        public static readonly DependencyProperty ShipmentSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetConsignmentsToDisassociateActivity>(x => x.ShipmentSummary), typeof(BusinessObjectSummary), typeof(GetConsignmentsToDisassociateActivity));
        public BusinessObjectSummary ShipmentSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(ShipmentSummaryProperty);
            }

            set
            {
                SetValue(ShipmentSummaryProperty, value);
            }
        }

        /// <summary>
        /// Index of the next key to hand out; it starts at zero and only ProcessNextRecord advances
        /// it.
        /// </summary>
        private int m_JobHeaderIndex;
        /// <summary>
        /// Each loop pass sets this before DissociateAndUpdateJob runs, through the binding path
        /// "CurrentJobHeaderId".
        /// </summary>
        public Guid CurrentJobHeaderId
        {
            get;
            private set;
        }
        /// <summary>
        /// Reads the child's keys on every access, so it sees whatever GetConsignmentsFromShipment
        /// produced when it ran earlier in the sequence.
        /// </summary>
        public Guid[] JobHeaderPrimaryKeys
        {
            get
            {
                return this.GetConsignmentsFromShipment.JobHeaderPrimaryKeys;
            }
        }

        private DissociateAndUpdateJobActivity DissociateAndUpdateJob;
        private GetConsignmentsFromShipmentActivity GetConsignmentsFromShipment;
        private WhileActivity WhileJobHeaderRequiresUpdating;

        public GetConsignmentsToDisassociateActivity()
        {
            InitializeComponent();
        }

        #region Workflow Methods

        /// <summary>
        /// Condition handler for the while loop; the loop body runs again only while this sets
        /// true.
        /// </summary>
        private void JobHeaderNeedsUpdating(object sender, ConditionalEventArgs e)
        {
            e.Result = ProcessNextRecord();
        }

        /// <summary>
        /// With two keys, successive calls return true (first key), true (second key), then false
        /// once the index reaches 2; an empty array returns false at once, so the loop body never
        /// runs.
        /// </summary>
        private bool ProcessNextRecord()
        {
            if (this.m_JobHeaderIndex == this.JobHeaderPrimaryKeys.Length)
                return false;

            this.CurrentJobHeaderId = this.JobHeaderPrimaryKeys[this.m_JobHeaderIndex];
            this.m_JobHeaderIndex++;
            return true;
        }
        #endregion  

        #region Designer

        /// <summary>
        /// GetConsignmentsFromShipment is added before the while loop, so the keys exist when the
        /// condition is first evaluated.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind jobIdBind = new ActivityBind();
            CodeCondition jobHeaderCondition = new CodeCondition();
            ActivityBind shipmentSummaryBind = new ActivityBind();
            this.DissociateAndUpdateJob = new DissociateAndUpdateJobActivity();
            this.WhileJobHeaderRequiresUpdating = new WhileActivity();
            this.GetConsignmentsFromShipment = new GetConsignmentsFromShipmentActivity();
            // 
            // DissociateAndUpdateJob
            // 
            jobIdBind.Name = "GetConsignmentsToDisassociateActivity";
            jobIdBind.Path = "CurrentJobHeaderId";
            this.DissociateAndUpdateJob.Name = "DissociateAndUpdateJob";
            this.DissociateAndUpdateJob.SetBinding(DissociateAndUpdateJobActivity.JobIdProperty, jobIdBind);
            // 
            // WhileJobHeaderRequiresUpdating
            // 
            this.WhileJobHeaderRequiresUpdating.Activities.Add(this.DissociateAndUpdateJob);
            jobHeaderCondition.Condition += new EventHandler<ConditionalEventArgs>(this.JobHeaderNeedsUpdating);
            this.WhileJobHeaderRequiresUpdating.Condition = jobHeaderCondition;
            this.WhileJobHeaderRequiresUpdating.Name = "WhileJobHeaderRequiresUpdating";
            // 
            // GetConsignmentsFromShipment
            // 
            this.GetConsignmentsFromShipment.Name = "GetConsignmentsFromShipment";
            shipmentSummaryBind.Name = "GetConsignmentsToDisassociateActivity";
            shipmentSummaryBind.Path = "ShipmentSummary";
            this.GetConsignmentsFromShipment.SetBinding(GetConsignmentsFromShipmentActivity.ShipmentSummaryProperty, shipmentSummaryBind);
            // 
            // GetConsignmentsToDisassociateActivity
            // 
            this.Activities.Add(this.GetConsignmentsFromShipment);
            this.Activities.Add(this.WhileJobHeaderRequiresUpdating);
            this.Name = "GetConsignmentsToDisassociateActivity";
            this.CanModifyActivities = false;
        }
        #endregion

        #region Validator
        private class GetConsignmentsToDisassociateActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetConsignmentsToDisassociateActivity;
                //throw an exception as this is a programming level error
                if (activity == null)
                    throw new InvalidOperationException(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetConsignmentsToDisassociateActivity)));

                // The base validation errors come first, and the shipment check appends to that
                // same collection.
                var validationErrors = base.ValidateProperties(manager, obj);

                //during runtime, we're only interested in the child activities of the composite activity (and not the activity itself)
                if (activity.Parent != null)
                {
                    CheckShipmentSummary(activity, validationErrors);
                }

                return validationErrors;
            }

            /// <summary>
            /// The error is passed as false for the warning flag, so it counts as an error and
            /// names the ShipmentSummary member.
            /// </summary>
            private static void CheckShipmentSummary(GetConsignmentsToDisassociateActivity activity, ValidationErrorCollection errors)
            {
                if (activity.ShipmentSummary == null && activity.GetBinding(GetConsignmentsToDisassociateActivity.ShipmentSummaryProperty) == null)
                {
                    var member = activity.GetMemberName(x => x.ShipmentSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, member), 5001, false, member);
                    errors.Add(error);
                }
            }
        }
        #endregion
    }
}
