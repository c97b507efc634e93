/*
 * Declares the event for adding an arrival to a CTC declaration; its arguments carry the
 * declaration summary view object and the movement reference number.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class AddArrivalForCtcDeclarationEvent : CompositeEvent<AddArrivalForCtcDeclarationEventArgs>
    {
    }

    public class AddArrivalForCtcDeclarationEventArgs
    {
        public CtcDeclarationSummaryViewObject CtcDeclarationSummary { get; set; }

        public string MovementReferenceNumber { get; set; }
    }
}
