/*
 * Defines three event types, each carrying one string payload; the find presenter publishes the
 * open event with a declaration's local reference number.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Events
{
    public class SafetyAndSecurityDeclarationDeletedEvent : CompositeEvent<string>
    {
    }

    public class DeleteSafetyAndSecurityDeclarationEvent : CompositeEvent<string>
    {
    }

    public class OpenSafetyAndSecurityDeclarationEvent : CompositeEvent<string>
    {
    }
}
