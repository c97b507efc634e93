using System;
using System.CodeDom;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;

using System.ComponentModel;

using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

using SharedBusinessObjects = CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations {
    /// <summary> UpdateStatusOnAllShipmentsAndNotifyActivity </summary>
    [ActivityValidator(typeof(UpdateStatusOnAllShipmentsAndNotifyActivity.UpdateStatusOnAllShipmentsAndNotifyActivityValidator))]
    public class UpdateStatusOnAllShipmentsAndNotifyActivity : SequenceActivity {
        /// <summary>   The consolidation id property </summary>
        public static readonly DependencyProperty ConsolidationIdProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateStatusOnAllShipmentsAndNotifyActivity>(x => x.ConsolidationId), typeof(Guid), typeof(UpdateStatusOnAllShipmentsAndNotifyActivity));
        /// <summary>   The shipment status property </summary>
        public static readonly DependencyProperty ShipmentStatusProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateStatusOnAllShipmentsAndNotifyActivity>(x => x.ShipmentStatus), typeof(ShipmentStateEnum), typeof(UpdateStatusOnAllShipmentsAndNotifyActivity));
        /// <summary>   The event name property </summary>
        public static readonly DependencyProperty EventNameProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateStatusOnAllShipmentsAndNotifyActivity>(x => x.EventName), typeof(string), typeof(UpdateStatusOnAllShipmentsAndNotifyActivity));
        
        /// <summary>   Index of the shipment record </summary>
        private Int32 m_ShipmentRecordIndex = 0;

        /// <summary> Gets or sets the consolidation id </summary>
        public Guid ConsolidationId {
            get { return (Guid)GetValue(ConsolidationIdProperty); }
            set { SetValue(ConsolidationIdProperty, value); }
        }

        /// <summary> Gets or sets the state of the shipment </summary>
        public ShipmentStateEnum ShipmentStatus {
            get { return (ShipmentStateEnum)GetValue(ShipmentStatusProperty); }
            set { SetValue(ShipmentStatusProperty, value); }
        }

        /// <summary> Gets or sets the name of the event </summary>
        public string EventName {
            get { return (string)GetValue(EventNameProperty); }
            set { SetValue(EventNameProperty, value); }
        }

        /// <summary>   The business object summary for the current shipment being updated </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private SharedBusinessObjects.BusinessObjectSummary m_CurrentShipmentSummary;
        /// <summary> Gets the current shipment summary </summary>
        public SharedBusinessObjects.BusinessObjectSummary CurrentShipmentSummary {
            get { return m_CurrentShipmentSummary; }
            private set { m_CurrentShipmentSummary = value; }
        }

        /// <summary>   Default constructor </summary>
        public UpdateStatusOnAllShipmentsAndNotifyActivity() {
            InitializeComponent();
        }

        /// <summary>   Shipment needs updating </summary>
        private void ShipmentNeedsUpdating(object sender, ConditionalEventArgs e) {
            e.Result = ProcessNextShipment();
        }

        /// <summary>   Process the next shipment </summary>
        private bool ProcessNextShipment() {
            bool retVal;

            if (m_ShipmentRecordIndex == GetShipmentsAssociatedToConsolidation.ShipmentRecords.Length) {
                retVal = false;
            } else {
                CurrentShipmentSummary = SharedBusinessObjects.BusinessObjectSummary.Create(GetShipmentsAssociatedToConsolidation.ShipmentRecords[m_ShipmentRecordIndex], typeof(SharedBusinessObjects.Shipment));
                m_ShipmentRecordIndex++;
                retVal = true;
            }

            return retVal;
        }
        
        #region Designer generated code
        
        /// <summary>   Initializes the component </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.CodeCondition codecondition1 = new System.Workflow.Activities.CodeCondition();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            this.UpdateShipmentStatusAndNotify = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.UpdateShipmentStatusAndNotifyActivity();
            this.WhileShipmentsNeedUpdating = new System.Workflow.Activities.WhileActivity();
            this.GetShipmentsAssociatedToConsolidation = new global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.GetShipmentsFromConsolidationActivity();
            this.CreateConsolidationBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.CreateBusinessObjectSummaryFromIdActivity();
            // 
            // activitybind1
            // 
            activitybind1.Name = "UpdateStatusOnAllShipmentsAndNotifyActivity";
            activitybind1.Path = "EventName";
            // 
            // UpdateShipmentStatusAndNotify
            // 
            this.UpdateShipmentStatusAndNotify.Name = "UpdateShipmentStatusAndNotify";
            this.UpdateShipmentStatusAndNotify.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.UpdateShipmentStatusAndNotifyActivity.EventNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.UpdateShipmentStatusAndNotify.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.UpdateShipmentStatusAndNotifyActivity.ShipmentStatusProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            this.UpdateShipmentStatusAndNotify.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.UpdateShipmentStatusAndNotifyActivity.ShipmentSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            // 
            // activitybind2
            // 
            activitybind2.Name = "UpdateStatusOnAllShipmentsAndNotifyActivity";
            activitybind2.Path = "ShipmentStatus";
            // 
            // activitybind3
            // 
            activitybind3.Name = "UpdateStatusOnAllShipmentsAndNotifyActivity";
            activitybind3.Path = "CurrentShipmentSummary";
            // 
            // WhileShipmentsNeedUpdating
            // 
            this.WhileShipmentsNeedUpdating.Activities.Add(this.UpdateShipmentStatusAndNotify);
            codecondition1.Condition += new EventHandler<ConditionalEventArgs>(this.ShipmentNeedsUpdating);
            this.WhileShipmentsNeedUpdating.Condition = codecondition1;
            this.WhileShipmentsNeedUpdating.Name = "WhileShipmentsNeedUpdating";
            // 
            // activitybind4
            // 
            activitybind4.Name = "UpdateStatusOnAllShipmentsAndNotifyActivity";
            activitybind4.Path = "ConsolidationId";
            // 
            // GetShipmentsAssociatedToConsolidation
            // 
            this.GetShipmentsAssociatedToConsolidation.Name = "GetShipmentsAssociatedToConsolidation";
            this.GetShipmentsAssociatedToConsolidation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations.GetShipmentsFromConsolidationActivity.ConsolidationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            activitybind5.Name = "CreateConsolidationBusinessObjectSummary";
            activitybind5.Path = "BusinessObjectSummary";
            // 
            // CreateConsolidationBusinessObjectSummary
            // 
            this.CreateConsolidationBusinessObjectSummary.BusinessObjectType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Consolidation);
            this.CreateConsolidationBusinessObjectSummary.Name = "CreateConsolidationBusinessObjectSummary";
            this.CreateConsolidationBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.CreateBusinessObjectSummaryFromIdActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // UpdateStatusOnAllShipmentsAndNotifyActivity
            // 
            this.Activities.Add(this.CreateConsolidationBusinessObjectSummary);
            this.Activities.Add(this.GetShipmentsAssociatedToConsolidation);
            this.Activities.Add(this.WhileShipmentsNeedUpdating);
            this.Name = "UpdateStatusOnAllShipmentsAndNotifyActivity";
            this.CanModifyActivities = false;

        }
        
        #endregion

        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments.UpdateShipmentStatusAndNotifyActivity UpdateShipmentStatusAndNotify;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.CreateBusinessObjectSummaryFromIdActivity CreateConsolidationBusinessObjectSummary;
        private GetShipmentsFromConsolidationActivity GetShipmentsAssociatedToConsolidation;
        private System.Workflow.Activities.WhileActivity WhileShipmentsNeedUpdating;

        private class UpdateStatusOnAllShipmentsAndNotifyActivityValidator : ActivityValidator {
            /// <summary>   Validate properties </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) {
                UpdateStatusOnAllShipmentsAndNotifyActivity activity = obj as UpdateStatusOnAllShipmentsAndNotifyActivity;
                if (activity == null) { throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),typeof(UpdateStatusOnAllShipmentsAndNotifyActivity))); }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null) { // Only validate when placed inside a parent activity
                    CheckConsolidationId(activity, errors);
                    CheckShipmentStatus(activity, errors);
                    CheckEventName(activity, errors);
                }

                return errors;
            }

            /// <summary>   Check the Consolidation Id </summary>
            private static void CheckConsolidationId(UpdateStatusOnAllShipmentsAndNotifyActivity activity, ValidationErrorCollection errors) {
                if (activity.ConsolidationId == Guid.Empty && activity.GetBinding(ConsolidationIdProperty) == null) {
                    string propertyName = activity.GetMemberName(x => x.ConsolidationId);
                    ValidationError error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            /// <summary>   Check the shipment status </summary>
            private static void CheckShipmentStatus(UpdateStatusOnAllShipmentsAndNotifyActivity activity, ValidationErrorCollection errors) {
                if (activity.ShipmentStatus == default(ShipmentStateEnum) && activity.GetBinding(ShipmentStatusProperty) == null) {
                    string propertyName = activity.GetMemberName(x => x.ShipmentStatus);
                    ValidationError error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            /// <summary>   Check the event name </summary>
            private static void CheckEventName(UpdateStatusOnAllShipmentsAndNotifyActivity activity, ValidationErrorCollection errors) {
                if (activity.EventName == null && activity.GetBinding(EventNameProperty) == null) {
                    string propertyName = activity.GetMemberName(x => x.EventName);
                    ValidationError error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
