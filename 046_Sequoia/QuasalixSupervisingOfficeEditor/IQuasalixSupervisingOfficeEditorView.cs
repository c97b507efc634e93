/*
 * View contract for the supervising office editor window, combining close notifications, view
 * info, asynchronous data loading and ISynchronizeInvoke for marshalling results to the UI thread.
 * Its Presenter property is write-only, and SetViewMode sets the view's EditMode.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Core.QuasalixSupervisingOfficeEditor
{
    public interface IQuasalixSupervisingOfficeEditorView : ISequoiaView,
                                                        INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, 
                                                        System.ComponentModel.ISynchronizeInvoke, 
                                                        IBaseAsynchronousDataView
    {
        IQuasalixSupervisingOfficeEditorPresenter Presenter { set; }
        bool Validate();
        void SetViewMode(EditMode editMode);
    }
}
