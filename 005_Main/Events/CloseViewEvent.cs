using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Event to close a view, regardless of if it's the primary tab view or an associated window.
    /// </summary>
    public class CloseViewEvent : CompositeEvent<ISequoiaView>
    {
    }
}
