/*
 * A WinForms editor view shows one Product through the cbmProducts binding manager and passes user
 * actions to a presenter. The presenter must be assigned before use. Setting it wires OK, Cancel
 * and the three lookup editors to its commands, and the change and validation handlers call it
 * directly. Valuation method, valuation adjustment and VAT rate lookups fill combo boxes and
 * matching lists, so a selected combo index maps back to the entity whose Id is written onto the
 * presenter's product. Window closing and closed notifications are passed to the presenter
 * unchanged.
 */
using CYRETIX.Sequoia.Client.Crm.DataModel;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    public partial class ProductEditorView : UserControl, IProductEditorView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider
    {
        /// <summary>
        /// Each list holds entities in the same order as its combo box items, so combo item i is
        /// entity i here. Both are only ever appended to together, so they stay aligned.
        /// </summary>
        private readonly IList<IValuationMethodLookup> m_ValuationMethodsList = new List<IValuationMethodLookup>();
        private readonly IList<IValuationAdjustmentCodeLookup> m_ValuationAdjustmentsList = new List<IValuationAdjustmentCodeLookup>();
        private readonly IList<IVatRateLookup> m_VatRateList = new List<IVatRateLookup>();

        /// <summary>
        /// These return the live lists, not copies. Adding to one without adding a combo item would
        /// break the index mapping used by the change handlers.
        /// </summary>
        public IList<IValuationMethodLookup> ValuationMethodsList { get { return m_ValuationMethodsList; } }
        public IList<IValuationAdjustmentCodeLookup> ValuationAdjustmentsList { get { return m_ValuationAdjustmentsList; } }
        public IList<IVatRateLookup> VatRateList { get { return m_VatRateList; } }

        public ProductEditorView()
        {
            InitializeComponent();
        }

        #region Implementation of IView<IProductEditorPresenter>

        private IProductEditorPresenter m_Presenter;
        public IProductEditorPresenter Presenter
        {
            get { return m_Presenter; }
            // BindCommands runs on every assignment and reads the presenter's commands, so a null
            // presenter is not accepted here.
            set
            {
                m_Presenter = value;
                BindCommands();
            }
        }

        private void BindCommands()
        {
            SimpleButtonClickCommandBinder.Bind(m_Presenter.AcceptChangesCommand, btnOk);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.CancelChangesCommand, btnCancel);

            // The commodity, supplier and currency editors each raise the same lookup command from
            // a lookup key press and from a button click. The command receives the editor's
            // current Text.
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupCommodityCodeCommand, beCommodityCode, b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupCommodityCodeCommand, beCommodityCode, b => b.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupAccountCommand, beSupplier, b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupAccountCommand, beSupplier, b => b.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupCurrencyCommand, beCurrencyCode, b => b.Text);
            ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupCurrencyCommand, beCurrencyCode, b => b.Text);
        }
        #endregion

        #region Implementation of INotifyWindowClosing

        public void HostClosing(ref bool cancel)
        {
            Presenter.HostClosing(ref cancel);
        }

        #endregion

        #region Implementation of INotifyWindowClosed

        public void HostClosed()
        {
            Presenter.HostClosed();
        }

        #endregion

        #region Implementation of IViewInfoProvider

        public IViewInfo GetViewInfo()
        {
            // Create the properties collection
            IViewInfo viewInfo = new ViewInfo();
            // The host window gets a caption from resources and a requested and minimum size of
            // 750 by 407.
            viewInfo.Add("info://caption", Resources.ProductEditorCaption);
            viewInfo.Add("info://requestedSize", new Size(750, 407));
            viewInfo.Add("info://minimumSize", new Size(750, 407));
            viewInfo.Add("info://showMinimiseBox", false);
            return viewInfo;
        }

        #endregion

        #region Implementation of IProductEditorView

        public void SetDataSource(Product product)
        {
            // A new BindingSource wraps the single product with an empty data member, so the
            // binding manager edits that object directly. Each call replaces the previous source.
            cbmProducts.BindingSource = new BindingSource(product, string.Empty);
        }

        public void SetValuationMethods(IList<ISequoiaEntity> valuationMethods)
        {
            // The foreach casts each entity to the lookup interface, so an element of another type
            // throws InvalidCastException. The combo shows Name, while the list keeps the entity.
            foreach (IValuationMethodLookup valuationMethod in valuationMethods)
            {
                lueValuationMethod.Properties.Items.Add(valuationMethod.Name);
                m_ValuationMethodsList.Add(valuationMethod);
            }
        }

        public void SetValuationAdjustments(IList<ISequoiaEntity> valuationAdjustments)
        {
            foreach (IValuationAdjustmentCodeLookup valuationAdjustment in valuationAdjustments)
            {
                lueValuationAdjustment.Properties.Items.Add(valuationAdjustment.Description);
                m_ValuationAdjustmentsList.Add(valuationAdjustment);
            }
        }

        public void SetVatRates(IList<ISequoiaEntity> vatRates)
        {
            // Rates are sorted by Code before both the combo and m_VatRateList are filled, so
            // their orders match. For example, codes S, Z and E are added as E, S, Z. The display
            // text is "Code - Description", trimmed, so an empty description shows as "S -".
            foreach (IVatRateLookup vatRate in vatRates.OrderBy(entity => ((IVatRateLookup)entity).Code).Cast<IVatRateLookup>().ToList())
            {
                lueVatRate.Properties.Items.Add(string.Format("{0} - {1}", vatRate.Code, vatRate.Description).Trim());
                m_VatRateList.Add(vatRate);
            }
        }

        public void SetViewMode(ProductEditorViewMode viewState)
        {
            switch (viewState)
            {
                // Only Creating changes anything: the Active checkbox binding becomes read-only.
                // Other modes leave editability as configured.
                case ProductEditorViewMode.Creating:
                    cbmProducts.Descriptors.Get(chkActive).DataConverter.Editability = Editability.ReadOnly;
                    break;

                default:
                    break;
            }
        }

        public void SetControlsReadOnly()
        {
            // Every descriptor is switched to read-only. Nothing in this view switches them back.
            foreach (ControlBindingDescriptor descriptor in cbmProducts.Descriptors)
            {
                descriptor.DataConverter.Editability = Editability.ReadOnly;
            }
        }

        #endregion

        #region Events

        private void OnValuationAdjustmentChanged(object sender, System.EventArgs e)
        {
            var comboBox = sender as DevExpress.XtraEditors.ComboBoxEdit;
            // SelectedIndex is -1 when nothing is selected, and the guard skips that case.
            // Otherwise, index 2, for example, writes m_ValuationAdjustmentsList[2].Id onto
            // ProductToManage.
            if (comboBox != null && comboBox.SelectedIndex >= 0)
            {
                m_Presenter.ProductToManage.ValuationAdjustmentId = m_ValuationAdjustmentsList[comboBox.SelectedIndex].Id;
            }
        }
        private void OnValuationMethodChanged(object sender, System.EventArgs e)
        {
            var comboBox = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (comboBox != null && comboBox.SelectedIndex >= 0)
            {
                m_Presenter.ProductToManage.ValuationMethodId = m_ValuationMethodsList[comboBox.SelectedIndex].Id;
            }
        }
        private void OnVatRateChanged(object sender, System.EventArgs e)
        {
            var comboBox = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (comboBox != null && comboBox.SelectedIndex >= 0)
            {
                m_Presenter.ProductToManage.VatRateId = m_VatRateList[comboBox.SelectedIndex].Id;
            }
        }

        private void OnValidatingCommodityCode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling Validating keeps focus in the editor until the presenter accepts its
            // text. The currency and supplier handlers below follow the same pattern.
            if (!m_Presenter.ValidateCommodityCode(beCommodityCode.Text))
                e.Cancel = true;
        }
        private void OnValidatingCurrency(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_Presenter.ValidateCurrencyCode(beCurrencyCode.Text))
                e.Cancel = true;
        }
        private void OnValidatingSupplier(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_Presenter.ValidateSupplier(beSupplier.Text))
                e.Cancel = true;
        }

        #endregion
    }
}
