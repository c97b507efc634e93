/*
 * Runs two child workflow activities in order: the first builds a business object summary from an
 * Id and a type, and the second publishes a global notification whose content is that summary and
 * whose event name is this activity's EventName. The three public properties are dependency
 * properties, so each can be set directly or bound. InitializeComponent creates the children and
 * wires them to these properties with ActivityBind objects that locate a source by activity name
 * and path. A nested validator reports each property that is neither set nor bound, but only when
 * the activity sits inside a parent.
 */
using System;
using System.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities
{
    /// <summary>
    /// Publishes a notification of the given event with the given entity (by Id) as the result.
    /// </summary>
    [ActivityValidator(typeof(PublishGlobalNotificationFromIdActivity.PublishGlobalNotificationFromIdActivityValidator))]
    public class PublishGlobalNotificationFromIdActivity : SequenceActivity
    {
        /// <summary>
        /// The order in which InitializeComponent adds these children to Activities sets the run
        /// order. The summary is built first, so the publisher's ContentToSend binding reads a
        /// filled BusinessObjectSummary.
        /// </summary>
        private CreateBusinessObjectSummaryFromIdActivity CreateBusinessObjectSummaryFromId;
        private PublishGlobalNotificationActivity PublishNotification;

        [Description("BusinessObjectId")]
        [Category("BusinessObjectId Category")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Guid BusinessObjectId
        {
            // The value is stored through the dependency property so that a binding can supply it
            // at run time.
            get { return ((Guid)(base.GetValue(PublishGlobalNotificationFromIdActivity.BusinessObjectIdProperty))); }
            set { base.SetValue(PublishGlobalNotificationFromIdActivity.BusinessObjectIdProperty, value); }
        }

        [Description("BusinessObjectType")]
        [Category("BusinessObjectType Category")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Type BusinessObjectType
        {
            get { return ((Type)(base.GetValue(PublishGlobalNotificationFromIdActivity.BusinessObjectTypeProperty))); }
            set { base.SetValue(PublishGlobalNotificationFromIdActivity.BusinessObjectTypeProperty, value); }
        }

        [Description("EventName")]
        [Category("EventName Category")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public String EventName
        {
            get { return ((String)(base.GetValue(PublishGlobalNotificationFromIdActivity.EventNameProperty))); }
            set { base.SetValue(PublishGlobalNotificationFromIdActivity.EventNameProperty, value); }
        }

        /// <summary>
        /// The constructor only builds the fixed child tree, so every instance starts with the same
        /// two children.
        /// </summary>
        public PublishGlobalNotificationFromIdActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CanModifyActivities is set to true so children can be added, and is set back to false at
        /// the end. The Name strings in the binds must match the Name values assigned below, or the
        /// bindings will not resolve.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            this.PublishNotification = new PublishGlobalNotificationActivity();
            this.CreateBusinessObjectSummaryFromId = new CreateBusinessObjectSummaryFromIdActivity();
            // 
            // PublishNotification
            // 
            activitybind1.Name = "CreateBusinessObjectSummaryFromId";
            activitybind1.Path = "BusinessObjectSummary";
            activitybind2.Name = "PublishGlobalNotificationFromIdActivity";
            activitybind2.Path = "EventName";
            this.PublishNotification.Name = "PublishNotification";
            this.PublishNotification.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.PublishNotification.SetBinding(PublishGlobalNotificationActivity.EventNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // CreateBusinessObjectSummaryFromId
            // 
            activitybind3.Name = "PublishGlobalNotificationFromIdActivity";
            activitybind3.Path = "BusinessObjectId";
            activitybind4.Name = "PublishGlobalNotificationFromIdActivity";
            activitybind4.Path = "BusinessObjectType";
            this.CreateBusinessObjectSummaryFromId.Name = "CreateBusinessObjectSummaryFromId";
            this.CreateBusinessObjectSummaryFromId.SetBinding(CreateBusinessObjectSummaryFromIdActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            this.CreateBusinessObjectSummaryFromId.SetBinding(CreateBusinessObjectSummaryFromIdActivity.BusinessObjectTypeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // PublishGlobalNotificationFromIdActivity
            // 
            this.Activities.Add(this.CreateBusinessObjectSummaryFromId);
            this.Activities.Add(this.PublishNotification);
            this.Name = "PublishGlobalNotificationFromIdActivity";
            this.CanModifyActivities = false;
        }


        /// <summary>
        /// The registered names must match the property names and the bind Paths used in
        /// InitializeComponent.
        /// </summary>
        public static DependencyProperty BusinessObjectIdProperty = DependencyProperty.Register("BusinessObjectId", typeof(System.Guid), typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.PublishGlobalNotificationFromIdActivity));

        public static DependencyProperty BusinessObjectTypeProperty = DependencyProperty.Register("BusinessObjectType", typeof(System.Type), typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.PublishGlobalNotificationFromIdActivity));

        public static DependencyProperty EventNameProperty = DependencyProperty.Register("EventName", typeof(System.String), typeof(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.PublishGlobalNotificationFromIdActivity));

        /// <summary>
        /// Checks only whether each property has a value or a binding. It does not check whether
        /// the values are valid.
        /// </summary>
        private class PublishGlobalNotificationFromIdActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, Object obj)
            {
                // get the activity
                PublishGlobalNotificationFromIdActivity activity = obj as PublishGlobalNotificationFromIdActivity;

                // A wrong object type raises an exception instead of adding a validation error.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PublishGlobalNotificationFromIdActivity)));

                // get base validation result
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // only check when the activity is placed inside a parent
                if (activity.Parent != null)
                {
                    // Each check adds its own error independently, so every missing property is
                    // reported in the same pass.
                    CheckBusinessObjectId(activity, errors);
                    CheckBusinessObjectType(activity, errors);
                    CheckEventName(activity, errors);
                }

                // The collection may contain only the base class results when there is no parent.
                return errors;
            }

            private static void CheckBusinessObjectId(PublishGlobalNotificationFromIdActivity activity, ValidationErrorCollection errors)
            {
                // Guid.Empty counts as missing unless a binding is present. For example, an Id
                // that is left at default and not bound produces error 5001.
                if (activity.BusinessObjectId == Guid.Empty && activity.GetBinding(PublishGlobalNotificationFromIdActivity.BusinessObjectIdProperty) == null)
                {
                    // property name
                    var propertyName = activity.GetMemberName(x => x.BusinessObjectId);

                    // The arguments are the message, error number 5001 (shared by all three
                    // checks), isWarning set to false, and the property name the error is attached
                    // to.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckBusinessObjectType(PublishGlobalNotificationFromIdActivity activity, ValidationErrorCollection errors)
            {
                // A null Type is accepted if the property is bound, because the bound value is
                // only known at run time.
                if (activity.BusinessObjectType == null && activity.GetBinding(PublishGlobalNotificationFromIdActivity.BusinessObjectTypeProperty) == null)
                {
                    // property name
                    var propertyName = activity.GetMemberName(x => x.BusinessObjectType);

                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            // Just check to make sure an event name is supplied
            private static void CheckEventName(PublishGlobalNotificationFromIdActivity activity, ValidationErrorCollection errors)
            {
                // Only null fails this check. An empty string passes.
                if (activity.EventName == null && activity.GetBinding(PublishGlobalNotificationFromIdActivity.EventNameProperty) == null)
                {
                    // property name
                    var propertyName = activity.GetMemberName(x => x.EventName);

                    // The error is built the same way as in the other two checks, so only the
                    // property name differs.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
