/*
 * A Windows Workflow activity that fills an EDI message with data from the business object behind
 * a summary. Execute checks that both properties are set and asks a factory for a populator
 * matching the message and the summary, failing if there is none. It then loads the business
 * object through a new persistence manager and hands the object and the message to the populator,
 * all in one synchronous step. A nested validator, attached by attribute, adds an error for each
 * of the two properties that is not bound while the activity has a parent.
 */
using System;
using System.CodeDom;
using System.Workflow.ComponentModel;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Populators;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using PostSharp.Aspects;
using System.Workflow.ComponentModel.Compiler;
using Utilities = CYRETIX.Common.Utilities;
using CYRETIX.Sequoia.Common.Resources;
using BO = CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{   
    /// <summary>
    /// Ties design-time validation to the nested validator class below, which checks property
    /// bindings.
    /// </summary>
    [ActivityValidator(typeof(PopulateMessageFromBusinessObjectSummaryActivityValidator))]
    public class PopulateMessageFromBusinessObjectSummaryActivity : Activity
    {
        /// <summary>
        /// The property is registered under the name taken from the property expression, so
        /// renaming the property keeps the registration in step.
        /// </summary>
        public static readonly DependencyProperty NewMessageProperty
            = DependencyProperty.Register(
                Utilities.GetMemberName<PopulateMessageFromBusinessObjectSummaryActivity>(activity => activity.NewMessage),
                typeof(IEdiMessage),
                typeof(PopulateMessageFromBusinessObjectSummaryActivity));

        [ValidationOption(ValidationOption.Required)]
        public virtual IEdiMessage NewMessage
        {
            get { return (IEdiMessage) GetValue(NewMessageProperty); }
            set { SetValue(NewMessageProperty, value); }
        }

        public static readonly DependencyProperty MessageInformationSourceProperty
              = DependencyProperty.Register(
                  Utilities.GetMemberName<PopulateMessageFromBusinessObjectSummaryActivity>(activity => activity.MessageInformationSource),
                  typeof(BusinessObjectSummary),
                  typeof(PopulateMessageFromBusinessObjectSummaryActivity));

        [ValidationOption(ValidationOption.Required)]
        public virtual BusinessObjectSummary MessageInformationSource
        {
            get { return (BusinessObjectSummary)GetValue(MessageInformationSourceProperty); }
            set { SetValue(MessageInformationSourceProperty, value); }
        }

        public PopulateMessageFromBusinessObjectSummaryActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns Closed straight away, so the runtime treats the activity as finished once
        /// population returns. An exception from the null checks, the factory lookup or the
        /// populator ends execution before Closed is returned.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(MessageInformationSource, this.GetMemberName(x => x.MessageInformationSource));
            Check.PropertyNotNull(NewMessage, this.GetMemberName(x => x.NewMessage));

            // The factory picks a populator from both the message and the summary. A null result
            // means that no populator handles this pairing.
            IMessagePopulator populator = new MessagePopulatorFactory().GetMessagePopulator(NewMessage, MessageInformationSource);

            if (populator == null)
                throw new OrchestrationEngineException(string.Format(WorkflowStringResources.CanNotFindAPopulatorForMessageOfTypeX, NewMessage.GetType()));

            PopulateMessage(populator);

            return ActivityExecutionStatus.Closed;
        }

        private void PopulateMessage(IMessagePopulator populator)
        {
            // A fresh persistence manager is created on every execution and is used only to
            // resolve the summary into its business object.
            var manager = new PersistenceManagerFactory().CreatePersistenceManager();

            CYRETIXBusinessObject businessObject = MessageInformationSource.GetBusinessObject(manager);

            // Nothing comes back from this method, so any output reaches the workflow only through
            // changes the populator makes to NewMessage.
            populator.PopulateMessage(NewMessage, businessObject);
        }

        private void InitializeComponent()
        {
            this.Name = "PopulateMessageFromBusinessObjectSummaryActivity";
        }

        private class PopulateMessageFromBusinessObjectSummaryActivityValidator : ActivityValidator
        {
            /// <summary>
            /// A wrong object type is thrown as an exception rather than reported as a validation
            /// error. Errors from the base validator come first, and the binding errors are
            /// appended after them.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                PopulateMessageFromBusinessObjectSummaryActivity activity = obj as PopulateMessageFromBusinessObjectSummaryActivity;
                if (null == activity)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PopulateMessageFromBusinessObjectSummaryActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Binding checks run only when the activity sits inside a parent, so an activity
                // validated on its own, with no parent, skips them.
                if (activity.Parent != null)
                {
                    CheckNewMessage(activity, errors);
                    CheckMessageInformationSource(activity, errors);
                }

                return errors;
            }

            private static void CheckNewMessage(PopulateMessageFromBusinessObjectSummaryActivity activity, ValidationErrorCollection errors)
            {
                // A null binding means the property is either set directly or left empty; in both
                // cases error 5001 is added as an error, not a warning, and names the property.
                if (activity.GetBinding(PopulateMessageFromBusinessObjectSummaryActivity.NewMessageProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.NewMessage);
                    ValidationError message = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001, false, propertyName);
                    errors.Add(message);
                }
            }

            private static void CheckMessageInformationSource(PopulateMessageFromBusinessObjectSummaryActivity activity, ValidationErrorCollection errors)
            {
                // Applies the same binding rule and error number 5001 as CheckNewMessage, here for
                // the summary property.
                if (activity.GetBinding(PopulateMessageFromBusinessObjectSummaryActivity.MessageInformationSourceProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.MessageInformationSource);
                    ValidationError message = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001, false, propertyName);
                    errors.Add(message);
                }
            }
        }
    }
}
