/*
 * Declares the status history window on top of the window and asynchronous view contracts. It
 * takes its presenter and an untyped data source to bind, and validates its input.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ncts.NctsStatusHistory
{
    public interface INctsStatusHistoryView : ISequoiaView, INotifyWindowClosing, INotifyWindowClosed,
        IViewInfoProvider, System.ComponentModel.ISynchronizeInvoke, IBaseAsynchronousDataView
    {
        void SetPresenter(INctsStatusHistoryPresenter presenter);
        void SetBindingSource(object dataSource);

        bool Validate();
    }
}
