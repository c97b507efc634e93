/*
 * Workflow activity that builds an inventory query response from an incoming EDI message. Execute
 * checks the gateway name and source message, then creates a response keyed by the source query
 * id. It asks a factory for a translator suited to the message, lets that translator fill the
 * response, and publishes the result through Response. The nested validator runs when the workflow
 * is validated and reports each input that is neither set nor bound.
 */
using System;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Translators;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    /// <summary>
    /// The attribute attaches the nested validator, so the workflow compiler reports missing inputs
    /// before the activity ever runs.
    /// </summary>
    [ActivityValidator(typeof(CreateInventoryResponseActivity.CreateInventoryResponseActivityValidator))]
    public class CreateInventoryResponseActivity : Activity
    {

        /// <summary>
        /// Inputs are dependency properties so that they can be bound to other activities'
        /// properties; the validator accepts a binding in place of a literal value.
        /// </summary>
        public static readonly DependencyProperty GatewayNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<CreateInventoryResponseActivity>(x => x.GatewayName), typeof(string), typeof(CreateInventoryResponseActivity));

        /// <summary>
        /// Guid is a value type and can never be null, so the validator insists on a binding here.
        /// A literal value alone, including Guid.Empty, still produces an error.
        /// </summary>
        public static readonly DependencyProperty SourceInventoryQueryIdProperty =
            DependencyProperty.Register(Utilities.GetMemberName<CreateInventoryResponseActivity>(x => x.SourceInventoryQueryId), typeof(Guid), typeof(CreateInventoryResponseActivity));

        public static readonly DependencyProperty SourceMessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<CreateInventoryResponseActivity>(x => x.SourceMessage), typeof(IEdiMessage), typeof(CreateInventoryResponseActivity));

        /// <summary>
        /// The result is held in a plain field rather than a dependency property, and only Execute
        /// assigns it.
        /// </summary>
        private InventoryQueryResponse response;


        public CreateInventoryResponseActivity()
        {
            InitializeComponent();
        }

        public string GatewayName
        {
            get
            {
                return (string) GetValue(GatewayNameProperty);
            }
            set
            {
                SetValue(GatewayNameProperty, value);
            }
        }

        public Guid SourceInventoryQueryId
        {
            get
            {
                return (Guid) GetValue(SourceInventoryQueryIdProperty);
            }
            set
            {
                SetValue(SourceInventoryQueryIdProperty, value);
            }
        }

        public IEdiMessage SourceMessage
        {
            get
            {
                return (IEdiMessage) GetValue(SourceMessageProperty);
            }
            set
            {
                SetValue(SourceMessageProperty, value);
            }
        }

        public InventoryQueryResponse Response
        {
            get
            {
                return response;
            }
            set
            {
                response = value;
            }
        }


        /// <summary>
        /// The run-time guards are still needed because validation only proves that a binding
        /// exists; the bound source can still supply null or an empty string.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNullString(GatewayName, this.GetMemberName(x => x.GatewayName));
            Check.PropertyNotNull(SourceMessage, this.GetMemberName(x => x.SourceMessage));

            // The response carries the source query id even if that id is Guid.Empty; the
            // translator fills in the rest.
            InventoryQueryResponse newResponse = new InventoryQueryResponse(SourceInventoryQueryId);
            MessageFacadeFactory messageFacadeFactory = new MessageFacadeFactory();
            // The factory picks the translator from the message itself, so the concrete
            // translation depends on the runtime message type.
            IMessageTranslator translator = messageFacadeFactory.Get(SourceMessage);
            translator.Translate(GatewayName, newResponse);
            // Response is assigned only after Translate returns, so a throwing translator leaves
            // any earlier Response value in place.
            Response = newResponse;

            // All the work is synchronous, so the activity closes at once.
            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "CreateInventoryResponseActivity";
        }

        #region Nested type: CreateInventoryResponseActivityValidator

        private class CreateInventoryResponseActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                CreateInventoryResponseActivity activity = obj as CreateInventoryResponseActivity;
                // An object of the wrong type is a programming error, so it throws rather than
                // adding a validation entry.
                if (activity == null)
                {
                    throw (new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CreateInventoryResponseActivity))));
                }
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                // Property checks run only when the activity has a parent; a standalone instance
                // returns only the base errors.
                if (activity.Parent != null)
                {
                    CheckGatewayName(activity, errors);
                    CheckSourceInventoryQueryId(activity, errors);
                    CheckSourceMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckGatewayName(CreateInventoryResponseActivity activity, ValidationErrorCollection errors)
            {
                // An empty string counts as missing, just like null, unless a binding supplies the
                // value.
                if (string.IsNullOrEmpty(activity.GatewayName) && (activity.GetBinding(GatewayNameProperty) == null)) {
                    string memberName = activity.GetMemberName(x => x.GatewayName);
                    // Error number 5001 is shared by every check here, and false marks the entry
                    // as an error rather than a warning.
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }

            private static void CheckSourceInventoryQueryId(CreateInventoryResponseActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(SourceInventoryQueryIdProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.SourceInventoryQueryId);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, memberName), 5001, false, memberName);
                    errors.Add(error);

                }
            }

            private static void CheckSourceMessage(CreateInventoryResponseActivity activity, ValidationErrorCollection errors)
            {
                if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.SourceMessage);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
