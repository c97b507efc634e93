/*
 * A workflow activity that passes a logged CIMFMA message to the export message processing
 * service. Execute checks that MessageLogId is not empty and resolves a service client factory and
 * a domain entities provider from the execution context. It wraps the id as an IMessageLog
 * identifier, sends it through ProcessCimFmaMessage and closes once the call returns. Only the log
 * id reaches the service. The nested validator requires EdiMessage, GateWay and MessageLogId each
 * to be either set or bound when the activity has a parent.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fma
{
    using System;
	using System.Workflow.Activities;
	using System.Workflow.ComponentModel;
	using System.Workflow.ComponentModel.Compiler;
	using static CYRETIX.Common.Guard;
	using CYRETIX.Sequoia.Common.Resources;
	using CYRETIX.Sequoia.EdiMessages;
	using CYRETIX.Sequoia.Server.Client;
	using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
	using CYRETIX.Common;
	using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
	using CYRETIX.Sequoia.Common.Domain.Factories;

	[ActivityValidator( typeof( ProcessCimfmaMessageActivityValidator ) )]
    public class ProcessCimfmaMessageActivity : Activity
    {
        /// <summary>
        /// These registrations use literal names, so each string must match its property name for
        /// bindings to resolve.
        /// </summary>
        public static readonly DependencyProperty EdiMessageProperty =
            DependencyProperty.Register( "EdiMessage", typeof ( IEdiMessage ),
                                         typeof ( ProcessCimfmaMessageActivity ) );

        public static readonly DependencyProperty GateWayProperty =
            DependencyProperty.Register( "GateWay", typeof ( string ),
                                         typeof ( ProcessCimfmaMessageActivity ) );

        /// <summary>
        /// The validator treats Guid.Empty as "not set" for this property.
        /// </summary>
        public static readonly DependencyProperty MessageLogIdProperty =
            DependencyProperty.Register( "MessageLogId", typeof ( Guid ),
                                         typeof ( ProcessCimfmaMessageActivity ) );

        public IEdiMessage EdiMessage
        {
            get{ return ( IEdiMessage )GetValue( EdiMessageProperty ); }
            set{ SetValue( EdiMessageProperty, value ); }
        }

        public string GateWay
        {
            get{ return ( string )GetValue( GateWayProperty ); }
            set{ SetValue( GateWayProperty, value ); }
        }

        public Guid MessageLogId
        {
            get{ return ( Guid )GetValue( MessageLogIdProperty ); }
            set{ SetValue( MessageLogIdProperty, value ); }
        }

        public ProcessCimfmaMessageActivity() { InitializeComponent(); }

        protected override ActivityExecutionStatus Execute( ActivityExecutionContext executionContext )
        {
            // A bound id can still be empty at run time even though validation passed, so it is
            // checked before any service is resolved.
            Check.PropertyNotEmptyGuid( MessageLogId, "MessageLogId" );

            // Both services come from the workflow runtime's service container, so the host has to
            // register them.
            var serviceFactory = executionContext.GetService< IServiceClientFactory >();
            var client = serviceFactory.GetServiceClient< IExportMessageProcessingServiceClient >();
            var domainEntitiesProvider = executionContext.GetService< IDomainEntitiesProvider >();

              // The call is made inline. The activity closes only after it returns, and any
              // exception it raises faults the workflow.
              client.ProcessCimFmaMessage( domainEntitiesProvider.MakeEntityIdentifier< IMessageLog >( MessageLogId ) );

              return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "ProcessCimfmaMessageActivity";
        }

        #region Activity Validator

        private class ProcessCimfmaMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties( ValidationManager manager, object obj )
            {
                var pp = obj as ProcessCimfmaMessageActivity;
                // An object of the wrong type throws instead of adding a validation error.
                if( pp == null ) throw new InvalidOperationException( string.Format( WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof ( ProcessCimfmaMessageActivity ) ) );

                var errors = base.ValidateProperties( manager, obj );

                // A parentless activity skips all three checks.
                if( pp.Parent != null )
                {
                    CheckEdiMessage( pp, errors );
                    CheckGateWay( pp, errors );
                    CheckMessageLogId( pp, errors );
                }

                return errors;
            }

            private static void CheckEdiMessage( ProcessCimfmaMessageActivity activity, ValidationErrorCollection errors )
            {
                // An error is raised only when both tests fail. A literal message set on the
                // property passes, and so does an unset one that is bound.
                if( activity.EdiMessage == null && activity.GetBinding( ProcessCimfmaMessageActivity.EdiMessageProperty ) == null )
                {
                    var message = activity.GetMemberName( x => x.EdiMessage );
                    var error = new ValidationError( string.Format( WorkflowStringResources.PropertyMustBeBoundOrNotNull, message ), 5001, false, message );
                    errors.Add( error );
                }
            }

            private static void CheckGateWay( ProcessCimfmaMessageActivity activity, ValidationErrorCollection errors )
            {
                if( activity.GateWay == null && activity.GetBinding( ProcessCimfmaMessageActivity.GateWayProperty ) == null )
                {
                    var message = activity.GetMemberName( x => x.GateWay );
                    var error = new ValidationError( string.Format( WorkflowStringResources.PropertyMustBeBoundOrNotNull, message ), 5001, false, message );
                    errors.Add( error );
                }
            }

            private static void CheckMessageLogId( ProcessCimfmaMessageActivity activity, ValidationErrorCollection errors )
            {
                // For example, MessageLogId left at Guid.Empty with no binding gives an error. A
                // bound id passes even though its value is still empty at design time.
                if( activity.MessageLogId == Guid.Empty && activity.GetBinding( ProcessCimfmaMessageActivity.MessageLogIdProperty ) == null )
                {
                    var message = activity.GetMemberName( x => x.MessageLogId );
                    // All three checks use code 5001. The property name in the message is what
                    // tells them apart.
                    var error = new ValidationError( string.Format( WorkflowStringResources.PropertyMustBeBoundOrNotNull, message ), 5001, false, message );
                    errors.Add( error );
                }
            }
        }

        #endregion
    }
}
