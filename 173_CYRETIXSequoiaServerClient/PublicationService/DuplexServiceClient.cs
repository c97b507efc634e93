using System.ServiceModel;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Client.PublicationService
{
    /// <summary>
    /// Inherits from DuplexClientBase and provides the Client and CallbackHandler with access to the proxy and the internal InnerDuplexChannel
    /// </summary>
    /// <typeparam name="T">The type of the service contract.</typeparam>
    /// <typeparam name="TCallback">The type of the callback instance.</typeparam>
    public class DuplexServiceClient<T,TCallback> : DuplexClientBase<T>, IDuplexServiceClient<T> where T : class
    {
        /// <summary>
        /// The proxy created off the channel factory
        /// </summary>
        private T m_Proxy;

        /// <summary>
        /// The Internal channel of the service
        /// </summary>
        public IDuplexContextChannel DuplexInnerChannel { get; private set; }

        /// <summary>
        /// Logger for this class
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof(DuplexServiceClient<T,TCallback>));

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="callbackInstance">The instance of the callback object</param>
        /// <param name="endpointConfigurationName">The given configuration endpoint name.</param>
        public DuplexServiceClient(TCallback callbackInstance, string endpointConfigurationName) :
            base(new InstanceContext(callbackInstance), 
                endpointConfigurationName)
        {
            m_Logger.Info(string.Format("DuplexServiceClient: endpointConfigurationname set to: [{0}]", endpointConfigurationName));
            DuplexInnerChannel = InnerDuplexChannel;
        }

        /// <summary>
        /// Gets the proxy object for the DuplexSubscriberService
        /// </summary>
        /// <returns>A Proxy of type T</returns>
        public T GetProxy()
        {
            if (m_Proxy == null)
            {
                m_Logger.Debug("DuplexServiceClient: Creating a new DuplexServiceClient off the ChannelFactory");
                m_Proxy = ChannelFactory.CreateChannel();
            }
            return m_Proxy;
        }
    }
}
