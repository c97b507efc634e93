namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceList
{
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms;

    /// <summary>
    /// Presenter interface for the main split view panel of the Sales Invoice Item List
    /// </summary>
    public interface ISalesInvoiceListMainPagePresenter
    {
        /// <summary>
        /// Gets the view of this presenter
        /// </summary>
        ISplitViewControl<ISalesInvoiceListMainPagePresenter> View { get; }

        /// <summary>
        /// Gets the command to be executed for opening a sales invoice from the list
        /// </summary>
        ICommand OpenSalesInvoiceCommand { get; }

        /// <summary>
        /// Gets the command to be executed for viewing an invoice from the list.
        /// </summary>
        ICommand ViewInvoiceCommand { get; }

        /// <summary>
        /// Gets the command to be executed from the context menu for opening a parent sales invoice
        /// </summary>
        ICommand OpenParentCommand { get; }

        /// <summary>
        /// This is called when the navigation workspace requests this presenter to be initialised.
        /// </summary>
        /// <param name="targetNode">The folder node where this presenter will be hosted in the Navigation Workspace.</param>
        void Initialise(INavigationFolderNode targetNode);
    }
}
