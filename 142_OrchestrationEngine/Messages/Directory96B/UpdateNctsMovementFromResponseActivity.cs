using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Translators;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B
{
	[ActivityValidator(typeof(UpdateNctsMovementFromResponseActivityValidator))]
	public class UpdateNctsMovementFromResponseActivity : Activity
	{
		#region Membres

		[NonSerialized] private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		#endregion

		#region Properties

		public string GatewayName
		{
			[Tracing]
			get { return (string) GetValue(GatewayNameProperty); }
			[Tracing]
			set { SetValue(GatewayNameProperty, value); }
		}

		public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<UpdateNctsMovementFromResponseActivity>(x => x.GatewayName), typeof (string),
		                                                                                            typeof (UpdateNctsMovementFromResponseActivity));


		public BusinessObjectSummary NctsMovementSummary
		{
			[Tracing]
			get { return (BusinessObjectSummary) GetValue(NctsMovementSummaryProperty); }
			[Tracing]
			set { SetValue(NctsMovementSummaryProperty, value); }
		}

		public static readonly DependencyProperty NctsMovementSummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<UpdateNctsMovementFromResponseActivity>(x => x.NctsMovementSummary),
		                                                                                                    typeof (BusinessObjectSummary), typeof (UpdateNctsMovementFromResponseActivity));


		public IEdiMessage SourceMessage
		{
			[Tracing]
			get { return (IEdiMessage) GetValue(SourceMessageProperty); }
			[Tracing]
			set { SetValue(SourceMessageProperty, value); }
		}

		public static readonly DependencyProperty SourceMessageProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<UpdateNctsMovementFromResponseActivity>(x => x.SourceMessage), typeof (IEdiMessage),
		                                                                                              typeof (UpdateNctsMovementFromResponseActivity));

		#endregion

		#region Constructors

		public UpdateNctsMovementFromResponseActivity()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		[Tracing]
		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			//Guards

			Check.PropertyNotNullString(GatewayName, this.GetMemberName(x => x.GatewayName));
			Check.PropertyNotNull(NctsMovementSummary, this.GetMemberName(x => x.NctsMovementSummary));

			// Update status fields on NctsMovement
			var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
			var nctsMovement = NctsMovementSummary.GetBusinessObject(persistenceManager) as NctsMovement;
			Check.ValidBusinessObject<NctsMovement>(nctsMovement);

			var factory = new MessageFacadeFactory();
			var responseTranslator = factory.Get(SourceMessage);
			responseTranslator.Translate(GatewayName, nctsMovement);

			SaveChanges(persistenceManager);

			return ActivityExecutionStatus.Closed;
		}

		[Tracing]
		private void SaveChanges(PersistenceManager manager)
		{
			const int retryCount = 3;
			for (var i = 0; i <= retryCount; )
				try
				{
					Logger.Debug("Saving changes");
					manager.SaveChanges();
					break;
				}
				catch (Exception exception)
				{
					if ((exception.Message.Contains("deadlock")) && (i < retryCount))
					{
						i = i + 1;
						Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", i);
						System.Threading.Thread.Sleep(1000);
					}
					else
					{
						Logger.Error("Throwing the exception", exception);
						throw;
					}
				}
		}

		[Tracing]
		[DebuggerNonUserCode]
		[GeneratedCode("", "")]
		private void InitializeComponent()
		{
			Name = "UpdateNctsMovementFromResponseActivity";
		}

		#endregion

		#region Private Classes

		private class UpdateNctsMovementFromResponseActivityValidator : ActivityValidator
		{
			#region Methods

			[Tracing]
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var activity = obj as UpdateNctsMovementFromResponseActivity;
				if (activity == null)
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (UpdateNctsMovementFromResponseActivity)));


				ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

				if (activity.Parent != null)
				{
					CheckSourceMessage(activity, errors);
					CheckNctsMovement(activity, errors);
				}
				return errors;
			}

			[Tracing]
			private static void CheckSourceMessage(UpdateNctsMovementFromResponseActivity activity, ValidationErrorCollection errors)
			{
				if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
				{
					var propertyName = activity.GetMemberName(x => x.SourceMessage);

					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
					errors.Add(error);
				}
			}

			[Tracing]
			private static void CheckNctsMovement(UpdateNctsMovementFromResponseActivity activity, ValidationErrorCollection errors)
			{
				if (activity.NctsMovementSummary == null && activity.GetBinding(NctsMovementSummaryProperty) == null)
				{
					var propertyName = activity.GetMemberName(x => x.NctsMovementSummary);

					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
					errors.Add(error);
				}
			}

			#endregion
		}

		#endregion
	}
}
