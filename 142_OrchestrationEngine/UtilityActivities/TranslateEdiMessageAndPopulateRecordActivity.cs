/*
 * Translates an EDI message into a business object and saves it, as a step in a workflow. The
 * three inputs are dependency properties, so a workflow can set them directly or bind them to
 * other values. A nested validator checks at design time that each input is either set or bound.
 * Execute checks them again at run time, picks a translator for the message, then loads,
 * translates and saves the object. If an attempt fails with a deadlock it is retried, with up to
 * four attempts in all.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Runtime;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Translators;
using CYRETIX.Sequoia.EdiMessages.Populators;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Properties;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities
{
	[ActivityValidator(typeof (TranslateEdiMessageAndPopulateRecordActivity.TranslateEdiMessageAndPopulateRecordActivityValidator))]
	public class TranslateEdiMessageAndPopulateRecordActivity : Activity
	{
		/// <summary>
		/// Static, so one logger is shared by every instance of the activity.
		/// </summary>
		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		#region Constructors

		public TranslateEdiMessageAndPopulateRecordActivity()
		{
			InitializeComponent();
		}

		#endregion

		[DebuggerNonUserCode]
		private void InitializeComponent()
		{
			Name = "TranslateEdiMessageAndPopulateRecordActivity";
		}

		#region DependencyProperties


		/// <summary>
		/// The registered name comes from the property expression, so the dependency property's
		/// name and the CLR property's name stay the same when renamed.
		/// </summary>
		public static readonly DependencyProperty SourceMessageProperty = DependencyProperty
			.Register(Utilities.GetMemberName<TranslateEdiMessageAndPopulateRecordActivity>(x => x.SourceMessage), typeof (IEdiMessage), typeof (TranslateEdiMessageAndPopulateRecordActivity));
		
		[ValidationOption(ValidationOption.Required)]
		public IEdiMessage SourceMessage
		{
			get
			{
				return (IEdiMessage)GetValue(SourceMessageProperty);
			}
			set
			{
				SetValue(SourceMessageProperty, value);
			}
		}


		public static readonly DependencyProperty BusinessObjectSummaryProperty = DependencyProperty
			.Register(Utilities.GetMemberName<TranslateEdiMessageAndPopulateRecordActivity>(x => x.BusinessObjectSummary), typeof (BusinessObjectSummary), typeof (TranslateEdiMessageAndPopulateRecordActivity));
		
		[ValidationOption(ValidationOption.Required)]
		public BusinessObjectSummary BusinessObjectSummary
		{
			get
			{
				return (BusinessObjectSummary)GetValue(BusinessObjectSummaryProperty);
			}
			set
			{
				SetValue(BusinessObjectSummaryProperty, value);
			}
		}

		public static readonly DependencyProperty GatewayNameProperty = DependencyProperty
			.Register(Utilities.GetMemberName<TranslateEdiMessageAndPopulateRecordActivity>(x => x.GatewayName), typeof (string), typeof (TranslateEdiMessageAndPopulateRecordActivity));
		
		[ValidationOption(ValidationOption.Required)]
		public string GatewayName
		{
			get
			{
				return (string)GetValue(GatewayNameProperty);
			}
			set
			{
				SetValue(GatewayNameProperty, value);
			}
		}

		#endregion

		#region Activity Implementation

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			// The validator accepts a binding in place of a value, and a bound value can still be
			// null at run time, so the inputs are checked again here.
			Check.PropertyNotNullString(GatewayName, this.GetMemberName(thisActivity => thisActivity.GatewayName));
			Check.PropertyNotNull(SourceMessage, this.GetMemberName(thisActivity => thisActivity.SourceMessage));
			Check.PropertyNotNull(BusinessObjectSummary, this.GetMemberName(thisActivity => thisActivity.BusinessObjectSummary));

			// The translator is created once, before the retry loop, and reused on every attempt.
			var translator = new MessageFacadeFactory().Get(SourceMessage);

			int retryCounter = 0;
			// retryCounter only reaches 3, so this condition never ends the loop by itself; the
			// loop exits through the break after a save or through the rethrow.
			while (retryCounter < 4)
			{
				try
				{
					Logger.Debug("Getting PersistenceManager");
					// A new factory and persistence manager are made on each attempt, so a retry
					// reloads the business object instead of reusing the one from the failed
					// attempt.
					var persistenceManagerFactory = new PersistenceManagerFactory();
					var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();

					Logger.Debug("Retrieving business object from summary");
					var businessObject = BusinessObjectSummary.GetBusinessObject(persistenceManager);

					// This exception's message has no "deadlock", so the catch block rethrows it
					// at once without a retry.
					if (businessObject == null) throw new InvalidOperationException("Unexpected BusinessObject supplied");

					Logger.DebugFormat("Translating message {0}{1}", SourceMessage.MessageType, SourceMessage.MessageSubType);
					translator.Translate(GatewayName, businessObject);

					Logger.Debug("Saving Changes");
					// Saves through the business object's own PersistenceManager rather than the
					// local variable.
					businessObject.PersistenceManager.SaveChanges();
					break;
				}
				catch (Exception e)
				{
					//Retry the transaction 3 times if a deadlock is encountered
					if (e.Message.Contains("deadlock") && retryCounter < 3)
					{
						// Trace: deadlocks with the counter at 0, 1 and 2 raise it to 1, 2 and 3
						// and retry; a fourth deadlock finds the counter at 3 and is rethrown. The
						// "deadlock" match is case-sensitive.
						retryCounter++;
						Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", retryCounter);
						//pause for 1 second to give time for intenferring transactions to complete
						System.Threading.Thread.Sleep(1000);
					}
					else
					{
						Logger.Error("Throwing the exception", e);
						throw;
					}
				}
			}

			// All of the work finishes inside Execute, so the activity reports Closed straight
			// away.
			return ActivityExecutionStatus.Closed;
		}

		#endregion

		#region ActivityValidator

		private class TranslateEdiMessageAndPopulateRecordActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var activity = obj as TranslateEdiMessageAndPopulateRecordActivity;
				// Called with any other object type, the validator throws instead of returning a
				// validation error.
				if (activity == null) throw new InvalidOperationException(string.Format(Resources.WfInvalidActivityType, obj.GetType(), typeof(TranslateEdiMessageAndPopulateRecordActivity)));

				// Errors from the base validator are kept, and this activity's own errors are
				// added to the same collection.
				var validationErrors = base.ValidateProperties(manager, obj);

				// Do not validate properties when root
				if (activity.Parent != null)
				{
					// The three checks are independent, so one pass can report errors for all
					// three properties.
					CheckGatewayName(activity, validationErrors);
					CheckSourceMessage(activity, validationErrors);
					CheckBusinessObject(activity, validationErrors);
				}

				return validationErrors;
			}

			private static void CheckGatewayName(TranslateEdiMessageAndPopulateRecordActivity activity, ValidationErrorCollection errors)
			{
				// An empty string fails this check just as null does, whereas the two object
				// checks below reject only null.
				if (string.IsNullOrEmpty(activity.GatewayName) && activity.GetBinding(GatewayNameProperty) == null)
				{
					var propertyName = activity.GetMemberName(x => x.GatewayName);
					// Error number 5001 is shared by all three checks; false marks the entry as an
					// error rather than a warning.
					var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, propertyName), 5001, false, propertyName);
					errors.Add(validationError);
				}
			}


			private static void CheckSourceMessage(TranslateEdiMessageAndPopulateRecordActivity activity, ValidationErrorCollection errors)
			{
				if ((activity.SourceMessage == null) && (activity.GetBinding(SourceMessageProperty) == null))
				{
					var propertyName = activity.GetMemberName(x => x.SourceMessage);
					var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
					errors.Add(validationError);
				}
			}

			private static void CheckBusinessObject(TranslateEdiMessageAndPopulateRecordActivity activity, ValidationErrorCollection errors)
			{
				if ((activity.BusinessObjectSummary == null) && (activity.GetBinding(BusinessObjectSummaryProperty) == null))
				{
					var propertyName = activity.GetMemberName(x => x.BusinessObjectSummary);
					var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
					errors.Add(validationError);
				}
			}
		}
		#endregion
	}

}
