/*
 * Defines the presenter and view contracts for the unloading remarks editor's host window. The
 * presenter holds the view and exposes command objects for the window's actions, and the view
 * receives the presenter, the message view, both page controls and the bound view object.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Contracts
{
    public interface ICtcUnloadingRemarksEditorHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        void Create(string traderReference, string movementReferenceNumber);
        void Open(string traderReference, string movementReferenceNumber);
        ICtcUnloadingRemarksEditorHostView View { get; }
        ICommand SaveCommand { get; }
        ICommand SendCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand ViewMessagesCommand { get; }
        ICommand ToolsCommand { get; }
        ICommand ShowErrorsCommand { get; }
        /// <summary>
        /// The flag is passed by reference, so an implementation can change the caller's cancel
        /// value while the window is closing.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
    }


    public interface ICtcUnloadingRemarksEditorHostView : ISynchronizeInvoke, ISequoiaView, IBaseAsynchronousDataView, IViewInfoProvider, INotifyWindowClosed, INotifyWindowClosing
    {
        void SetPresenter(ICtcUnloadingRemarksEditorHostPresenter hostPresenter);
        void SetMessageView(object view);
        /// <summary>
        /// Page content is passed as object, so the host view is not tied to a concrete control
        /// type for either page.
        /// </summary>
        void SetUnloadingInformationPage(object controlToDisplay);
        void SetHouseItemDataPage(object controlToDisplay);
        void SetBindingSource(CtcUnloadingRemarksViewObject viewObject);
        bool Validate();
        void DisplayShowMessagesButton();
    }
}
