/*
 * Composes two child activities into a sequence that turns a CUSCAR message into an Agent
 * inventory lookup. The outer CuscarMessage is bound into the first child, which extracts the air
 * waybill fields. Those outputs are bound into the second child, which searches for the matching
 * inventory record. The read-only properties forward the children's results, so they are
 * meaningful only after the sequence has finished. The nested validator requires CuscarMessage to
 * be set or bound whenever the activity sits inside a parent.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.Activities;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;
using CYRETIX.Sequoia.BusinessObjectModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cuscar
{
    [ActivityValidator(typeof(RetrieveAgentInventoryFromCuscarMessageActivityValidator))]
    public class RetrieveAgentInventoryFromCuscarMessageActivity
        : SequenceActivity
    {
        /// <summary>
        /// Both children are kept as fields so the result properties can read them after execution;
        /// they are created in InitializeComponent.
        /// </summary>
        private RetrieveAirWaybillDetailsFromCuscarMessageActivity GetAirWaybillDetailsFromCuscarMessage;
        private FindAgentInventoryActivity FindAgentInventory;

        #region Dependency Properties
        public static readonly DependencyProperty CuscarMessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<RetrieveAgentInventoryFromCuscarMessageActivity>(x => x.CuscarMessage),
              typeof (IEdiMessage), typeof (RetrieveAgentInventoryFromCuscarMessageActivity));
        #endregion
        #region Properties
        /// <summary>
        /// Message to be processed.
        /// </summary>
        /// <remarks>
        /// Expects a CUSCAR EDI message.
        /// </remarks>
        public IEdiMessage CuscarMessage
        {
            get { return ((IEdiMessage)(base.GetValue(CuscarMessageProperty))); }
            set { base.SetValue(CuscarMessageProperty, value); }
        }

        /// <summary>
        /// Indicates Agent inventory status
        /// </summary>
        /// <value><c>true</c> if the supplied message matches an existing Agent inventory record in the system.</value>
        public bool AgentInventoryRecordFound
        {
            get { return FindAgentInventory.AgentInventoryFound; }
        }

        /// <summary>
        /// Returns the BusinessObjectSummary for the Agent inventory associated with this CUSCAR message.
        /// </summary>
        public BusinessObjectSummary AgentInventorySummary
        {
            get { return FindAgentInventory.AgentInventorySummary; }
        }

        /// <summary>
        /// Property set by <c>GetAirWaybillDetailsFromCuscarMessage</c> activity to determine required processing for deleted AWB's.
        /// </summary>
        /// <value><c>true</c> when the next activity processing required a record deletion.</value>
        public bool DeleteRecord
        {
            // Comes from the extraction child, not the lookup child, so its value does not depend
            // on whether an inventory record was found.
            get { return GetAirWaybillDetailsFromCuscarMessage.DeleteRecord; }
        }
        #endregion

        public RetrieveAgentInventoryFromCuscarMessageActivity()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Each ActivityBind names its source by the child's Name string and a property path, so
        /// renaming a child or an extracted property breaks the wiring without the C# compiler
        /// noticing. The seven bindings feed NominatedAgent into AgentCode, and Airport, Prefix,
        /// Master, Shed, House and Split into the matching lookup inputs. The order of the
        /// Activities.Add calls fixes the run order: extraction must run first, or the lookup would
        /// read unset values. CanModifyActivities is opened only while the children are added and
        /// is closed again afterwards.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;

            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();

            this.FindAgentInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity();
            this.GetAirWaybillDetailsFromCuscarMessage = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cuscar.RetrieveAirWaybillDetailsFromCuscarMessageActivity();
            // 
            // activitybind2
            // 
            activitybind2.Name = "GetAirWaybillDetailsFromCuscarMessage";
            activitybind2.Path = "NominatedAgent";
            // 
            // activitybind4
            // 
            activitybind4.Name = "GetAirWaybillDetailsFromCuscarMessage";
            activitybind4.Path = "Airport";
            // 
            // activitybind5
            // 
            activitybind5.Name = "GetAirWaybillDetailsFromCuscarMessage";
            activitybind5.Path = "Prefix";
            // 
            // activitybind3
            // 
            activitybind3.Name = "GetAirWaybillDetailsFromCuscarMessage";
            activitybind3.Path = "House";
            // 
            // activitybind6
            // 
            activitybind6.Name = "GetAirWaybillDetailsFromCuscarMessage";
            activitybind6.Path = "Master";
            // 
            // FindAgentInventory
            // 
            this.FindAgentInventory.Name = "FindAgentInventory";
            // 
            // activitybind7
            // 
            activitybind7.Name = "GetAirWaybillDetailsFromCuscarMessage";
            activitybind7.Path = "Shed";
            // 
            // activitybind8
            // 
            activitybind8.Name = "GetAirWaybillDetailsFromCuscarMessage";
            activitybind8.Path = "Split";
            // 
            // activitybind1
            // 
            activitybind1.Name = "RetrieveAgentInventoryFromCuscarMessageActivity";
            activitybind1.Path = "CuscarMessage";
            // 
            // GetAirWaybillDetailsFromCuscarMessage
            // 
            this.GetAirWaybillDetailsFromCuscarMessage.Name = "GetAirWaybillDetailsFromCuscarMessage";
            // 
            // FindAgentInventory
            // 
            this.FindAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.AgentCodeProperty, activitybind2);
            this.FindAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.AirportCodeProperty, activitybind4);
            this.FindAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.AirWaybillPrefixProperty, activitybind5);
            this.FindAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.MasterAirWaybillNumberProperty, activitybind6);
            this.FindAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.ShedCodeProperty, activitybind7);
            this.FindAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.HouseAirWaybillNumberProperty, activitybind3);
            this.FindAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent.FindAgentInventoryActivity.SplitReferenceNumberProperty, activitybind8);
            // 
            // GetAirWaybillDetailsFromCuscarMessage
            // 
            this.GetAirWaybillDetailsFromCuscarMessage.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cuscar.RetrieveAirWaybillDetailsFromCuscarMessageActivity.CuscarMessageProperty, activitybind1);
            // 
            // RetrieveAgentInventoryFromCuscarMessageActivity
            // 
            this.Activities.Add(this.GetAirWaybillDetailsFromCuscarMessage);
            this.Activities.Add(this.FindAgentInventory);
            this.Name = "RetrieveAgentInventoryFromCuscarMessageActivity";
            this.CanModifyActivities = false;
        }

        #region Validator

        private class RetrieveAgentInventoryFromCuscarMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                RetrieveAgentInventoryFromCuscarMessageActivity activity = obj as RetrieveAgentInventoryFromCuscarMessageActivity;
                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                      typeof (RetrieveAgentInventoryFromCuscarMessageActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // The message rule applies only once the activity has a parent. The same check and
                // error number 5001 are used by the nominated agent activity.
                if (activity.Parent != null)
                {
                    CheckCuscarMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckCuscarMessage(RetrieveAgentInventoryFromCuscarMessageActivity activity,
                                                          ValidationErrorCollection errors)
            {
                if (activity.CuscarMessage == null 
                    && activity.GetBinding(RetrieveAgentInventoryFromCuscarMessageActivity.CuscarMessageProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.CuscarMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                                                     propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
        #endregion
    }
}
