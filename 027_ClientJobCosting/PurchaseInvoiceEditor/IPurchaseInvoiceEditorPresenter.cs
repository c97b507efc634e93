namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceEditor
{
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.JobCosting.Enums;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;

    /// <summary>
    /// Interface used for dependency injection on the purchase invoice editor presenter
    /// </summary>
    public interface IPurchaseInvoiceEditorPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets the instance of the view that this presenter is controlling
        /// </summary>
        IPurchaseInvoiceEditorView View { get; }

        /// <summary>
        /// Gets the view object that represents the header of the purchase invoice.
        /// </summary>
        PurchaseInvoiceViewObject ViewObject { get; }

        /// <summary>
        /// Gets the command to be executed for saving the purchase invoice
        /// </summary>
        ICommand SaveCommand { get; }

        /// <summary>
        /// Gets the command to be executed for deleting the purchase invoice
        /// </summary>
        ICommand DeleteCommand { get; }

        /// <summary>
        /// Gets the command to be executed for showing a details of supplier
        /// </summary>
        ICommand ShowSupplierCommand { get; }

        /// <summary>
        /// Gets the command to be executed for looking up the actual VAT
        /// </summary>
        ICommand LookupActualVatCommand { get; }

        /// <summary>
        /// Opens the purchase invoice requested, into the editor.
        /// </summary>
        /// <param name="purchaseInvoiceIdentifier">An identifier to the purchase invoice to be opened.</param>
        void Open(IEntityIdentifier purchaseInvoiceIdentifier);

        /// <summary>
        /// Co-ordination method to be called when the form is about to close - potentially gives the main presenter to cancel close
        /// </summary>
        /// <param name="cancel">Allows the form to be cancelled if required</param>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Co-ordination method to be called when the hosting form is being closed.
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Called to validate the inputted actual amount into the edit box
        /// </summary>
        /// <param name="actualAmountEntered">The actual amount that has been entered.</param>
        /// <param name="reconciliationViewObject">A reference to the view object that represents the invoice on this purchase invoice</param>
        /// <returns>true if the amount is valid otherwise false.</returns>
        bool ValidateActualAmount(string actualAmountEntered, PurchaseInvoiceReconciliationViewObject reconciliationViewObject);
    }
}
