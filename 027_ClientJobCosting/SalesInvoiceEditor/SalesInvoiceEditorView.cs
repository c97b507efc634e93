// Written for the build: the sales invoice editor's view (ISalesInvoiceEditorView), registered by JobCostingModule and driven
// by SalesInvoiceEditorPresenter; its designer file is not in the source. It shows the invoicee, the invoice's reference,
// currency, terms and totals, the presenter's commands as buttons, and hosts the charge lines grid the presenter hands it.
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.JobCosting.Enums;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceEditor
{
    /// <summary>
    /// The constructor builds the layout, and SetupPresenter stores the presenter. SetDataSource
    /// then tears down and rebinds every command and field against a view object. SetGrid hosts the
    /// charge grid the presenter supplies, ToggleReadOnly locks or unlocks the editable fields, and
    /// Teardown undoes what SetDataSource bound.
    /// </summary>
    public class SalesInvoiceEditorView : BaseAsynchronousDataView, ISalesInvoiceEditorView, IViewInfoProvider
    {
        private readonly ButtonEdit btnInvoiceeName = new ButtonEdit();
        private readonly TextEdit txtAddress1 = new TextEdit();
        private readonly TextEdit txtAddress2 = new TextEdit();
        private readonly TextEdit txtAddress3 = new TextEdit();
        private readonly TextEdit txtCity = new TextEdit();
        private readonly TextEdit txtState = new TextEdit();
        private readonly TextEdit txtPostCode = new TextEdit();
        private readonly ButtonEdit btnCountry = new ButtonEdit();
        private readonly TextEdit txtVatNumber = new TextEdit();
        private readonly TextEdit txtInvoiceNumber = new TextEdit();
        private readonly TextEdit txtAccountCode = new TextEdit();
        private readonly TextEdit txtReference = new TextEdit();
        private readonly DateEdit dteTaxDate = new DateEdit();
        private readonly ButtonEdit btnCurrency = new ButtonEdit();
        private readonly TextEdit txtExchangeRate = new TextEdit();
        private readonly TextEdit txtTermsOfPayment = new TextEdit();
        private readonly MemoEdit memOtherInformation = new MemoEdit();
        private readonly TextEdit txtNetAmount = new TextEdit();
        private readonly TextEdit txtVatAmount = new TextEdit();
        private readonly TextEdit txtInvoiceTotal = new TextEdit();
        private readonly TextEdit txtStatus = new TextEdit();
        /// <summary>
        /// Fills whatever space the field table and button row leave. It holds only the control
        /// most recently passed to SetGrid.
        /// </summary>
        private readonly Panel pnlGrid = new Panel { Dock = DockStyle.Fill };
        private readonly SimpleButton btnSave = new SimpleButton { Text = "Save" };
        private readonly SimpleButton btnGenerate = new SimpleButton { Text = "Generate Invoice" };
        private readonly SimpleButton btnPrint = new SimpleButton { Text = "Print Invoice" };
        private readonly SimpleButton btnIncludeAll = new SimpleButton { Text = "Include All" };
        private readonly SimpleButton btnClearInvoicee = new SimpleButton { Text = "Clear Invoicee" };
        private readonly SimpleButton btnShowInvoicee = new SimpleButton { Text = "Show Invoicee" };
        private readonly SimpleButton btnDelete = new SimpleButton { Text = "Delete" };
        private ISalesInvoiceEditorPresenter m_Presenter;

        public SalesInvoiceEditorView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            var fields = new FieldTable();
            fields.Add("Invoicee", btnInvoiceeName);
            fields.Add("Address", txtAddress1);
            fields.Add(string.Empty, txtAddress2);
            fields.Add(string.Empty, txtAddress3);
            fields.Add("City", txtCity);
            fields.Add("State", txtState);
            fields.Add("Post Code", txtPostCode);
            fields.Add("Country", btnCountry);
            fields.Add("VAT Number", txtVatNumber);
            fields.Add("Invoice Number", txtInvoiceNumber);
            fields.Add("Account Code", txtAccountCode);
            fields.Add("Reference", txtReference);
            fields.Add("Tax Date", dteTaxDate);
            fields.Add("Currency", btnCurrency);
            fields.Add("Exchange Rate", txtExchangeRate);
            fields.Add("Terms of Payment", txtTermsOfPayment);
            fields.Add("Other Information", memOtherInformation);
            fields.Add("Net Amount", txtNetAmount);
            fields.Add("VAT Amount", txtVatAmount);
            fields.Add("Invoice Total", txtInvoiceTotal);
            fields.Add("Status", txtStatus);
            // These five fields are always read only. They are left out of ToggleReadOnly's list,
            // so switching to editable never unlocks them.
            foreach (var totals in new[] { txtInvoiceNumber, txtNetAmount, txtVatAmount, txtInvoiceTotal, txtStatus })
            {
                totals.Properties.ReadOnly = true;
            }

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { btnSave, btnGenerate, btnPrint, btnIncludeAll, btnClearInvoicee, btnShowInvoicee, btnDelete });
            // WinForms docks controls in reverse order of addition. The button row docks to the
            // top first, the field table docks below it, and the grid panel, added first, fills
            // the remainder. Changing this order changes the layout.
            Controls.Add(pnlGrid);
            Controls.Add(fields);
            Controls.Add(buttons);
        }

        public void SetupPresenter(ISalesInvoiceEditorPresenter presenter)
        {
            m_Presenter = presenter;
            // The same presenter is also handed to the base view as its host presenter.
            BaseHostPresenter = presenter;
        }

        public void SetDataSource(SalesInvoiceViewObject viewObject)
        {
            // Clearing the previous command and data bindings first makes a repeated call replace
            // them rather than stack them. Without this, a button could fire its command twice.
            Teardown();

            // SetupPresenter must have run, because every command here is read from m_Presenter.
            SimpleButtonClickCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.GenerateInvoiceCommand, btnGenerate);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.PrintInvoiceCommand, btnPrint);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.IncludeAllChargesCommand, btnIncludeAll);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.ClearInvoiceeNameAndAddressCommand, btnClearInvoicee);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.ShowInvoiceeCommand, btnShowInvoicee);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.DeleteInvoiceCommand, btnDelete);
            // Unlike the country and currency lookups, the invoicee lookup is given a selector on
            // the editor's Text.
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupInvoiceeNameAndAddressCommand, btnInvoiceeName, x => x.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupInvoiceeCountryCommand, btnCountry);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupCurrencyCommand, btnCurrency);

            btnInvoiceeName.Bind(viewObject, x => x.InvoiceeName);
            txtAddress1.Bind(viewObject, x => x.InvoiceeAddress1);
            txtAddress2.Bind(viewObject, x => x.InvoiceeAddress2);
            txtAddress3.Bind(viewObject, x => x.InvoiceeAddress3);
            txtCity.Bind(viewObject, x => x.InvoiceeCity);
            txtState.Bind(viewObject, x => x.InvoiceeState);
            txtPostCode.Bind(viewObject, x => x.InvoiceePostCode);
            btnCountry.Bind(viewObject, x => x.InvoiceeCountryCodeDisplay);
            txtVatNumber.Bind(viewObject, x => x.InvoiceeVatNumber);
            txtInvoiceNumber.Bind(viewObject, x => x.InvoiceNumber);
            txtAccountCode.Bind(viewObject, x => x.AccountCode);
            txtReference.Bind(viewObject, x => x.Reference);
            // "d" shows the tax date as a short date.
            dteTaxDate.Bind(viewObject, x => x.TaxDate, new UiBindingOptions { FormatString = "d" });
            btnCurrency.Bind(viewObject, x => x.CurrencyCodeDisplay);
            txtExchangeRate.Bind(viewObject, x => x.ExchangeRate);
            txtTermsOfPayment.Bind(viewObject, x => x.TermsOfPayment);
            memOtherInformation.Bind(viewObject, x => x.OtherInformation);
            // "N2" shows amounts with two decimals, so a net of 1000 displays as 1,000.00 in a
            // culture using comma grouping.
            txtNetAmount.Bind(viewObject, x => x.NetAmount, new UiBindingOptions { FormatString = "N2" });
            txtVatAmount.Bind(viewObject, x => x.VatAmount, new UiBindingOptions { FormatString = "N2" });
            txtInvoiceTotal.Bind(viewObject, x => x.InvoiceTotal, new UiBindingOptions { FormatString = "N2" });
            txtStatus.Bind(viewObject, x => x.SalesInvoiceStatus);
        }

        public void SetGrid(object controlToHost)
        {
            // Anything that is not a Control is ignored and the current grid stays. Otherwise the
            // panel's previous content is removed and the new control is docked to fill it.
            var control = controlToHost as Control;
            if (control == null)
            {
                return;
            }

            pnlGrid.Controls.Clear();
            control.Dock = DockStyle.Fill;
            pnlGrid.Controls.Add(control);
        }

        public void ToggleReadOnly(ReadOnlyState readOnlyState)
        {
            // Any state other than ReadOnly makes the fields editable.
            var readOnly = readOnlyState == ReadOnlyState.ReadOnly;
            // Covers the sixteen editable fields. Invoice number, amounts, total and status are
            // not in the list and stay read only from the constructor.
            foreach (var edit in new BaseEdit[] { btnInvoiceeName, txtAddress1, txtAddress2, txtAddress3, txtCity, txtState, txtPostCode, btnCountry, txtVatNumber, txtAccountCode, txtReference, dteTaxDate, btnCurrency, txtExchangeRate, txtTermsOfPayment, memOtherInformation })
            {
                edit.Properties.ReadOnly = readOnly;
            }

            // Only Save, Include All and Clear Invoicee follow the state. Generate, Print, Show
            // Invoicee and Delete keep whatever Enabled value they had.
            btnSave.Enabled = btnIncludeAll.Enabled = btnClearInvoicee.Enabled = !readOnly;
        }

        public void Teardown()
        {
            // Mirrors SetDataSource: all seven buttons, the three lookups and all twenty-one bound
            // editors are released. A control that SetDataSource binds but this method misses
            // would keep its old binding across calls.
            foreach (var button in new[] { btnSave, btnGenerate, btnPrint, btnIncludeAll, btnClearInvoicee, btnShowInvoicee, btnDelete })
            {
                SimpleButtonClickCommandBinder.Unbind(button);
            }

            foreach (var lookup in new[] { btnInvoiceeName, btnCountry, btnCurrency })
            {
                ButtonEditLookupKeyPressCommandBinder.Unbind(lookup);
            }

            foreach (Control edit in new Control[] { btnInvoiceeName, txtAddress1, txtAddress2, txtAddress3, txtCity, txtState, txtPostCode, btnCountry, txtVatNumber, txtInvoiceNumber, txtAccountCode, txtReference, dteTaxDate, btnCurrency, txtExchangeRate, txtTermsOfPayment, memOtherInformation, txtNetAmount, txtVatAmount, txtInvoiceTotal, txtStatus })
            {
                edit.DataBindings.Clear();
            }
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "Sales Invoice");
            // The only resizable editor here: it asks for 900 by 700, allows minimise and
            // maximise, and cannot shrink below 700 by 500.
            viewInfo.Add("info://requestedSize", new Size(900, 700));
            viewInfo.Add("info://viewTypeName", "SalesInvoiceEditor");
            viewInfo.Add("info://minimumSize", new Size(700, 500));
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showMaximiseBox", true);
            return viewInfo;
        }

        public void HostClosing(ref bool cancel)
        {
            // Before SetupPresenter, closing does nothing and cancel keeps the host's value.
            m_Presenter?.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            m_Presenter?.HostClosed();
        }

        /// <summary>
        /// Routes the interface's Validate to the inherited control validation so the presenter can
        /// check the form before saving.
        /// </summary>
        bool ISalesInvoiceEditorView.Validate()
        {
            return base.Validate();
        }
    }
}
