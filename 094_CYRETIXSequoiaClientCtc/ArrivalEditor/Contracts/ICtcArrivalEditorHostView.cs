namespace CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Contracts
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Views;

    /// <summary>
    /// View for a ctc arrival editor 
    /// </summary>
    public interface ICtcArrivalEditorHostView : ISynchronizeInvoke, ISequoiaView, IBaseAsynchronousDataView, IViewInfoProvider, INotifyWindowClosed, INotifyWindowClosing
    {
        /// <summary>
        /// Set presenter.
        /// </summary>
        /// <param name="hostPresenter">Host presenter.</param>
        void SetPresenter(ICtcArrivalEditorHostPresenter hostPresenter);

        /// <summary>
        /// Sets the grid binding list
        /// </summary>
        /// <param name="viewObject">The input view model data object</param>
        void SetBindingSource(CtcArrivalViewObject viewObject);

        /// <summary>
        /// Validates view.
        /// </summary>
        /// <returns>
        /// True if valid.
        /// </returns>
        bool Validate();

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

        /// <summary>
        /// Set header page.
        /// </summary>
        /// <param name="controlToDisplay">Control to display.</param>
        void SetHeaderPage(object controlToDisplay);
    }
}
