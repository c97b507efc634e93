using CYRETIX.Common.Winforms.Standard.Enums;
using CYRETIX.Sequoia.Common.Core.Exceptions;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Service.Dispatcher.Contracts.Application;
using CYRETIX.Sequoia.Service.Reporting.Contracts.Transportation;
using CYRETIX.Sequoia.Utils.Guard;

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
