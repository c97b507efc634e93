/*
 * Defines an event type for the composite event aggregator that carries an untyped object payload.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Events
{
    public class CloseSafetyAndSecurityDeclarationValidationViewEvent : CompositeEvent<object>
    {
    }
}
