/*
 * Hosts the SOAP API as one WCF service object that clients poll for events instead of receiving
 * callbacks. The constructor builds an instance context around the object and attaches a shared
 * mailbox extension. It then starts an event manager for the configured SOAP user name and a timer
 * that purges aged mailbox entries every minute. GetEvents drains that mailbox into a response.
 * Disposal stops the event manager and the timer.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Reflection.Emit;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.QueryToken;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using CYRETIX.Sequoia.Service.Common.Session.Mailbox;
using CYRETIX.Sequoia.Service.Common.Session.Subscription;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

// ReSharper disable CheckNamespace
namespace CYRETIX.Sequoia.Api.Services
    // ReSharper restore CheckNamespace
{
    // ReSharper disable UnusedMember.Global
    [ServiceBehavior( InstanceContextMode = InstanceContextMode.Single, AddressFilterMode = AddressFilterMode.Any )]
    [PersistenceManagerSessionInstance]
    [MailboxSessionInstance]
    [QueryTokenManagerInstance]
    [SubscriptionSessionInstance]
    public class SequoiaApiSoapService : SequoiaApiServiceBase, ISequoiaApiSoapService
    {
        /// <summary>
        /// Static, so each construction replaces the value seen by all instances of this type.
        /// </summary>
        [NonSerialized]
        private static InstanceContext InstanceContext;

        /// <summary>
        /// One mailbox shared by every instance of this type. The constructor attaches it to the
        /// context, GetEvents reads it and the timer purges it.
        /// </summary>
        [NonSerialized]
        private static readonly IMailboxSessionExtension MailboxSessionExtension = new MailboxSessionExtension( );

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService( MethodInfo.GetCurrentMethod( ).DeclaringType );

        private InstanceContext m_InstanceContext;
        private string m_UserName;
        private Eventing.EventManager m_EventManager;
        private readonly IEventAggregator  m_EventAggregator;
        /// <summary>
        /// Kept in a field so DisposeManagedObjects can stop the purge callbacks.
        /// </summary>
        private Timer m_EventPurgeTimer;

        protected override string EncodingType
        {
            get
            {
                return @"application/soap+xml";
            }
        }

        public SequoiaApiSoapService( IUnityContainer unityContainer )
            : 
                    base( unityContainer )

        {
            #region var instanceContext = new InstanceContext( this )

            // The mailbox extension is added before the context is handed to the event manager, so
            // it is present from that manager's first use.
            InstanceContext = new InstanceContext( this );
            InstanceContext.Extensions.Add( MailboxSessionExtension );

            #endregion
            SetupUnityContainer( unityContainer );

            // Must be set before ListenForEventAggregatorEvents, which passes this field to the
            // event manager.
            m_EventAggregator = unityContainer.Resolve<IEventAggregator>( );

            ListenForEventAggregatorEvents( InstanceContext, Properties.Settings.Default.SoapServiceUserName );

            // The first tick comes one minute after construction and then every minute after that,
            // on a thread-pool thread.
            m_EventPurgeTimer = new Timer( OnEventPurgeTimerTick, null, TimeSpan.FromMinutes( 1 ), TimeSpan.FromMinutes( 1 ) );

        }

        #region private void OnEventPurgeTimerTick( Object state )

        private void OnEventPurgeTimerTick( Object state )
        {
            #region Logger.Debug( x => x.Message( "About to purge messages older than {0}", ( TimeSpan.FromMinutes( Convert.ToDouble( Properties.Settings.Default.PublishedEventTimeToLive ) ) ) ) );

            Logger.Debug( x => x.Message( "About to purge messages older than {0}", ( TimeSpan.FromMinutes( Convert.ToDouble( Properties.Settings.Default.PublishedEventTimeToLive ) ) ) ) );

            #endregion
            MailboxSessionExtension.PurgeOldEvents( TimeSpan.FromMinutes( Convert.ToDouble( Properties.Settings.Default.PublishedEventTimeToLive ) ) );

            #region Logger.Debug( x => x.Message( "Purged messages older than {0}", ( TimeSpan.FromMinutes( Convert.ToDouble( Properties.Settings.Default.PublishedEventTimeToLive ) ) ) ) );

            Logger.Debug( x => x.Message( "Purged messages older than {0}", ( TimeSpan.FromMinutes( Convert.ToDouble( Properties.Settings.Default.PublishedEventTimeToLive ) ) ) ) );

            #endregion
        }

        #endregion
        private void ListenForEventAggregatorEvents( InstanceContext instanceContext, String userName )
        {
            // Uses Single connection mode and whatever context and user name the constructor
            // passes in.
            m_EventManager = new Eventing.EventManager( m_EventAggregator, instanceContext, InjectionContainer, userName, Eventing.ApiConnectionMode.Single );
        }

        public SequoiaApiResponse GetEvents( )
        {
            LogCaller( );
            #region var getEventRequest = new Requests.GetEventsRequest( )

            var getEventRequest = new Requests.GetEventsRequest( );

            #endregion
            // RetrieveMail runs on the shared static mailbox, so every caller reads from the same
            // store.
            return  getEventRequest.GetEvents( MailboxSessionExtension.RetrieveMail( ) );
        }


        protected override void DisposeUnmanagedObjects( )
        {
        }

        protected override void DisposeManagedObjects( )
        {
            Logger.Info( @"an instance of SequoiaApiService has been terminated" );
            // Each field is disposed only if set and then nulled, so a second dispose call does
            // nothing.
            if ( m_EventManager != null )
            {
                m_EventManager.Dispose( );
                m_EventManager = null;
            }

            if ( m_EventPurgeTimer != null )
            {
                m_EventPurgeTimer.Dispose( );
                m_EventPurgeTimer = null;
            }
            
        }
    }
    // ReSharper restore UnusedMember.Global
}
