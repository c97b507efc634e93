/*
 * Declares the status history list window. Besides validation, its SetBindingSource takes no
 * argument and its SetGrid takes the grid as a plain object rather than a Control.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ncts.NctsStatusHistory
{
    public interface INctsStatusHistoryListView : ISequoiaView, INotifyWindowClosing, INotifyWindowClosed,
        IViewInfoProvider, System.ComponentModel.ISynchronizeInvoke, IBaseAsynchronousDataView
    {
        void SetPresenter(INctsStatusHistoryListPresenter presenter);
        bool Validate();

        void SetBindingSource();

        void SetGrid(object controlToHost);
    }
}
