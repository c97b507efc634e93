/*
 * A workflow activity loads the text message that MessageToPrint refers to, takes its recipient
 * code as a badge role, and exposes that badge's default print client name. When the message or
 * the badge is absent, "." is used instead. A nested validator requires MessageToPrint to be
 * either set or bound once the activity sits inside a parent workflow.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;
using CYRETIX.Sequoia.EdiMessages;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
	[ActivityValidator(typeof(ConfigurePrintClientNameFromTextMessageActivity.ConfigurePrintClientNameFromTextMessageActivityValidator))]
	public class ConfigurePrintClientNameFromTextMessageActivity : Activity
	{
		public ConfigurePrintClientNameFromTextMessageActivity()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Registered as a dependency property so the workflow can supply the message through a
		/// binding rather than a fixed value.
		/// </summary>
		public static readonly DependencyProperty MessageToPrintProperty=DependencyProperty.Register("MessageToPrint", typeof(BusinessObjectSummary), typeof(ConfigurePrintClientNameFromTextMessageActivity));

		private const string MessageToPrintPropertyName = "MessageToPrint";

		[ValidationOption(ValidationOption.Required)]
		public BusinessObjectSummary MessageToPrint
		{
			get { return (BusinessObjectSummary)GetValue(MessageToPrintProperty); }
			set { SetValue(MessageToPrintProperty, value); }
		}

		/// <summary>
		/// These outputs are set only by Execute, so they are meaningful only after the activity
		/// has run.
		/// </summary>
		public string PrintClientName { get; private set; }
		public string Badge { get; private set; }

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			// One persistence manager serves both the message load and the badge lookup.
			var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

			var textMessage = (TextMessage)MessageToPrint.GetBusinessObject(persistenceManager);
			if (textMessage.IsBusinessObjectNull())
			{
				// Badge is not assigned on this path, so it keeps its earlier value.
				PrintClientName = ".";
				return base.Execute(executionContext);
			}

			Badge = textMessage.Recipient.Code;
			var badge = persistenceManager.GetEntity<Badge>(BadgeQueries.GetBadgeByRole(Badge));
            // A recipient whose code matches no badge role also falls back to ".".
            PrintClientName = badge.IsBusinessObjectNull() ? "." : badge.DefaultPrintClientName;
			return base.Execute(executionContext);
		}

		private class ConfigurePrintClientNameFromTextMessageActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var activity = obj as ConfigurePrintClientNameFromTextMessageActivity;
				if (activity == null)
					throw new InvalidOperationException(string.Format(Resources.WfInvalidActivityType, obj.GetType(), typeof(ConfigurePrintClientNameFromTextMessageActivity)));

				var errors = base.ValidateProperties(manager, obj);
				// An activity with no parent skips this check.
				if (activity.Parent != null)
				{
					CheckMessageToPrint(activity, errors);
				}
				return errors;
			}

			private static void CheckMessageToPrint(ConfigurePrintClientNameFromTextMessageActivity activity, ValidationErrorCollection errors)
			{
				// Either a direct value or a binding is enough to pass.
				if (activity.MessageToPrint == null && activity.GetBinding(MessageToPrintProperty) == null)
				{
					var propertyName = activity.GetMemberName(x => x.MessageToPrint);
					// The false argument reports this as an error, not a warning.
					var error = new ValidationError(string.Format(Resources.GeneralCannotBeNull, propertyName), 0x1389, false, propertyName);
					errors.Add(error);
				}
			}
		}

		[DebuggerNonUserCode]
		private void InitializeComponent()
		{
			this.Name = "ConfigurePrintClientNameFromTextMessageActivity";
		}
	}
}
