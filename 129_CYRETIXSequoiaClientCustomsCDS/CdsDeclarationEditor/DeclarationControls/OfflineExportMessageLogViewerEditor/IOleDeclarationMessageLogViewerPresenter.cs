namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor
{
    using Interface.Views;
    using Composite.WinForms.Events;

    /// <summary>
    /// Provides the contract implemented by the message log viewer presenter.
    /// </summary>
    public interface IOleDeclarationMessageLogViewerPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets a reference to the view.
        /// </summary>
        IOleDeclarationMessageLogViewerView View { get; }

        /// <summary>
        /// Gets a reference to the DisplayXmlMessageCommand.
        /// </summary>
        ICommand DisplayXmlMessageCommand { get; }

        /// <summary>
        /// Shows the declaration messages associate with the id.
        /// </summary>
        /// <param name="uniqueConsignmentReference">The consigment reference.</param>
        void ShowMessages(string uniqueConsignmentReference);

        /// <summary>
        /// Unwires any event subscriptions and performs other book keeping activities.
        /// </summary>
        void TearDown();
    }
}
