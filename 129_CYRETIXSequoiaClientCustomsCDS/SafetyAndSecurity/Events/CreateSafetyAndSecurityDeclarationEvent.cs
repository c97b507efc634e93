/*
 * Defines an event for the composite event aggregator that uses the shared creation payload type.
 */
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Events {
    public class CreateSafetyAndSecurityDeclarationEvent : CompositeEvent<CreateSafetyAndSecurityDeclarationEventPayload>{}
}
