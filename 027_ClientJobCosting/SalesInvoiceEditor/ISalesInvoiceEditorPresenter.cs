namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceEditor
{
    using System;

    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;

    /// <summary>
    /// Interface used for dependency injection on the sales invoice editor presenter
    /// </summary>
    public interface ISalesInvoiceEditorPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets the view object that represents the header of the sales invoice.
        /// </summary>
        SalesInvoiceViewObject ViewObject { get; set; }

        /// <summary>
        /// Gets the instance of the view that this presenter is controlling
        /// </summary>
        ISalesInvoiceEditorView View { get; }

        /// <summary>
        /// Gets the command to invoke when showing a list of countries as lookup from the invoicee country box
        /// </summary>
        ICommand LookupInvoiceeCountryCommand { get; set; }

        /// <summary>
        /// Gets the command to invoke when showing a list of currency as lookup from the currency combo box
        /// </summary>
        ICommand LookupCurrencyCommand { get; set; }

        /// <summary>
        /// Gets the command to invoke when showing a list of account as lookup from the invoicee name box
        /// </summary>
        ICommand LookupInvoiceeNameAndAddressCommand { get; set; }

        /// <summary>
        /// Gets the command to invoke when including all available charges
        /// </summary>
        ICommand IncludeAllChargesCommand { get; set; }

        /// <summary>
        /// Gets the command to be executed from the toolbar for saving
        /// </summary>
        ICommand SaveCommand { get; set; }
        
        /// <summary>
        /// Gets the command to be executed from the toolbar for printing an invoice
        /// </summary>
        ICommand PrintInvoiceCommand { get; set; }

        /// <summary>
        /// Gets the command to be executed from the toolbar for generating an invoice
        /// </summary>
        ICommand GenerateInvoiceCommand { get; set; }

        /// <summary>
        /// Gets the command to be executed when clearing the invoicee name
        /// </summary>
        ICommand ClearInvoiceeNameAndAddressCommand { get; set; }

        /// <summary>
        /// Gets the command to be executed for showing a details of invoicee
        /// </summary>
        ICommand ShowInvoiceeCommand { get; set; }

        /// <summary>
        /// Gets the command to be executed for deleting an invoice
        /// </summary>
        ICommand DeleteInvoiceCommand { get; }

        /// <summary>
        /// Sets up an unsaved, blank invoice which is based on the selected job costing header
        /// </summary>
        /// <param name="jobCostingHeaderIdentifier">An identifier to the job costing header to base a sales invoice on.</param>
        void CreateSalesInvoice(IEntityIdentifier jobCostingHeaderIdentifier);

        /// <summary>
        /// Opens an existing sales invoice into the view for there to be amendments on that invoice.
        /// </summary>
        /// <param name="salesInvoiceIdentifier">An identifier to the sales invoice to open.</param>
        /// <param name="shouldHandleCache">If set then we should handle the unit of work cache.</param>
        void OpenSalesInvoice(IEntityIdentifier salesInvoiceIdentifier, bool shouldHandleCache);

        /// <summary>
        /// Sets up a sales invoice which is based upon an existing sales invoice for amendment.
        /// </summary>
        /// <param name="salesInvoiceIdentifier">An identifier to the sales invoice that is to be amended.</param>
        void AmendSalesInvoice(IEntityIdentifier salesInvoiceIdentifier);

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
        /// Establish if authorised to change sales currency.
        /// </summary>
        /// <returns>Returns true if authorised, else false.</returns>
        bool IsAuthorisedToChangeSalesInvoiceCurrency();

        /// <summary>
        /// Establish if authorised to manage exchange rates.
        /// </summary>
        /// <returns>Returns true if authorised, else false.</returns>
        bool IsAuthorisedToManageExchangeRates();

        /// <summary>
        /// Creates a new sales invoice, based upon multiple existing job costings.
        /// </summary>
        /// <param name="invoicee">The invoicee to generate the invoice for.</param>
        /// <param name="dateFrom">The inclusive lower limit within which to find available charges.</param>
        /// <param name="dateTo">The inclusive upper limit within which to find available charges.</param>
        void CreateConsolidatedSalesInvoice(IAccountLookup invoicee, DateTime dateFrom, DateTime dateTo);
    }
}
