/*
 * Wraps a duplex proxy to the Api service. The public constructor first chains to the second one,
 * which stores the duplex client, subscribes to its ProxyReset event and starts a ping timer; only
 * then are the container and credentials stored. Logon records whether authentication succeeded,
 * and after a success each proxy reset logs on again with the configured credentials. InvokeMethod
 * builds the request argument through the container's IApiRequestFactory and calls the proxy
 * method whose name matches the message's Action.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Domain;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.IntermediaryService.ServiceClient
{
    public class SequoiaApiServiceClient : ISequoiaApiServiceClient
    {
        #region Constructors and Destructors

        public SequoiaApiServiceClient(
            ISequoiaApiServiceCallback callbackInstance, ApiIntermediaryConfiguration configuration, 
            IUnityContainer unityContainer)
            : this(new DuplexServiceClient<ISequoiaApiDualChannelService, ISequoiaApiServiceCallback>(callbackInstance, configuration))
        {
            m_UnityContainer = unityContainer;
            m_UserName = configuration.UserName;
            m_Password = configuration.Password;
        }

        public SequoiaApiServiceClient(DuplexServiceClient<ISequoiaApiDualChannelService, ISequoiaApiServiceCallback> duplexServiceClient)
        {
            DuplexServiceClient = duplexServiceClient;
            duplexServiceClient.ProxyReset += ProxyReset;

            // The timer first fires five seconds after construction and then every five seconds.
            // Keeping it in m_Timer holds a reference, so it is not collected while the client
            // lives.
            m_Timer = new Timer(Ping, null, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(5));
        }

        private void Ping(object state)
        {
            try
            {
                // Ping failures are swallowed, so a broken connection does not throw on the timer
                // thread.
                Logger.Trace(DuplexServiceClient.GetProxy().GetApiVersion().ReturnValue);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Constants and Fields

        private readonly IUnityContainer m_UnityContainer;

        private readonly string m_UserName;

        private readonly string m_Password;

        /// <summary>
        /// Set only by Logon. It stays false until a logon succeeds, so ProxyReset does nothing
        /// before the first successful authentication.
        /// </summary>
        private bool m_AutoLogon;

        private Timer m_Timer;

        #endregion

        #region Public Properties

        public IDuplexServiceClient<ISequoiaApiDualChannelService> DuplexServiceClient { get; private set; }

        #endregion

        #region Public Methods

        public SequoiaLogonResponse Logon(SequoiaLogonRequest logonRequest)
        {
            var apiService = DuplexServiceClient.GetProxy();
            var response = apiService.Logon(logonRequest);
            m_AutoLogon = response.Authenticated;

            return response;
        }

        public string GetMetaData(string name)
        {
            var apiService = DuplexServiceClient.GetProxy();
            var metaDataStream = apiService.GetMetaData(name);

            // A Stream.Null response becomes an empty string; any other stream is read to the end
            // as text.
            return metaDataStream == Stream.Null ? string.Empty : new StreamReader(metaDataStream).ReadToEnd();
        }

        public object InvokeMethod(ApiRequestMessage apiRequestMessage)
        {
            var apiRequestFactory = m_UnityContainer.Resolve<IApiRequestFactory>();
            var apiService = DuplexServiceClient.GetProxy();
            var requestParameter = apiRequestFactory.CreateRequestParameter(apiRequestMessage, apiService);
            // The first interface method whose name equals Action is used, so overloads sharing a
            // name cannot be told apart. An unknown Action makes First throw
            // InvalidOperationException.
            var serviceMethodInfo =
                apiService.GetType().GetMethodsFromInterfaces().First(x => x.Name == apiRequestMessage.Action);

            // The method must take exactly one parameter. An exception it throws arrives wrapped
            // in a TargetInvocationException.
            return serviceMethodInfo.Invoke(apiService, new object[] { requestParameter });
        }

        private void ProxyReset()
        {
            try
            {
                if (m_AutoLogon)
                {
                    Logger.Debug("Proxy has reset. Attempting to reconnect");

                    var apiService = DuplexServiceClient.GetProxy();
                    // Relogging uses the credentials from configuration, not those passed to
                    // Logon. Its response is not checked, and a thrown failure is only logged.
                    apiService.Logon(
                        new SequoiaLogonRequest { UserName = m_UserName, Password = m_Password });

                    Logger.Debug("Proxy has been recreated and reconnected.");
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat(
                    "Excepion while reconnecting to API service: {0}", ex, ex.Message);
            }
        }

        #endregion

        #region Static Fields

        private static readonly ILoggingService Logger =
            new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
    }
}
