/*
 * Event asking for the CDS declaration find view, with the view's URI in its payload.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class ShowCdsOleDeclarationFindViewEvent : CompositeEvent<ShowCdsOleDeclarationFindViewEventPayload>
    {
    }

    public class ShowCdsOleDeclarationFindViewEventPayload
    {
        public string ViewUri
        {
            get; set;
        }
    }
}
