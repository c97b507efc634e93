// Written for the build: the events that the shipment, consolidation, job and consignment editors (046, 010, 221, 160,
// 227) and the transportation module's own presenters publish to open the transportation editors and selectors, or to
// tell that a collection or delivery note was deleted; the transportation module (204) subscribes to them.
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    public class OpenOceanDocumentEditorEventPayload
    {
        public OpenOceanDocumentEditorEventPayload(IEntityIdentifier parentEntityIdentifier, OceanDocumentType documentType)
        {
            ParentEntityIdentifier = parentEntityIdentifier;
            DocumentType = documentType;
        }

        public IEntityIdentifier ParentEntityIdentifier { get; private set; }

        public OceanDocumentType DocumentType { get; private set; }
    }

    public class OpenOceanDocumentEditorEvent : CompositeEvent<OpenOceanDocumentEditorEventPayload>
    {
    }

    public class OpenBarCodeLabelRequest
    {
        public BarcodeLabelType BarcodeLabelType { get; set; }

        public IEntityIdentifier EntityIdentifier { get; set; }
    }

    public class OpenBarCodeLabelTypeEvent : CompositeEvent<OpenBarCodeLabelRequest>
    {
    }

    public class OpenCollectionNoteEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    public class OpenDeliveryNoteEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    public class OpenCollectionNoteSelectorEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    public class OpenDeliveryNoteSelectorEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    public class CollectionNoteDeletedEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    public class DeliveryNoteDeletedEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    public class OpenHouseBillOfLadingLabelEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    public class OpenConsignmentSecurityDeclarationEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    /// <summary>Opens the air waybill stock batch editor (the payload is the list item chosen, or null for a new batch).</summary>
    public class OpenAirWaybillStockEvent : CompositeEvent<object>
    {
    }
}
