/*
 * Selection view contract. The view takes its presenter, a data source, a grid control to host
 * passed as an object, and a dialog caption with a description. It also carries closing notices,
 * view info and cross-thread invoke.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public interface ICollectionDeliveryNoteSelectionView : IBaseAsynchronousDataView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, System.ComponentModel.ISynchronizeInvoke
    {
        void SetPresenter(ICollectionDeliveryNoteSelectionPresenter presenter);

        void SetDataSource(object viewObject);

        void SetGrid(object controlToHost);

        void SetDialogTitleText(string caption, string description);
    }
}
