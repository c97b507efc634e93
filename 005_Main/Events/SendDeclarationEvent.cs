using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Callen when the user selects send declaration, the conversation id for the notification can be generated here.
    /// </summary>
    public class SendDeclarationEvent : CompositeEvent<IList<IEntityIdentifier>>
    {
        /* do nothing*/
    }
}
