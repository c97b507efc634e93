/*
 * Builds a two-step workflow sequence: it first creates a new EDI message addressed to a
 * destination process, then logs that message as outgoing. InitializeComponent wires the two
 * children with activity bindings. Values flow from this activity's dependency properties into the
 * children, and from the first child's output into the second, when the workflow runs. NewMessage
 * and NewMessageLog pass the children's results on to the enclosing workflow. A nested validator
 * requires DestinationProcessUri to be set or bound whenever the activity sits inside a parent.
 */
using System;
using System.CodeDom;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages {
    [ActivityValidator(typeof(CreateNewMessageAndLogActivity.CreateNewMessageAndLogActivityValidator))]
    public class CreateNewMessageAndLogActivity : SequenceActivity
    {
        #region Constructors

        public CreateNewMessageAndLogActivity()
        {
            InitializeComponent();
        }
        #endregion

        #region Dependency Properties

        public static readonly DependencyProperty EntityIdProperty =
            DependencyProperty.Register(Utilities.GetMemberName<CreateNewMessageAndLogActivity>(x => x.EntityId), typeof (Guid), typeof (CreateNewMessageAndLogActivity));

        [ValidationOption(ValidationOption.Optional)]
        public Guid EntityId
        {
            get { return (Guid) GetValue(EntityIdProperty); }
            set { SetValue(EntityIdProperty, value); }
        }

        public static readonly DependencyProperty EntitySummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<CreateNewMessageAndLogActivity>(x => x.EntitySummary), typeof (BusinessObjectSummary), typeof (CreateNewMessageAndLogActivity));

        [ValidationOption(ValidationOption.Optional)]
        public BusinessObjectSummary EntitySummary
        {
            get { return (BusinessObjectSummary) GetValue(EntitySummaryProperty); }
            set { SetValue(EntitySummaryProperty, value); }
        }

        public static readonly DependencyProperty DestinationProcessUriProperty =
            DependencyProperty.Register(Utilities.GetMemberName<CreateNewMessageAndLogActivity>(x => x.DestinationProcessUri), typeof (ProcessUri), typeof (CreateNewMessageAndLogActivity));

        /// <summary>
        /// Required because the message-creating child gets its destination only through this
        /// property. The validator below enforces it.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public ProcessUri DestinationProcessUri
        {
            get { return (ProcessUri) GetValue(DestinationProcessUriProperty); }
            set { SetValue(DestinationProcessUriProperty, value); }
        }

        #region UserId DependencyProperty

        public static readonly DependencyProperty UserIdProperty =
            DependencyProperty.Register(Utilities.GetMemberName<CreateNewMessageAndLogActivity>(x => x.UserId), typeof (Guid), typeof (CreateNewMessageAndLogActivity));

        [ValidationOption(ValidationOption.Optional)]
        public Guid UserId
        {
            get { return (Guid) GetValue(UserIdProperty); }
            set { SetValue(UserIdProperty, value); }
        }
        #endregion
        #endregion

        /// <summary>
        /// Reads straight from the first child, so it reflects that child's current value. It
        /// starts as the null assigned in InitializeComponent.
        /// </summary>
        public IEdiMessage NewMessage
        {
            get { return InstantiateNewEdiMessage.NewMessage; }
        }

        /// <summary>
        /// Comes from the logging child, so it is meaningful only after the second step has run.
        /// </summary>
        public BusinessObjectSummary NewMessageLog
        {
            get { return CreateOutgoingMessageLog.CreatedMessageLog; }
        }

        /// <summary>
        /// The order of the Activities.Add calls sets the execution order. The log child reads the
        /// message child's NewMessage and DestinationProcessUri through bindings, so reversing the
        /// order would have it read NewMessage before the message is created. CanModifyActivities
        /// must be true while children are added and is turned off afterwards.
        /// </summary>
        [DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
			System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
			CreateOutgoingMessageLog  = new LogOutgoingMessageActivity();
			InstantiateNewEdiMessage = new CreateNewEdiMessageActivity();
			activitybind1.Name = "InstantiateNewEdiMessage";
			activitybind1.Path = "NewMessage";
            activitybind2.Name = "CreateNewMessageAndLogActivity";
            activitybind2.Path = "EntityId";
            activitybind3.Name = "CreateNewMessageAndLogActivity";
            activitybind3.Path = "EntitySummary";
			CreateOutgoingMessageLog.Name = "CreateOutgoingMessageLog";
			activitybind4.Name = "InstantiateNewEdiMessage";
            activitybind4.Path = "DestinationProcessUri";
            activitybind5.Name = "CreateNewMessageAndLogActivity";
            activitybind5.Path = "UserId";
			CreateOutgoingMessageLog.SetBinding(LogOutgoingMessageActivity.EdiMessageToLogProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            CreateOutgoingMessageLog.SetBinding(LogOutgoingMessageActivity.EntityIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            CreateOutgoingMessageLog.SetBinding(LogOutgoingMessageActivity.ProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            CreateOutgoingMessageLog.SetBinding(LogOutgoingMessageActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            CreateOutgoingMessageLog.SetBinding(LogOutgoingMessageActivity.EntitySummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            activitybind6.Name = "CreateNewMessageAndLogActivity";
            activitybind6.Path = "DestinationProcessUri";
            InstantiateNewEdiMessage.Name = "InstantiateNewEdiMessage";
            InstantiateNewEdiMessage.NewMessage = null;
            InstantiateNewEdiMessage.SetBinding(CreateNewEdiMessageActivity.DestinationProcessUriProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            this.Activities.Add(InstantiateNewEdiMessage);
            this.Activities.Add(CreateOutgoingMessageLog);
            this.Name = "CreateNewMessageAndLogActivity";
			this.CanModifyActivities = false;
		}

        /// <summary>
        /// Bindings locate these children by the Name strings assigned in InitializeComponent, not
        /// by these field names.
        /// </summary>
        private LogOutgoingMessageActivity CreateOutgoingMessageLog;
        private CreateNewEdiMessageActivity InstantiateNewEdiMessage;

        #region CreateNewMessageAndLogActivityValidator

        private sealed class CreateNewMessageAndLogActivityValidator : ActivityValidator
        {
            #region Overrides of ActivityValidator

            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CreateNewMessageAndLogActivity;
                // A validator attached to any other type throws instead of reporting validation
                // errors.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                                                      typeof(CreateNewMessageAndLogActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // The destination check is skipped when the activity has no parent. Only instances
                // placed inside another activity must supply a destination.
                if (activity.Parent != null) CheckDestinationProcessUri(activity, errors);

                return errors;
            }

            private static void CheckDestinationProcessUri(CreateNewMessageAndLogActivity activity, ValidationErrorCollection errors)
            {
                // A binding satisfies the rule even when the current value is null, since a bound
                // value is resolved only at run time.
                if (activity.DestinationProcessUri == null && (activity.GetBinding(DestinationProcessUriProperty) == null))
                {
                    string name = activity.GetMemberName(x => x.DestinationProcessUri);
                    // Reported as error number 5001, not as a warning, and tagged with the
                    // property's name.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);
                    errors.Add(error);
                }
            }
            #endregion
        }
        #endregion
    }
}
