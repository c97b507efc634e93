/*
 * Declares the event for opening a CTC arrival; its arguments wrap a single ICtcMovement.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class OpenCtcArrivalEvent : CompositeEvent<OpenCtcArrivalEventArgs>
    {
    }

    public class OpenCtcArrivalEventArgs
    {
        public ICtcMovement CtcMovement { get; set; }
    }
}
