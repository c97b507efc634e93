using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Event to create a new ICS export declaration with the current job
    /// </summary>
    public class CreateIcsDeclarationEvent : CompositeEvent<CreateIcsDeclarationEventPayload>
    {
    }
}
