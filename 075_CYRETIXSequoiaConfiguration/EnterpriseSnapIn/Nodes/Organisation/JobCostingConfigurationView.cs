/*
 * Hosts the job costing settings as a user control that a management console panel shows, with
 * every value held in a view object that a presenter supplies. The constructor builds the controls
 * and keeps the presenter; SetBinding must then be called, since it is the only place the view
 * object is stored and every editor is bound to it. All editors share one BindingSource with
 * OnPropertyChanged updates, so each edit reaches the view object as it happens. Once bound, the
 * view locks number lengths and next-number boxes whose sequences are already in use, and the
 * presenter can later re-enable the sales box or report save errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Configuration.PanelHost;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation {
    public partial class JobCostingConfigurationView : UserControl, IMmcHostedView {
        /// <summary>
        /// Set once in the constructor and exposed to the host only through the Presenter property;
        /// the credit-note checkbox handler also calls it directly.
        /// </summary>
        private readonly JobCostingConfigurationPresenter m_Presenter;
        /// <summary>
        /// Null until SetBinding runs; the folder button handler writes straight into it, so that
        /// handler relies on SetBinding having been called first.
        /// </summary>
        private JobCostingConfigurationViewObject m_ViewObject;

        /// <summary>
        /// Returns the concrete presenter typed as the host's presenter interface.
        /// </summary>
        public IMmcHostedPresenter Presenter {
            get {
                return m_Presenter;
            }
        }

        /// <summary>
        /// The presenter is stored before InitializeComponent, which creates the controls and wires
        /// the path button's ButtonPressed event to OnDefaultPathClick.
        /// </summary>
        public JobCostingConfigurationView(JobCostingConfigurationPresenter presenter) {
            m_Presenter = presenter;
            InitializeComponent();
        }

        /// <summary>
        /// Binds each control's value to one property of the view object, then applies the
        /// allocation locks. Property names come from Utilities.GetMemberName over lambdas, except
        /// the two numeric boxes, which bind their "Value" property by literal name.
        /// </summary>
        public void SetBinding(JobCostingConfigurationViewObject viewObject) {
            m_ViewObject = viewObject;
            // Every binding below goes through this one source, so all of them track the same view
            // object.
            var bindingSource = new BindingSource { DataSource = m_ViewObject };

            // The lookup gets its list and its single display column, Description shown under the
            // caption "Name", before its EditValue is bound to the selected accounting system.
            SetupLookupEdit(lueAccountingSystem, viewObject.AccountingSystems, Utilities.GetMemberName<AccountingSystemViewObject>(x => x.Description), "Name");

            // Formatting is off here, so the value passes between the editor and AccountingSystem
            // without format or parse conversion.
            lueAccountingSystem.DataBindings.Add(Utilities.GetMemberName<LookUpEdit>(x => x.EditValue),
                                                 bindingSource,
                                                 Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.AccountingSystem),
                                                 false,
                                                 DataSourceUpdateMode.OnPropertyChanged);

            // Of all these bindings, only this date binding has formatting enabled, so its value
            // is converted when moving between the editor and JobCostingStartDate.
            dtpJobCostingStartDate.DataBindings.Add(Utilities.GetMemberName<DateEdit>(x => x.EditValue),
                                                    bindingSource,
                                                    Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.JobCostingStartDate),
                                                    true,
                                                    DataSourceUpdateMode.OnPropertyChanged);

            // The designer mask lets this box take zero to nine digits, so it may be empty, as in
            // 123456789 at most.
            txtNextSalesInvoiceNumberToUse.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                                                            bindingSource,
                                                            Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.NextSalesInvoiceNumberToUse),
                                                            false,
                                                            DataSourceUpdateMode.OnPropertyChanged);

            // Same nine-digit mask as the sales number; SetBinding disables this box when credit
            // note numbers are already allocated.
            txtNextCreditNoteNumberToUse.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                                                          bindingSource,
                                                          Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.NextCreditNoteNumberToUse),
                                                          false,
                                                          DataSourceUpdateMode.OnPropertyChanged);

            // Check editors bind through EditValue, like the text editors, rather than through a
            // checked property.
            chkAddAJobCostingTaskToJobs.DataBindings.Add(Utilities.GetMemberName<CheckEdit>(x => x.EditValue),
                                                         bindingSource,
                                                         Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.AddJobCostingTaskToJobs),
                                                         false,
                                                         DataSourceUpdateMode.OnPropertyChanged);

            // Bound to CreateDutyVatChargeLines.
            chkAutoCreateChargeLinesForDutyAndVat.DataBindings.Add(Utilities.GetMemberName<CheckEdit>(x => x.EditValue),
                                                                   bindingSource,
                                                                   Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.CreateDutyVatChargeLines),
                                                                   false,
                                                                   DataSourceUpdateMode.OnPropertyChanged);

            // Charge code masks allow up to ten uppercase letters or digits, so lowercase typing
            // is not accepted.
            txtChargeCodeForImportDuty.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                                                        bindingSource,
                                                        Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.DutyChargeCode),
                                                        false,
                                                        DataSourceUpdateMode.OnPropertyChanged);
            txtChargeCodeForImportVat.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                                                       bindingSource,
                                                       Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.VatChargeCode),
                                                       false,
                                                       DataSourceUpdateMode.OnPropertyChanged);

            // The deferment advancement charge code uses the same ten-character mask.
            txtChargeCodeForDeferment.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                                                       bindingSource,
                                                       Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.DefermentAdvancementChargeCode),
                                                       false,
                                                       DataSourceUpdateMode.OnPropertyChanged);
            // Supplier short codes allow up to twenty uppercase letters or digits.
            txtSupplierForCustomsRevenueShortCode.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                                                       bindingSource,
                                                       Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.SupplierForCustomsRevenue),
                                                       false,
                                                       DataSourceUpdateMode.OnPropertyChanged);

            // Bound to SupplierForCassInvoices, with the same twenty-character mask.
            txtSupplierForCassShortCode.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                                                       bindingSource,
                                                       Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.SupplierForCassInvoices),
                                                       false,
                                                       DataSourceUpdateMode.OnPropertyChanged);
            // These two flags sit on the accounting system tab.
            chkTransferPurchaseInvoiceDataToAccountingSystem.DataBindings.Add(Utilities.GetMemberName<CheckEdit>(x => x.EditValue),
                                                                              bindingSource,
                                                                              Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.TransferPurchaseInvoiceDataToAccountingSystem),
                                                                              false,
                                                                              DataSourceUpdateMode.OnPropertyChanged);
            // Bound to TransferSalesInvoiceDataToAccountingSystem.
            chkTransferSalesInvoiceDataToAccountingSystem.DataBindings.Add(Utilities.GetMemberName<CheckEdit>(x => x.EditValue),
                                                                           bindingSource,
                                                                           Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.TransferSalesInvoiceDataToAccountingSystem),
                                                                           false,
                                                                           DataSourceUpdateMode.OnPropertyChanged);
            // The path can be typed directly, which the tab's note asks for with network shares,
            // or chosen through the button handled by OnDefaultPathClick.
            beDefaultPathForBatchFiles.DataBindings.Add(Utilities.GetMemberName<ButtonEdit>(x => x.EditValue),
                                                        bindingSource,
                                                        Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.DefaultPathForBatchTransferFiles),
                                                        false,
                                                        DataSourceUpdateMode.OnPropertyChanged);

            // The designer limits this box to lengths 5 through 10 with 5 as the starting value;
            // SetBinding may later raise the minimum.
            numSalesInvoiceNumberLength.DataBindings.Add("Value",
                                                         bindingSource,
                                                         Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.SalesInvoiceNumberLength),
                                                         false,
                                                         DataSourceUpdateMode.OnPropertyChanged);
            // Same 5 to 10 range as the sales invoice length.
            numCreditNoteNumberLength.DataBindings.Add("Value",
                                                       bindingSource,
                                                       Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.CreditNoteNumberLength),
                                                       false,
                                                       DataSourceUpdateMode.OnPropertyChanged);
            // The deferment account number mask allows up to seven digits.
            txtDefermentNumber.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                                                bindingSource,
                                                Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.DefermentNumber),
                                                false,
                                                DataSourceUpdateMode.OnPropertyChanged);

            // Bound to UseNextInvoiceNumberForCreditNote; its value is also one of the conditions
            // for locking the sales number fields below.
            chkUseSalesInvoiceNumberSequenceCredit.DataBindings.Add(Utilities.GetMemberName<CheckEdit>(x => x.EditValue),
                                                                    bindingSource,
                                                                    Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.UseNextInvoiceNumberForCreditNote),
                                                                    false,
                                                                    DataSourceUpdateMode.OnPropertyChanged);

            // Roll-up flags for costs and sales sit together on the accounting system tab.
            chkRollUpCostsByNominalCode.DataBindings.Add(Utilities.GetMemberName<CheckEdit>(x => x.EditValue),
                                                         bindingSource,
                                                         Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.RollUpCostsByNominalCode),
                                                         false,
                                                         DataSourceUpdateMode.OnPropertyChanged);

            chkRollUpSalesByNominalCode.DataBindings.Add(Utilities.GetMemberName<CheckEdit>(x => x.EditValue),
                                                         bindingSource,
                                                         Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.RollUpSalesByNominalCode),
                                                         false,
                                                         DataSourceUpdateMode.OnPropertyChanged);

            // Bound to DefaultSalesValuesToAccrualValues.
            chkDefaultSalesValuesToAccrualValues.DataBindings.Add(Utilities.GetMemberName<CheckEdit>(x => x.EditValue),
                                                                  bindingSource,
                                                                  Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.DefaultSalesValuesToAccrualValues),
                                                                  false,
                                                                  DataSourceUpdateMode.OnPropertyChanged);

            // The prefix mask allows up to three uppercase letters and nothing else, so an empty
            // prefix is accepted.
            txtConsolidatedInvoicePrefix.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                                                          bindingSource,
                                                          Utilities.GetMemberName<JobCostingConfigurationViewObject>(x => x.ConsolidatedInvoicePrefix),
                                                          false,
                                                          DataSourceUpdateMode.OnPropertyChanged);

            // When sales numbers have been allocated or the credit-note sequence setting was
            // changed by the user, the minimum length is raised to the current length so it can
            // only grow: a current length of 7 leaves 7 through 10 selectable. The next sales
            // number box is disabled.
            if(m_ViewObject.SalesInvoiceNumberAllocated || m_ViewObject.IsInvoiceNumberForCreditNoteUpdatedByUser) {
                numSalesInvoiceNumberLength.Minimum = m_ViewObject.SalesInvoiceNumberLength;
                txtNextSalesInvoiceNumberToUse.Enabled = false;
            }
            // Credit notes are locked the same way, but only on their own allocation flag.
            if(m_ViewObject.CreditNoteNumberAllocated) {
                numCreditNoteNumberLength.Minimum = m_ViewObject.CreditNoteNumberLength;
                txtNextCreditNoteNumberToUse.Enabled = false;
            }
        }

        /// <summary>
        /// Puts each message on its own line in one modal error box titled "Unable to Save"; an
        /// empty list still shows the box with no text.
        /// </summary>
        public void ShowError(IList<string> errorMessages) {
            MessageBox.Show(string.Join(Environment.NewLine, errorMessages), "Unable to Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Lets the presenter turn the next sales number box on or off, including after SetBinding
        /// has disabled it.
        /// </summary>
        public void EnableNextSalesInvoiceNumberToUse(bool enable) {
            txtNextSalesInvoiceNumberToUse.Enabled = enable;
        }

        /// <summary>
        /// Each call adds one more column to the lookup, so calling it twice on the same editor
        /// gives two columns.
        /// </summary>
        private void SetupLookupEdit(LookUpEdit lookUpEdit, object dataSource, string displayPropertyName, string lookupColumnCaption) {
            lookUpEdit.Properties.DataSource = dataSource;

            lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(displayPropertyName, lookupColumnCaption));
        }

        /// <summary>
        /// Opens a folder picker rooted at My Computer and writes the chosen path into the view
        /// object only when the user confirms with OK; cancelling leaves the current path
        /// unchanged.
        /// </summary>
        private void OnDefaultPathClick(object sender, ButtonPressedEventArgs e) {
            var folderBrowser = new FolderBrowserDialog { RootFolder = Environment.SpecialFolder.MyComputer };

            if (folderBrowser.ShowDialog() == DialogResult.OK) {
                m_ViewObject.DefaultPathForBatchTransferFiles = folderBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// Passes true only for the Checked state, so both Unchecked and Indeterminate reach the
        /// presenter as false.
        /// </summary>
        private void ChkUseSalesInvoiceNumberSequenceCredit_CheckStateChanged(object sender, EventArgs e) {
            m_Presenter.HandleNextCreditNoteNumberToUse(chkUseSalesInvoiceNumberSequenceCredit.CheckState == CheckState.Checked);
        }
    }
}
