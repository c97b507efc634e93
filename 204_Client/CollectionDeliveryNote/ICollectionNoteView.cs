/*
 * Collection note view contract, on the asynchronous data view base with closing notices and
 * cross-thread invoke. It takes the collection and delivery note presenter and a view object to
 * bind, and validates input. It also receives preformatted dimension text for the goods
 * description, package marks and other information.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public interface ICollectionNoteView : IBaseAsynchronousDataView, INotifyWindowClosing, INotifyWindowClosed, CYRETIX.Sequoia.Client.Interface.Views.ISequoiaView, System.ComponentModel.ISynchronizeInvoke
    {
        void SetPresenter(ICollectionDeliveryNotePresenter collectionDeliveryNotePresenter);

        void SetBindingSource(ICollectionDeliveryNoteViewObject collectionDeliveryNoteViewObject);

        bool Validate();

        void SetDimensionsOnGoodsDescription(string formattedDimensions);

        void SetDimensionsOnPackageMarks(string formattedDimensions);

        void SetDimensionsOnOtherInfo(string formattedDimensions);
    }
}
