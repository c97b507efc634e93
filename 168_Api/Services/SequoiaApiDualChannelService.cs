/*
 * A per-session duplex WCF service. Logon authenticates the caller through the session's
 * persistence extension. On success it binds the client's callback channel and creates an
 * EventManager with the event aggregator, context and user name. Exceptions raised during that
 * work become ErrorResponse entries that carry the reference ID returned by LogError. When the
 * callback channel closes, the EventManager is disposed, resource-holding extensions are cleared
 * and detached, and the callback handlers are removed. A fault disposes only the EventManager.
 */
using System;
using System.Reflection;
using System.Security.Authentication;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Service.Common.QueryToken;
using CYRETIX.Sequoia.Service.Common.Session;
using CYRETIX.Sequoia.Service.Common.Session.Callback;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using PersistenceController = CYRETIX.Sequoia.Service.Common.Session.FensaFen.PersistenceController;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Api.Eventing;

namespace CYRETIX.Sequoia.Api.Services
{
    /// <summary>
    /// PerSession gives each client connection its own instance, so m_EventManager belongs to a
    /// single session.
    /// </summary>
    [ServiceBehavior(
        InstanceContextMode = InstanceContextMode.PerSession,
        AddressFilterMode = AddressFilterMode.Any,
        UseSynchronizationContext = false
    ), PersistenceManagerSessionInstance, CallbackChannelSessionInstance, QueryTokenManagerInstance]
    public class SequoiaApiDualChannelService : SequoiaApiServiceBase, ISequoiaApiDualChannelService
    {
        readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Null until a successful Logon, and set back to null when the callback channel closes or
        /// faults.
        /// </summary>
        EventManager m_EventManager;

        protected override string EncodingType
        {
            get { return "application/soap+xml"; }
        }

        [NonSerialized]        
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public SequoiaApiDualChannelService(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            m_EventAggregator = unityContainer.Resolve<IEventAggregator>();
        }

        public SequoiaLogonResponse Logon(SequoiaLogonRequest logonRequest)
        {
            LogCaller();
            // Created before the try so both catch blocks can add errors. If Authenticate throws,
            // this empty response is returned with Authenticated left false.
            var response = new SequoiaLogonResponse();
            try
            {
                var instanceContext = OperationContext.Current.InstanceContext;
                response = new SequoiaLogonResponse { Authenticated = Authenticate(instanceContext, logonRequest) };
                // Callback setup and event listening happen only for authenticated sessions.
                if (response.Authenticated)
                {
                    SetupCallbackChannel(instanceContext);
                    ListenForEventAggregatorEvents(instanceContext, logonRequest.UserName);
                }
            }
            catch (AuthenticationException ex)
            {
                // AuthenticationException gets a reply naming the user and the logged reference
                // ID. Any other exception gets the generic message with that ID and the exception
                // text.
                var exceptionId = LogError(Logger, ex);
                Logger.DebugFormat("Could not authenticate user:[{0}]", ex, logonRequest.UserName);
                response.Authenticated = false;
                var errorResponse = new ErrorResponse(Resources.AuthenticationFailed);
                errorResponse.AddError(string.Format("User Name {0}", logonRequest.UserName));
                errorResponse.AddError(string.Format("Exception Reference Id {0}", exceptionId ));
                response.Errors.Add(errorResponse);
            }
            catch (Exception ex)
            {
                var exceptionId = LogError(Logger, ex);
                var errorResponse = new ErrorResponse(string.Format(Resources.ExceptionOccured, exceptionId, ex.Message));
                response.Errors.Add(errorResponse);
            }
            return response;
        }

        private void ListenForEventAggregatorEvents(InstanceContext instanceContext, string userName)
        {
            m_EventManager = new EventManager(m_EventAggregator, instanceContext, InjectionContainer, userName, ApiConnectionMode.Dual);
        }

        private void SetupCallbackChannel(InstanceContext instanceContext)
        {
            // Stores the client's duplex callback channel in the session's callback extension and
            // subscribes to its closing and faulted events, which drive the cleanup below.
            var callbackExtension = instanceContext.Extensions.Find<ICallbackChannelSessionExtension>();
            var operationContext = OperationContext.Current;
            callbackExtension.SetCallbackChannel((ICommunicationObject)operationContext.GetCallbackChannel<ISequoiaApiServiceCallback>());
            callbackExtension.CallbackClosing += OnCallbackChannelClosing;
            callbackExtension.CallbackFaulted += OnCallbackChannelFaulted;   
        }

        private void OnCallbackChannelClosing(object sender, EventArgs e)
        {
            Logger.Info("Sequoia Dual API Channel is closing");
            var instanceContext = sender as InstanceContext;
            // Cleanup runs only when the sender is an InstanceContext. Any other sender returns
            // before the EventManager is disposed.
            if (instanceContext == null) { return; }
            if (m_EventManager != null)
            {
                m_EventManager.Dispose();
                m_EventManager = null;
            }
            ICallbackChannelSessionExtension callbackExtension = null;
            // An extension that is both a callback extension and IClearResources is cleared and
            // detached in the loop and also cleaned after it.
            foreach (IExtension<InstanceContext> extension in instanceContext.Extensions)
            {
                if (extension is ICallbackChannelSessionExtension)
                {
                    callbackExtension = extension as ICallbackChannelSessionExtension;
                }
                if (extension is IClearResources)
                {
                    Logger.Debug(x => x.Message("Clearing resources in (IClearResources) extension: {0}", extension.GetType()));
                    (extension as IClearResources).ClearResources();
                    extension.Detach(instanceContext);
                }
            }
            if (callbackExtension != null)
            {
                Logger.Debug(x => x.Message("Clearing resources in (ICallbackChannelSessionExtension) extension: {0}", callbackExtension.GetType()));
                callbackExtension.Clean();
                // Removes both handlers so this service stops reacting to that extension's events.
                callbackExtension.CallbackClosing -= OnCallbackChannelClosing;
                callbackExtension.CallbackFaulted -= OnCallbackChannelFaulted;
            }
        }

        private void OnCallbackChannelFaulted(object sender, EventArgs e)
        {
            Logger.Info("Sequoia Dual API Channel is faulted, this may not be critical - just a user closing their client");
            // Extensions and handlers are left as they are; only the EventManager goes.
            if (m_EventManager != null)
            {
                m_EventManager.Dispose();
                m_EventManager = null;
            }
        }
        
        private bool Authenticate(InstanceContext instanceContext, SequoiaLogonRequest logonRequest)
        {
            var persistenceManagerExtension = instanceContext.Extensions.Find<IPersistenceManagerSessionExtension>();
            var sessionCreationFactory = InjectionContainer.Resolve<ISessionCreationFactory>("session://persistenceManager");
            var sessionConfiguration = sessionCreationFactory.GetSessionConfiguration(logonRequest.UserName, logonRequest.Password);
            persistenceManagerExtension.Configure(sessionConfiguration);
            return persistenceManagerExtension.Principal.Identity.IsAuthenticated;
        }

        /// <summary>
        /// Nothing unmanaged to release. Managed disposal only logs that the instance ended.
        /// </summary>
        protected override void DisposeUnmanagedObjects() {}

        protected override void DisposeManagedObjects()
        {
            Logger.Info("an instance of SequoiaApiService has been terminated");
        }
    }
}
