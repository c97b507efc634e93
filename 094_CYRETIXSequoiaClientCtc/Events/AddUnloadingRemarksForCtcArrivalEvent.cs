/*
 * Declares the event for adding unloading remarks to a CTC arrival; its arguments carry the
 * movement reference number, the arrival summary view object and the trader reference.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class AddUnloadingRemarksForCtcArrivalEvent : CompositeEvent<AddUnloadingRemarksForCtcArrivalEventArgs>
    {
    }

    public class AddUnloadingRemarksForCtcArrivalEventArgs
    {
        public string MovementReferenceNumber { get; set; }

        public CtcArrivalSummaryViewObject CtcArrivalSummaryViewObject { get; set; }

        public string TraderReference { get; set; }
    }
}
