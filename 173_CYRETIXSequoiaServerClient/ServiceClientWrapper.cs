using System;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Server.Client
{
    /// <summary>
    /// Wraps a proxy of type T to a service so that it can be used within a using block:
    /// disposing closes the channel (aborts it when it has faulted) and the factory made for it alone.
    /// </summary>
    /// <typeparam name="T">The service contract</typeparam>
    public class ServiceClientWrapper<T> : IDisposable
    {
        private readonly ChannelFactory<T> m_OwnChannelFactory;

        public ServiceClientWrapper(T channel) : this(channel, null)
        {
        }

        public ServiceClientWrapper(T channel, ChannelFactory<T> ownChannelFactory)
        {
            Channel = channel;
            m_OwnChannelFactory = ownChannelFactory;
        }

        /// <summary>
        /// The proxy to the service
        /// </summary>
        public T Channel { get; private set; }

        public void Dispose()
        {
            Close(Channel as ICommunicationObject);
            Close(m_OwnChannelFactory);
        }

        private static void Close(ICommunicationObject communicationObject)
        {
            if (communicationObject == null)
            {
                return;
            }

            if (communicationObject.State == CommunicationState.Faulted)
            {
                communicationObject.Abort();
                return;
            }

            try
            {
                communicationObject.Close();
            }
            catch (CommunicationException)
            {
                communicationObject.Abort();
            }
            catch (TimeoutException)
            {
                communicationObject.Abort();
            }
        }
    }
}
