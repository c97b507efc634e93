/*
 * View contract for the response editor host. It binds a CtcDeclarationViewObject, links to its
 * presenter, and takes the header and item page controls as untyped objects.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationResponseEditor.Contracts
{
    using System.ComponentModel;
    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Views;

    /// <summary>
    /// ISynchronizeInvoke lets callers check InvokeRequired and marshal calls onto the thread that
    /// owns the view.
    /// </summary>
    public interface ICtcDeclarationResponseEditorHostView : ISynchronizeInvoke, ISequoiaView, IBaseAsynchronousDataView,
                                                             IViewInfoProvider, INotifyWindowClosed, INotifyWindowClosing
    {
        void SetPresenter(ICtcDeclarationResponseEditorHostPresenter hostPresenter);

        void SetBindingSource(CtcDeclarationViewObject viewObject);

        bool Validate();

        void SetHeaderPage(object controlToDisplay);

        void SetItemPage(object controlToDisplay);
    }
}
