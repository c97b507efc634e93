using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B
{
    [ActivityValidator(typeof(GetMovementReferenceFromCusresMessageActivityValidator))]
    public class GetMovementReferenceFromCusresMessageActivity : Activity
    {
        public static readonly DependencyProperty SourceMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<GetMovementReferenceFromCusresMessageActivity>(x => x.SourceMessage), typeof(IEdiMessage), typeof(GetMovementReferenceFromCusresMessageActivity));

        public IEdiMessage SourceMessage
        {
            get { return ((IEdiMessage)(base.GetValue(SourceMessageProperty))); }
            set { base.SetValue(SourceMessageProperty, value); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _movementReferenceNumber;
        public string MovementReferenceNumber
        {
            get { return _movementReferenceNumber; }
            private set { _movementReferenceNumber = value; }
        }

        public GetMovementReferenceFromCusresMessageActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            var sourceMessage = SourceMessage as Cusres96BMessage;

            if (sourceMessage == null) throw new InvalidPropertyValueException("Invalid message to process");

            MovementReferenceNumber = sourceMessage.BeginningOfMessage.DocumentNumber;

            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode()]
        [GeneratedCodeAttribute("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetMovementReferenceFromCusresMessageActivity";
        }

        private class GetMovementReferenceFromCusresMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetMovementReferenceFromCusresMessageActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            WorkflowStringResources.InvalidActivityType,
                            obj.GetType(),
                            typeof(GetMovementReferenceFromCusresMessageActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckSourceMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckSourceMessage(GetMovementReferenceFromCusresMessageActivity activity, ValidationErrorCollection errors)
            {
                if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.SourceMessage);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                        5001,
                        false,
                        propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
