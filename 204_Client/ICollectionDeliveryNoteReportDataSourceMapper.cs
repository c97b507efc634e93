/*
 * Maps a collection note or a delivery note entity to a filled report binding source of the
 * matching kind. Using aliases pin each binding source type to its own report namespace.
 */
using CYRETIX.Sequoia.Client.Transportation.Reports.CollectionNote;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CollectionNoteBindingSource = CYRETIX.Sequoia.Client.Transportation.Reports.CollectionNote.CollectionNoteBindingSource;
using DeliveryNoteBindingSource = CYRETIX.Sequoia.Client.Transportation.Reports.DeliveryNote.DeliveryNoteBindingSource;

namespace CYRETIX.Sequoia.Client.Transportation
{
    public interface ICollectionDeliveryNoteReportDataSourceMapper
    {
        CollectionNoteBindingSource GetPopulatedCollectionNoteBindingSource(ICollectionNote collectionNote);

        /// <summary>
        /// The return type resolves through the alias above, because the DeliveryNote report
        /// namespace has no using of its own.
        /// </summary>
        DeliveryNoteBindingSource GetPopulatedDeliveryNoteBindingSource(IDeliveryNote deliveryNote);
    }
}
