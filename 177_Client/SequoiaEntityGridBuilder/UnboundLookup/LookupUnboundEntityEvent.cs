using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup
{
    /// <summary>
    /// Event to request for unbound lookup gridview data
    /// </summary>
    public class LookupUnboundEntityEvent : CompositeEvent<ILookupUnboundEntityEventArgs>
    {
    }
}
