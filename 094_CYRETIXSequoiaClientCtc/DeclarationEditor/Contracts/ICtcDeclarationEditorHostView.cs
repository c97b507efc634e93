using System.ComponentModel;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    /// <summary>
    /// View for a declaration editor 
    /// </summary>
    public interface ICtcDeclarationEditorHostView : ISynchronizeInvoke, ISequoiaView, IBaseAsynchronousDataView,
                                                    IViewInfoProvider, INotifyWindowClosed, INotifyWindowClosing
    {
        /// <summary>
        /// Set presenter.
        /// </summary>
        /// <param name="hostPresenter">Host presenter.</param>
        void SetPresenter(ICtcDeclarationEditorHostPresenter hostPresenter);
        
        /// <summary>
        /// Sets the grid binding list
        /// </summary>
        /// <param name="viewObject">The input view model data object</param>
        void SetBindingSource(CtcDeclarationViewObject viewObject);

        /// <summary>
        /// Validates view.
        /// </summary>
        /// <returns>
        /// True if valid.
        /// </returns>
        bool Validate();

        /// <summary>
        /// Sets the header page.
        /// </summary>
        /// <param name="controlToDisplay">
        /// The control To Display.
        /// </param>
        void SetHeaderPage(object controlToDisplay);

        /// <summary>
        /// Sets the item page.
        /// </summary>
        /// <param name="controlToDisplay">
        /// The control To Display.
        /// </param>
        void SetItemPage(object controlToDisplay);

        /// <summary>
        /// Toggle the Show Messages button
        /// </summary>
        void DisplayShowMessagesButton();

        /// <summary>
        /// Sets the CtcMessageLogViewerView.
        /// </summary>
        /// <param name="view">
        /// The CTC Message Log view to set.
        /// </param>
        void SetMessageView(object view);
    }
}
