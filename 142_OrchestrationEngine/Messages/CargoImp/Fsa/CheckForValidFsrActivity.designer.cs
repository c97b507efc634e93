namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsa
{
    using System;
    using System.Diagnostics;
    using System.Text.RegularExpressions;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.Common.Resources;

    using EdiMessages = CYRETIX.Sequoia.EdiMessages;
    using Fsr = CYRETIX.Sequoia.EdiMessages.CargoImp.Fsr;

    [ActivityValidator(typeof(CheckForValidFsrActivity.CheckForInvalidFsrValidator))]
    public class CheckForValidFsrActivity : Activity
    {
        #region >> SourceFsrMessage <<

        public Fsr.FsrMessage SourceFsrMessage
        {
            get
            {
                return (Fsr.FsrMessage)GetValue(SourceFsrMessageProperty);
            }
            set
            {
                SetValue(SourceFsrMessageProperty, value);
            }
        }

        public static readonly DependencyProperty SourceFsrMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<CheckForValidFsrActivity>(thisActivity => thisActivity.SourceFsrMessage), typeof(Fsr.FsrMessage), typeof(CheckForValidFsrActivity));

        #endregion <<  SourceFsrMessage >>

        #region >> IsValid<<

        private bool isValid;
        public bool IsValid
        {
            get
            {
                return isValid;
            }
            private set
            {
                isValid = value;
            }
        }

        #endregion << IsValid >>

        public CheckForValidFsrActivity()
        {
            this.InitializeComponent();
        }

        protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(SourceFsrMessage, this.GetMemberName(x => x.SourceFsrMessage));

            var regex = new Regex("^[0-9]{8}$");
            var isWaybillNumberValid = SourceFsrMessage.AirWaybillNumber.Length >= 12
                && regex.IsMatch(SourceFsrMessage.AirWaybillNumber.Substring(4, 8));
            var isSenderAddressValid = SourceFsrMessage.SenderAddress.StartsWith("CUKCTM98")
            | SourceFsrMessage.SenderAddress == "CUKFFW98000DOZ"
            | SourceFsrMessage.SenderAddress == "CUKFFW98000DVQ";

            IsValid = (isWaybillNumberValid && isSenderAddressValid);

            return ActivityExecutionStatus.Closed;
        }

        #region InitializeComponent

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "CheckForInvalidFsrActivity";
        }

        #endregion

        #region class CheckForInvalidFsrValidator

        private class CheckForInvalidFsrValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CheckForValidFsrActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CheckForValidFsrActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckSourceFsrMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckSourceFsrMessage(CheckForValidFsrActivity activity, ValidationErrorCollection errors)
            {
                if (activity.SourceFsrMessage == null && activity.GetBinding(SourceFsrMessageProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.SourceFsrMessage);
                    var ex = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(ex);
                }
            }
        }

        #endregion
    }
}
