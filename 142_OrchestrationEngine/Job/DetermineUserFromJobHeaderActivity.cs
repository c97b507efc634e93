using System;
using System.ComponentModel;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Common;
using FensaFen.Persistence;
using CYRETIX.Common;


namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
	#region Activity Validator

	[ActivityValidator(typeof (DetermineUserFromJobHeaderActivity.DetermineUserFromJobHeaderActivityValidator))]
	public class DetermineUserFromJobHeaderActivity : Activity
	{
		public BusinessObjectSummary JobHeaderSummary
		{
			get { return (BusinessObjectSummary) GetValue(JobHeaderSummaryProperty); }
			set { SetValue(JobHeaderSummaryProperty, value); }
		}

		public Guid UserId { get; private set; }
		public string UserName { get; private set; }

		public static readonly DependencyProperty JobHeaderSummaryProperty =
			DependencyProperty.Register(Utilities.GetMemberName<DetermineUserFromJobHeaderActivity>(x => x.JobHeaderSummary), typeof (BusinessObjectSummary),
			                            typeof (DetermineUserFromJobHeaderActivity));

		#region Validator

		/// <summary>
		///   DetermineUserFromJobHeader validator
		/// </summary>
		private class DetermineUserFromJobHeaderActivityValidator : ActivityValidator
		{
			/// <summary>
			///   Ensures that the JobHeaderSummary has been properly set for the DetermineUserFromJobHeader activity.
			/// </summary>
			/// <param name="manager">The manager performing the validation. </param>
			/// <param name="obj">The object to validate. </param>
			/// <returns>Validation errors </returns>
			public override ValidationErrorCollection ValidateProperties( ValidationManager manager, object obj )
			{
				var activity = obj as DetermineUserFromJobHeaderActivity;
				if (activity == null)
					throw new InvalidOperationException( string.Format( WorkflowStringResources.InvalidActivityType,
					                                                    obj.GetType( ), typeof (DetermineUserFromJobHeaderActivity) ) );

				// first check if base validation is OK
				var errors = base.ValidateProperties( manager, obj );

				// Now we need to make sure that we are bound properly
				if (activity.Parent != null)
				{
					CheckJobHeaderSummary( activity, errors );
				}

				return errors;
			}

			private static void CheckJobHeaderSummary( DetermineUserFromJobHeaderActivity activity, ValidationErrorCollection errors )
			{
				if (activity.JobHeaderSummary == null && activity.GetBinding( JobHeaderSummaryProperty ) == null)
				{
					var memberName = activity.GetMemberName( x => x.JobHeaderSummary );
					var error = new ValidationError( string.Format( WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName ),
					                                 (int) JobEngineErrors.UnboundActivityProperty, false, memberName );
					errors.Add( error );
				}
			}
		}

		#endregion Validator

		public DetermineUserFromJobHeaderActivity()
		{
			InitializeComponent();
		}

		#region Logger

		/// <summary>
		///   The logger for this class
		/// </summary>
		[NonSerialized] private static readonly ILoggingService Logger = new LoggingService( MethodInfo.GetCurrentMethod( ).DeclaringType );

		#endregion Logger

		/// <summary>
		///   We will take the JobHeader summary that we receive and we will find the user that is associated to that job header. Then
		///   we will set those results so that a subsequent activity can use it
		/// </summary>
		/// <param name="executionContext">The execution context of the workflow activity</param>
		/// <returns>The status of the activity execution.</returns>
		protected override ActivityExecutionStatus Execute( ActivityExecutionContext executionContext )
		{
			// Check preconditions
			Check.PropertyNotNull( JobHeaderSummary, this.GetMemberName( x => x.JobHeaderSummary ) );

			try
			{
				Logger.Debug( "About to create persistence manager connection" );
				var manager = new PersistenceManagerFactory( ).CreatePersistenceManager( );

				// All we want to do here is to retrieve the user.

				Logger.Debug( "About to get jobheader business object" );
				var jobHeader = JobHeaderSummary.GetBusinessObject( manager ) as JobHeader;
				Check.ValidBusinessObject( jobHeader );

				Logger.Debug( "About to set user information" );
				UserId = Equals( Guid.Empty, jobHeader.ModifiedBy ) ? jobHeader.CreatedBy : jobHeader.ModifiedBy;

				var user = manager.GetEntity<CYRETIX.Sequoia.BusinessObjectModel.User>( new PrimaryKey( typeof (User), UserId ) );
				UserName = user.UserName;
			}
			catch (Exception ex)
			{
				Logger.Error( "Unexpected error occurred {0}", ex );
				throw;
			}

			return ActivityExecutionStatus.Closed;
		}

		#region Workflow Designer generated code

		/// <summary>
		///   This method is required by the Workflow Designer
		///   Do not edit or move this method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode( "", "" )]
		private void InitializeComponent()
		{
			Name = "DetermineUserFromJobHeaderActivity";
		}

		#endregion Workflow Designer generated code
	}

	#endregion Activity Validator
}
