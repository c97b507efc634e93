using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.QuanebexService;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    ///<summary>
    ///<para>Determines if an ERTS inventory can update the central inventory by invoking the QUANEBEX Service</para>
    ///</summary>
    [ActivityValidator( typeof( DetermineErtsInventoryCanUpdateCentralInventoryActivity.DetermineErtsInventoryCanUpdateCentralInventoryActivityValidator ) )]
    public class DetermineErtsInventoryCanUpdateCentralInventoryActivity : Activity
    {
        [DebuggerNonUserCode]
        [GeneratedCode( "", "" )]
        private void InitializeComponent()
        {
            Name = "DetermineErtsInventoryCanUpdateCentralInventoryActivity";
        }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService( MethodInfo.GetCurrentMethod().DeclaringType );

        #region Public Properties

        public static readonly DependencyProperty ErtsInventorySummaryProperty =
            DependencyProperty.Register( Utilities.GetMemberName<DetermineErtsInventoryCanUpdateCentralInventoryActivity>( x => x.ErtsInventorySummary ),
                                         typeof( BusinessObjectSummary ),
                                         typeof( DetermineErtsInventoryCanUpdateCentralInventoryActivity ) );

        public BusinessObjectSummary ErtsInventorySummary
        {
            get { return (BusinessObjectSummary)GetValue( ErtsInventorySummaryProperty ); }
            set { SetValue( ErtsInventorySummaryProperty, value ); }
        }

        public static readonly DependencyProperty CentralInventoryCanBeUpdatedProperty =
            DependencyProperty.Register( Utilities.GetMemberName<DetermineErtsInventoryCanUpdateCentralInventoryActivity>( x => x.CentralInventoryCanBeUpdated ),
                                         typeof( bool ),
                                         typeof( DetermineErtsInventoryCanUpdateCentralInventoryActivity ) );

        public bool CentralInventoryCanBeUpdated
        {
            get { return (bool)GetValue( CentralInventoryCanBeUpdatedProperty ); }
            set { SetValue( CentralInventoryCanBeUpdatedProperty, value ); }
        }

        #endregion

        public DetermineErtsInventoryCanUpdateCentralInventoryActivity()
        {
            InitializeComponent();
        }

        #region Protected Methods

        protected override ActivityExecutionStatus Execute( ActivityExecutionContext executionContext )
        {
            Check.PropertyNotNull( ErtsInventorySummary, "ErtsInventorySummary" );

            Logger.Debug( x => x.Message( "Invoking QuanebexService to check if QUANEBEX Inventory with ID [{0}] can update the central inventory",
                                          ErtsInventorySummary.Id ) );

            IServiceClientFactory serviceClientFactory = executionContext.GetService<IServiceClientFactory>();

            var quanebexService = serviceClientFactory.GetServiceClient<IQuanebexServiceClient>();

            CentralInventoryCanBeUpdated = quanebexService.CanCentralInventoryBeUpdated( ErtsInventorySummary.Id );

            Logger.Debug( x => x.Message( "QUANEBEX Service confirms central inventory {0} be updated", (CentralInventoryCanBeUpdated ? "can" : "cannot") ) );

            return ActivityExecutionStatus.Closed;
        }
        #endregion
        #region Private Types

        private class DetermineErtsInventoryCanUpdateCentralInventoryActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties( ValidationManager manager, object obj )
            {
                var activity = obj as DetermineErtsInventoryCanUpdateCentralInventoryActivity;

                if ( activity == null )
                    throw new InvalidOperationException( String.Format( WorkflowStringResources.InvalidActivityType,
                                                                        obj.GetType(), typeof( DetermineErtsInventoryCanUpdateCentralInventoryActivity ) ) );

                ValidationErrorCollection errors = base.ValidateProperties( manager, obj );

                if ( activity.Parent != null )
                {
                    CheckErtsInventorySummary( activity, errors );
                }
                return errors;
            }

        }

        private static void CheckErtsInventorySummary( DetermineErtsInventoryCanUpdateCentralInventoryActivity activity, ValidationErrorCollection errors )
        {
            if ( activity.ErtsInventorySummary == null )
            {
                if ( activity.GetBinding( ErtsInventorySummaryProperty ) == null )
                {
                    String propertyName = activity.GetMemberName( x => x.ErtsInventorySummary );
                    ValidationError error = new ValidationError( String.Format( WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName ), 5001, false, propertyName );
                    errors.Add( error );
                }
            }
        }

        #endregion
    }
}
