/*
 * Base class for clients of a duplex WCF service contract T. It keeps a single channel factory and
 * a single proxy and rebuilds each when it is no longer usable. GetProxy reuses an open or opening
 * channel; otherwise it takes a factory from GetChannelFactory, adds the credential behaviour and
 * creates a new channel. It watches that channel's Faulted and Closed events. When either fires,
 * the proxy is cleared and ProxyReset is raised so subclasses can restore session state.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;
using CYRETIX.Sequoia.Api.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Server.Client.Credential;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;

namespace CYRETIX.Sequoia.Server.Client.ApiService
{
    public abstract class DualChannelServiceClient<T> : IDualChannelServiceClient<T>
        where T : class
    {
        /// <summary>
        /// DuplexChannelFactory needs a callback instance; messages published to it are ignored.
        /// </summary>
        public class CallbackImpl : ISequoiaApiServiceCallback
        {
            public void PublishMessage(PublishedMessage message)
            {

            }
        }
        #region Private Fields
        /// <summary>
        /// Binding and address are set only by the binding constructor and are used only when no
        /// configuration endpoint name is set.
        /// </summary>
        private readonly Binding m_Binding;
        private readonly EndpointAddress m_EndpointAddress;
        private ICredential m_Credential;
        private readonly string m_EndpointName;
        private DuplexChannelFactory<T> m_ChannelFactory;
        private T m_Proxy;
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof (ServiceClient<T>));
        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="DualChannelServiceClient{T}"/> type
        /// </summary>
        /// <param name="configurationEndPointName">The name of the endpoint in the .config</param>
        protected DualChannelServiceClient(string configurationEndPointName)
        {
            m_EndpointName = configurationEndPointName;
        }

        protected DualChannelServiceClient(string configurationEndPointName, ICredential credential)
        {
            m_EndpointName = configurationEndPointName;
            m_Credential = credential;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="DualChannelServiceClient{T}"/> type
        /// </summary>
        /// <param name="binding">The <see cref="Binding"/> to use</param>
        /// <param name="endpointAddress">The <see cref="EndpointAddress"/> that identifies the endpoint.</param>
        protected DualChannelServiceClient(Binding binding, EndpointAddress endpointAddress)
        {
            m_Binding = binding;
            m_EndpointAddress = endpointAddress;
        }

        #endregion

        #region IServiceClient Members

        public ICredential Credential
        {
            get { return m_Credential; }
            // Clearing the factory means the next new proxy gets a factory carrying the new
            // credential. A proxy that is still open keeps the old one until it faults or closes.
            set
            {
                m_Credential = value;
                m_ChannelFactory = null;
            }
        }

        public T GetProxy()
        {
            if (m_Proxy != null)
            {
                var channel = (IClientChannel)m_Proxy;
                // A channel still in the Created state, never used, is not reused and gets
                // replaced.
                if (channel.State == CommunicationState.Opened
                    || channel.State == CommunicationState.Opening)
                {
                    return m_Proxy;
                }
            }

            // Detaches handlers from the outgoing channel so its later events cannot clear or
            // reset the replacement proxy.
            if (m_Proxy != null)
            {
                var channel = (IClientChannel) m_Proxy;
                channel.Faulted -= OnChannelFaultedOrClosed;
                channel.Closed -= OnChannelFaultedOrClosed;
            }

            var channelFactory = GetChannelFactory();
            AddCredentialsBehavior(channelFactory);
            m_Proxy = channelFactory.CreateChannel();
            {
                var clientChannel = (IClientChannel)m_Proxy;
                clientChannel.Faulted += OnChannelFaultedOrClosed;
                clientChannel.Closed += OnChannelFaultedOrClosed;
            }

            return m_Proxy;
        }


        /// <summary>
        /// Invoked by OnChannelFaultedOrClosed after m_Proxy has been set to null.
        /// </summary>
        public Action ProxyReset;
        private void OnChannelFaultedOrClosed(object sender, EventArgs e)
        {
            m_Proxy = null;
            if (ProxyReset != null)
            {
                ProxyReset();
            }
        }

        /// <summary>
        /// A cached factory is returned only while its State is Opened; any other state discards it
        /// and builds a new one.
        /// </summary>
        public DuplexChannelFactory<T> GetChannelFactory()
        {
            if (m_ChannelFactory != null && m_ChannelFactory.State != CommunicationState.Opened)
            {
                m_Logger.Trace(x => x.Message("Existing Channel factory is no longer valid [{0}]. Resetting existing factory.", m_ChannelFactory.State));
                m_ChannelFactory = null;
            }

            if (m_ChannelFactory != null)
            {
                m_Logger.Trace(x => x.Message("Returning existing channel factory."));
                return m_ChannelFactory;
            }

            try
            {
                // Use the configuration endpoint information, if present

                if (!string.IsNullOrEmpty(m_EndpointName))
                {
                    m_Logger.TraceFormat("Creating a new ChannelFactory with configurationEndpointName:[{0}]", m_EndpointName);
                    m_ChannelFactory = new DuplexChannelFactory<T>(new CallbackImpl(), m_EndpointName);
                }
                else
                {
                    m_Logger.TraceFormat("Creating a new ChannelFactory with endpointAddress:[{0}]", m_EndpointAddress);

                    m_ChannelFactory = new DuplexChannelFactory<T>(new CallbackImpl(), m_Binding, m_EndpointAddress);
                }
                return m_ChannelFactory;
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows; m_ChannelFactory remains unset, so the next call
                // tries again.
                m_Logger.Error(x => x.Message("An Unexpected exception occurred while creating a ChannelFactory of type:[{0}] with configurationEndPointname:[{1}]", typeof(T), m_EndpointName).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Tries to add the <see cref="SequoiaCredentialEndpointBehavior"/> to the ChannelFactory
        /// </summary>
        /// <param name="channelFactory"></param>
        private void AddCredentialsBehavior(ChannelFactory<T> channelFactory)
        {
            // Without a credential no behaviour is attached and calls go out without one.
            if (m_Credential == null)
            {
                return;
            }

            var credentialEndpointBehavior = new SequoiaCredentialEndpointBehavior(m_Credential);

            // Skips adding when an existing behaviour's type matches the new behaviour's type or
            // one of its base types. This stops a reused factory from collecting a duplicate on
            // each new proxy.
            if (!channelFactory.Endpoint.Behaviors.Any(existingBehavior => existingBehavior.GetType().IsInstanceOfType(credentialEndpointBehavior)))
            {
                channelFactory.Endpoint.Behaviors.Add(credentialEndpointBehavior);
            }
        }

        #endregion
    }
}
