using System.Threading;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Server.Installer.Events
{
    /// <summary>
    /// Provides support for delivering events on the subscriber's synchronization context.
    /// </summary>
    public class CompositeEventSubscription<TPayload> : EventSubscription<TPayload>
    {
        private readonly SynchronizationContext m_Context;

        public CompositeEventSubscription(IDelegateReference actionReference, IDelegateReference filterReference, SynchronizationContext context)
            : base(actionReference, filterReference)
        {
            m_Context = context;
        }

        /// <summary>
        /// Executes the action, posting it to the captured synchronization context when there is one.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="argument">The payload to be passed to the subscribers.</param>
        public override void InvokeAction(System.Action<TPayload> action, TPayload argument)
        {
            if (m_Context != null)
            {
                SendOrPostCallback callback = arg => action.Invoke(argument);
                m_Context.Post(callback, null);

                return;
            }

            action.Invoke(argument);
        }
    }
}
