/*
 * Declares the event for viewing an arrived declaration, identified by a message id, an arrival id
 * and a trader reference.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using System;

    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class ViewArrivedDeclarationEvent : CompositeEvent<ViewArrivedDeclarationEventArgs>
    {
    }

    public class ViewArrivedDeclarationEventArgs
    {
        public Guid MessageId { get; set; }
        
        public Guid ArrivalId { get; set; }

        public string TraderReference { get; set; }
    }
}
