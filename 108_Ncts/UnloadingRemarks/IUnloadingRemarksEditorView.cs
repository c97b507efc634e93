/*
 * Declares the unloading remarks window and the grid kinds it hosts. SetupBindings wires movement,
 * main and item binding sources plus a wrapper for the radio buttons. OnPresenterReady is its
 * presenter-ready hook, grids are added per UnloadingGridType, and the view validates and toggles
 * read-only status.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ncts.UnloadingRemarks
{
    public interface IUnloadingRemarksEditorView : ISequoiaView, IBaseAsynchronousDataView,
        INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider,
        INctsEditorPresenterView<NctsUnloadingRemarksHeader>
    {
        IUnloadingRemarksEditorPresenter Presenter { get; set; }
        void SetupBindings(BindingSource movementBindSource, BindingSource mainBindingSource,UnloadingRemarksWrapper radioButtonsDataSource, BindingSource itemsBindingSource);

        void OnPresenterReady();

        void AddGridToPanel(UnloadingGridType gridType, Control controlToDisplay);

        bool Validate();

        void SetReadOnlyStatus(bool setReadOnly);
    }

    public enum UnloadingGridType
    {
        Items,
        Seals
    }
}
