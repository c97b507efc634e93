namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres {
	using System;
	using System.Workflow.ComponentModel;
	using System.Workflow.ComponentModel.Compiler;
	using System.Workflow.ComponentModel.Serialization;
	using System.Workflow.Runtime;
	using System.Workflow.Activities;
	using System.Workflow.Activities.Rules;
	using CYRETIX.Common;
	using CYRETIX.Sequoia.Common.AopPatterns;
	using CYRETIX.Sequoia.EdiMessages;
	using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
	using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres;
	using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;


	[ActivityValidator(typeof(GenerateCacheKeyFromMessageActivity.GenerateCacheKeyFromMessageActivityValidator))]
	public class GenerateCacheKeyFromMessageActivity : SequenceActivity {

		#region Dependency Properties

		public static readonly DependencyProperty SourceMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<GenerateCacheKeyFromMessageActivity>(x => x.SourceMessage), typeof(IEdiMessage),
		                                                                                              typeof(GenerateCacheKeyFromMessageActivity));

		#endregion

		#region Activity Properties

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
			get { return bot; }
			private set { bot = value; }
		}

		[NonSerialized]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private String bot;

		#endregion

		private GenerateKeyFromMessageActivity GenerateKeyFromCusres;
		private System.Workflow.Activities.IfElseBranchActivity KeyNotGenerated;
		private System.Workflow.Activities.IfElseActivity CheckKeyGenerated;
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.GetOriginatingBusinessObjectFromMessageActivity LookupDeclarationFromOriginatingMessageLog;
		private System.Workflow.Activities.CodeActivity SetCacheKeyFromCusres;
		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GenerateKeyFromDeclarationActivity GenerateKeyFromDeclaration;
		private System.Workflow.Activities.CodeActivity SetCacheKeyFromDeclaration;
		private System.Workflow.Activities.IfElseBranchActivity KeyGeneratedFromCusres;

		public GenerateCacheKeyFromMessageActivity() {
			this.InitializeComponent();
		}

		/// <summary>
		/// Set the local property
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SetKeyFromCusres(object sender, EventArgs e) {
			KeyForCache = this.GenerateKeyFromCusres.KeyForCache;
		}

		/// <summary>
		/// Set the local property
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SetKeyFromDeclaration(object sender, EventArgs e) {
			KeyForCache = this.GenerateKeyFromDeclaration.KeyForCache;
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		[System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent() {
			this.CanModifyActivities = true;
			System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
			System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
			this.SetCacheKeyFromCusres = new System.Workflow.Activities.CodeActivity();
			this.SetCacheKeyFromDeclaration = new System.Workflow.Activities.CodeActivity();
			this.GenerateKeyFromDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GenerateKeyFromDeclarationActivity();
			this.LookupDeclarationFromOriginatingMessageLog = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.GetOriginatingBusinessObjectFromMessageActivity();
			this.KeyGeneratedFromCusres = new System.Workflow.Activities.IfElseBranchActivity();
			this.KeyNotGenerated = new System.Workflow.Activities.IfElseBranchActivity();
			this.CheckKeyGenerated = new System.Workflow.Activities.IfElseActivity();
			this.GenerateKeyFromCusres = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.GenerateKeyFromMessageActivity();

			// SetCacheKeyFromCusres
			this.SetCacheKeyFromCusres.Name = "SetCacheKeyFromCusres";
			this.SetCacheKeyFromCusres.ExecuteCode += new System.EventHandler(this.SetKeyFromCusres);

			// SetCacheKeyFromDeclaration
			this.SetCacheKeyFromDeclaration.Name = "SetCacheKeyFromDeclaration";
			this.SetCacheKeyFromDeclaration.ExecuteCode += new System.EventHandler(this.SetKeyFromDeclaration);

			// GenerateKeyFromDeclaration
			activitybind1.Name = "LookupDeclarationFromOriginatingMessageLog";
			activitybind1.Path = "OriginalBusinessObjectSummary";
			this.GenerateKeyFromDeclaration.Name = "GenerateKeyFromDeclaration";
			this.GenerateKeyFromDeclaration.SetBinding(GenerateKeyFromDeclarationActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));

			// LookupDeclarationFromOriginatingMessageLog
			activitybind2.Name = "GenerateCacheKeyFromMessageActivity";
			activitybind2.Path = "SourceMessage";
			this.LookupDeclarationFromOriginatingMessageLog.Name = "LookupDeclarationFromOriginatingMessageLog";
			this.LookupDeclarationFromOriginatingMessageLog.SetBinding(GetOriginatingBusinessObjectFromMessageActivity.MessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));

			// KeyGeneratedFromCusres
			this.KeyGeneratedFromCusres.Activities.Add(this.SetCacheKeyFromCusres);
			this.KeyGeneratedFromCusres.Name = "KeyGeneratedFromCusres";

			// KeyNotGenerated
			this.KeyNotGenerated.Activities.Add(this.LookupDeclarationFromOriginatingMessageLog);
			this.KeyNotGenerated.Activities.Add(this.GenerateKeyFromDeclaration);
			this.KeyNotGenerated.Activities.Add(this.SetCacheKeyFromDeclaration);
			ruleconditionreference1.ConditionName = "KeyNotSetFromCusres";
			this.KeyNotGenerated.Condition = ruleconditionreference1;
			this.KeyNotGenerated.Name = "KeyNotGenerated";

			// CheckKeyGenerated
			this.CheckKeyGenerated.Activities.Add(this.KeyNotGenerated);
			this.CheckKeyGenerated.Activities.Add(this.KeyGeneratedFromCusres);
			this.CheckKeyGenerated.Name = "CheckKeyGenerated";

			// GenerateKeyFromCusres
			this.GenerateKeyFromCusres.Name = "GenerateKeyFromCusres";
			activitybind3.Name = "GenerateCacheKeyFromMessageActivity";
			activitybind3.Path = "SourceMessage";
			this.GenerateKeyFromCusres.SetBinding(GenerateKeyFromMessageActivity.SourceMessageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
			this.Activities.Add(this.GenerateKeyFromCusres);
			this.Activities.Add(this.CheckKeyGenerated);
			this.Name = "GenerateCacheKeyFromMessageActivity";
			this.CanModifyActivities = false;
		}

		#region Validation.

		/// <summary>
		/// Validates the properties of the GenerateCacheKeyFromMessageActivity activity.
		/// </summary>
		private class GenerateCacheKeyFromMessageActivityValidator : ActivityValidator {

			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) {
				if (!((obj is GenerateCacheKeyFromMessageActivity))) {
					throw new InvalidOperationException(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GenerateCacheKeyFromMessageActivity)));
				}

				ValidationErrorCollection retVal = base.ValidateProperties(manager, obj);
				GenerateCacheKeyFromMessageActivity activity = ((GenerateCacheKeyFromMessageActivity)(obj));
				if (activity.Parent != null) {
					CheckSourceMessage(activity, retVal);
					return retVal;
				}

				return retVal;
			}

			private static void CheckSourceMessage(GenerateCacheKeyFromMessageActivity activity, ValidationErrorCollection errors) {
				if (((activity.SourceMessage == null) && (activity.GetBinding((GenerateCacheKeyFromMessageActivity.SourceMessageProperty)) == null))) {
					string propertyName = activity.GetMemberName(x => x.SourceMessage);
					ValidationError validationError = new ValidationError(string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), (int)ValidationErrorNumber.PropertyMustBeSet, false, propertyName);
					errors.Add(validationError);
				}
			}
		}
		#endregion //Validation.
	}
}
