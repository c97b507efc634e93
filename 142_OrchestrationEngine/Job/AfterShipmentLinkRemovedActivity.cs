/*
 * A workflow activity that updates a job header's modified time after a shipment link is removed.
 * Execute reads the bound JobHeaderSummary and closes without writing when the summary is null or
 * is not a job header. Otherwise it opens a direct data access context, sets ModifiedOn to the
 * local current time for that job header's Id and saves. Any failure is logged and rethrown. The
 * nested validator requires the summary property to be bound whenever the activity has a parent.
 */
using System;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    /// <summary>
    /// Ties the nested validator to this activity so the workflow validation pass checks its
    /// binding.
    /// </summary>
    [ActivityValidator( typeof( AfterShipmentLinkRemovedActivityValidator ) )]
    public class AfterShipmentLinkRemovedActivity : Activity
    {
        /// <summary>
        /// One logger is shared by every instance and is named after the declaring type, which is
        /// found through reflection.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService( MethodBase.GetCurrentMethod().DeclaringType );

        /// <summary>
        /// The property name comes from the lambda rather than a literal, so a rename of
        /// JobHeaderSummary keeps the registration in step.
        /// </summary>
        public static DependencyProperty JobHeaderSummaryProperty = DependencyProperty.Register( Utilities.GetMemberName< AfterShipmentLinkRemovedActivity >( x => x.JobHeaderSummary ), typeof( BusinessObjectSummary ), typeof( AfterShipmentLinkRemovedActivity ) );

        public BusinessObjectSummary JobHeaderSummary
        {
            get { return( BusinessObjectSummary )GetValue( JobHeaderSummaryProperty ); }
            set { SetValue( JobHeaderSummaryProperty, value ); }
        }

        public AfterShipmentLinkRemovedActivity() { InitializeComponent(); }

        protected override ActivityExecutionStatus Execute( ActivityExecutionContext executionContext )
        {
            // The type name is lower-cased with the invariant culture, so "JobHeader" becomes
            // "jobheader" and the update goes ahead. A summary of type "ShipmentHeader" closes the
            // activity with nothing written.
            if( JobHeaderSummary == null || ! JobHeaderSummary.BusinessObjectType.ToLower( System.Globalization.CultureInfo.InvariantCulture ).Contains( "jobheader" ) )
            {
                return ActivityExecutionStatus.Closed;
            }

            try
            {
                Logger.Debug( "About to create data context" );
                var context = DirectDataAccessFactory.Create();
                Logger.Debug( "About to update job header" );
                // The timestamp is local DateTime.Now, not UTC.
                context.JobHeader( JobHeaderSummary.Id ).ModifiedOn( DateTime.Now ).Update();
                Logger.Debug( "About to do save changes" );
                context.SaveChanges();
            }
            catch( Exception exception )
            {
                Logger.Error( "Unexpected error occurred {0}", exception );
                // A bare throw keeps the original stack trace and still faults the workflow after
                // logging.
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "AfterShipmentLinkRemoved";
        }

        #region Activity Validator

        private class AfterShipmentLinkRemovedActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties( ValidationManager manager, object obj )
            {
                var pp = obj as AfterShipmentLinkRemovedActivity;
                if( pp == null ) throw new InvalidOperationException( string.Format( WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof ( AfterShipmentLinkRemovedActivity ) ) );

                var errors = base.ValidateProperties( manager, obj );

                // An activity with no parent, such as a root being designed, is not required to be
                // bound.
                if( pp.Parent != null )
                {
                    CheckJobSummaryProperty( pp, errors );
                }

                return errors;
            }

            private static void CheckJobSummaryProperty( AfterShipmentLinkRemovedActivity activity, ValidationErrorCollection errors )
            {
                // Only a binding passes here. A value set directly on the property still produces
                // the error.
                if( activity.GetBinding( AfterShipmentLinkRemovedActivity.JobHeaderSummaryProperty ) == null )
                {
                    var message = activity.GetMemberName( x => x.JobHeaderSummary );
                    // The flag false makes this an error rather than a warning. The property name
                    // is used both in the text and as the error's property name.
                    var error = new ValidationError( string.Format( WorkflowStringResources.PropertyMustBeBound, message ), 5001, false, message );
                    errors.Add( error );
                }
            }
        }

        #endregion
    }
}
