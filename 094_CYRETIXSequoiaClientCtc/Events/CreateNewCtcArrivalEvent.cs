/*
 * Declares the event for creating a new CTC arrival; its arguments wrap a single ICtcMovement.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class CreateNewCtcArrivalEvent : CompositeEvent<CreateNewCtcArrivalEventArgs>
    {
    }

    public class CreateNewCtcArrivalEventArgs
    {
        public ICtcMovement CtcMovement { get; set; }
    }
}
