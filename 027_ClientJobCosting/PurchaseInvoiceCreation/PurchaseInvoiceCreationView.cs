// Written for the build: the new supplier purchase invoice dialog's view (IPurchaseInvoiceCreationView), registered by
// JobCostingModule and driven by PurchaseInvoiceCreationPresenter; its designer file is not in the source. It shows the
// supplier, invoice number and date, account reference, currency, exchange rate and amounts of the new invoice.
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceCreation
{
    /// <summary>
    /// A nine-row dialog. The constructor only lays it out; everything is wired when Presenter is
    /// assigned: the two lookups, the show-supplier button, and two-way bindings to the presenter's
    /// ViewObject.
    /// </summary>
    public class PurchaseInvoiceCreationView : XtraUserControl, IPurchaseInvoiceCreationView
    {
        private readonly ButtonEdit btnSupplier = new ButtonEdit();
        private readonly TextEdit txtInvoiceNumber = new TextEdit();
        private readonly DateEdit dteInvoiceDate = new DateEdit();
        private readonly TextEdit txtAccountReference = new TextEdit();
        private readonly ButtonEdit btnCurrency = new ButtonEdit();
        private readonly TextEdit txtExchangeRate = new TextEdit();
        private readonly TextEdit txtNetAmount = new TextEdit();
        private readonly TextEdit txtVatAmount = new TextEdit();
        private readonly SimpleButton btnShowSupplier = new SimpleButton { Text = "Show Supplier" };
        private IPurchaseInvoiceCreationPresenter m_Presenter;

        public PurchaseInvoiceCreationView()
        {
            var fields = new FieldTable();
            fields.Add("Supplier", btnSupplier);
            fields.Add("Invoice Number", txtInvoiceNumber);
            fields.Add("Invoice Date", dteInvoiceDate);
            fields.Add("Account Reference", txtAccountReference);
            fields.Add("Currency", btnCurrency);
            fields.Add("Exchange Rate", txtExchangeRate);
            fields.Add("Net Amount", txtNetAmount);
            fields.Add("VAT Amount", txtVatAmount);
            fields.Add(string.Empty, btnShowSupplier);
            Controls.Add(fields);
        }

        public IPurchaseInvoiceCreationPresenter Presenter
        {
            get { return m_Presenter; }
            // ViewObject is read once, at assignment. The presenter must have its view object
            // ready before it is assigned, and a view object it swaps in later is not picked up. A
            // null value throws at the next line.
            set
            {
                m_Presenter = value;
                var viewObject = m_Presenter.ViewObject;
                // Supplier and currency are looked up through their ButtonEdit controls; the typed
                // text itself is bound below to Supplier and CurrencyCode.
                ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupSupplierCommand, btnSupplier);
                ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupCurrencyCommand, btnCurrency);
                SimpleButtonClickCommandBinder.Bind(m_Presenter.ShowSupplierCommand, btnShowSupplier);
                btnSupplier.Bind(viewObject, x => x.Supplier);
                txtInvoiceNumber.Bind(viewObject, x => x.InvoiceNumber);
                // "d" shows the invoice date as a short date.
                dteInvoiceDate.Bind(viewObject, x => x.InvoiceDate, new UiBindingOptions { FormatString = "d" });
                txtAccountReference.Bind(viewObject, x => x.AccountReference);
                btnCurrency.Bind(viewObject, x => x.CurrencyCode);
                txtExchangeRate.Bind(viewObject, x => x.ExchangeRate);
                // "N2" shows the amounts with two decimals and group separators, so 1234.5
                // displays as 1,234.50 in a culture using comma grouping.
                txtNetAmount.Bind(viewObject, x => x.NetAmount, new UiBindingOptions { FormatString = "N2" });
                txtVatAmount.Bind(viewObject, x => x.VatAmount, new UiBindingOptions { FormatString = "N2" });
            }
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "New Purchase Invoice");
            // Asks the host for a fixed 450 by 330 dialog with no minimise or maximise box.
            viewInfo.Add("info://requestedSize", new Size(450, 330));
            viewInfo.Add("info://viewTypeName", "PurchaseInvoiceCreation");
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showMaximiseBox", false);
            return viewInfo;
        }

        public void HostClosed()
        {
            // Before a presenter is assigned, closing does nothing.
            m_Presenter?.HostClosed();
        }
    }
}
