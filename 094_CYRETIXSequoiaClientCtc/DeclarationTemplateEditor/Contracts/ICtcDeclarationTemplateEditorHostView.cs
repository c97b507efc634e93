/*
 * View contract for the template editor host. It binds a CtcDeclarationTemplateViewObject, links
 * to its presenter, and takes the header and item page controls as untyped objects.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationTemplateEditor.Contracts
{
    using System.ComponentModel;
    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Views;

    /// <summary>
    /// ISynchronizeInvoke lets callers check InvokeRequired and marshal calls onto the thread that
    /// owns the view.
    /// </summary>
    public interface ICtcDeclarationTemplateEditorHostView : ISynchronizeInvoke, ISequoiaView, IBaseAsynchronousDataView,
                                                             IViewInfoProvider, INotifyWindowClosed, INotifyWindowClosing
    {
        void SetPresenter(ICtcDeclarationTemplateEditorHostPresenter hostPresenter);

        void SetBindingSource(CtcDeclarationTemplateViewObject viewObject);

        bool Validate();

        void SetHeaderPage(object controlToDisplay);

        void SetItemPage(object controlToDisplay);
    }
}
