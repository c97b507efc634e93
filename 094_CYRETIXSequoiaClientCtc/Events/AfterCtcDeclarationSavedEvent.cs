/*
 * Declares the event for a saved CTC declaration. Its arguments carry the declaration id and the
 * local, trader, movement and guarantee reference numbers, plus the simplified flag. Status is
 * given both as text and as an integer code, while ReferenceAmount and StatusDate are nullable and
 * may be unset.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using System;

    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class AfterCtcDeclarationSavedEvent : CompositeEvent<AfterCtcDeclarationSavedEventArgs>
    {
    }

    public class AfterCtcDeclarationSavedEventArgs
    {
        public Guid DeclarationId { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string TraderReference { get; set; }
        
        public string MovementReferenceNumber { get; set; }

        public bool IsSimplified { get; set; }

        public string GuaranteeReferenceNumber { get; set; }

        public decimal? ReferenceAmount { get; set; }

        public string Status { get; set; }

        public int StatusCode { get; set; }

        public DateTime? StatusDate { get; set; }
    }
}
