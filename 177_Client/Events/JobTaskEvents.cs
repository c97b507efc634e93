// Written for the build: events between the job module (221) and the modules that own the declarations and shipments:
// - CancelTaskButtonEvent: a customs declaration editor (129, 172) publishes the job task status when the user cancels the
//   declaration of a job task; the job module's customs action tasks drop the task's button.
// - DeleteDeclarationEvent (UK declaration, handled by 172), DeleteCdsOfflineImportDeclarationEvent and ShowRevenueDetailsEvent
//   (handled by 129's module controller): published by the customs action tasks of a job.
// - NewShipmentCreatedFromJobEvent: the shipment editor (046) publishes the job's identifier when it saved a new shipment made
//   from a job; the open job editor refreshes.
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    public class CancelTaskButtonEvent : CompositeEvent<BusinessObjectSummary>
    {
    }

    public class DeleteDeclarationEvent : CompositeEvent<Declaration>
    {
    }

    public class DeleteCdsOfflineImportDeclarationEventPayload
    {
        public IEntityIdentifier DeclarationIdentifier { get; set; }
    }

    public class DeleteCdsOfflineImportDeclarationEvent : CompositeEvent<DeleteCdsOfflineImportDeclarationEventPayload>
    {
    }

    public class ShowRevenueDetailsEventPayload
    {
        public string LocalReferenceNumber { get; set; }
    }

    public class ShowRevenueDetailsEvent : CompositeEvent<ShowRevenueDetailsEventPayload>
    {
    }

    public class NewShipmentCreatedFromJobEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
