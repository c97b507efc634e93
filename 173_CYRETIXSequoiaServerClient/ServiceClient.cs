using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Server.Client.Credential;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Server.Client
{
    /// <summary>
    /// Base of the Sequoia service clients: creates channels of the service contract <typeparamref name="T"/>
    /// from a ChannelFactory (configured endpoint name, or binding and address) and sends the credential as a header.
    /// </summary>
    /// <typeparam name="T">The service contract</typeparam>
    public class ServiceClient<T> : IServiceClient<T>, IServiceClient
        where T : class
    {
        #region Private Fields
        private readonly Binding m_Binding;
        private readonly EndpointAddress m_EndpointAddress;
        private ICredential m_Credential;
        private readonly string m_EndpointName;
        private ChannelFactory<T> m_ChannelFactory;
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof(ServiceClient<T>));
        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="ServiceClient{T}"/> type
        /// </summary>
        /// <param name="configurationEndPointName">The name of the endpoint in the .config</param>
        protected ServiceClient(string configurationEndPointName)
        {
            m_EndpointName = configurationEndPointName;
        }

        protected ServiceClient(string configurationEndPointName, ICredential credential)
        {
            m_EndpointName = configurationEndPointName;
            m_Credential = credential;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="ServiceClient{T}"/> type
        /// </summary>
        /// <param name="binding">The <see cref="Binding"/> to use</param>
        /// <param name="endpointAddress">The <see cref="EndpointAddress"/> that identifies the endpoint.</param>
        protected ServiceClient(Binding binding, EndpointAddress endpointAddress)
        {
            m_Binding = binding;
            m_EndpointAddress = endpointAddress;
        }

        #endregion

        #region IServiceClient Members

        public ICredential Credential
        {
            get { return m_Credential; }
            set
            {
                m_Credential = value;
                // the credential behavior is applied when a factory opens: the next proxy needs a new factory
                m_ChannelFactory = null;
            }
        }

        public T GetProxy()
        {
            var channelFactory = GetChannelFactory();
            AddCredentialsBehavior(channelFactory);
            return channelFactory.CreateChannel();
        }

        public ChannelFactory<T> GetChannelFactory()
        {
            if (m_ChannelFactory != null && m_ChannelFactory.State != CommunicationState.Opened && m_ChannelFactory.State != CommunicationState.Created)
            {
                m_Logger.Trace(x => x.Message("Existing Channel factory is no longer valid [{0}]. Resetting existing factory.", m_ChannelFactory.State));
                m_ChannelFactory = null;
            }

            if (m_ChannelFactory != null)
            {
                return m_ChannelFactory;
            }

            return m_ChannelFactory = CreateChannelFactory();
        }

        public ServiceClientWrapper<T> GetDisposableProxy()
        {
            return new ServiceClientWrapper<T>(GetProxy());
        }

        public ServiceClientWrapper<T> GetDisposableProxy(List<IEndpointBehavior> endpointBehaviors)
        {
            if (endpointBehaviors == null || endpointBehaviors.Count == 0)
            {
                return GetDisposableProxy();
            }

            // behaviors of one call only: a factory of its own, closed with the proxy
            var channelFactory = CreateChannelFactory();
            AddCredentialsBehavior(channelFactory);
            foreach (var endpointBehavior in endpointBehaviors)
            {
                channelFactory.Endpoint.Behaviors.Add(endpointBehavior);
            }
            return new ServiceClientWrapper<T>(channelFactory.CreateChannel(), channelFactory);
        }

        #endregion

        private ChannelFactory<T> CreateChannelFactory()
        {
            try
            {
                // Use the configuration endpoint information, if present
                if (!string.IsNullOrEmpty(m_EndpointName))
                {
                    m_Logger.TraceFormat("Creating a new ChannelFactory with configurationEndpointName:[{0}]", m_EndpointName);
                    return new ChannelFactory<T>(m_EndpointName);
                }

                m_Logger.TraceFormat("Creating a new ChannelFactory with endpointAddress:[{0}]", m_EndpointAddress);
                return new ChannelFactory<T>(m_Binding, m_EndpointAddress);
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An Unexpected exception occurred while creating a ChannelFactory of type:[{0}] with configurationEndPointname:[{1}]", typeof(T), m_EndpointName).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Tries to add the <see cref="SequoiaCredentialEndpointBehavior"/> to the ChannelFactory
        /// </summary>
        private void AddCredentialsBehavior(ChannelFactory<T> channelFactory)
        {
            if (m_Credential == null || channelFactory.State != CommunicationState.Created)
            {
                return;
            }

            if (!channelFactory.Endpoint.Behaviors.Any(existingBehavior => existingBehavior is SequoiaCredentialEndpointBehavior))
            {
                channelFactory.Endpoint.Behaviors.Add(new SequoiaCredentialEndpointBehavior(m_Credential));
            }
        }
    }
}
