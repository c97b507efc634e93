/*
 * Event asking for the safety and security declaration find view, with the view URI as its
 * payload.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class ShowSafetyAndSecurityDeclarationFindViewEvent : CompositeEvent<ShowSafetyAndSecurityDeclarationFindViewEventPayload>
    {
    }

    public class ShowSafetyAndSecurityDeclarationFindViewEventPayload
    {
        public string ViewUri
        {
            get; set;
        }
    }
}
