/*
 * Starts a server-side orchestration process for a business object or a WCF object by building a
 * start-process request and invoking a named server method through the default persistence
 * manager. The public Send overloads either build a process URI from message type, optional
 * subtype and gateway, or wrap a URI string as given; the summary overload first loads the full
 * business object. Each SendMessage logs the client, user, object and URI, fills the request from
 * the injected identity and user-info services, and returns true only when the server call raises
 * no exception. Any exception is logged, shown to the user through a message box resolved from the
 * Unity container, and turned into a false return.
 */
using System;
using System.Reflection;
using System.Security;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Server.Client;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    public class SendMessageService : ISendMessageService
    {
        #region Fields
        /// <summary>
        /// Static logger shared by every instance; GetCurrentMethod in a static initializer yields
        /// the type initializer, so DeclaringType is this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(
            MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IUserInfoService m_UserInfoService;
        #endregion

        #region Source Services

        protected IUnityContainer UnityContainer { get; set; }
        public IClientIdentityService ClientIdentityService { get; set; }
        /// <summary>
        /// Reads the static DefaultManager on every access instead of holding an injected manager,
        /// so sends and summary lookups all go through the process-wide default.
        /// </summary>
        protected PersistenceManager PersistenceManager
        {
            get { return PersistenceManager.DefaultManager; }
        }
        #endregion

        public SendMessageService(IUnityContainer unityContainer, IClientIdentityService clientIdentityService, IUserInfoService userInfoService)
        {
            m_UserInfoService = userInfoService;
            UnityContainer = unityContainer;
            ClientIdentityService = clientIdentityService;
        }

        #region Public methods
        /// <summary>
        /// Passes an empty subtype, which BuildProcessUri skips, so the URI has only type and
        /// gateway segments.
        /// </summary>
        public bool Send(CYRETIXBusinessObject businessObject, string gateway, string messageType)
        {
            return Send(businessObject, gateway, messageType, string.Empty);
        }

        public bool Send(CYRETIXBusinessObject businessObject, string gateway, string messageType, string messageSubType)
        {
            return SendMessage(businessObject, BuildProcessUri(messageType, messageSubType, gateway));
        }

        /// <summary>
        /// The string is wrapped unchanged, with none of the trimming or lowercasing that
        /// BuildProcessUri applies.
        /// </summary>
        public bool Send(CYRETIXBusinessObject businessObject, string processUri)
        {
            return SendMessage(businessObject, new ProcessUri(processUri));
        }
        public bool Send(BusinessObjectSummary businessObjectSummary, string processUri)
        {
            // Loads the full business object through the default manager; SendMessage then turns
            // it back into a summary with BusinessObjectSummary.Create for the request.
            var businessObject = businessObjectSummary.GetBusinessObject(PersistenceManager);
            return SendMessage(businessObject, new ProcessUri(processUri));
        }
        #endregion

        #region Class helper methods
        private bool SendMessage(CYRETIXBusinessObject businessObject, ProcessUri processUri)
        {
            Logger.Debug("Creating StartProcessWithCyretixBusinessObjectRequest");
            Logger.DebugFormat("Client is: {0}", ClientIdentityService.ClientName);
            Logger.DebugFormat("UserId is: {0}", m_UserInfoService.UserId);
            // Logs the object's runtime type and its primary key values so a failed send can be
            // matched to a record.
            Logger.DebugFormat("Entity is: {0}, id: {1}", businessObject.GetType(),
                businessObject.PrimaryKey.Values);
            Logger.DebugFormat("ProcessUri is: {0}", processUri);

            // construct the message
            var messageToSend = new StartProcessWithCyretixBusinessObjectRequest
                                    {
                                        Client = ClientIdentityService.ClientName,
                                        UserId = m_UserInfoService.UserId,
                                        Entity = BusinessObjectSummary.Create(businessObject),
                                        ProcessUri = processUri
                                    };

            // The specific handlers must come before the Exception handler, which would otherwise
            // catch everything; each picks a different caption and message text, and every failure
            // path returns false after notifying.
            try
            {
                Logger.Debug("Invoking server method");
                // The proxy's assembly-qualified name and the method-name constant select the
                // server-side method; the request object is its only argument.
                PersistenceManager.InvokeServerMethod(OrchestrationContractMethodNamesConstants.OrchestrationEngineProxyAssemblyQualifiedName,
                    OrchestrationContractMethodNamesConstants.StartProcessWithBusinessObjectMethodName,
                    messageToSend);                
            }
            catch (ArgumentException argument)
            {
                Logger.ErrorFormat("Argument Exception: ", argument);
                NotifyUser(Resources.SendMessageServiceUnableToCommunicateWithServerCaption, Resources.SendMessageServiceAgrumentExceptionMessage, argument.Message);
                return false;
            }
            catch (SecurityException security)
            {
                Logger.ErrorFormat("Security Exception: ", security);
                NotifyUser(Resources.SendMessageServiceUnableToLogInToServerCaption, Resources.SendMessageServiceSecurityExceptionMessage, security.Message);
                return false;
            }
            catch (TargetInvocationException accessViolation)
            {
                Logger.ErrorFormat("Target Invocation Exception: ", accessViolation);
                // For a TargetInvocationException the user sees a fixed friendly text rather than
                // the exception's own message.
                NotifyUser(Resources.SendMessageServiceUnableToCommunicateWithServerCaption, Resources.SendMessageServiceOrchestrationEngineServiceUnavailableMessage, Resources.SendMessageServiceTargetInvocationExceptionFriendlyMessage);
                return false;
            }
            catch (Exception generalException)
            {
                Logger.ErrorFormat("General Exception: ", generalException);
                NotifyUser(Resources.SendMessageServiceUnableToCommunicateWithServerCaption, Resources.SendMessageServiceUnexpectedExceptionMessage, generalException.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resolves the message box service on each call; if Unity cannot resolve it, the message,
        /// detail and resolution error go to trace output instead, so reporting an error never
        /// throws a second one out of SendMessage.
        /// </summary>
        private void NotifyUser(string caption, string message, string detail)
        {
            try
            {
                var messageBoxService = UnityContainer.Resolve<IMessageBoxService>();
                messageBoxService.Alert(caption, message, detail);
            }
            catch (ResolutionFailedException resolutionFailed)
            {
                System.Diagnostics.Trace.Write(message);
                System.Diagnostics.Trace.Write(detail);
                System.Diagnostics.Trace.Write(resolutionFailed);
            }
        }

        public bool Send(CYRETIX.Sequoia.Common.WcfObject wcfObject, string processUri)
        {
            return SendMessage(wcfObject, new ProcessUri(processUri));
        }

        /// <summary>
        /// Mirrors the business-object path but puts the WCF object in the request directly and
        /// calls the WCF-object server method; it has no TargetInvocationException handler, so such
        /// errors reach the general handler and show the raw exception message.
        /// </summary>
        private bool SendMessage(CYRETIX.Sequoia.Common.WcfObject wcfObject, ProcessUri processUri)
        {
            Logger.Debug("Creating StartProcessWithWcfObjectRequest");
            Logger.DebugFormat("Client is: {0}", ClientIdentityService.ClientName);
            Logger.DebugFormat("UserId is: {0}", m_UserInfoService.UserId);
            // Only the runtime type is logged here, since a WcfObject has no primary key to show.
            Logger.DebugFormat("Entity is: {0}", wcfObject.GetType());
            Logger.DebugFormat("ProcessUri is: {0}", processUri);

            // construct the message
            var messageToSend = new StartProcessWithWcfObjectRequest()
            {
                Client = ClientIdentityService.ClientName,
                UserId = m_UserInfoService.UserId,
                Entity = wcfObject,
                ProcessUri = processUri
            };

            try
            {
                Logger.Debug("Invoking server method");
                PersistenceManager.InvokeServerMethod(
                    OrchestrationContractMethodNamesConstants.OrchestrationEngineProxyAssemblyQualifiedName,
                    OrchestrationContractMethodNamesConstants.StartProcessWithWcfObjectMethodName,
                    messageToSend);
            }
            catch (ArgumentException argument)
            {
                Logger.ErrorFormat("Argument Exception: ", argument);
                NotifyUser(Resources.SendMessageServiceUnableToCommunicateWithServerCaption, Resources.SendMessageServiceAgrumentExceptionMessage, argument.Message);
                return false;
            }
            catch (SecurityException security)
            {
                Logger.ErrorFormat("Security Exception: ", security);
                NotifyUser(Resources.SendMessageServiceUnableToLogInToServerCaption, Resources.SendMessageServiceSecurityExceptionMessage, security.Message);
                return false;
            }
            catch (Exception generalException)
            {
                Logger.ErrorFormat("General Exception: ", generalException);
                NotifyUser(Resources.SendMessageServiceUnableToCommunicateWithServerCaption, Resources.SendMessageServiceUnexpectedExceptionMessage, generalException.Message);
                return false;
            }
            return true;
        }

        private static ProcessUri BuildProcessUri(string messageType, string messageSubType, string gateway)
        {
            var processUri = new StringBuilder("process://");
            processUri.Append(messageType.Trim().ToLower());
            processUri.Append(".");
            if (!string.IsNullOrEmpty(messageSubType))
            {
                processUri.Append(messageSubType.Trim().ToLower());
                processUri.Append(".");
            }
            processUri.Append(gateway.Trim().ToLower());
            return new ProcessUri(processUri.ToString());
        }
        #endregion
    }
}
