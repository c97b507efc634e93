/*
 * Contract for the driver details editor view: a window that reports closing and closed, supports
 * asynchronous data loading and cross-thread calls through ISynchronizeInvoke, and gets its
 * presenter and binding source through setters.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.DriverEditor
{
    /// <summary>
    /// Interface which defines the <see cref="CYRETIX.Sequoia.Client.Transportation.DriverEditor.DriverEditorView"/>.
    /// </summary>
    public interface IDriverDetailsView : ISequoiaView,
        INotifyWindowClosing,
        INotifyWindowClosed,
        IViewInfoProvider,
        IBaseAsynchronousDataView, System.ComponentModel.ISynchronizeInvoke
    {
        void SetPresenter(IDriverEditorPresenter presenter);
        void SetBindingSource(object dataSource);
        bool Validate();
    }
}
