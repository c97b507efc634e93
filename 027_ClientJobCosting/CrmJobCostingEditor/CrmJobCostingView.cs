/*
 * Edits the job-costing settings of a CRM record: the invoicee, accounts code, payment terms for
 * general and duty/VAT invoices, the default VAT code, the revenue percentage, the minimum charge
 * and two flags. Each editor is bound through one BindingSource to a CrmJobCostingViewObject.
 * SetPresenter wires the invoicee lookup command and key handlers, and SetBinding supplies the
 * view object and its lookup lists. The invoicee and revenue Validating handlers write into that
 * view object, so SetBinding must run before any of them can fire. SetReadOnlyView locks every
 * editor and detaches the invoicee lookup paths.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.CrmJobCostingEditor
{
    public partial class CrmJobCostingView : BaseAsynchronousDataView, ICrmJobCostingView
    {
        #region Fields (2)

        /// <summary>
        /// Set by SetPresenter; OnInvoiceeKeyPress reads its LookupInvoicee command, so a '?' typed
        /// before SetPresenter would fail.
        /// </summary>
        private ICrmJobCostingPresenter m_Presenter;
        /// <summary>
        /// Set by SetBinding; OnInvoiceeValidating and OnRevenueValuesValidating both write into
        /// it.
        /// </summary>
        private CrmJobCostingViewObject m_ViewObject;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Only builds the controls here and wires the revenue Validating handlers; the presenter
        /// and data arrive later through SetPresenter and SetBinding.
        /// </summary>
        public CrmJobCostingView(IUnityContainer container)
            : base(container)
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods (12)

        // Public Methods (8)

        public void SetPresenter(ICrmJobCostingPresenter presenter)
        {
            m_Presenter = presenter;
            BaseHostPresenter = presenter;
            // Ties the editor's first button (index 0) to the LookupInvoicee command, using the
            // editor's current Text as the command parameter.
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.LookupInvoicee,
                beInvoicee, 0,
                searchButton => searchButton.Text);

            // Typed invoicee text reaches the view object only through this handler, because the
            // data binding targets InvoiceeDisplayName instead.
            beInvoicee.Validating += OnInvoiceeValidating;
            beInvoicee.KeyPress += OnInvoiceeKeyPress;
        }

        public void SetBinding(CrmJobCostingViewObject viewObject)
        {
            m_ViewObject = viewObject;
            // A single BindingSource serves every binding below, so all editors read and write the
            // same view object.
            var bs = new BindingSource {DataSource = m_ViewObject};

            //General Invoices tab
            var termsMemberPath = Utilities.GetMemberName<CrmJobCostingTermsOfPaymentViewObject>(x => x.FormattedDescription);
            // SetupLookupEdit appends a column on each call, so calling SetBinding a second time
            // on the same view adds a second column.
            SetupLookupEdit(lueGeneralSalesPaymentTerms, viewObject.TermsOfPayment, termsMemberPath, "Payment Terms and description");
            // OnPropertyChanged pushes a new selection to the view object as soon as it changes,
            // not when focus leaves; formatting is off, so EditValue is passed without format or
            // parse.
            lueGeneralSalesPaymentTerms.DataBindings.Add(Utilities.GetMemberName<LookUpEdit>(x => x.EditValue),
                                     bs,
                                     Utilities.GetMemberName<CrmJobCostingViewObject>(
                                         x => x.GeneralSalesCrmJobCostingTerms),
                                     false,
                                     DataSourceUpdateMode.OnPropertyChanged);
            //Duty/Vat invoices
            SetupLookupEdit(lueDutyVatPaymentTerms, viewObject.TermsOfPayment, termsMemberPath, "Payment Terms and description");

            // Shares the TermsOfPayment list with the general sales lookup but writes to its own
            // property.
            lueDutyVatPaymentTerms.DataBindings.Add(Utilities.GetMemberName<LookUpEdit>(x => x.EditValue),
                                     bs,
                                     Utilities.GetMemberName<CrmJobCostingViewObject>(
                                         x => x.VatPaymentCrmJobCostingTerms),
                                     false,
                                     DataSourceUpdateMode.OnPropertyChanged);

            var vatCodememberPath =
                Utilities.GetMemberName<CrmJobCostingVatCodeViewObject>(x => x.FormattedVatCode);
            SetupLookupEdit(lueDefaultVatCode, viewObject.VatCodes, vatCodememberPath, "Vat Code and description");
            lueDefaultVatCode.DataBindings.Add(Utilities.GetMemberName<LookUpEdit>(x => x.EditValue),
                                    bs,
                                    Utilities.GetMemberName<CrmJobCostingViewObject>(x => x.VatCode),
                                    false, DataSourceUpdateMode.OnPropertyChanged);

            txtAccountsCode.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                                 bs,
                                 Utilities.GetMemberName<CrmJobCostingViewObject>(
                                     x => x.AccountCode),
                                 false, DataSourceUpdateMode.OnPropertyChanged);

            // Unlike the lookups and check boxes, the two numeric text fields bind with formatting
            // enabled, so their text goes through the binding's format and parse conversion.
            txtPercentageOfRevenue.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                                     bs,
                                     Utilities.GetMemberName<CrmJobCostingViewObject>(
                                         x => x.RatePercentage),
                                     true, DataSourceUpdateMode.OnPropertyChanged);

            txtMinimumCharge.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue),
                                 bs,
                                 Utilities.GetMemberName<CrmJobCostingViewObject>(x => x.MinimumCharge),
                                 true, DataSourceUpdateMode.OnPropertyChanged);

            chkChargeDutyVatAdvancementFee.DataBindings.Add(Utilities.GetMemberName<CheckEdit>(x => x.EditValue),
                                     bs,
                                     Utilities.GetMemberName<CrmJobCostingViewObject>(
                                         x => x.ChargeVatAdvancementFee),
                                     false, DataSourceUpdateMode.OnPropertyChanged);


            chkInvoicesViaCass.DataBindings.Add(Utilities.GetMemberName<CheckEdit>(x => x.EditValue),
                                        bs,
                                        Utilities.GetMemberName<CrmJobCostingViewObject>(
                                     x => x.InvoicesViaCass),
                                        false,
                                        DataSourceUpdateMode.OnPropertyChanged);

            // Shows InvoiceeDisplayName, while what the user types is copied to Invoicee by
            // OnInvoiceeValidating.
            beInvoicee.DataBindings.Add(Utilities.GetMemberName<ButtonEdit>(x => x.EditValue),
                                 bs,
                                 Utilities.GetMemberName<CrmJobCostingViewObject>(x => x.InvoiceeDisplayName),
                                 false, DataSourceUpdateMode.OnPropertyChanged);
            

        }

        /// <summary>
        /// Copies the raw text whether or not it matches a lookup result, and never cancels
        /// validation.
        /// </summary>
        private void OnInvoiceeValidating(object sender, CancelEventArgs e)
        {
            m_ViewObject.Invoicee = beInvoicee.Text;
        }

        

        /// <summary>
        /// Sets the list and adds one visible column showing displayPropertyName under the given
        /// caption.
        /// </summary>
        private static void SetupLookupEdit(LookUpEdit lookUpEdit, object dataSource, string displayPropertyName, string lookupColumnCaption)
        {
            lookUpEdit.Properties.DataSource = dataSource;
            lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(displayPropertyName, lookupColumnCaption));
        }

        private void OnInvoiceeKeyPress(object sender, KeyPressEventArgs e)
        {
            // '?' is a keyboard shortcut for the lookup button; any other key passes through
            // unchanged.
            if (e.KeyChar != '?')
            {
                return;
            }
            // Marking the key handled keeps the '?' out of the editor text before that text is
            // sent to the lookup.
            e.Handled = true;
            m_Presenter.LookupInvoicee.Execute(beInvoicee.Text);
        }

        /// <summary>
        /// Removes only the two handlers added in SetPresenter; the revenue Validating handlers
        /// wired in InitializeComponent stay attached.
        /// </summary>
        public void UnbindEvents()
        {
            beInvoicee.Validating -= OnInvoiceeValidating;
            beInvoicee.KeyPress -= OnInvoiceeKeyPress;
        }

        /// <summary>
        /// Makes all nine data editors read-only, then removes the '?' shortcut, the invoicee
        /// validation write-back and the button command, so no lookup can start.
        /// </summary>
        public void SetReadOnlyView()
        {
            beInvoicee.Properties.ReadOnly = true;
            txtAccountsCode.Properties.ReadOnly = true;
            lueGeneralSalesPaymentTerms.Properties.ReadOnly = true;

            lueDutyVatPaymentTerms.Properties.ReadOnly = true;
            chkChargeDutyVatAdvancementFee.Properties.ReadOnly = true;
            txtPercentageOfRevenue.Properties.ReadOnly = true;
            txtMinimumCharge.Properties.ReadOnly = true;
            chkInvoicesViaCass.Properties.ReadOnly = true;
            lueDefaultVatCode.Properties.ReadOnly = true;

            UnbindEvents();
            ButtonEditButtonClickedCommandBinder.Unbind(beInvoicee);
        }

        /// <summary>
        /// Shared by txtPercentageOfRevenue and txtMinimumCharge. Empty text clears the matching
        /// nullable property; text ending in a point is padded, so "12." becomes "12.00".
        /// </summary>
        private void OnRevenueValuesValidating(object sender, CancelEventArgs e)
        {
            var edit = sender as TextEdit;
            // Sender is cast rather than assumed, so a non-TextEdit sender falls through both
            // branches and does nothing.
            if (edit != null && string.IsNullOrEmpty(edit.Text))
            {
                // Any sender other than the percentage box is treated as the minimum charge box.
                if (edit == txtPercentageOfRevenue)
                    m_ViewObject.RatePercentage = null;
                else
                    m_ViewObject.MinimumCharge = null;
            }
            else if (edit != null)
            {
                if (edit.Text.EndsWith("."))
                    edit.Text = string.Format(string.Format("{0}00", edit.Text));
            }
        }

        // Protected Methods (1)

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on explicit disposal, before the base
            // class releases the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code (and private members)

        // Private Methods (2) 

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            lblCodeUsedByYourAccountsSystem = new DevExpress.XtraEditors.LabelControl();
            lblIfDifferentFromThisRecord = new DevExpress.XtraEditors.LabelControl();
            lblInvoicee = new DevExpress.XtraEditors.LabelControl();
            lblAccountsCode = new DevExpress.XtraEditors.LabelControl();
            txtAccountsCode = new DevExpress.XtraEditors.TextEdit();
            beInvoicee = new DevExpress.XtraEditors.ButtonEdit();
            grpGeneralSalesInvoices = new System.Windows.Forms.GroupBox();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            lueGeneralSalesPaymentTerms = new DevExpress.XtraEditors.LookUpEdit();
            grpDutyVatInvoices = new System.Windows.Forms.GroupBox();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            lueDutyVatPaymentTerms = new DevExpress.XtraEditors.LookUpEdit();
            txtPercentageOfRevenue = new DevExpress.XtraEditors.TextEdit();
            lblPaymentTerms = new DevExpress.XtraEditors.LabelControl();
            chkChargeDutyVatAdvancementFee = new DevExpress.XtraEditors.CheckEdit();
            lvlPercentageOfRevenue = new DevExpress.XtraEditors.LabelControl();
            txtMinimumCharge = new DevExpress.XtraEditors.TextEdit();
            lblMinimumCharge = new DevExpress.XtraEditors.LabelControl();
            grpSupplierInvoices = new System.Windows.Forms.GroupBox();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            lblDefaultAccuralVatCode = new DevExpress.XtraEditors.LabelControl();
            chkInvoicesViaCass = new DevExpress.XtraEditors.CheckEdit();
            lueDefaultVatCode = new DevExpress.XtraEditors.LookUpEdit();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtAccountsCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(beInvoicee.Properties)).BeginInit();
            grpGeneralSalesInvoices.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(lueGeneralSalesPaymentTerms.Properties)).BeginInit();
            grpDutyVatInvoices.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(lueDutyVatPaymentTerms.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtPercentageOfRevenue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chkChargeDutyVatAdvancementFee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtMinimumCharge.Properties)).BeginInit();
            grpSupplierInvoices.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chkInvoicesViaCass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lueDefaultVatCode.Properties)).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            tableLayoutPanel1.Controls.Add(lblCodeUsedByYourAccountsSystem, 2, 1);
            tableLayoutPanel1.Controls.Add(lblIfDifferentFromThisRecord, 3, 0);
            tableLayoutPanel1.Controls.Add(lblInvoicee, 0, 0);
            tableLayoutPanel1.Controls.Add(lblAccountsCode, 0, 1);
            tableLayoutPanel1.Controls.Add(txtAccountsCode, 1, 1);
            tableLayoutPanel1.Controls.Add(beInvoicee, 1, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(8, 8);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel1.Size = new System.Drawing.Size(543, 55);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // lblCodeUsedByYourAccountsSystem
            // 
            lblCodeUsedByYourAccountsSystem.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblCodeUsedByYourAccountsSystem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            lblCodeUsedByYourAccountsSystem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            tableLayoutPanel1.SetColumnSpan(lblCodeUsedByYourAccountsSystem, 2);
            lblCodeUsedByYourAccountsSystem.Location = new System.Drawing.Point(222, 34);
            lblCodeUsedByYourAccountsSystem.Name = "lblCodeUsedByYourAccountsSystem";
            lblCodeUsedByYourAccountsSystem.Size = new System.Drawing.Size(318, 13);
            lblCodeUsedByYourAccountsSystem.TabIndex = 5;
            lblCodeUsedByYourAccountsSystem.Text = "The code used by your accounts system to recognise this company";
            // 
            // lblIfDifferentFromThisRecord
            // 
            lblIfDifferentFromThisRecord.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblIfDifferentFromThisRecord.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            lblIfDifferentFromThisRecord.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblIfDifferentFromThisRecord.Location = new System.Drawing.Point(326, 7);
            lblIfDifferentFromThisRecord.Name = "lblIfDifferentFromThisRecord";
            lblIfDifferentFromThisRecord.Size = new System.Drawing.Size(214, 13);
            lblIfDifferentFromThisRecord.TabIndex = 2;
            lblIfDifferentFromThisRecord.Text = "If different from this record";
            // 
            // lblInvoicee
            // 
            lblInvoicee.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblInvoicee.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblInvoicee.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblInvoicee.Location = new System.Drawing.Point(3, 7);
            lblInvoicee.Name = "lblInvoicee";
            lblInvoicee.Size = new System.Drawing.Size(89, 13);
            lblInvoicee.TabIndex = 0;
            lblInvoicee.Text = "Invoicee:";
            // 
            // lblAccountsCode
            // 
            lblAccountsCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblAccountsCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblAccountsCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblAccountsCode.Location = new System.Drawing.Point(3, 34);
            lblAccountsCode.Name = "lblAccountsCode";
            lblAccountsCode.Size = new System.Drawing.Size(89, 13);
            lblAccountsCode.TabIndex = 3;
            lblAccountsCode.Text = "Accounts Code:";
            // 
            // txtAccountsCode
            // 
            txtAccountsCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtAccountsCode.Location = new System.Drawing.Point(98, 31);
            txtAccountsCode.Name = "txtAccountsCode";
            txtAccountsCode.Properties.MaxLength = 10;
            txtAccountsCode.Size = new System.Drawing.Size(118, 20);
            txtAccountsCode.TabIndex = 4;
            // 
            // beInvoicee
            // 
            beInvoicee.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel1.SetColumnSpan(beInvoicee, 2);
            beInvoicee.Location = new System.Drawing.Point(98, 3);
            beInvoicee.Name = "beInvoicee";
            beInvoicee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            beInvoicee.Size = new System.Drawing.Size(222, 20);
            beInvoicee.TabIndex = 1;
            // 
            // grpGeneralSalesInvoices
            // 
            grpGeneralSalesInvoices.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grpGeneralSalesInvoices.Controls.Add(tableLayoutPanel2);
            grpGeneralSalesInvoices.Location = new System.Drawing.Point(8, 69);
            grpGeneralSalesInvoices.Name = "grpGeneralSalesInvoices";
            grpGeneralSalesInvoices.Size = new System.Drawing.Size(542, 87);
            grpGeneralSalesInvoices.TabIndex = 1;
            grpGeneralSalesInvoices.TabStop = false;
            grpGeneralSalesInvoices.Text = "General Sales Invoices";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 213F));
            tableLayoutPanel2.Controls.Add(labelControl1, 0, 0);
            tableLayoutPanel2.Controls.Add(lueGeneralSalesPaymentTerms, 1, 0);
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 20);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new System.Drawing.Size(533, 58);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // labelControl1
            // 
            labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl1.Location = new System.Drawing.Point(3, 7);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(86, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Payment Terms:";
            // 
            // lueGeneralSalesPaymentTerms
            // 
            lueGeneralSalesPaymentTerms.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lueGeneralSalesPaymentTerms.Location = new System.Drawing.Point(95, 3);
            lueGeneralSalesPaymentTerms.Name = "lueGeneralSalesPaymentTerms";
            lueGeneralSalesPaymentTerms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lueGeneralSalesPaymentTerms.Properties.NullText = "";
            lueGeneralSalesPaymentTerms.Size = new System.Drawing.Size(222, 20);
            lueGeneralSalesPaymentTerms.TabIndex = 1;
            // 
            // grpDutyVatInvoices
            // 
            grpDutyVatInvoices.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grpDutyVatInvoices.Controls.Add(tableLayoutPanel3);
            grpDutyVatInvoices.Location = new System.Drawing.Point(8, 162);
            grpDutyVatInvoices.Name = "grpDutyVatInvoices";
            grpDutyVatInvoices.Size = new System.Drawing.Size(542, 100);
            grpDutyVatInvoices.TabIndex = 2;
            grpDutyVatInvoices.TabStop = false;
            grpDutyVatInvoices.Text = "Duty/VAT Invoices";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel3.ColumnCount = 7;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            tableLayoutPanel3.Controls.Add(txtPercentageOfRevenue, 3, 1);
            tableLayoutPanel3.Controls.Add(chkChargeDutyVatAdvancementFee, 0, 1);
            tableLayoutPanel3.Controls.Add(lvlPercentageOfRevenue, 2, 1);
            tableLayoutPanel3.Controls.Add(txtMinimumCharge, 5, 1);
            tableLayoutPanel3.Controls.Add(lblMinimumCharge, 4, 1);
            tableLayoutPanel3.Controls.Add(lblPaymentTerms, 0, 0);
            tableLayoutPanel3.Controls.Add(lueDutyVatPaymentTerms, 1, 0);
            tableLayoutPanel3.Location = new System.Drawing.Point(6, 20);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 3;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            tableLayoutPanel3.Size = new System.Drawing.Size(532, 65);
            tableLayoutPanel3.TabIndex = 0;
            // 
            // lueDutyVatPaymentTerms
            // 
            lueDutyVatPaymentTerms.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel3.SetColumnSpan(lueDutyVatPaymentTerms, 5);
            lueDutyVatPaymentTerms.Location = new System.Drawing.Point(91, 3);
            lueDutyVatPaymentTerms.Name = "lueDutyVatPaymentTerms";
            lueDutyVatPaymentTerms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lueDutyVatPaymentTerms.Properties.NullText = "";
            lueDutyVatPaymentTerms.Size = new System.Drawing.Size(428, 20);
            lueDutyVatPaymentTerms.TabIndex = 2;
            // 
            // txtPercentageOfRevenue
            // 
            txtPercentageOfRevenue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtPercentageOfRevenue.Location = new System.Drawing.Point(293, 30);
            txtPercentageOfRevenue.Name = "txtPercentageOfRevenue";
            txtPercentageOfRevenue.Properties.Mask.EditMask = @"[0-9]{0,2}?\.\d{0,2}?";
            txtPercentageOfRevenue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtPercentageOfRevenue.Properties.Mask.ShowPlaceHolders = false;
            txtPercentageOfRevenue.Size = new System.Drawing.Size(65, 20);
            txtPercentageOfRevenue.TabIndex = 5;
            txtPercentageOfRevenue.Validating += new System.ComponentModel.CancelEventHandler(this.OnRevenueValuesValidating);
            // 
            // lblPaymentTerms
            // 
            lblPaymentTerms.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblPaymentTerms.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblPaymentTerms.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblPaymentTerms.Location = new System.Drawing.Point(3, 7);
            lblPaymentTerms.Name = "lblPaymentTerms";
            lblPaymentTerms.Size = new System.Drawing.Size(82, 13);
            lblPaymentTerms.TabIndex = 1;
            lblPaymentTerms.Text = "Payment Terms:";
            // 
            // chkChargeDutyVatAdvancementFee
            // 
            chkChargeDutyVatAdvancementFee.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel3.SetColumnSpan(chkChargeDutyVatAdvancementFee, 2);
            chkChargeDutyVatAdvancementFee.Location = new System.Drawing.Point(3, 31);
            chkChargeDutyVatAdvancementFee.Name = "chkChargeDutyVatAdvancementFee";
            chkChargeDutyVatAdvancementFee.Properties.Caption = "Charge Duty/VAT Advancement Fee";
            chkChargeDutyVatAdvancementFee.Size = new System.Drawing.Size(196, 19);
            chkChargeDutyVatAdvancementFee.TabIndex = 3;
            // 
            // lvlPercentageOfRevenue
            // 
            lvlPercentageOfRevenue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lvlPercentageOfRevenue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lvlPercentageOfRevenue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lvlPercentageOfRevenue.Location = new System.Drawing.Point(205, 34);
            lvlPercentageOfRevenue.Name = "lvlPercentageOfRevenue";
            lvlPercentageOfRevenue.Size = new System.Drawing.Size(82, 13);
            lvlPercentageOfRevenue.TabIndex = 4;
            lvlPercentageOfRevenue.Text = "% of revenue:";
            // 
            // txtMinimumCharge
            // 
            txtMinimumCharge.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtMinimumCharge.Location = new System.Drawing.Point(454, 30);
            txtMinimumCharge.Name = "txtMinimumCharge";
            txtMinimumCharge.Properties.Mask.EditMask = @"[0-9]{0,2}?\.\d{0,2}?";
            txtMinimumCharge.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtMinimumCharge.Properties.Mask.ShowPlaceHolders = false;
            txtMinimumCharge.Size = new System.Drawing.Size(65, 20);
            txtMinimumCharge.TabIndex = 7;
            txtMinimumCharge.Validating += new System.ComponentModel.CancelEventHandler(this.OnRevenueValuesValidating);
            // 
            // lblMinimumCharge
            // 
            lblMinimumCharge.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblMinimumCharge.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblMinimumCharge.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblMinimumCharge.Location = new System.Drawing.Point(364, 34);
            lblMinimumCharge.Name = "lblMinimumCharge";
            lblMinimumCharge.Size = new System.Drawing.Size(84, 13);
            lblMinimumCharge.TabIndex = 6;
            lblMinimumCharge.Text = "Minimum charge:";
            // 
            // grpSupplierInvoices
            // 
            grpSupplierInvoices.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grpSupplierInvoices.Controls.Add(tableLayoutPanel4);
            grpSupplierInvoices.Location = new System.Drawing.Point(8, 268);
            grpSupplierInvoices.Name = "grpSupplierInvoices";
            grpSupplierInvoices.Size = new System.Drawing.Size(542, 60);
            grpSupplierInvoices.TabIndex = 3;
            grpSupplierInvoices.TabStop = false;
            grpSupplierInvoices.Text = "Supplier Invoices";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel4.ColumnCount = 4;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tableLayoutPanel4.Controls.Add(lblDefaultAccuralVatCode, 1, 0);
            tableLayoutPanel4.Controls.Add(chkInvoicesViaCass, 0, 0);
            tableLayoutPanel4.Controls.Add(lueDefaultVatCode, 2, 0);
            tableLayoutPanel4.Location = new System.Drawing.Point(6, 18);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            tableLayoutPanel4.Size = new System.Drawing.Size(532, 34);
            tableLayoutPanel4.TabIndex = 0;
            // 
            // lblDefaultAccuralVatCode
            // 
            lblDefaultAccuralVatCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblDefaultAccuralVatCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblDefaultAccuralVatCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblDefaultAccuralVatCode.Location = new System.Drawing.Point(129, 7);
            lblDefaultAccuralVatCode.Name = "lblDefaultAccuralVatCode";
            lblDefaultAccuralVatCode.Size = new System.Drawing.Size(286, 13);
            lblDefaultAccuralVatCode.TabIndex = 1;
            lblDefaultAccuralVatCode.Text = "Default accrual VAT Code:";
            // 
            // chkInvoicesViaCass
            // 
            chkInvoicesViaCass.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            chkInvoicesViaCass.Location = new System.Drawing.Point(3, 4);
            chkInvoicesViaCass.Name = "chkInvoicesViaCass";
            chkInvoicesViaCass.Properties.Caption = "Invoices via CASS";
            chkInvoicesViaCass.Size = new System.Drawing.Size(120, 19);
            chkInvoicesViaCass.TabIndex = 0;
            // 
            // lueDefaultVatCode
            // 
            lueDefaultVatCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lueDefaultVatCode.Location = new System.Drawing.Point(421, 3);
            lueDefaultVatCode.Name = "lueDefaultVatCode";
            lueDefaultVatCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lueDefaultVatCode.Properties.NullText = "";
            lueDefaultVatCode.Size = new System.Drawing.Size(100, 20);
            lueDefaultVatCode.TabIndex = 3;
            // 
            // CrmJobCostingView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(grpSupplierInvoices);
            Controls.Add(grpDutyVatInvoices);
            Controls.Add(grpGeneralSalesInvoices);
            Controls.Add(tableLayoutPanel1);
            Name = "CrmJobCostingView";
            Size = new System.Drawing.Size(558, 335);
            tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(txtAccountsCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(beInvoicee.Properties)).EndInit();
            grpGeneralSalesInvoices.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(lueGeneralSalesPaymentTerms.Properties)).EndInit();
            grpDutyVatInvoices.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(lueDutyVatPaymentTerms.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtPercentageOfRevenue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chkChargeDutyVatAdvancementFee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtMinimumCharge.Properties)).EndInit();
            grpSupplierInvoices.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(chkInvoicesViaCass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lueDefaultVatCode.Properties)).EndInit();
            ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        #endregion Methods

        #region Properties (1)

        /// <summary>
        /// Forwards to the container's Validate, which raises Validating on the focused control, so
        /// pending invoicee text or revenue padding reaches the view object; it returns false if
        /// that validation is cancelled.
        /// </summary>
        bool ICrmJobCostingView.Validate()
        {
            return Validate();
        }

        #endregion Properties

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private LabelControl lblCodeUsedByYourAccountsSystem;
        private LabelControl lblIfDifferentFromThisRecord;
        private LabelControl lblInvoicee;
        private LabelControl lblAccountsCode;
        private TextEdit txtAccountsCode;
        private ButtonEdit beInvoicee;
        private GroupBox grpGeneralSalesInvoices;
        private TableLayoutPanel tableLayoutPanel2;
        private LabelControl labelControl1;
        private LookUpEdit lueGeneralSalesPaymentTerms;
        private GroupBox grpDutyVatInvoices;
        private TableLayoutPanel tableLayoutPanel3;
        private GroupBox grpSupplierInvoices;
        private LookUpEdit lueDutyVatPaymentTerms;
        /// <summary>
        /// Both revenue boxes use a regex mask allowing up to two digits, a point and up to two
        /// decimals, e.g. "12.50"; OnRevenueValuesValidating completes a trailing point.
        /// </summary>
        private TextEdit txtPercentageOfRevenue;
        private LabelControl lblPaymentTerms;
        private CheckEdit chkChargeDutyVatAdvancementFee;
        private LabelControl lvlPercentageOfRevenue;
        private TextEdit txtMinimumCharge;
        private LabelControl lblMinimumCharge;
        private TableLayoutPanel tableLayoutPanel4;
        private LabelControl lblDefaultAccuralVatCode;
        private CheckEdit chkInvoicesViaCass;
        private LookUpEdit lueDefaultVatCode;
    }
}
