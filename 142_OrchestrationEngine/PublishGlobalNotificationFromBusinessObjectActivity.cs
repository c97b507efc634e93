/*
 * Runs two child activities in sequence: CreateBusinessObjectSummary builds a summary from
 * BusinessObject, and PublishGlobalNotification sends that summary under EventName. The children
 * are wired by ActivityBind objects built in InitializeComponent, not by code at execution time.
 * The summary child's BusinessObject binds to this activity's BusinessObject. The publisher's
 * ContentToSend binds to the summary child's BusinessObjectSummary, and its EventName binds to
 * this activity's EventName. A nested validator checks that both properties are set or bound once
 * the activity has a parent.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using System.Workflow.ComponentModel;
using CYRETIX.Common;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Activities;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    [ActivityValidator(typeof(PublishGlobalNotificationFromBusinessObjectValidator))]
    public class PublishGlobalNotificationFromBusinessObjectActivity : SequenceActivity
    {
        /// <summary>
        /// Never read in this class's own code; it reaches the summary child only through
        /// activitybind3.
        /// </summary>
        public static DependencyProperty BusinessObjectProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<PublishGlobalNotificationFromBusinessObjectActivity>(x => x.BusinessObject),
                typeof (CYRETIXBusinessObject), typeof (PublishGlobalNotificationFromBusinessObjectActivity));
        [ValidationOption(ValidationOption.Required)]
        public CYRETIXBusinessObject BusinessObject
        {
            get { return (CYRETIXBusinessObject)GetValue(BusinessObjectProperty); }
            set { SetValue(BusinessObjectProperty, value); }
        }

        public static readonly DependencyProperty EventNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PublishGlobalNotificationFromBusinessObjectActivity>(x => x.EventName),
                                        typeof(string), typeof(PublishGlobalNotificationFromBusinessObjectActivity));

        [ValidationOption(ValidationOption.Required)]
        public string EventName
        {
            get { return (string)GetValue(EventNameProperty); }
            set { SetValue(EventNameProperty, value); }
        }

        #region Activity Code Generated
        /// <summary>
        /// Assigned in InitializeComponent. Each bind finds a child by the Name it is given there,
        /// not by this field.
        /// </summary>
        private CreateBusinessObjectSummaryActivity CreateBusinessObjectSummary;

        private PublishGlobalNotificationActivity PublishGlobalNotification;

        public PublishGlobalNotificationFromBusinessObjectActivity()
        {
            this.InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            this.PublishGlobalNotification = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity();
            this.CreateBusinessObjectSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.CreateBusinessObjectSummaryActivity();

            activitybind1.Name = "CreateBusinessObjectSummary";
            activitybind1.Path = "BusinessObjectSummary";

            activitybind2.Name = "PublishGlobalNotificationFromBusinessObjectActivity";
            activitybind2.Path = "EventName";

            PublishGlobalNotification.Name = "PublishGlobalNotification";
            PublishGlobalNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            PublishGlobalNotification.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.PublishGlobalNotificationActivity.EventNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));

            activitybind3.Name = "PublishGlobalNotificationFromBusinessObjectActivity";
            activitybind3.Path = "BusinessObject";
            CreateBusinessObjectSummary.BusinessObjectSummary = null;
            CreateBusinessObjectSummary.Name = "CreateBusinessObjectSummary";
            CreateBusinessObjectSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.CreateBusinessObjectSummaryActivity.BusinessObjectProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            this.Activities.Add(this.CreateBusinessObjectSummary);
            this.Activities.Add(this.PublishGlobalNotification);
            this.Name = "PublishGlobalNotificationFromBusinessObjectActivity";
            this.CanModifyActivities = false;

        }

        #endregion

        #region Validator

        private class PublishGlobalNotificationFromBusinessObjectValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var parentActivity = obj as PublishGlobalNotificationFromBusinessObjectActivity;

                // Any object of another type is reported by exception, not as a validation error.
                if (parentActivity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PublishGlobalNotificationFromBusinessObjectActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // Both checks apply only when the activity has a parent, so editing it as its own
                // root does not flag the properties.
                if (parentActivity.Parent != null)
                {
                    CheckBusinessObject(parentActivity, errors);
                    CheckEventName(parentActivity, errors);
                }

                return errors;
            }

            private static void CheckBusinessObject(PublishGlobalNotificationFromBusinessObjectActivity activity, ICollection<ValidationError> errors)
            {
                // Either a value or a binding satisfies this check. For example, an outer workflow
                // that binds BusinessObject leaves it null at design time, but the check still
                // passes.
                if (activity.BusinessObject == null && activity.GetBinding(PublishGlobalNotificationFromBusinessObjectActivity.BusinessObjectProperty) == null)
                {
                    var errorPropertyName = activity.GetMemberName(x => x.BusinessObject);
                    var validationError = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, errorPropertyName), 5001, false, errorPropertyName);
                    errors.Add(validationError);
                }
            }

            private static void CheckEventName(PublishGlobalNotificationFromBusinessObjectActivity activity,
                                               ICollection<ValidationError> errors)
            {
                // The same rule applies to EventName: an empty value passes if the property is
                // bound.
                if (string.IsNullOrEmpty(activity.EventName) &&
                    activity.GetBinding(PublishGlobalNotificationFromBusinessObjectActivity.EventNameProperty) == null)
                {
                    var errorPropertyName =
                        activity.GetMemberName(x => x.EventName);
                    var validationError = new ValidationError(
                        string.Format(Resources.GeneralCannotBeNull, errorPropertyName), 5001, false,
                        errorPropertyName);
                    errors.Add(validationError);
                }
            }
        }
        #endregion

    }
}
