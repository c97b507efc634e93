namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceAwaitingActionList
{
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms;

    /// <summary>
    /// Presenter interface for the main split view panel of the Sales Invoice Awaiting Action List
    /// </summary>
    public interface ISalesInvoiceAwaitingActionListMainPagePresenter
    {
        /// <summary>
        /// Gets the view of this presenter
        /// </summary>
        ISplitViewControl<ISalesInvoiceAwaitingActionListMainPagePresenter> View { get; }

        /// <summary>
        /// Gets the command to be executed for opening a sales invoice from the list
        /// </summary>
        ICommand OpenSalesInvoiceCommand { get; }

        /// <summary>
        /// This is called when the navigation workspace requests this presenter to be initialised.
        /// </summary>
        /// <param name="targetNode">The folder node where this presenter will be hosted in the Navigation Workspace.</param>
        void Initialise(INavigationFolderNode targetNode);
    }
}
