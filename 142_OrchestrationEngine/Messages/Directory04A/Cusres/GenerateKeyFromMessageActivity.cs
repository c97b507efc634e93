namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres {
	using System;
	using System.Workflow.ComponentModel;
	using System.Workflow.ComponentModel.Compiler;
	using System.Workflow.ComponentModel.Serialization;
	using System.Workflow.Runtime;
	using CYRETIX.Common;
	using CYRETIX.Sequoia.EdiMessages;
	using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
	using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres;

	[ActivityValidator(typeof(GenerateKeyFromMessageActivity.GenerateKeyFromMessageActivityValidator))]
	public class GenerateKeyFromMessageActivity : Activity {

		#region Dependency Properties

		[ValidationOption(ValidationOption.Required)]
		public IEdiMessage SourceMessage
		{
			get
			{
				return ((IEdiMessage)(base.GetValue(SourceMessageProperty)));
			}
			set
			{
				base.SetValue(SourceMessageProperty, value);
			}
		}

		public String KeyForCache {
			get { return bou; }
			private set { bou = value; }
		}

		[NonSerialized]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private String bou;

		#endregion //Dependency Properties

		public static readonly DependencyProperty SourceMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<GenerateKeyFromMessageActivity>(x => x.SourceMessage), typeof(IEdiMessage),
		                                                                                              typeof(GenerateKeyFromMessageActivity));

		public GenerateKeyFromMessageActivity() {
			this.InitializeComponent();
		}

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
			Guard.Check.IsIDeclarationResponseMessage(this.SourceMessage);

			var cusresReportMessage = SourceMessage as CusresMessage;
			if (cusresReportMessage != null) {
				if (cusresReportMessage.DeclarationUcr != null && !string.IsNullOrEmpty(cusresReportMessage.DeclarationUcr.Number)) {
					this.KeyForCache = String.Format("{0}%{1}", cusresReportMessage.DeclarationUcr.Number, cusresReportMessage.DeclarationUcr.Part);
				}
			}
			else {
				var cusresMessage = SourceMessage as CusresReportMessage;
				if (cusresMessage != null) {
					if (cusresMessage.DeclarationUcr != null && !string.IsNullOrEmpty(cusresMessage.DeclarationUcr.Number)) {
						this.KeyForCache = String.Format("{0}%{1}", cusresMessage.DeclarationUcr.Number, cusresMessage.DeclarationUcr.Part);
					}
				}
				else {
					var ukcresMessage = SourceMessage as UkcresMessage;
					if (ukcresMessage != null) {
						if (ukcresMessage.RffEntryReference != null && !string.IsNullOrEmpty(ukcresMessage.RffEntryReference.DeclarationUcr))
							this.KeyForCache = String.Format("{0}%{1}", ukcresMessage.RffEntryReference.DeclarationUcr, ukcresMessage.RffEntryReference.DeclarationUcrPart);
					}
					else {
						throw new InvalidOperationException("Unexpected IDeclarationResponseMessage message received");
					}
				}
			}

			return ActivityExecutionStatus.Closed;
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		[System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent() {
			this.Name = "GenerateKeyFromMessageActivity";
		}

		private class GenerateKeyFromMessageActivityValidator : ActivityValidator {

			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) {
				if (!((obj is GenerateKeyFromMessageActivity))) {
					throw new InvalidOperationException(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GenerateKeyFromMessageActivity)));
				}

				ValidationErrorCollection retVal = base.ValidateProperties(manager, obj);
				GenerateKeyFromMessageActivity activity = ((GenerateKeyFromMessageActivity)(obj));
				if (activity.Parent != null) {
					CheckMessage(activity, retVal);
					return retVal;
				}

				return retVal;
			}

			private static void CheckMessage(GenerateKeyFromMessageActivity activity, ValidationErrorCollection errors) {
				if ((activity.GetBinding((GenerateKeyFromMessageActivity.SourceMessageProperty)) == null)) {
					string propertyName = activity.GetMemberName(x => x.SourceMessage);
					ValidationError validationError = new ValidationError(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBound, propertyName), (int)ValidationErrorNumber.PropertyMustBeSet, false, propertyName);
					errors.Add(validationError);
				}
			}
		}
	}
}
