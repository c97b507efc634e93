/*
 * Declares a composite event whose payload is a ClarificationRequestResponseViewObject from the
 * information request view objects.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.Events
{
    public class ShowClarificationRequestAdditionalTextEvent : CompositeEvent<ClarificationRequestResponseViewObject>
    {
    }
}
