/*
 * Delivers each payload by posting to the SynchronizationContext captured at subscribe time. The
 * publisher does not wait for the action to run. With no context, it calls the action directly on
 * the publishing thread.
 */
using System.Threading;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Api.Eventing
{
    public class CompositeEventSubscription<TPayload> : EventSubscription<TPayload>
{
    private readonly SynchronizationContext m_Context;
    public CompositeEventSubscription(IDelegateReference actionReference, IDelegateReference filterReference, SynchronizationContext context)
        : base(actionReference, filterReference)
    {
        m_Context = context;
    }

    public override void InvokeAction(System.Action<TPayload> action, TPayload argument)
    {
        if (m_Context != null)
        {
            m_Context.Post(arg => action(argument), null);
        }
        else
        {
            action(argument);
        }
    }
}
}
