/*
 * Client for the Sequoia API over a duplex WCF channel, built on DualChannelServiceClient. Logon
 * authenticates and remembers the credentials. When the base class signals through ProxyReset that
 * the channel faulted or closed, RecreateProxy logs on again on a fresh proxy. The two declaration
 * lookups retry on a faulted channel only after a successful Logon, giving that reconnection time
 * to finish.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Contracts.ServiceContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Server.Client.ApiService
{
    public class ApiServiceClient : DualChannelServiceClient<ISequoiaApiDualChannelService>, IApiServiceClient
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly object m_SyncObject = new object();
        private string m_UserName;
        private string m_Password;
        /// <summary>
        /// Set only by Logon, from the server's Authenticated flag. It gates both the fault retries
        /// in the lookups and the automatic re-logon in RecreateProxy.
        /// </summary>
        private bool m_AutoLogon = false;

        public ApiServiceClient(string configurationEndPointName, Sequoia.Common.Domain.Entities.Identity.ICredential credential)
            : base(configurationEndPointName, credential)
        {
            Logger.Debug(x => x.Message("Creating a new ApiServiceClient using endpoint name:[{0}]", configurationEndPointName));
            // Base class raises ProxyReset after it drops a faulted or closed channel, so each
            // reset triggers a re-logon attempt.
            ProxyReset += RecreateProxy;
        }

        public ApiServiceClient(string configurationEndPointName) 
            : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new ApiServiceClient using endpoint name:[{0}]", configurationEndPointName);
            ProxyReset += RecreateProxy;
        }

        /// <summary>
        /// Fetches a GB declaration by natural key, retrying on
        /// CommunicationObjectFaultedException. Other exceptions, and faults before an
        /// authenticated Logon, propagate at once. Trace: the first failure sees retryCount 0,
        /// raises it to 1 and sleeps; the failure at 58 raises it to 59; the next failure sees 59
        /// &gt; 58 and rethrows. That is 60 calls with 59 waits of 500 ms, about 29.5 seconds.
        /// </summary>
        public string GetGbDeclaration(string naturalKey)
        {
            var request = new GetSpecificRecordRequest { NaturalKey = naturalKey };
            SequoiaApiResponse response = null;
            var retryCount = 0;

            while (true)
            {
                try
                {
                    response = GetProxy().GetGbDeclaration(request);
                    break;
                }
                catch (CommunicationObjectFaultedException ex)
                {
                    if (!m_AutoLogon)
                    {
                        throw;
                    }

                    if (retryCount > 58)
                    {
                        Logger.Error(x => x.Message("Unable to communicate with the API Service").Exception(ex));
                        throw;
                    }

                    retryCount++;
                    // Copies the counter so the logging lambda captures a value that later
                    // increments cannot change.
                    var attempt = retryCount;
                    Logger.Debug(x => x.Message(string.Format("Handling comms fault; waiting 1/2 second to retry as we should be attempting to re-connect. Attempt #{0}", attempt)));
                    new ThreadWrapper().Sleep(500);
                }
            }

            // Yields null when the service returned no response object.
            return response?.ReturnValue;
        }

        /// <summary>
        /// Same retry pattern and limits as GetGbDeclaration, calling
        /// GetFullAcceptedDeclarationResponse instead.
        /// </summary>
        public string GetFullAcceptedDeclarationResponse(string naturalKey)
        {
            var request = new GetSpecificRecordRequest { NaturalKey = naturalKey };
            SequoiaApiResponse response = null;
            var retryCount = 0;

            while (true)
            {
                try
                {
                    response = GetProxy().GetFullAcceptedDeclarationResponse(request);
                    break;
                }
                catch (CommunicationObjectFaultedException ex)
                {
                    if (!m_AutoLogon)
                    {
                        throw;
                    }

                    if (retryCount > 58)
                    {
                        Logger.Error(x => x.Message("Unable to communicate with the API Service").Exception(ex));
                        throw;
                    }

                    retryCount++;
                    var attempt = retryCount;
                    Logger.Debug(x => x.Message(string.Format("Handling comms fault; waiting 1/2 second to retry as we should be attempting to re-connect. Attempt #{0}", attempt)));
                    new ThreadWrapper().Sleep(500);
                }
            }

            return response?.ReturnValue;
        }

        /// <summary>
        /// Stores the credentials even when authentication fails, but only a true Authenticated
        /// result turns on auto logon. A failed call after an earlier success therefore switches
        /// retries and re-logon off.
        /// </summary>
        public bool Logon(string userName, string password)
        {
            var request = new SequoiaLogonRequest { UserName = userName, Password = password };
            var response = GetProxy().Logon(request);
            m_UserName = userName;
            m_Password = password;
            m_AutoLogon = response.Authenticated;

            return response.Authenticated;
        }

        /// <summary>
        /// Runs from ProxyReset after the base class cleared its proxy, so GetProxy builds a new
        /// channel for this logon. Errors are logged and swallowed so the event handler never
        /// throws; a lookup that then faults falls back on its retry loop.
        /// </summary>
        private void RecreateProxy()
        {
            try
            {
                if (m_AutoLogon)
                {
                    Logger.Debug("Proxy has reset. Attempting to reconnect");

                    var request = new SequoiaLogonRequest { UserName = m_UserName, Password = m_Password };
                    GetProxy().Logon(request);
                    Logger.Debug("Proxy has been recreated and reconnected.");
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Exception while reconnecting to API service: {0}", ex, ex.Message);
            }
        }
    }
}
