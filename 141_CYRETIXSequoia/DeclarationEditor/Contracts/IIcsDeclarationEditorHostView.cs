/*
 * Declares the window that hosts a declaration editor. It takes a presenter, a bound declaration
 * view object, header and item page controls, and a message view.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts
{
    /// <summary>
    /// ISynchronizeInvoke lets background callers check InvokeRequired and marshal updates onto
    /// this view's thread.
    /// </summary>
    public interface IIcsDeclarationEditorHostView : ISynchronizeInvoke, ISequoiaView, IBaseAsynchronousDataView, IViewInfoProvider, INotifyWindowClosed, INotifyWindowClosing
    {
        void SetPresenter(IIcsDeclarationEditorHostPresenter hostPresenter);
        void SetBindingSource(IcsDeclarationViewObject viewObject);
        void SetHeaderPage(object controlToDisplay);
        void SetItemPage(object controlToDisplay);
        bool Validate();
        void DisplayShowMessagesButton();
        void SetMessageView(object view);
    }
}
