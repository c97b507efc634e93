/*
 * Declares the event for opening a CTC consignment, identified by an IEntityIdentifier.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class OpenCtcConsignmentEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
