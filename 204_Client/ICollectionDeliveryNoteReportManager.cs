/*
 * Report manager contract. A collection note or a delivery note can be displayed or emailed, with
 * each method taking the note entity itself.
 */
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Client.Transportation
{
    public interface ICollectionDeliveryNoteReportManager
    {
        void DisplayCollectionNote(ICollectionNote collectionNote);
        void DisplayDeliveryNote(IDeliveryNote deliveryNote);
        void EmailCollectionNote(ICollectionNote collectionNote);
        void EmailDeliveryNote(IDeliveryNote deliveryNote);
    }
}
