/*
 * Keeps one session's callback channel in its instance context and re-raises the channel's Closing
 * and Faulted events as CallbackClosing and CallbackFaulted, with the instance context as sender.
 * Attach stores the owning context, and SetCallbackChannel stores the channel and subscribes to
 * its events. GetCallbackChannel returns the channel cast to the caller's type, and Clean
 * unsubscribes and drops the context reference.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Service.Common.Session.Callback
{
    public class CallbackChannelSessionExtension : ICallbackChannelSessionExtension
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        #region Fields

        private ICommunicationObject m_CallbackChannel;
        private InstanceContext m_InstanceContext;

        #endregion Fields

        #region Events

        public event EventHandler CallbackClosing;
        public event EventHandler CallbackFaulted;

        #endregion Events

        #region Implementation of ISessionExtension
        public void Attach(InstanceContext owner)
        {
            // Stored so the re-raised events can name the context the channel belongs to.
            m_InstanceContext = owner;
            Logger.Debug("A CallbackChannelSessionExtension has been attached to the InstanceContext");
        }

        public void Detach(InstanceContext owner)
        {
            Logger.Debug("A CallbackChannelSessionExtension has been detached from the InstanceContext");
        }

        #endregion Implementation of ISessionExtension

        #region Implementation of ICallbackChannelSessionExtension

        public void SetCallbackChannel<T>(T callbackChannel) where T : ICommunicationObject
        {
            m_CallbackChannel = callbackChannel;

            // Subscribes to the channel passed in. Clean later unsubscribes these same handlers
            // from whichever channel is stored at that point.
            m_CallbackChannel.Closing += OnCallbackChannelClosing;
            m_CallbackChannel.Faulted += OnCallbackChannelFaulted;
        }

        public T GetCallbackChannel<T>()
        {
            if (m_CallbackChannel == null)
            {
                throw new NullReferenceException(
                    "Callback channel has not been set. Use 'SetCallbackChannel' to set the value");
            }

            // The cast throws InvalidCastException when T is not a type the stored channel
            // implements.
            return (T)m_CallbackChannel;
        }

        private void OnCallbackChannelClosing(object sender, EventArgs e)
        {
            OnCallbackClosing(sender, e);
        }

        private void OnCallbackChannelFaulted(object sender, EventArgs e)
        {
            OnCallbackFaulted(sender, e);
        }

        protected virtual void OnCallbackClosing(object sender, EventArgs e)
        {
            if (CallbackClosing == null)
            {
                return;
            }
            // The sender is the instance context, not the channel; after Clean it is null.
            CallbackClosing(m_InstanceContext, e);
        }

        protected virtual void OnCallbackFaulted(object sender, EventArgs e)
        {
            if (CallbackFaulted == null)
            {
                return;
            }
            CallbackFaulted(m_InstanceContext, e);
        }

        /// <summary>
        /// Requires SetCallbackChannel to have run first, since it dereferences the stored channel.
        /// </summary>
        public void Clean()
        {
            Logger.Info("Callback channel has been closed");
            m_InstanceContext = null;
            m_CallbackChannel.Closing -= OnCallbackChannelClosing;
            m_CallbackChannel.Faulted -= OnCallbackChannelFaulted;
        }

        #endregion Implementation of ICallbackChannelSessionExtension
    }
}
