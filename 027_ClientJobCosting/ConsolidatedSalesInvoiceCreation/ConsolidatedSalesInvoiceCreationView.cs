// Written for the build: the consolidated sales invoice dialog's view (IConsolidatedSalesInvoiceCreationView), registered by
// JobCostingModule and driven by ConsolidatedSalesInvoiceCreationPresenter; its designer file is not in the source. It shows
// the invoicee and the range of sale dates to consolidate.
using System.Drawing;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.JobCosting.ConsolidatedSalesInvoiceCreation
{
    /// <summary>
    /// Works only once SetPresenter has wired the commands and SetViewObject has set the bindings;
    /// until then the editors and the button are not connected to anything.
    /// </summary>
    public class ConsolidatedSalesInvoiceCreationView : XtraUserControl, IConsolidatedSalesInvoiceCreationView
    {
        private readonly ButtonEdit btnInvoicee = new ButtonEdit();
        private readonly DateEdit dteSaleDateFrom = new DateEdit();
        private readonly DateEdit dteSaleDateTo = new DateEdit();
        private readonly SimpleButton btnShowInvoicee = new SimpleButton { Text = "Show Invoicee" };
        private IConsolidatedSalesInvoiceCreationPresenter m_Presenter;

        /// <summary>
        /// FieldTable lays the editors out as labelled rows. The button is added with an empty
        /// label so it takes a row with no caption text.
        /// </summary>
        public ConsolidatedSalesInvoiceCreationView()
        {
            var fields = new FieldTable();
            fields.Add("Invoicee", btnInvoicee);
            fields.Add("Sales From", dteSaleDateFrom);
            fields.Add("Sales To", dteSaleDateTo);
            fields.Add(string.Empty, btnShowInvoicee);
            Controls.Add(fields);
        }

        /// <summary>
        /// Binds the presenter's lookup command to a key press in the invoicee editor and its show
        /// command to the button's click.
        /// </summary>
        public void SetPresenter(IConsolidatedSalesInvoiceCreationPresenter presenter)
        {
            m_Presenter = presenter;
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupInvoiceeCommand, btnInvoicee);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.ShowInvoiceeCommand, btnShowInvoicee);
        }

        /// <summary>
        /// Binds each editor to its property on the view object. Both dates use the short date
        /// format string "d".
        /// </summary>
        public void SetViewObject(NewConsolidatedSalesInvoiceViewObject viewObject)
        {
            btnInvoicee.Bind(viewObject, x => x.Invoicee);
            dteSaleDateFrom.Bind(viewObject, x => x.SaleDateFrom, new UiBindingOptions { FormatString = "d" });
            dteSaleDateTo.Bind(viewObject, x => x.SaleDateTo, new UiBindingOptions { FormatString = "d" });
        }

        /// <summary>
        /// Sets the keys the host window reads: the caption, a requested size of 450 by 180, and no
        /// minimise or maximise box.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "New Consolidated Sales Invoice");
            viewInfo.Add("info://requestedSize", new Size(450, 180));
            viewInfo.Add("info://viewTypeName", "ConsolidatedSalesInvoiceCreation");
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showMaximiseBox", false);
            return viewInfo;
        }

        /// <summary>
        /// Null-conditional, so closing the host before a presenter is set does nothing.
        /// </summary>
        public void HostClosed()
        {
            m_Presenter?.HostClosed();
        }

        /// <summary>
        /// Explicit interface member so the presenter can validate through the interface. It
        /// forwards to the inherited control validation.
        /// </summary>
        bool IConsolidatedSalesInvoiceCreationView.Validate()
        {
            return base.Validate();
        }
    }
}
