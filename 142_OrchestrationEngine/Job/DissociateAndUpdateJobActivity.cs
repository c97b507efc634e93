using System;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using CYRETIX.Common;


namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
	/// <summary>
	///   Marks the job as pending disassociation and publishes that the job has been updated.
	/// </summary>
	public partial class DissociateAndUpdateJobActivity : SequenceActivity
	{
		public static readonly DependencyProperty JobIdProperty =
			DependencyProperty.Register( Utilities.GetMemberName<DissociateAndUpdateJobActivity>( x => x.JobId ), typeof (Guid),
			                             typeof (DissociateAndUpdateJobActivity) );

		public DissociateAndUpdateJobActivity()
		{
			InitializeComponent( );
		}

		public Guid JobId
		{
			get { return (Guid) GetValue( JobIdProperty ); }
			set { SetValue( JobIdProperty, value ); }
		}
	}
}
