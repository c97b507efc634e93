/*
 * Event asking to show a declaration's state, identified by the local reference number in its
 * payload.
 */
using System.Windows.Forms;

using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class ShowDeclarationStateEvent : CompositeEvent<ShowDeclarationStateEventPayload>
    {
    }

    public class ShowDeclarationStateEventPayload
    {
        public string LocalReferenceNumber
        {
            get; set;
        }
    }
}
