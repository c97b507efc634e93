namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl
{
	using System;
	using System.CodeDom;
	using System.CodeDom.Compiler;
	using System.ComponentModel.Design;
	using System.Diagnostics;
	using System.Linq.Expressions;
	using System.Reflection;
	using System.IO;
	using System.Linq;
	using System.Xml.Linq;
	using CYRETIX.Common;
	using CYRETIX.Common.FileSystem;
	using CYRETIX.Sequoia.Common.Resources;
	using CYRETIX.Sequoia.EdiMessages;
	using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Ukctrl;
	using System.Workflow.ComponentModel;
	using System.Workflow.ComponentModel.Compiler;
	using System.Workflow.ComponentModel.Serialization;
	using System.Workflow.Activities;

    [ActivityValidator(typeof(CheckFinalisationErrorSuppressedActivity.CheckFinalisationErrorSuppressedActivityValidator))]
    public class CheckFinalisationErrorSuppressedActivity : Activity
    {
        public static readonly DependencyProperty UkCtrlMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<CheckFinalisationErrorSuppressedActivity>(activity => activity.UkCtrlMessage), typeof(IEdiMessage), typeof(CheckFinalisationErrorSuppressedActivity));

        private bool _errorSuppressed;

        public IEdiMessage UkCtrlMessage
        {
            get
            {
                IEdiMessage returnValue = (IEdiMessage)this.GetValue(UkCtrlMessageProperty);
                return returnValue;
            }
            set
            {
                this.SetValue(UkCtrlMessageProperty, value);
            }
        }

        public bool ErrorSuppressed
        {
            get
            {
                return this._errorSuppressed;
            }
            private set
            {
                _errorSuppressed = value;
            }
        }

        public CheckFinalisationErrorSuppressedActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(this.UkCtrlMessage, this.GetMemberName(x => x.UkCtrlMessage));
            Guard.Check.CorrectMessageType<UkctrlMessage>(this.UkCtrlMessage);

            var suppressionFileName = GetSuppressionFileName();
            ErrorSuppressed = false;

            var file = new FileWrapper(suppressionFileName);
            if (!file.Exists)
                return ActivityExecutionStatus.Closed;

            var document = XDocument.Load(suppressionFileName);
            var suppressedCodesConfig = document.Descendants().Where(element => element.Name.LocalName == "suppressedCodes").FirstOrDefault();
            if (suppressedCodesConfig == null)
                return ActivityExecutionStatus.Closed;

            var suppressedCodes = suppressedCodesConfig.Descendants().Where(element => element.Name.LocalName == "codeToSuppress")
                                                       .Select(element => element.Value)
                                                       .ToArray();

            var errorCodes = ((UkctrlMessage)UkCtrlMessage).UcrSegmentError
                                                           .SelectMany(ucrSegment => ucrSegment.UcdDetails, 
                                                                       (ucrSegment, ucdSegment) => ucdSegment.FreeText.ErrorCode);

            if (errorCodes.Any(error => suppressedCodes.Contains(error)))
                ErrorSuppressed = true;

            return ActivityExecutionStatus.Closed;
        }

        private static string GetSuppressionFileName()
        {
            string executingLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string file = Path.Combine(executingLocation, "FinalisationErrorSuppression.xml");
            return file;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "CheckFinalisationErrorSuppressedActivity";
        }

        private class CheckFinalisationErrorSuppressedActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CheckFinalisationErrorSuppressedActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CheckFinalisationErrorSuppressedActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckUkCtrlMessage(activity, errors);
                }

                return errors;
            }

            private static void CheckUkCtrlMessage(CheckFinalisationErrorSuppressedActivity activity, ValidationErrorCollection errors)
            {
                if (activity.UkCtrlMessage == null
                    && activity.GetBinding(UkCtrlMessageProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.UkCtrlMessage);
                    var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
