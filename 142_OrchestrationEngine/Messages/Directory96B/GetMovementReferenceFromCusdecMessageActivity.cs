/*
 * Copies the document reference number from a Cusdec96BMessage's beginning-of-message segment into
 * MovementReferenceNumber for later workflow activities to read. SourceMessage is a bindable
 * dependency property. Execute casts it, reads that one field and closes at once. The nested
 * validator, attached through the attribute, flags a SourceMessage that is neither set nor bound
 * once the activity sits inside a parent.
 */
using System;
using System.CodeDom;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B
{
    [ActivityValidator(typeof(GetMovementReferenceFromCusdecMessageActivityValidator))]
    public class GetMovementReferenceFromCusdecMessageActivity : Activity
    {
        #region DPs

        /// <summary>
        /// A dependency property, so the message can be bound to another activity's output instead
        /// of being assigned directly.
        /// </summary>
        public static readonly DependencyProperty SourceMessageProperty = DependencyProperty.Register(
            Utilities.GetMemberName<GetMovementReferenceFromCusdecMessageActivity>(x => x.SourceMessage), 
            typeof(IEdiMessage), typeof(GetMovementReferenceFromCusdecMessageActivity));
        #endregion

        public GetMovementReferenceFromCusdecMessageActivity()
        {
            InitializeComponent();
        }

        public IEdiMessage SourceMessage
        {
            get { return (IEdiMessage)GetValue(SourceMessageProperty); }
            set { SetValue(SourceMessageProperty, value); }
        }

        /// <summary>
        /// Written only by Execute, so it stays null until the activity has run.
        /// </summary>
        private string _movementReferenceNumber;

        /// <summary>
        /// Get the movement reference number
        /// </summary>
        public string MovementReferenceNumber
        {
            get { return _movementReferenceNumber; }
            private set { _movementReferenceNumber = value; }
        }

        protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
        {
            // A null SourceMessage or any non-Cusdec96B message throws here.
            var cusdecMessage = SourceMessage as Cusdec96BMessage;
            if (cusdecMessage == null)
                throw new InvalidPropertyValueException("Invalid message to process");

            // The value is copied as it is; a null or empty reference is not checked here and
            // passes on to whatever reads the property.
            MovementReferenceNumber = cusdecMessage.BeginningOfMessage.DocumentReferenceNumber;

            // No asynchronous work is started, so the activity reports itself closed immediately.
            return ActivityExecutionStatus.Closed;
        }

        #region Validator

        class GetMovementReferenceFromCusdecMessageActivityValidator : ActivityValidator
        {
            /// <summary>
            /// A wrong activity type throws rather than adding an error. The SourceMessage check is
            /// skipped when the activity has no parent.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetMovementReferenceFromCusdecMessageActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetMovementReferenceFromCusdecMessageActivity)));

                var errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckSourceMessage(activity, errors);
                }
                return errors;
            }

            private static void CheckSourceMessage(GetMovementReferenceFromCusdecMessageActivity activity, ValidationErrorCollection errors)
            {
                // The check passes if either a value or a binding exists. Otherwise error 5001 is
                // added as an error, not a warning, tied to the property name.
                if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.SourceMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 
                        5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }

        #endregion

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            this.Name = "GetMovementReferenceFromCusdecMessageActivity";
        }
    }
}
