using System.Collections.Generic;

using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Event to create a new declaration with the current job
    /// </summary>
    public class NewDeclarationEvent : CompositeEvent<IEnumerable<object>>
    {
    }
}
