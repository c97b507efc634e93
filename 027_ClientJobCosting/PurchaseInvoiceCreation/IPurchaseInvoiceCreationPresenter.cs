namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceCreation
{
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Interface for all classes that want to act as a presenter for the purchase invoice creation form.
    /// </summary>
    public interface IPurchaseInvoiceCreationPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Gets the view object to represent the information about the purchase invoice to be displayed.
        /// </summary>
        NewPurchaseInvoiceViewObject ViewObject { get; }

        /// <summary>
        /// Gets the command to be executed for showing a details of supplier
        /// </summary>
        ICommand ShowSupplierCommand { get; }

        /// <summary>
        /// Gets the command to be executed for looking up list of suppliers
        /// </summary>
        ICommand LookupSupplierCommand { get; }

        /// <summary>
        /// Gets the command to be executed for looking up currency to be used
        /// </summary>
        ICommand LookupCurrencyCommand { get; }

        /// <summary>
        /// Gets the command to be executed for Accepting changes made
        /// </summary>
        ICommand AcceptChangesCommand { get; }

        /// <summary>
        /// Co-ordination method to be called when the hosting form is being closed.
        /// </summary>
        void HostClosed();
    }
}
