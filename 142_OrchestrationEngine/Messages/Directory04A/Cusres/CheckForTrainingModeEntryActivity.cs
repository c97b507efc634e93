using System;
using System.Linq;
using System.Web;
using System.Diagnostics;
using System.ComponentModel;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using FensaFen.Persistence;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
	[ActivityValidator( typeof( CheckForTrainingModeEntryActivity.CheckForTrainingModeEntryActivityValidator ) )]
	public class CheckForTrainingModeEntryActivity : Activity
	{
		#region Properties

		public IEdiMessage SourceMessage
		{ 
			get { return ( IEdiMessage ) GetValue( SourceMessageProperty ); }
			set { SetValue( SourceMessageProperty, value ); }
		}

		public bool IsTrainingMode
		{
			get;
			private set;
		}

		public bool DutyCalculationReportRequired
		{
			get;
			private set;
		}

		#endregion

		#region Constructor(s)

		public CheckForTrainingModeEntryActivity()
		{
			InitializeComponent();
		}

		#endregion	

		#region Workflow Protected Methods

		protected override ActivityExecutionStatus Execute( ActivityExecutionContext executionContext )
		{
			string declarationUcr = string.Empty;
			if ( SourceMessage is CusresMessage )
			{
				var cusres = SourceMessage as CusresMessage;
				if ( cusres.DeclarationUcr != null )
				{
					declarationUcr = cusres.DeclarationUcr.Number;
					DutyCalculationReportRequired = true;
				}
				else if ( cusres.ErrorDetails.Any() )
				{
					return ActivityExecutionStatus.Closed;
				}
			}
			else if ( SourceMessage is CusresReportMessage )
			{
				declarationUcr = ( SourceMessage as CusresReportMessage ).DeclarationUcr.Number;
				DutyCalculationReportRequired = false;
			}
			else if ( SourceMessage is UkcresMessage )
			{
				declarationUcr = ( SourceMessage as UkcresMessage ).RffEntryReference.DeclarationUcr;
				DutyCalculationReportRequired = false;
			}
			else
			{
				throw new InvalidPropertyValueException( "SourceMessage is not a CUSRES, CUSRES, UKCRES Report Message" );
			}
			CheckTrainingModeDeclarationUcr( declarationUcr );
			return ActivityExecutionStatus.Closed;
		}

		#endregion

		#region Private Methods

		private void CheckTrainingModeDeclarationUcr( string declarationUcr )
		{
			var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
			Declaration declaration = persistenceManager
										.GetEntity<Declaration>( RdbLibrary.DeclarationQueries.GetDeclarationByUcr( declarationUcr ) );
			if ( !declaration.IsBusinessObjectNull() &&
				!declaration.OriginalEntry.IsBusinessObjectNull() &&
				( ( TrainingModeEntryDataRow ) declaration.OriginalEntry ).TrainingModeDeclarationID != null )
				IsTrainingMode = true;
			else
				IsTrainingMode = false;
		}

		#endregion

		#region Activity Designer generated Members

		#region Members
		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode( "", "" )]
		private void InitializeComponent()
		{
			this.Name = "CheckForTrainingModeEntryActivity";
		}
		#endregion

		#region Dependency Properties

		public static DependencyProperty SourceMessageProperty = DependencyProperty.Register( Utilities.GetMemberName<CheckForTrainingModeEntryActivity>( x => x.SourceMessage ), typeof( IEdiMessage ), typeof( CheckForTrainingModeEntryActivity ) );
		#endregion 

		class CheckForTrainingModeEntryActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties( ValidationManager manager, object obj )
			{
				var checkForTrainingModeActivity = obj as CheckForTrainingModeEntryActivity;
				if( checkForTrainingModeActivity == null )
				{
					throw new InvalidOperationException(
						string.Format( WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof( CheckForTrainingModeEntryActivity ) )
					);
				}

				ValidationErrorCollection errors = base.ValidateProperties( manager, obj );

				if( null != checkForTrainingModeActivity.Parent )
				{
					//Perform what ever validation required, add any error to validation error collection.
					CheckSourceMessage( checkForTrainingModeActivity, errors );
				}

				return errors;
			}

			private static void CheckSourceMessage( CheckForTrainingModeEntryActivity activity, ValidationErrorCollection errors )
			{
				if( activity.SourceMessage == null && activity.GetBinding( SourceMessageProperty ) == null )
				{
					string propertyName = activity.GetMemberName<CheckForTrainingModeEntryActivity, IEdiMessage>( x => x.SourceMessage );
					ValidationError error = new ValidationError(
						string.Format( WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName ),
						5001,
						false,
						propertyName
					);
					errors.Add( error );
				}
			}
		}
		#endregion
	}
}
