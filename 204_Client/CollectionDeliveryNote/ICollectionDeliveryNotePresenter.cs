/*
 * Presenter contract for the collection and delivery note editor. It exposes the data source the
 * view binds to, along with host closing hooks. Its commands save, delete, print and generate a
 * note, look up or clear the collect-from and deliver-to details and countries, and add dimensions
 * to three text fields.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public interface ICollectionDeliveryNotePresenter : IBaseAsynchronousDataViewPresenter
    {
        object DataSource { get; }

        /// <summary>
        /// cancel is passed by ref, so the presenter can change it and the host reads the result.
        /// </summary>
        void HostClosing(ref bool cancel);

        void HostClosed();

        /// <summary>
        /// SaveCommand and Delete are get-only, while every other command here is settable.
        /// </summary>
        ICommand SaveCommand { get; }

        ICommand Delete { get; }

        ICommand PrintCommand { get; set; }

        ICommand GenerateCommand { get; set; }

        ICommand LookupCollectFromDetailsCommand { get; set; }

        ICommand LookupDeliverToDetailsCommand { get; set; }

        ICommand ClearCollectFromDetailsCommand { get; set; }

        ICommand ClearDeliverToDetailsCommand { get; set; }

        ICommand LookupCollectFromCountryCommand { get; set; }

        ICommand LookupDeliverToCountryCommand { get; set; }

        ICommand AddDimensionsToGoodsDescriptionCommand { get; set; }

        ICommand AddDimensionsToPackageMarksCommand { get; set; }

        ICommand AddDimensionsToOtherInfoCommand { get; set; }
    }
}
