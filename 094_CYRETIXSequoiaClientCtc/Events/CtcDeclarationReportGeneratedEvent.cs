/*
 * Declares the event for a generated CTC declaration report, identified by an IEntityIdentifier.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    public class CtcDeclarationReportGeneratedEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
