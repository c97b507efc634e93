namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceList
{
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms;

    /// <summary>
    /// Presenter interface for the main split view panel of the Purchase Invoice Item List
    /// </summary>
    public interface IPurchaseInvoiceMainPagePresenter
    {
        /// <summary>
        /// Gets the view of this presenter
        /// </summary>
        ISplitViewControl<IPurchaseInvoiceMainPagePresenter> View { get; }

        /// <summary>
        /// Gets or sets the command to be executed for opening an entity from the list
        /// </summary>
        ICommand OpenCommand { get; set; }

        /// <summary>
        /// Gets the command that is executed for a new multi-invoice purchase invoice
        /// </summary>
        ICommand NewCommand { get; }

        /// <summary>
        /// Gets the command to be executed to delete the selected records
        /// </summary>
        ICommand DeleteCommand { get;  }
        
        /// <summary>
        /// This is called when the navigation workspace requests this presenter to be initialised.
        /// </summary>
        /// <param name="targetNode">The folder node where this presenter will be hosted in the Navigation Workspace.</param>
        void Initialise(INavigationFolderNode targetNode);
    }
}
