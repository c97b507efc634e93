/*
 * Serves the API per WCF session, so each client session gets its own service object, logs on with
 * credentials and reads events from its own mailbox extension. Logon builds a session
 * configuration from the user name and password and configures the session's persistence-manager
 * extension with it. Only when the resulting principal is authenticated does it start an event
 * manager for that user and hook the context's Closing event. On close, the handler disposes the
 * event manager and clears and detaches the extensions that can clear resources. Errors in Logon
 * come back inside the response and are not thrown.
 */
using System;
using System.Reflection;
using System.Security.Authentication;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Api.Eventing;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Enums;
using CYRETIX.Sequoia.Service.Common.QueryToken;
using CYRETIX.Sequoia.Service.Common.Session;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using CYRETIX.Sequoia.Service.Common.Session.Mailbox;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services
{
    // ReSharper disable UnusedMember.Global
    [ServiceBehavior( InstanceContextMode = InstanceContextMode.PerSession, AddressFilterMode = AddressFilterMode.Any )]
    [PersistenceManagerSessionInstance]
    [MailboxSessionInstance]
    [QueryTokenManagerInstance]
    public class SequoiaApiSingleChannelService : SequoiaApiServiceBase,  ISequoiaApiSingleChannelService, ISequoiaApiService
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService( MethodInfo.GetCurrentMethod( ).DeclaringType );

        /// <summary>
        /// Resolved once in the constructor and handed to each event manager this session creates.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Set only after a successful logon and released when the channel closes; it is null
        /// before logon and after close.
        /// </summary>
        private Eventing.EventManager m_EventManager;


        protected override string EncodingType
        {
            get
            {
                return @"application/soap+xml";
            }
        }

        public SequoiaApiSingleChannelService( IUnityContainer unityContainer )
            : 
                     base( unityContainer )

        {
            m_EventAggregator = unityContainer.Resolve<IEventAggregator>( );
        }

        /// <summary>
        /// Use this method to Logon to the Single Service on behalf of the client.
        /// The UserName/Password combination here are validated against the Business Domain.
        /// </summary>
        /// <param name="logonRequest"></param>
        /// <returns></returns>
        #region public SequoiaLogonResponse Logon( SequoiaLogonRequest logonRequest )
        public SequoiaLogonResponse Logon( SequoiaLogonRequest logonRequest )
        {
            LogCaller( );

            // Placeholder that the catch blocks add errors to if an exception occurs before the
            // authenticated response replaces it.
            var response = new SequoiaLogonResponse( );

            try
            {
                #region var instanceContext = OperationContext.Current.InstanceContext

                // Each session has its own instance context, so the configuration below affects
                // only this client.
                var instanceContext = OperationContext.Current.InstanceContext;
                #endregion

                #region var persistenceManagerSessionExtension = instanceContext.Extensions.Find<IPersistenceManagerSessionExtension>( )

                var persistenceManagerSessionExtension = instanceContext.Extensions.Find<IPersistenceManagerSessionExtension>( );

                #endregion
                #region var sessionFactory = InjectionContainer.Resolve<ISessionCreationFactory>( @"session://persistenceManager" )

                // Named registration. If it is missing, Resolve throws, and the general catch
                // turns that into an error response.
                var sessionFactory = InjectionContainer.Resolve<ISessionCreationFactory>( @"session://persistenceManager" );

                #endregion
                #region var sessionConfiguration = sessionFactory.GetSessionConfiguration( logonRequest.UserName, logonRequest.Password )

                var sessionConfiguration = sessionFactory.GetSessionConfiguration( logonRequest.UserName, logonRequest.Password );

                #endregion
                #region  ( ( ISessionConfigurable ) persistenceManagerSessionExtension ).Configure( sessionConfiguration )

                ( ( ISessionConfigurable ) persistenceManagerSessionExtension ).Configure( sessionConfiguration );

                #endregion
                #region var authenticated = persistenceManagerSessionExtension.Principal.Identity.IsAuthenticated

                // Authentication is read from the extension's principal after Configure has run,
                // not from a return value.
                var authenticated = persistenceManagerSessionExtension.Principal.Identity.IsAuthenticated;

                #endregion
                #region response = new SequoiaLogonResponse{Authenticated = authenticated}

                response = new SequoiaLogonResponse { Authenticated = authenticated };

                #endregion
                #region  if ( authenticated )

                // Event listening and the close hook are set up only for authenticated sessions,
                // so a failed logon leaves nothing to clean up.
                if (authenticated)
                {
                    #region ListenForEventAggregatorEvents( instanceContext, logonRequest.UserName )

                    ListenForEventAggregatorEvents(instanceContext, logonRequest.UserName);

                    #endregion
                    // Ensures the event manager and extension resources are released when this
                    // session's context closes.
                    ListenForChannelClose( );
                }

                #endregion
            } 

            #region catch ( AuthenticationException exception )

            catch( AuthenticationException exception )
            {
                #region var referenceId = LogError( Logger, exception )

                // The reference id returned here is also placed in the error response, so a client
                // report can be matched to the log entry.
                var referenceId = LogError( Logger, exception );

                #endregion
                #region Logger.DebugFormat( "Could not authenticate user:[{0}]", exception, logonRequest.UserName )

                Logger.DebugFormat( "Could not authenticate user:[{0}]", exception, logonRequest.UserName );

                #endregion
                #region  response.Authenticated = false

                response.Authenticated = false; 

                #endregion
                #region var errorResponse = new ErrorResponse( Resources.AuthenticationFailed )

                // The authentication failure carries two detail lines: the user name and the log
                // reference id.
                var errorResponse = new ErrorResponse( Resources.AuthenticationFailed );

                #endregion
                #region errorResponse.AddError( String.Format( @"User Name {0}", logonRequest.UserName ) )

                errorResponse.AddError( String.Format( @"User Name {0}", logonRequest.UserName ) );
                errorResponse.AddError( String.Format( @"Exception Reference Id {0}", referenceId.ToString( ) ) );

                #endregion
                #region response.Errors.Add( errorResponse )

                response.Errors.Add( errorResponse );

                #endregion
            } 

            #endregion
            #region catch ( Exception exception )

            catch( Exception exception )
            {
                #region var referenceId = LogError( Logger, exception )

                var referenceId = LogError( Logger, exception );

                #endregion
                #region var errorResponse = new ErrorResponse( string.Format( Resources.ExceptionOccured, referenceId, exception.Message ) )

                // Any other failure returns its message together with the reference id, formatted
                // through the ExceptionOccured resource; Authenticated keeps its default.
                var errorResponse =
                    new ErrorResponse( string.Format( Resources.ExceptionOccured, referenceId, exception.Message ) );

                #endregion
                #region response.Errors.Add( errorResponse )

                response.Errors.Add( errorResponse );  
                #endregion



            } 
            #endregion
            // Reached on every path, so callers must check both Authenticated and Errors.
            return response;
        }

        #endregion

        private void ListenForEventAggregatorEvents( InstanceContext instanceContext, String userName )
        {
            // A second successful logon in the same session calls this again and replaces the
            // field with a new manager.
            m_EventManager = new Eventing.EventManager( m_EventAggregator, instanceContext, InjectionContainer, userName, Eventing.ApiConnectionMode.Single );
        }


        



        #region private void ListenForChannelClose( )

        private void ListenForChannelClose( )
        {
            // Subscribes on the current session's context; each successful logon adds one more
            // subscription.
            OperationContext.Current.InstanceContext.Closing += OnChannelClosing;
        } 

        #endregion

        #region private void OnChannelClosing( object sender, EventArgs e )

        private void OnChannelClosing( object sender, EventArgs e )
        {
            Logger.Info( @"Single Channel API service is closing" );

            // Only an instance context is handled, because the cleanup below needs its extensions.
            if ( ! ( sender is InstanceContext ) )
            {
                return;
            }

            #region var instanceContext = ( InstanceContext ) sender

            var instanceContext = ( InstanceContext ) sender;  
            #endregion
            #region instanceContext.Closing -= OnChannelClosing

            // Removes one subscription of this handler from the closing context.
            instanceContext.Closing -= OnChannelClosing;  
            #endregion

            // The null check covers sessions whose event manager was never created or has already
            // been released.
            if ( m_EventManager != null )
            {
                m_EventManager.Dispose( );
                m_EventManager = null;
            }
            
            #region foreach ( var extension in instanceContext.Extensions )

            foreach ( var extension in instanceContext.Extensions )
            {
                #region if ( extension is IClearResources )

                // Only extensions implementing IClearResources are cleared and detached; all
                // others are left as they are.
                if ( extension is IClearResources )
                {
                    #region Logger.Debug( x => x.Message( "Clearing resources in (IClearResources) extension: {0}", extension.GetType( ) ) )

                    Logger.Debug( x => x.Message( "Clearing resources in (IClearResources) extension: {0}", extension.GetType( ) ) );

                    #endregion
                    #region ( extension as IClearResources ).ClearResources( )

                    ( extension as IClearResources ).ClearResources( );

                    #endregion
                    #region extension.Detach( instanceContext )

                    // Calls the extension's own Detach callback with this context; this does not
                    // remove the extension from the collection being enumerated.
                    extension.Detach( instanceContext );

                    #endregion
                }

                #endregion
            }

            #endregion
        }

        #endregion

        public SequoiaApiResponse GetEvents( )
        {
            LogCaller( );

            #region var eventMananger = OperationContext.Current.InstanceContext.Extensions.Find<IMailboxSessionExtension>( )

            // Reads only the calling session's mailbox, unlike the SOAP service's single shared
            // one. Find returns null if no mailbox extension is attached.
            var eventMananger = OperationContext.Current.InstanceContext.Extensions.Find<IMailboxSessionExtension>( );

            #endregion
            #region var getEventRequest = new Requests.GetEventsRequest( )

            var getEventRequest = new Requests.GetEventsRequest( );

            #endregion
            // RetrieveMail's result is turned into the API response by GetEventsRequest.
            return getEventRequest.GetEvents( eventMananger.RetrieveMail( ) );
        }


        protected override void DisposeUnmanagedObjects( )
        {
        }

        /// <summary>
        /// Only logs here; session resources are released in OnChannelClosing.
        /// </summary>
        protected override void DisposeManagedObjects( )
        {
            Logger.Info( @"an instance of SequoiaApiService has been terminated" );
        }
        // ReSharper restore UnusedMember.Global
    }
}
