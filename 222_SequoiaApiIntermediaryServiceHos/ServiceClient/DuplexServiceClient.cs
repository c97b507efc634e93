/*
 * Wraps a WCF duplex client whose callback object receives calls from the service and whose
 * endpoint comes from the configured endpoint name. GetProxy hands out the cached channel while it
 * is opened or opening; otherwise it creates a new one from the base client's channel factory and
 * moves the fault and close handlers onto it. When the cached channel faults or closes, those
 * handlers drop it and raise ProxyReset, so the next GetProxy call builds a fresh channel.
 */
using System;
using System.ServiceModel;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Api.IntermediaryService.ServiceClient
{
    public class DuplexServiceClient<T, TCallback> : DuplexClientBase<T>, IDuplexServiceClient<T> where T : class
    {
        #region Constructors and Destructors

        public DuplexServiceClient(TCallback callbackInstance, ApiIntermediaryConfiguration configuration)
            : base(new InstanceContext(callbackInstance), configuration.EndpointConfigurationName)
        {
            Logger.Info(
                string.Format(
                    "DuplexServiceClient: endpointConfigurationname set to: [{0}]", 
                    configuration.EndpointConfigurationName));

            // Captured once from the base client at construction; it is not replaced when GetProxy
            // creates new channels.
            DuplexInnerChannel = InnerDuplexChannel;
        }

        #endregion

        #region Constants and Fields

        /// <summary>
        /// Field initializers run before the base constructor, so the logger is ready for the
        /// constructor's first line.
        /// </summary>
        private readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(DuplexServiceClient<T, TCallback>));

        #endregion

        #region Events

        #region IDuplexServiceClient<T> Members

        /// <summary>
        /// Optional listener that is told when the cached proxy has been dropped; it is
        /// null-checked before each call.
        /// </summary>
        public Action ProxyReset;

        #endregion

        #endregion

        #region Public Properties

        #region IDuplexServiceClient<T> Members

        public IDuplexContextChannel DuplexInnerChannel { get; private set; }

        #endregion

        #endregion

        #region Public Methods

        public T GetProxy()
        {
            // Reuse only an Opened or Opening channel; Created, Closing, Closed or Faulted
            // channels fall through and are replaced.
            if (m_Proxy != null && (((IClientChannel)m_Proxy).State == CommunicationState.Opened || ((IClientChannel)m_Proxy).State == CommunicationState.Opening))
            {
                return m_Proxy;
            }

            // Unhook the old channel so that its later Faulted or Closed event cannot clear the
            // new proxy.
            if (m_Proxy != null)
            {
                ((IClientChannel)m_Proxy).Faulted -= ProxyFaultedAndHasDied;
                ((IClientChannel)m_Proxy).Closed -= ProxyClosedAndHasDied;
            }

            m_Proxy = ChannelFactory.CreateChannel();

            ((IClientChannel)m_Proxy).Faulted += ProxyFaultedAndHasDied;
            ((IClientChannel)m_Proxy).Closed += ProxyClosedAndHasDied;

            return m_Proxy;
        }

        #endregion

        #region Methods

        private void ProxyFaultedAndHasDied(object sender, EventArgs e)
        {
            Logger.Debug("Proxy has faulted and has died.");
            // Clearing the cache makes the next GetProxy create a new channel.
            m_Proxy = default(T);

            if (ProxyReset != null)
            {
                ProxyReset();
            }
        }

        private void ProxyClosedAndHasDied(object sender, EventArgs e)
        {
            Logger.Debug("Proxy has closed and has died.");
            m_Proxy = default(T);

            if (ProxyReset != null)
            {
                ProxyReset();
            }
        }

        #endregion

        #region Fields

        private T m_Proxy;

        #endregion
    }
}
