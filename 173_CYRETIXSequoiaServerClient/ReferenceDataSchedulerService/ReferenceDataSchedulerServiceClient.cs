using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.ReferenceData.Scheduler.Contracts.Data;
using CYRETIX.Sequoia.ReferenceData.Scheduler.Contracts.Service;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace CYRETIX.Sequoia.Server.Client.ReferenceDataSchedulerService
{
    /// <summary>
    /// Client to communicate with the Scheduler service
    /// </summary>
    public class ReferenceDataSchedulerServiceClient : IReferenceDataSchedulerServiceClient
    {
        private const string m_ActiveReferenceDataSchedulerServiceConfigurationKey =
            "ActiveReferenceDataSchedulerServiceConfiguration";

        //A channel factory to create the proxy
        private readonly ChannelFactory<IReferenceDataSchedulerService> m_ChannelFactory;
        
        /// <summary>
        /// Gets a default ScheduleServiceClient using a net.pipe binding
        /// </summary>
        public static ReferenceDataSchedulerServiceClient Default
        {
            get
            {
                return new ReferenceDataSchedulerServiceClient(new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport),
                                  "net.pipe://localhost/ReferenceDataSchedulerService");
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ReferenceDataSchedulerServiceClient()
        {
            m_ChannelFactory = new ChannelFactory<IReferenceDataSchedulerService>(GetServiceEndpointName());
        }

        /// <summary>
        /// Constructor to pass in a binding
        /// </summary>
        /// <param name="binding">The binding to use</param>
        /// <param name="endpointUri">The uri of the server</param>
        public ReferenceDataSchedulerServiceClient(Binding binding, String endpointUri)
        {
            m_ChannelFactory = new ChannelFactory<IReferenceDataSchedulerService>(binding, endpointUri);
        }

        /// <summary>
        /// Starts the service
        /// </summary>
        public void StartUpdate()
        {
            try
            {
                using (var proxy = new ServiceClientWrapper<IReferenceDataSchedulerService>(GetProxy()))
                {
                    proxy.Channel.StartUpdate();
                }
            }
            catch (Exception ex)
            {
                Log.WriteErrorEntry(string.Format("Exception while performing [{0}]", MethodBase.GetCurrentMethod()), ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the status of the scheduler
        /// </summary>
        /// <returns>The status</returns>
        public SchedulerServiceStatus GetStatus()
        {
            try
            {
                using (var proxy = new ServiceClientWrapper<IReferenceDataSchedulerService>(GetProxy()))
                {
                    return proxy.Channel.GetStatus();
                }
            }
            catch (Exception ex)
            {
                Log.WriteErrorEntry(string.Format("Exception while performing [{0}]", MethodBase.GetCurrentMethod()), ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the persisted configuration
        /// </summary>
        /// <returns>The serialised schedule info containing the configured settings</returns>
        public string GetConfiguration()
        {
            try
            {
                using (var proxy = new ServiceClientWrapper<IReferenceDataSchedulerService>(GetProxy()))
                {
                    return proxy.Channel.GetConfiguration();
                }

            }
            catch (Exception ex)
            {
                Log.WriteErrorEntry(string.Format("Exception while performing [{0}]", MethodBase.GetCurrentMethod()), ex);
                throw;
            }
        }

        /// <summary>
        /// Peristes the configuration
        /// </summary>
        /// <param name="serialisedScheduleInfo">The serialised schedule info containing the configured settings</param>
        public void SaveConfiguration(string serialisedScheduleInfo)
        {
            try
            {
                using (var proxy = new ServiceClientWrapper<IReferenceDataSchedulerService>(GetProxy()))
                {
                    proxy.Channel.SaveConfiguration(serialisedScheduleInfo);
                }
            }
            catch (Exception ex)
            {
                Log.WriteErrorEntry(string.Format("Exception while performing [{0}]", MethodBase.GetCurrentMethod()), ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the endpoint name from the config
        /// </summary>
        /// <returns>The endpoint name from the config</returns>
        private string GetServiceEndpointName()
        {
            if ((!ConfigurationManager.AppSettings.AllKeys.Contains(m_ActiveReferenceDataSchedulerServiceConfigurationKey)))
            {
                throw new NullReferenceException(string.Format("[{0}] has not been set in configuration", 
                    m_ActiveReferenceDataSchedulerServiceConfigurationKey));
            }

            return ConfigurationManager.AppSettings[m_ActiveReferenceDataSchedulerServiceConfigurationKey];
        }

        /// <summary>
        /// Creates a proxy using the channel factory
        /// </summary>
        /// <returns>The proxy</returns>
        private IReferenceDataSchedulerService GetProxy()
        {
            if (m_ChannelFactory == null)
            {
                throw new NullReferenceException("The ChannelFactory has not been set. Check the configuration");
            }

            return m_ChannelFactory.CreateChannel();
        }
    }

}
