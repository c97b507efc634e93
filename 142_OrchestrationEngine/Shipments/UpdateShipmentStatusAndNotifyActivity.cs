using System;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments
{
    [ActivityValidator(typeof(UpdateShipmentStatusAndNotifyActivityValidator))]
    public class UpdateShipmentStatusAndNotifyActivity : SequenceActivity
    {
        private UpdateStatusForShipmentActivity UpdateShipmentStatus;
        private PublishGlobalNotificationActivity PublishShipmentStatusUpdated;

        public static readonly DependencyProperty ShipmentSummaryProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdateShipmentStatusAndNotifyActivity>(x => x.ShipmentSummary),
            typeof(BusinessObjectSummary),
            typeof(UpdateShipmentStatusAndNotifyActivity));

        public static readonly DependencyProperty ShipmentStatusProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdateShipmentStatusAndNotifyActivity>(x => x.ShipmentStatus),
            typeof(ShipmentStateEnum),
            typeof(UpdateShipmentStatusAndNotifyActivity));

        public static readonly DependencyProperty EventNameProperty = DependencyProperty.Register(
            Utilities.GetMemberName<UpdateShipmentStatusAndNotifyActivity>(x => x.EventName),
            typeof(string),
            typeof(UpdateShipmentStatusAndNotifyActivity));

        public UpdateShipmentStatusAndNotifyActivity()
        {
            InitializeComponent();
        }

        public BusinessObjectSummary ShipmentSummary
        {
            get { return (BusinessObjectSummary)GetValue(ShipmentSummaryProperty); }
            set { SetValue(ShipmentSummaryProperty, value); }
        }

        public ShipmentStateEnum ShipmentStatus
        {
            get { return (ShipmentStateEnum)GetValue(ShipmentStatusProperty); }
            set { SetValue(ShipmentStatusProperty, value); }
        }

        public string EventName
        {
            get { return (string)GetValue(EventNameProperty); }
            set { SetValue(EventNameProperty, value); }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind activitybind1 = new ActivityBind();
            ActivityBind activitybind2 = new ActivityBind();
            ActivityBind activitybind3 = new ActivityBind();
            ActivityBind activitybind4 = new ActivityBind();
            this.PublishShipmentStatusUpdated = new PublishGlobalNotificationActivity();
            this.UpdateShipmentStatus = new UpdateStatusForShipmentActivity();
            //
            // PublishShipmentStatusUpdated
            //
            activitybind1.Name = "UpdateShipmentStatusAndNotifyActivity";
            activitybind1.Path = "ShipmentSummary";
            activitybind2.Name = "UpdateShipmentStatusAndNotifyActivity";
            activitybind2.Path = "EventName";
            this.PublishShipmentStatusUpdated.Name = "PublishShipmentStatusUpdated";
            this.PublishShipmentStatusUpdated.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind1);
            this.PublishShipmentStatusUpdated.SetBinding(PublishGlobalNotificationActivity.EventNameProperty, activitybind2);
            //
            // UpdateShipmentStatus
            //
            activitybind3.Name = "UpdateShipmentStatusAndNotifyActivity";
            activitybind3.Path = "ShipmentSummary.Id";
            this.UpdateShipmentStatus.Name = "UpdateShipmentStatus";
            activitybind4.Name = "UpdateShipmentStatusAndNotifyActivity";
            activitybind4.Path = "ShipmentStatus";
            this.UpdateShipmentStatus.SetBinding(UpdateStatusForShipmentActivity.BusinessObjectIdProperty, activitybind3);
            this.UpdateShipmentStatus.SetBinding(UpdateStatusForShipmentActivity.ShipmentStatusProperty, activitybind4);
            //
            // UpdateShipmentStatusAndNotifyActivity
            //
            this.Activities.Add(this.UpdateShipmentStatus);
            this.Activities.Add(this.PublishShipmentStatusUpdated);
            this.Name = "UpdateShipmentStatusAndNotifyActivity";
            this.CanModifyActivities = false;
        }

        private class UpdateShipmentStatusAndNotifyActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                UpdateShipmentStatusAndNotifyActivity activity = obj as UpdateShipmentStatusAndNotifyActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateShipmentStatusAndNotifyActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckShipmentSummary(activity, errors);
                    CheckShipmentStatus(activity, errors);
                    CheckEventName(activity, errors);
                }

                return errors;
            }

            private static void CheckShipmentSummary(UpdateShipmentStatusAndNotifyActivity activity, ValidationErrorCollection errors)
            {
                if (activity.ShipmentSummary == null && activity.GetBinding(UpdateShipmentStatusAndNotifyActivity.ShipmentSummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.ShipmentSummary);
                    errors.Add(new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName));
                }
            }

            private static void CheckShipmentStatus(UpdateShipmentStatusAndNotifyActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(UpdateShipmentStatusAndNotifyActivity.ShipmentStatusProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.ShipmentStatus);
                    errors.Add(new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName));
                }
            }

            private static void CheckEventName(UpdateShipmentStatusAndNotifyActivity activity, ValidationErrorCollection errors)
            {
                if (activity.EventName == null && activity.GetBinding(UpdateShipmentStatusAndNotifyActivity.EventNameProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.EventName);
                    errors.Add(new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName));
                }
            }
        }
    }
}
