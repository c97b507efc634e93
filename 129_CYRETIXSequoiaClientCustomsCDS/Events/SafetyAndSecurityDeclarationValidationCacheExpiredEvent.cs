/*
 * Declares an event type with no members of its own whose payload is an untyped object.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Events
{
    public class SafetyAndSecurityDeclarationValidationCacheExpiredEvent : CompositeEvent<object>
    {
    }
}
