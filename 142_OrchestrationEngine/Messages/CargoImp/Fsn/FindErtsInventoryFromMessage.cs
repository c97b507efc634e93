/*
 * Runs as a two-step sequence that turns an incoming CIMFSN EDI message into an ERTS inventory
 * lookup result. The first child reads the message and yields airport, prefix, house, master, shed
 * and split values. Those values feed the second child through activity bindings. After the
 * sequence runs, the found flag and summary are read straight from the second child. A nested
 * validator requires the message property to be set or bound whenever the activity sits inside a
 * parent.
 */
using System;
using System.Linq;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsn
{
    /// <summary>
    /// This activity finds details of an Import Export item from an FSN message 
    /// </summary>
    [ActivityValidator(typeof(FindErtsInventoryFromMessageActivity.FindErtsInventoryFromMessageActivityValidator))]
    public class FindErtsInventoryFromMessageActivity : SequenceActivity
    {
        private RetrieveAirWaybillDetailsFromCimfsnMessageActivity GetAirWaybillDetailsFromCimfsnMessage;
        private FindErtsInventoryActivity FindErtsInventory;

        public FindErtsInventoryFromMessageActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bindings find their source activity by its Name string, so renaming a child means
        /// updating every binding that uses that name. Children run in the order they are added, so
        /// the extractor's outputs are filled in before the lookup reads them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind activitybind1 = new ActivityBind();
            ActivityBind activitybind2 = new ActivityBind();
            ActivityBind activitybind3 = new ActivityBind();
            ActivityBind activitybind4 = new ActivityBind();
            ActivityBind activitybind5 = new ActivityBind();
            ActivityBind activitybind6 = new ActivityBind();
            ActivityBind activitybind7 = new ActivityBind();
            this.FindErtsInventory = new FindErtsInventoryActivity();
            this.GetAirWaybillDetailsFromCimfsnMessage = new RetrieveAirWaybillDetailsFromCimfsnMessageActivity();
            activitybind1.Name = "GetAirWaybillDetailsFromCimfsnMessage";
            activitybind1.Path = "Airport";
            activitybind2.Name = "GetAirWaybillDetailsFromCimfsnMessage";
            activitybind2.Path = "Prefix";
            activitybind3.Name = "GetAirWaybillDetailsFromCimfsnMessage";
            activitybind3.Path = "House";
            activitybind4.Name = "GetAirWaybillDetailsFromCimfsnMessage";
            activitybind4.Path = "Master";
            this.FindErtsInventory.Name = "FindErtsInventory";
            activitybind5.Name = "GetAirWaybillDetailsFromCimfsnMessage";
            activitybind5.Path = "Shed";
            activitybind6.Name = "GetAirWaybillDetailsFromCimfsnMessage";
            activitybind6.Path = "Split";
            this.FindErtsInventory.SetBinding(FindErtsInventoryActivity.AirportCodeProperty, activitybind1);
            this.FindErtsInventory.SetBinding(FindErtsInventoryActivity.AirWaybillPrefixProperty, activitybind2);
            this.FindErtsInventory.SetBinding(FindErtsInventoryActivity.HouseAirWaybillNumberProperty, activitybind3);
            this.FindErtsInventory.SetBinding(FindErtsInventoryActivity.MasterAirWaybillNumberProperty, activitybind4);
            this.FindErtsInventory.SetBinding(FindErtsInventoryActivity.ShedCodeProperty, activitybind5);
            this.FindErtsInventory.SetBinding(FindErtsInventoryActivity.SplitReferenceNumberProperty, activitybind6);
            activitybind7.Name = "FindErtsInventoryFromMessageActivity";
            activitybind7.Path = "CimfsnMessage";
            this.GetAirWaybillDetailsFromCimfsnMessage.Name = "GetAirWaybillDetailsFromCimfsnMessage";
            this.GetAirWaybillDetailsFromCimfsnMessage.SetBinding(RetrieveAirWaybillDetailsFromCimfsnMessageActivity.CimfsnMessageProperty, activitybind7);
            this.Activities.Add(this.GetAirWaybillDetailsFromCimfsnMessage);
            this.Activities.Add(this.FindErtsInventory);
            this.Name = "FindErtsInventoryFromMessageActivity";
            this.CanModifyActivities = false;
        }

        /// <summary>
        /// Registering with the name taken from the lambda keeps the registered name in step with
        /// the CLR property.
        /// </summary>
        public static readonly DependencyProperty CimfsnMessageProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindErtsInventoryFromMessageActivity>(x => x.CimfsnMessage), typeof(IEdiMessage), typeof(FindErtsInventoryFromMessageActivity));
        public IEdiMessage CimfsnMessage
        {
            get
            {
                return (IEdiMessage)GetValue(CimfsnMessageProperty);
            }
            set
            {
                SetValue(CimfsnMessageProperty, value);
            }
        }

        /// <summary>
        /// This is only meaningful after the sequence has executed, because it reads the child's
        /// output directly.
        /// </summary>
        public bool ErtsInventoryRecordFound
        {
            get
            {
                return FindErtsInventory.ErtsInventoryFound;
            }
        }

        public BusinessObjectSummary ErtsInventorySummary
        {
            get
            {
                return FindErtsInventory.ErtsInventorySummary;
            }
        }

        private class FindErtsInventoryFromMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                FindErtsInventoryFromMessageActivity activity = obj as FindErtsInventoryFromMessageActivity;
                // A validator attached to the wrong activity type is a programming error, so it
                // throws instead of adding a validation error.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(FindErtsInventoryFromMessageActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // A standalone definition with no parent is not checked, because the binding is
                // supplied by the enclosing workflow.
                if (activity.Parent != null)
                {
                    CheckCimfsnMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckCimfsnMessage(FindErtsInventoryFromMessageActivity activity, ValidationErrorCollection errors)
            {
                if (activity.CimfsnMessage == null && activity.GetBinding(CimfsnMessageProperty) == null)
                {
                    string propName = activity.GetMemberName(a => a.CimfsnMessage);
                    // The false argument marks this as an error, not a warning.
                    var valError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName), 5001, false, propName);
                    errors.Add(valError);
                }
            }
        }
    }
}
