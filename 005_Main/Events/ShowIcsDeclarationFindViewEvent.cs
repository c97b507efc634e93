/*
 * Event asking for the ICS declaration find view, with that view's URI in its payload.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class ShowIcsDeclarationFindViewEvent : CompositeEvent<ShowIcsDeclarationFindViewEventPayload>
    {
    }

    public class ShowIcsDeclarationFindViewEventPayload
    {
        public string ViewUri
        {
            get; set;
        }
    }
}
