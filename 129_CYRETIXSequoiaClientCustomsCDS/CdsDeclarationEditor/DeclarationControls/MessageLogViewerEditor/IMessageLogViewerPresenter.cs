namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor
{
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Provides the contract implemented by the message log viewer presenter.
    /// </summary>
    public interface IMessageLogViewerPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets a reference to the view.
        /// </summary>
        IMessageLogViewerView View { get; }

        /// <summary>
        /// Gets a reference to the DisplayXmlMessageCommand.
        /// </summary>
        ICommand DisplayXmlMessageCommand { get; }

        /// <summary>
        /// Shows the declaration messages associate with the id.
        /// </summary>
        /// <param name="localReferenceNumber">The local reference number.</param>
        void ShowMessages(string localReferenceNumber);

        /// <summary>
        /// Unwires any event subscriptions and performs other book keeping activities.
        /// </summary>
        void TearDown();
    }
}
