/*
 * Windows Workflow activity that builds a new stored text message from a bound Genral message.
 * Execute checks both inputs and opens one persistence manager. It creates a TextMessage and has a
 * translator chosen for the source message fill it, using the gateway name. It then marks the
 * message as received, saves, and publishes a summary through NewTextMessageSummary. A nested
 * validator adds an error for each of the two inputs that is neither set nor bound, but only for
 * activities that have a parent.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages.Translators;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Genral;
using CYRETIX.Sequoia.Common.Resources;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
    [ActivityValidator(typeof(CreateNewTextMessageFromGenralMessageActivity.CreateNewTextMessageFromGenralMessageActivityValidator))]
    public class CreateNewTextMessageFromGenralMessageActivity : Activity
	{
		/// <summary>
		/// Registered as a dependency property so the gateway name can come from a binding;
		/// CheckGatewayName accepts either a value or a binding found through GetBinding.
		/// </summary>
		public static readonly DependencyProperty GatewayNameProperty =
			DependencyProperty.Register(Utilities.GetMemberName<CreateNewTextMessageFromGenralMessageActivity>(activity => activity.GatewayName), typeof(string), typeof(CreateNewTextMessageFromGenralMessageActivity));

		public string GatewayName
		{
			get
            {
                return (string)GetValue(GatewayNameProperty);
            }

			set
            {
                SetValue(GatewayNameProperty, value);
            }
        }

		/// <summary>
		/// Dependency property for the same reason as GatewayNameProperty; CheckSourceGenralMessage
		/// accepts either a direct value or a binding.
		/// </summary>
		public static readonly DependencyProperty SourceGenralMessageProperty =
			DependencyProperty.Register(Utilities.GetMemberName<CreateNewTextMessageFromGenralMessageActivity>(activity => activity.SourceGenralMessage), typeof(GenralMessage), typeof(CreateNewTextMessageFromGenralMessageActivity));

		public GenralMessage SourceGenralMessage
		{
            get
            {
                return (GenralMessage)GetValue(SourceGenralMessageProperty);
            }

            set
            {
                SetValue(SourceGenralMessageProperty, value);
            }
        }

        /// <summary>
        /// Plain field rather than a dependency property; only Execute assigns it, so the summary
        /// is null until the activity has run.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BusinessObjectSummary newTextMessageSummary;
        public BusinessObjectSummary NewTextMessageSummary
        {
            get
			{
				return this.newTextMessageSummary;
			}

            private set
			{
				this.newTextMessageSummary = value;
			}
        }

        #region Constructors

        public CreateNewTextMessageFromGenralMessageActivity()
		{
			InitializeComponent();
		}
        #endregion

        #region Methods

        /// <summary>
        /// Does all its work synchronously and returns Closed, so the workflow continues straight
        /// after this call.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // The validator only checks that a value is set or bound, and a binding can still
            // resolve to null at run time, so the inputs are checked again here.
            Guard.Check.PropertyNotNullString(GatewayName, this.GetMemberName(activity => activity.GatewayName));
            Guard.Check.PropertyNotNull(SourceGenralMessage, this.GetMemberName(activity => activity.SourceGenralMessage));

            // The same manager is used to create the message, look up its status and save, so the
            // single SaveChanges call writes all of them.
            var manager = new PersistenceManagerFactory().CreatePersistenceManager();

            var newTextMessage = TextMessage.Create(manager);

            var translatorFactory = new MessageFacadeFactory();
            // The translator is picked from the source message instance and writes its content
            // into newTextMessage under the given gateway name.
            var messageTranslator = translatorFactory.Get(SourceGenralMessage);
            messageTranslator.Translate(GatewayName, newTextMessage);

            // The status is set after translation and before SaveChanges, so the saved record
            // already carries the received status without a second save.
            newTextMessage.MessageStatus = TextMessageStatus.MessageReceived(manager);
            manager.SaveChanges();
            // The summary is built after the save, from the saved message.
            NewTextMessageSummary = BusinessObjectSummary.Create(newTextMessage);

            return ActivityExecutionStatus.Closed;
        }
        #endregion

        #region Private Class CreateNewTextMessageFromGenralMessageActivityValidator

        private class CreateNewTextMessageFromGenralMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CreateNewTextMessageFromGenralMessageActivity;
                // Any other activity type is a programming error, so it throws instead of
                // reporting a validation error.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CreateNewTextMessageFromGenralMessageActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Property checks run only when the activity has a parent, so an activity
                // validated on its own as a root reports no missing inputs.
                if (activity.Parent != null)
                {
                    CreateNewTextMessageFromGenralMessageActivity.CheckGatewayName(activity, errors);
                    CreateNewTextMessageFromGenralMessageActivity.CheckSourceGenralMessage(activity, errors);
                }

                return errors;
            }
        }
        #endregion

        #region WF Checkers
        private static void CheckGatewayName(CreateNewTextMessageFromGenralMessageActivity activity, ValidationErrorCollection errors)
        {
            // Either a non-null value or a binding is enough to pass. The false argument below
            // marks the result as an error rather than a warning.
            if (activity.GatewayName == null && activity.GetBinding(GatewayNameProperty) == null)
            {
                string message = activity.GetMemberName(x => x.GatewayName);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, message), (int)WorkflowErrorNumber.PropertyNotSetAndNotBound, false, message);
                errors.Add(error);
            }
        }

        private static void CheckSourceGenralMessage(CreateNewTextMessageFromGenralMessageActivity activity, ValidationErrorCollection errors)
        {
            // Same rule as CheckGatewayName: an error only when the message is neither set nor
            // bound.
            if (activity.SourceGenralMessage == null && activity.GetBinding(SourceGenralMessageProperty) == null)
            {
                string message = activity.GetMemberName(x => x.SourceGenralMessage);
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, message), (int)WorkflowErrorNumber.PropertyNotSetAndNotBound, false, message);
                errors.Add(error);
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "CreateNewTextMessageFromGenralMessageActivity";
        }
        #endregion
    }
}
