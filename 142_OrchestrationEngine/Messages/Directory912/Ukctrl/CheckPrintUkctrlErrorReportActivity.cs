#region Using Directives

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Ukctrl;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl
{
	[ActivityValidator(typeof(CheckPrintUkctrlErrorReportActivityValidator))]
	public class CheckPrintUkctrlErrorReportActivity : Activity
	{
		public static readonly DependencyProperty UkCtrlMessageProperty = DependencyProperty.Register(Utilities.GetMemberName((CheckPrintUkctrlErrorReportActivity activity) => activity.UkCtrlMessage), typeof(IEdiMessage), typeof(CheckPrintUkctrlErrorReportActivity));

		/// <summary>
		/// .NET Property wrapper for the UkCtrlMessage Dependency Property
		/// </summary>
		public IEdiMessage UkCtrlMessage
		{
			get { return (IEdiMessage)GetValue(UkCtrlMessageProperty); }
			set { SetValue(UkCtrlMessageProperty, value); }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _printReport;

		public bool PrintReport
		{
			get { return _printReport; }
			private set { _printReport = value; }
		}

		public CheckPrintUkctrlErrorReportActivity()
		{
			InitializeComponent();
		}

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{

			Check.PropertyNotNull(UkCtrlMessage, "UkCtrlMessage");

			string suppressionFileName = GetSuppressionFileName();
            PrintReport = true;

			var suppressionFile = new FileWrapper(suppressionFileName);

			if (!suppressionFile.Exists)
				return ActivityExecutionStatus.Closed;

			var document = XDocument.Load(suppressionFileName);

			// get the error codes to exclude listed in the document
			var exclusionCodes = (from exclusionCode in document.Descendants()
								  where exclusionCode.Name == "codeToExclude"
								  select (string)exclusionCode.Attribute("code")).ToArray();

			// get the error codes specified in the error messages of the response
			var errors = ((UkctrlMessage)UkCtrlMessage).UcrSegmentError
				.SelectMany(ucrSegment => ucrSegment.UcdDetails,
							(ucrSegment, ucdSegment) => ucdSegment.FreeText.ErrorCode);

			// check if any of the errors are in the exclusion list
			if (errors.Any(error => exclusionCodes.Contains(error)))
				PrintReport = false;

			return ActivityExecutionStatus.Closed;
			
		}

		private static string GetSuppressionFileName()
		{
			string currentPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			string suppressionFile = Path.Combine(currentPath, "UkCtrlSuppression.xml");

			return suppressionFile;
		}

		private class CheckPrintUkctrlErrorReportActivityValidator : ActivityValidator
		{
			[SuppressMessage("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "0+1", Justification = "In this case, string length won't cause addition overflow.")]
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				ValidationErrorCollection errors;

				var bindableActivity = obj as CheckPrintUkctrlErrorReportActivity;

				if (bindableActivity == null)
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CheckPrintUkctrlErrorReportActivity)));

				errors = base.ValidateProperties(manager, obj);

				if (bindableActivity.Parent != null)
				{
					CheckMessagePropertyPopulated(bindableActivity, errors);
				}

				return errors;
			}

			private static void CheckMessagePropertyPopulated(CheckPrintUkctrlErrorReportActivity activity, ValidationErrorCollection errors)
			{
				if (activity.UkCtrlMessage == null && activity.GetBinding(UkCtrlMessageProperty) == null)
				{
					var message = activity.GetMemberName(x => x.UkCtrlMessage);

					var validationError = new ValidationError(
						string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, message), 5001)
					{
						PropertyName = message
					};

					errors.Add(validationError);
				}
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("", "")]
		private void InitializeComponent()
		{
			Name = "CheckPrintUkctrlErrorReportActivity";
		}
	}
}
