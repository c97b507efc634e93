namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation {
    partial class JobCostingConfigurationView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tlpGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.lblJobCostingStartDate = new DevExpress.XtraEditors.LabelControl();
            this.dtpJobCostingStartDate = new DevExpress.XtraEditors.DateEdit();
            this.lblNextSalesInvoiceNumberToUse = new DevExpress.XtraEditors.LabelControl();
            this.txtNextSalesInvoiceNumberToUse = new DevExpress.XtraEditors.TextEdit();
            this.lblNextCreditNoteNumberToUse = new DevExpress.XtraEditors.LabelControl();
            this.txtNextCreditNoteNumberToUse = new DevExpress.XtraEditors.TextEdit();
            this.lblChargeCodeForImportDuty = new DevExpress.XtraEditors.LabelControl();
            this.txtChargeCodeForImportDuty = new DevExpress.XtraEditors.TextEdit();
            this.lblChargeCodeForImportVat = new DevExpress.XtraEditors.LabelControl();
            this.txtChargeCodeForImportVat = new DevExpress.XtraEditors.TextEdit();
            this.lblMinimumChargeCodeForDeferment = new DevExpress.XtraEditors.LabelControl();
            this.txtChargeCodeForDeferment = new DevExpress.XtraEditors.TextEdit();
            this.lblAddAJobCostingTaskToJobs = new DevExpress.XtraEditors.LabelControl();
            this.chkAddAJobCostingTaskToJobs = new DevExpress.XtraEditors.CheckEdit();
            this.lblAutoCreateChargeLinesForDutyAndVat = new DevExpress.XtraEditors.LabelControl();
            this.chkAutoCreateChargeLinesForDutyAndVat = new DevExpress.XtraEditors.CheckEdit();
            this.numSalesInvoiceNumberLength = new System.Windows.Forms.NumericUpDown();
            this.numCreditNoteNumberLength = new System.Windows.Forms.NumericUpDown();
            this.lblSalesInvoiceNumberLength = new DevExpress.XtraEditors.LabelControl();
            this.lblCreditNoteNumberLength = new DevExpress.XtraEditors.LabelControl();
            this.lblSupplierForCassShortCode = new DevExpress.XtraEditors.LabelControl();
            this.lblSupplierForCustomsRevenueShortCode = new DevExpress.XtraEditors.LabelControl();
            this.txtSupplierForCassShortCode = new DevExpress.XtraEditors.TextEdit();
            this.txtSupplierForCustomsRevenueShortCode = new DevExpress.XtraEditors.TextEdit();
            this.lblDefermentNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtDefermentNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblUseSalesInvoiceNumberSequenceCredit = new DevExpress.XtraEditors.LabelControl();
            this.chkUseSalesInvoiceNumberSequenceCredit = new DevExpress.XtraEditors.CheckEdit();
            this.lblDefaultSaleValuesToAccrualValues = new DevExpress.XtraEditors.LabelControl();
            this.chkDefaultSalesValuesToAccrualValues = new DevExpress.XtraEditors.CheckEdit();
            this.lblConsolidatedInvoicePrefix = new DevExpress.XtraEditors.LabelControl();
            this.txtConsolidatedInvoicePrefix = new DevExpress.XtraEditors.TextEdit();
            this.tlpAccountingSystem = new System.Windows.Forms.TableLayoutPanel();
            this.lueAccountingSystem = new DevExpress.XtraEditors.LookUpEdit();
            this.lblAccountingSystem = new DevExpress.XtraEditors.LabelControl();
            this.lblTransferSalesInvoiceDataToAccountingSystem = new DevExpress.XtraEditors.LabelControl();
            this.lblTransferPurchaseInvoiceDataToAccountingSystem = new DevExpress.XtraEditors.LabelControl();
            this.chkTransferPurchaseInvoiceDataToAccountingSystem = new DevExpress.XtraEditors.CheckEdit();
            this.chkTransferSalesInvoiceDataToAccountingSystem = new DevExpress.XtraEditors.CheckEdit();
            this.lblDefaultPathForBatchFiles = new DevExpress.XtraEditors.LabelControl();
            this.beDefaultPathForBatchFiles = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDefaultLocationNote = new DevExpress.XtraEditors.LabelControl();
            this.RollUpCostsByNominalCode = new DevExpress.XtraEditors.LabelControl();
            this.RollUpSalesByNominalCode = new DevExpress.XtraEditors.LabelControl();
            this.chkRollUpCostsByNominalCode = new DevExpress.XtraEditors.CheckEdit();
            this.chkRollUpSalesByNominalCode = new DevExpress.XtraEditors.CheckEdit();
            this.tabMain = new DevExpress.XtraTab.XtraTabControl();
            this.General = new DevExpress.XtraTab.XtraTabPage();
            this.tabAccountingSystem = new DevExpress.XtraTab.XtraTabPage();
            this.tlpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpJobCostingStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpJobCostingStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNextSalesInvoiceNumberToUse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNextCreditNoteNumberToUse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeCodeForImportDuty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeCodeForImportVat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeCodeForDeferment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddAJobCostingTaskToJobs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoCreateChargeLinesForDutyAndVat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSalesInvoiceNumberLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCreditNoteNumberLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierForCassShortCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierForCustomsRevenueShortCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefermentNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseSalesInvoiceNumberSequenceCredit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultSalesValuesToAccrualValues.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsolidatedInvoicePrefix.Properties)).BeginInit();
            this.tlpAccountingSystem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueAccountingSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTransferPurchaseInvoiceDataToAccountingSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTransferSalesInvoiceDataToAccountingSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDefaultPathForBatchFiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRollUpCostsByNominalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRollUpSalesByNominalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.General.SuspendLayout();
            this.tabAccountingSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpGeneral
            // 
            this.tlpGeneral.ColumnCount = 8;
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 278F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 262F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpGeneral.Controls.Add(this.lblJobCostingStartDate, 1, 1);
            this.tlpGeneral.Controls.Add(this.dtpJobCostingStartDate, 2, 1);
            this.tlpGeneral.Controls.Add(this.lblNextSalesInvoiceNumberToUse, 1, 3);
            this.tlpGeneral.Controls.Add(this.txtNextSalesInvoiceNumberToUse, 2, 3);
            this.tlpGeneral.Controls.Add(this.lblNextCreditNoteNumberToUse, 1, 4);
            this.tlpGeneral.Controls.Add(this.txtNextCreditNoteNumberToUse, 2, 4);
            this.tlpGeneral.Controls.Add(this.lblChargeCodeForImportDuty, 1, 6);
            this.tlpGeneral.Controls.Add(this.txtChargeCodeForImportDuty, 2, 6);
            this.tlpGeneral.Controls.Add(this.lblChargeCodeForImportVat, 1, 7);
            this.tlpGeneral.Controls.Add(this.txtChargeCodeForImportVat, 2, 7);
            this.tlpGeneral.Controls.Add(this.lblMinimumChargeCodeForDeferment, 1, 8);
            this.tlpGeneral.Controls.Add(this.txtChargeCodeForDeferment, 2, 8);
            this.tlpGeneral.Controls.Add(this.lblAddAJobCostingTaskToJobs, 4, 7);
            this.tlpGeneral.Controls.Add(this.chkAddAJobCostingTaskToJobs, 5, 7);
            this.tlpGeneral.Controls.Add(this.lblAutoCreateChargeLinesForDutyAndVat, 4, 8);
            this.tlpGeneral.Controls.Add(this.chkAutoCreateChargeLinesForDutyAndVat, 5, 8);
            this.tlpGeneral.Controls.Add(this.numSalesInvoiceNumberLength, 5, 3);
            this.tlpGeneral.Controls.Add(this.numCreditNoteNumberLength, 5, 4);
            this.tlpGeneral.Controls.Add(this.lblSalesInvoiceNumberLength, 4, 3);
            this.tlpGeneral.Controls.Add(this.lblCreditNoteNumberLength, 4, 4);
            this.tlpGeneral.Controls.Add(this.lblSupplierForCassShortCode, 1, 12);
            this.tlpGeneral.Controls.Add(this.lblSupplierForCustomsRevenueShortCode, 1, 11);
            this.tlpGeneral.Controls.Add(this.txtSupplierForCassShortCode, 2, 12);
            this.tlpGeneral.Controls.Add(this.txtSupplierForCustomsRevenueShortCode, 2, 11);
            this.tlpGeneral.Controls.Add(this.lblDefermentNumber, 1, 9);
            this.tlpGeneral.Controls.Add(this.txtDefermentNumber, 2, 9);
            this.tlpGeneral.Controls.Add(this.lblUseSalesInvoiceNumberSequenceCredit, 4, 9);
            this.tlpGeneral.Controls.Add(this.chkUseSalesInvoiceNumberSequenceCredit, 5, 9);
            this.tlpGeneral.Controls.Add(this.lblDefaultSaleValuesToAccrualValues, 4, 11);
            this.tlpGeneral.Controls.Add(this.chkDefaultSalesValuesToAccrualValues, 5, 11);
            this.tlpGeneral.Controls.Add(this.lblConsolidatedInvoicePrefix, 4, 6);
            this.tlpGeneral.Controls.Add(this.txtConsolidatedInvoicePrefix, 5, 6);
            this.tlpGeneral.Location = new System.Drawing.Point(3, 3);
            this.tlpGeneral.Name = "tlpGeneral";
            this.tlpGeneral.RowCount = 14;
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpGeneral.Size = new System.Drawing.Size(813, 288);
            this.tlpGeneral.TabIndex = 0;
            // 
            // lblJobCostingStartDate
            // 
            this.lblJobCostingStartDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblJobCostingStartDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblJobCostingStartDate.Location = new System.Drawing.Point(174, 19);
            this.lblJobCostingStartDate.Name = "lblJobCostingStartDate";
            this.lblJobCostingStartDate.Size = new System.Drawing.Size(113, 13);
            this.lblJobCostingStartDate.TabIndex = 0;
            this.lblJobCostingStartDate.Text = "Job Costing Start Date:";
            // 
            // dtpJobCostingStartDate
            // 
            this.dtpJobCostingStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpJobCostingStartDate.EditValue = null;
            this.dtpJobCostingStartDate.Location = new System.Drawing.Point(293, 15);
            this.dtpJobCostingStartDate.Name = "dtpJobCostingStartDate";
            this.dtpJobCostingStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpJobCostingStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpJobCostingStartDate.Size = new System.Drawing.Size(154, 20);
            this.dtpJobCostingStartDate.TabIndex = 1;
            // 
            // lblNextSalesInvoiceNumberToUse
            // 
            this.lblNextSalesInvoiceNumberToUse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNextSalesInvoiceNumberToUse.Location = new System.Drawing.Point(120, 54);
            this.lblNextSalesInvoiceNumberToUse.Name = "lblNextSalesInvoiceNumberToUse";
            this.lblNextSalesInvoiceNumberToUse.Size = new System.Drawing.Size(167, 13);
            this.lblNextSalesInvoiceNumberToUse.TabIndex = 6;
            this.lblNextSalesInvoiceNumberToUse.Text = "Next Sales Invoice Number to Use:";
            // 
            // txtNextSalesInvoiceNumberToUse
            // 
            this.txtNextSalesInvoiceNumberToUse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNextSalesInvoiceNumberToUse.Location = new System.Drawing.Point(293, 50);
            this.txtNextSalesInvoiceNumberToUse.Name = "txtNextSalesInvoiceNumberToUse";
            this.txtNextSalesInvoiceNumberToUse.Properties.Mask.EditMask = "[0-9]{0,9}";
            this.txtNextSalesInvoiceNumberToUse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNextSalesInvoiceNumberToUse.Properties.Mask.ShowPlaceHolders = false;
            this.txtNextSalesInvoiceNumberToUse.Size = new System.Drawing.Size(154, 20);
            this.txtNextSalesInvoiceNumberToUse.TabIndex = 7;
            // 
            // lblNextCreditNoteNumberToUse
            // 
            this.lblNextCreditNoteNumberToUse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNextCreditNoteNumberToUse.Location = new System.Drawing.Point(128, 81);
            this.lblNextCreditNoteNumberToUse.Name = "lblNextCreditNoteNumberToUse";
            this.lblNextCreditNoteNumberToUse.Size = new System.Drawing.Size(159, 13);
            this.lblNextCreditNoteNumberToUse.TabIndex = 10;
            this.lblNextCreditNoteNumberToUse.Text = "Next Credit Note Number to Use:";
            // 
            // txtNextCreditNoteNumberToUse
            // 
            this.txtNextCreditNoteNumberToUse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNextCreditNoteNumberToUse.Location = new System.Drawing.Point(293, 77);
            this.txtNextCreditNoteNumberToUse.Name = "txtNextCreditNoteNumberToUse";
            this.txtNextCreditNoteNumberToUse.Properties.Mask.EditMask = "[0-9]{0,9}";
            this.txtNextCreditNoteNumberToUse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNextCreditNoteNumberToUse.Properties.Mask.ShowPlaceHolders = false;
            this.txtNextCreditNoteNumberToUse.Size = new System.Drawing.Size(154, 20);
            this.txtNextCreditNoteNumberToUse.TabIndex = 11;
            // 
            // lblChargeCodeForImportDuty
            // 
            this.lblChargeCodeForImportDuty.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblChargeCodeForImportDuty.Location = new System.Drawing.Point(142, 116);
            this.lblChargeCodeForImportDuty.Name = "lblChargeCodeForImportDuty";
            this.lblChargeCodeForImportDuty.Size = new System.Drawing.Size(145, 13);
            this.lblChargeCodeForImportDuty.TabIndex = 14;
            this.lblChargeCodeForImportDuty.Text = "Charge Code for Import Duty:";
            // 
            // txtChargeCodeForImportDuty
            // 
            this.txtChargeCodeForImportDuty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChargeCodeForImportDuty.Location = new System.Drawing.Point(293, 112);
            this.txtChargeCodeForImportDuty.Name = "txtChargeCodeForImportDuty";
            this.txtChargeCodeForImportDuty.Properties.Mask.EditMask = "[A-Z0-9]{0,10}";
            this.txtChargeCodeForImportDuty.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtChargeCodeForImportDuty.Properties.Mask.ShowPlaceHolders = false;
            this.txtChargeCodeForImportDuty.Size = new System.Drawing.Size(154, 20);
            this.txtChargeCodeForImportDuty.TabIndex = 15;
            // 
            // lblChargeCodeForImportVat
            // 
            this.lblChargeCodeForImportVat.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblChargeCodeForImportVat.Location = new System.Drawing.Point(146, 143);
            this.lblChargeCodeForImportVat.Name = "lblChargeCodeForImportVat";
            this.lblChargeCodeForImportVat.Size = new System.Drawing.Size(141, 13);
            this.lblChargeCodeForImportVat.TabIndex = 16;
            this.lblChargeCodeForImportVat.Text = "Charge Code for Import VAT:";
            // 
            // txtChargeCodeForImportVat
            // 
            this.txtChargeCodeForImportVat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChargeCodeForImportVat.Location = new System.Drawing.Point(293, 139);
            this.txtChargeCodeForImportVat.Name = "txtChargeCodeForImportVat";
            this.txtChargeCodeForImportVat.Properties.Mask.EditMask = "[A-Z0-9]{0,10}";
            this.txtChargeCodeForImportVat.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtChargeCodeForImportVat.Properties.Mask.ShowPlaceHolders = false;
            this.txtChargeCodeForImportVat.Size = new System.Drawing.Size(154, 20);
            this.txtChargeCodeForImportVat.TabIndex = 17;
            // 
            // lblMinimumChargeCodeForDeferment
            // 
            this.lblMinimumChargeCodeForDeferment.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMinimumChargeCodeForDeferment.Location = new System.Drawing.Point(59, 170);
            this.lblMinimumChargeCodeForDeferment.Name = "lblMinimumChargeCodeForDeferment";
            this.lblMinimumChargeCodeForDeferment.Size = new System.Drawing.Size(228, 13);
            this.lblMinimumChargeCodeForDeferment.TabIndex = 18;
            this.lblMinimumChargeCodeForDeferment.Text = "Charge Code for Deferment Advancement Fee:";
            // 
            // txtChargeCodeForDeferment
            // 
            this.txtChargeCodeForDeferment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChargeCodeForDeferment.Location = new System.Drawing.Point(293, 166);
            this.txtChargeCodeForDeferment.Name = "txtChargeCodeForDeferment";
            this.txtChargeCodeForDeferment.Properties.Mask.EditMask = "[A-Z0-9]{0,10}";
            this.txtChargeCodeForDeferment.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtChargeCodeForDeferment.Properties.Mask.ShowPlaceHolders = false;
            this.txtChargeCodeForDeferment.Size = new System.Drawing.Size(154, 20);
            this.txtChargeCodeForDeferment.TabIndex = 19;
            // 
            // lblAddAJobCostingTaskToJobs
            // 
            this.lblAddAJobCostingTaskToJobs.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAddAJobCostingTaskToJobs.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblAddAJobCostingTaskToJobs.Location = new System.Drawing.Point(567, 143);
            this.lblAddAJobCostingTaskToJobs.Name = "lblAddAJobCostingTaskToJobs";
            this.lblAddAJobCostingTaskToJobs.Size = new System.Drawing.Size(154, 13);
            this.lblAddAJobCostingTaskToJobs.TabIndex = 8;
            this.lblAddAJobCostingTaskToJobs.Text = "Add a Job Costing Task to Jobs:";
            // 
            // chkAddAJobCostingTaskToJobs
            // 
            this.chkAddAJobCostingTaskToJobs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAddAJobCostingTaskToJobs.Location = new System.Drawing.Point(727, 140);
            this.chkAddAJobCostingTaskToJobs.Name = "chkAddAJobCostingTaskToJobs";
            this.chkAddAJobCostingTaskToJobs.Properties.Caption = "";
            this.chkAddAJobCostingTaskToJobs.Size = new System.Drawing.Size(35, 19);
            this.chkAddAJobCostingTaskToJobs.TabIndex = 9;
            // 
            // lblAutoCreateChargeLinesForDutyAndVat
            // 
            this.lblAutoCreateChargeLinesForDutyAndVat.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAutoCreateChargeLinesForDutyAndVat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblAutoCreateChargeLinesForDutyAndVat.Location = new System.Drawing.Point(466, 170);
            this.lblAutoCreateChargeLinesForDutyAndVat.Name = "lblAutoCreateChargeLinesForDutyAndVat";
            this.lblAutoCreateChargeLinesForDutyAndVat.Size = new System.Drawing.Size(255, 13);
            this.lblAutoCreateChargeLinesForDutyAndVat.TabIndex = 12;
            this.lblAutoCreateChargeLinesForDutyAndVat.Text = "Automatically Create Charge Lines for Duty and VAT:";
            // 
            // chkAutoCreateChargeLinesForDutyAndVat
            // 
            this.chkAutoCreateChargeLinesForDutyAndVat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAutoCreateChargeLinesForDutyAndVat.Location = new System.Drawing.Point(727, 167);
            this.chkAutoCreateChargeLinesForDutyAndVat.Name = "chkAutoCreateChargeLinesForDutyAndVat";
            this.chkAutoCreateChargeLinesForDutyAndVat.Properties.Caption = "";
            this.chkAutoCreateChargeLinesForDutyAndVat.Size = new System.Drawing.Size(35, 19);
            this.chkAutoCreateChargeLinesForDutyAndVat.TabIndex = 13;
            // 
            // numSalesInvoiceNumberLength
            // 
            this.numSalesInvoiceNumberLength.Location = new System.Drawing.Point(727, 50);
            this.numSalesInvoiceNumberLength.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numSalesInvoiceNumberLength.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numSalesInvoiceNumberLength.Name = "numSalesInvoiceNumberLength";
            this.numSalesInvoiceNumberLength.Size = new System.Drawing.Size(35, 20);
            this.numSalesInvoiceNumberLength.TabIndex = 28;
            this.numSalesInvoiceNumberLength.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numCreditNoteNumberLength
            // 
            this.numCreditNoteNumberLength.Location = new System.Drawing.Point(727, 77);
            this.numCreditNoteNumberLength.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numCreditNoteNumberLength.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numCreditNoteNumberLength.Name = "numCreditNoteNumberLength";
            this.numCreditNoteNumberLength.Size = new System.Drawing.Size(35, 20);
            this.numCreditNoteNumberLength.TabIndex = 29;
            this.numCreditNoteNumberLength.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lblSalesInvoiceNumberLength
            // 
            this.lblSalesInvoiceNumberLength.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSalesInvoiceNumberLength.Location = new System.Drawing.Point(578, 54);
            this.lblSalesInvoiceNumberLength.Name = "lblSalesInvoiceNumberLength";
            this.lblSalesInvoiceNumberLength.Size = new System.Drawing.Size(143, 13);
            this.lblSalesInvoiceNumberLength.TabIndex = 30;
            this.lblSalesInvoiceNumberLength.Text = "Sales Invoice Number Length:";
            // 
            // lblCreditNoteNumberLength
            // 
            this.lblCreditNoteNumberLength.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCreditNoteNumberLength.Location = new System.Drawing.Point(586, 81);
            this.lblCreditNoteNumberLength.Name = "lblCreditNoteNumberLength";
            this.lblCreditNoteNumberLength.Size = new System.Drawing.Size(135, 13);
            this.lblCreditNoteNumberLength.TabIndex = 31;
            this.lblCreditNoteNumberLength.Text = "Credit Note Number Length:";
            // 
            // lblSupplierForCassShortCode
            // 
            this.lblSupplierForCassShortCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSupplierForCassShortCode.Location = new System.Drawing.Point(91, 259);
            this.lblSupplierForCassShortCode.Name = "lblSupplierForCassShortCode";
            this.lblSupplierForCassShortCode.Size = new System.Drawing.Size(196, 13);
            this.lblSupplierForCassShortCode.TabIndex = 26;
            this.lblSupplierForCassShortCode.Text = "Supplier for CASS Invoices (Short Code):";
            // 
            // lblSupplierForCustomsRevenueShortCode
            // 
            this.lblSupplierForCustomsRevenueShortCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSupplierForCustomsRevenueShortCode.Location = new System.Drawing.Point(73, 232);
            this.lblSupplierForCustomsRevenueShortCode.Name = "lblSupplierForCustomsRevenueShortCode";
            this.lblSupplierForCustomsRevenueShortCode.Size = new System.Drawing.Size(214, 13);
            this.lblSupplierForCustomsRevenueShortCode.TabIndex = 24;
            this.lblSupplierForCustomsRevenueShortCode.Text = "Supplier for Customs Revenue (Short Code):";
            // 
            // txtSupplierForCassShortCode
            // 
            this.txtSupplierForCassShortCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSupplierForCassShortCode.Location = new System.Drawing.Point(293, 256);
            this.txtSupplierForCassShortCode.Name = "txtSupplierForCassShortCode";
            this.txtSupplierForCassShortCode.Properties.Mask.EditMask = "[A-Z0-9]{0,20}";
            this.txtSupplierForCassShortCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSupplierForCassShortCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtSupplierForCassShortCode.Size = new System.Drawing.Size(154, 20);
            this.txtSupplierForCassShortCode.TabIndex = 27;
            // 
            // txtSupplierForCustomsRevenueShortCode
            // 
            this.txtSupplierForCustomsRevenueShortCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSupplierForCustomsRevenueShortCode.Location = new System.Drawing.Point(293, 228);
            this.txtSupplierForCustomsRevenueShortCode.Name = "txtSupplierForCustomsRevenueShortCode";
            this.txtSupplierForCustomsRevenueShortCode.Properties.Mask.EditMask = "[A-Z0-9]{0,20}";
            this.txtSupplierForCustomsRevenueShortCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSupplierForCustomsRevenueShortCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtSupplierForCustomsRevenueShortCode.Size = new System.Drawing.Size(154, 20);
            this.txtSupplierForCustomsRevenueShortCode.TabIndex = 25;
            // 
            // lblDefermentNumber
            // 
            this.lblDefermentNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDefermentNumber.Location = new System.Drawing.Point(151, 196);
            this.lblDefermentNumber.Name = "lblDefermentNumber";
            this.lblDefermentNumber.Size = new System.Drawing.Size(136, 13);
            this.lblDefermentNumber.TabIndex = 32;
            this.lblDefermentNumber.Text = "Deferment Account number:";
            // 
            // txtDefermentNumber
            // 
            this.txtDefermentNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefermentNumber.Location = new System.Drawing.Point(293, 193);
            this.txtDefermentNumber.Name = "txtDefermentNumber";
            this.txtDefermentNumber.Properties.Mask.EditMask = "[0-9]{0,7}";
            this.txtDefermentNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDefermentNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtDefermentNumber.Size = new System.Drawing.Size(154, 20);
            this.txtDefermentNumber.TabIndex = 20;
            // 
            // lblUseSalesInvoiceNumberSequenceCredit
            // 
            this.lblUseSalesInvoiceNumberSequenceCredit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUseSalesInvoiceNumberSequenceCredit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblUseSalesInvoiceNumberSequenceCredit.Location = new System.Drawing.Point(467, 196);
            this.lblUseSalesInvoiceNumberSequenceCredit.Name = "lblUseSalesInvoiceNumberSequenceCredit";
            this.lblUseSalesInvoiceNumberSequenceCredit.Size = new System.Drawing.Size(254, 13);
            this.lblUseSalesInvoiceNumberSequenceCredit.TabIndex = 33;
            this.lblUseSalesInvoiceNumberSequenceCredit.Text = "Use Sales Invoice Number Sequence for Credit Notes";
            // 
            // chkUseSalesInvoiceNumberSequenceCredit
            // 
            this.chkUseSalesInvoiceNumberSequenceCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkUseSalesInvoiceNumberSequenceCredit.Location = new System.Drawing.Point(727, 193);
            this.chkUseSalesInvoiceNumberSequenceCredit.Name = "chkUseSalesInvoiceNumberSequenceCredit";
            this.chkUseSalesInvoiceNumberSequenceCredit.Properties.Caption = "";
            this.chkUseSalesInvoiceNumberSequenceCredit.Size = new System.Drawing.Size(35, 19);
            this.chkUseSalesInvoiceNumberSequenceCredit.TabIndex = 34;
            // 
            // lblDefaultSaleValuesToAccrualValues
            // 
            this.lblDefaultSaleValuesToAccrualValues.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDefaultSaleValuesToAccrualValues.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblDefaultSaleValuesToAccrualValues.Location = new System.Drawing.Point(540, 232);
            this.lblDefaultSaleValuesToAccrualValues.Name = "lblDefaultSaleValuesToAccrualValues";
            this.lblDefaultSaleValuesToAccrualValues.Size = new System.Drawing.Size(181, 13);
            this.lblDefaultSaleValuesToAccrualValues.TabIndex = 35;
            this.lblDefaultSaleValuesToAccrualValues.Text = "Default Sales values to accrual values";
            // 
            // chkDefaultSalesValuesToAccrualValues
            // 
            this.chkDefaultSalesValuesToAccrualValues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDefaultSalesValuesToAccrualValues.Location = new System.Drawing.Point(727, 229);
            this.chkDefaultSalesValuesToAccrualValues.Name = "chkDefaultSalesValuesToAccrualValues";
            this.chkDefaultSalesValuesToAccrualValues.Properties.Caption = "";
            this.chkDefaultSalesValuesToAccrualValues.Size = new System.Drawing.Size(35, 19);
            this.chkDefaultSalesValuesToAccrualValues.TabIndex = 36;
            // 
            // lblConsolidatedInvoicePrefix
            // 
            this.lblConsolidatedInvoicePrefix.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsolidatedInvoicePrefix.Location = new System.Drawing.Point(515, 116);
            this.lblConsolidatedInvoicePrefix.Name = "lblConsolidatedInvoicePrefix";
            this.lblConsolidatedInvoicePrefix.Size = new System.Drawing.Size(206, 13);
            this.lblConsolidatedInvoicePrefix.TabIndex = 37;
            this.lblConsolidatedInvoicePrefix.Text = "Optional Consolidated Sales Invoice Prefix:";
            // 
            // txtConsolidatedInvoicePrefix
            // 
            this.txtConsolidatedInvoicePrefix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsolidatedInvoicePrefix.Location = new System.Drawing.Point(727, 112);
            this.txtConsolidatedInvoicePrefix.Name = "txtConsolidatedInvoicePrefix";
            this.txtConsolidatedInvoicePrefix.Properties.Mask.EditMask = "[A-Z]{0,3}";
            this.txtConsolidatedInvoicePrefix.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtConsolidatedInvoicePrefix.Properties.Mask.ShowPlaceHolders = false;
            this.txtConsolidatedInvoicePrefix.Size = new System.Drawing.Size(35, 20);
            this.txtConsolidatedInvoicePrefix.TabIndex = 38;
            // 
            // tlpAccountingSystem
            // 
            this.tlpAccountingSystem.ColumnCount = 5;
            this.tlpAccountingSystem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpAccountingSystem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 268F));
            this.tlpAccountingSystem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAccountingSystem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 386F));
            this.tlpAccountingSystem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpAccountingSystem.Controls.Add(this.lueAccountingSystem, 2, 1);
            this.tlpAccountingSystem.Controls.Add(this.lblAccountingSystem, 1, 1);
            this.tlpAccountingSystem.Controls.Add(this.lblTransferSalesInvoiceDataToAccountingSystem, 1, 4);
            this.tlpAccountingSystem.Controls.Add(this.lblTransferPurchaseInvoiceDataToAccountingSystem, 1, 3);
            this.tlpAccountingSystem.Controls.Add(this.chkTransferPurchaseInvoiceDataToAccountingSystem, 2, 3);
            this.tlpAccountingSystem.Controls.Add(this.chkTransferSalesInvoiceDataToAccountingSystem, 2, 4);
            this.tlpAccountingSystem.Controls.Add(this.lblDefaultPathForBatchFiles, 1, 9);
            this.tlpAccountingSystem.Controls.Add(this.beDefaultPathForBatchFiles, 2, 9);
            this.tlpAccountingSystem.Controls.Add(this.lblDefaultLocationNote, 2, 10);
            this.tlpAccountingSystem.Controls.Add(this.RollUpCostsByNominalCode, 1, 6);
            this.tlpAccountingSystem.Controls.Add(this.RollUpSalesByNominalCode, 1, 7);
            this.tlpAccountingSystem.Controls.Add(this.chkRollUpCostsByNominalCode, 2, 6);
            this.tlpAccountingSystem.Controls.Add(this.chkRollUpSalesByNominalCode, 2, 7);
            this.tlpAccountingSystem.Location = new System.Drawing.Point(3, 3);
            this.tlpAccountingSystem.Name = "tlpAccountingSystem";
            this.tlpAccountingSystem.RowCount = 12;
            this.tlpAccountingSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpAccountingSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountingSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpAccountingSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountingSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountingSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpAccountingSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountingSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountingSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpAccountingSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountingSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpAccountingSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpAccountingSystem.Size = new System.Drawing.Size(813, 239);
            this.tlpAccountingSystem.TabIndex = 0;
            // 
            // lueAccountingSystem
            // 
            this.lueAccountingSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountingSystem.SetColumnSpan(this.lueAccountingSystem, 2);
            this.lueAccountingSystem.Location = new System.Drawing.Point(283, 15);
            this.lueAccountingSystem.Name = "lueAccountingSystem";
            this.lueAccountingSystem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueAccountingSystem.Properties.NullText = "";
            this.lueAccountingSystem.Size = new System.Drawing.Size(515, 20);
            this.lueAccountingSystem.TabIndex = 1;
            // 
            // lblAccountingSystem
            // 
            this.lblAccountingSystem.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAccountingSystem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblAccountingSystem.Location = new System.Drawing.Point(182, 19);
            this.lblAccountingSystem.Name = "lblAccountingSystem";
            this.lblAccountingSystem.Size = new System.Drawing.Size(95, 13);
            this.lblAccountingSystem.TabIndex = 0;
            this.lblAccountingSystem.Text = "Accounting System:";
            // 
            // lblTransferSalesInvoiceDataToAccountingSystem
            // 
            this.lblTransferSalesInvoiceDataToAccountingSystem.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransferSalesInvoiceDataToAccountingSystem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblTransferSalesInvoiceDataToAccountingSystem.Location = new System.Drawing.Point(33, 81);
            this.lblTransferSalesInvoiceDataToAccountingSystem.Name = "lblTransferSalesInvoiceDataToAccountingSystem";
            this.lblTransferSalesInvoiceDataToAccountingSystem.Size = new System.Drawing.Size(244, 13);
            this.lblTransferSalesInvoiceDataToAccountingSystem.TabIndex = 4;
            this.lblTransferSalesInvoiceDataToAccountingSystem.Text = "Transfer Sales Invoice Data to Accounting System:";
            // 
            // lblTransferPurchaseInvoiceDataToAccountingSystem
            // 
            this.lblTransferPurchaseInvoiceDataToAccountingSystem.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransferPurchaseInvoiceDataToAccountingSystem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblTransferPurchaseInvoiceDataToAccountingSystem.Location = new System.Drawing.Point(15, 54);
            this.lblTransferPurchaseInvoiceDataToAccountingSystem.Name = "lblTransferPurchaseInvoiceDataToAccountingSystem";
            this.lblTransferPurchaseInvoiceDataToAccountingSystem.Size = new System.Drawing.Size(263, 13);
            this.lblTransferPurchaseInvoiceDataToAccountingSystem.TabIndex = 2;
            this.lblTransferPurchaseInvoiceDataToAccountingSystem.Text = "Transfer Purchase Invoice Data to Accounting System:";
            // 
            // chkTransferPurchaseInvoiceDataToAccountingSystem
            // 
            this.chkTransferPurchaseInvoiceDataToAccountingSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTransferPurchaseInvoiceDataToAccountingSystem.Location = new System.Drawing.Point(283, 51);
            this.chkTransferPurchaseInvoiceDataToAccountingSystem.Name = "chkTransferPurchaseInvoiceDataToAccountingSystem";
            this.chkTransferPurchaseInvoiceDataToAccountingSystem.Properties.Caption = "";
            this.chkTransferPurchaseInvoiceDataToAccountingSystem.Size = new System.Drawing.Size(129, 19);
            this.chkTransferPurchaseInvoiceDataToAccountingSystem.TabIndex = 3;
            // 
            // chkTransferSalesInvoiceDataToAccountingSystem
            // 
            this.chkTransferSalesInvoiceDataToAccountingSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTransferSalesInvoiceDataToAccountingSystem.Location = new System.Drawing.Point(283, 78);
            this.chkTransferSalesInvoiceDataToAccountingSystem.Name = "chkTransferSalesInvoiceDataToAccountingSystem";
            this.chkTransferSalesInvoiceDataToAccountingSystem.Properties.Caption = "";
            this.chkTransferSalesInvoiceDataToAccountingSystem.Size = new System.Drawing.Size(129, 19);
            this.chkTransferSalesInvoiceDataToAccountingSystem.TabIndex = 5;
            // 
            // lblDefaultPathForBatchFiles
            // 
            this.lblDefaultPathForBatchFiles.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDefaultPathForBatchFiles.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblDefaultPathForBatchFiles.Location = new System.Drawing.Point(47, 178);
            this.lblDefaultPathForBatchFiles.Name = "lblDefaultPathForBatchFiles";
            this.lblDefaultPathForBatchFiles.Size = new System.Drawing.Size(230, 13);
            this.lblDefaultPathForBatchFiles.TabIndex = 10;
            this.lblDefaultPathForBatchFiles.Text = "Default Location (Path) for Batch Transfer Files:";
            // 
            // beDefaultPathForBatchFiles
            // 
            this.beDefaultPathForBatchFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpAccountingSystem.SetColumnSpan(this.beDefaultPathForBatchFiles, 2);
            this.beDefaultPathForBatchFiles.Location = new System.Drawing.Point(283, 174);
            this.beDefaultPathForBatchFiles.Name = "beDefaultPathForBatchFiles";
            this.beDefaultPathForBatchFiles.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDefaultPathForBatchFiles.Size = new System.Drawing.Size(515, 20);
            this.beDefaultPathForBatchFiles.TabIndex = 11;
            this.beDefaultPathForBatchFiles.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnDefaultPathClick);
            // 
            // lblDefaultLocationNote
            // 
            this.lblDefaultLocationNote.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDefaultLocationNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblDefaultLocationNote.Location = new System.Drawing.Point(283, 205);
            this.lblDefaultLocationNote.Name = "lblDefaultLocationNote";
            this.lblDefaultLocationNote.Size = new System.Drawing.Size(507, 13);
            this.lblDefaultLocationNote.TabIndex = 12;
            this.lblDefaultLocationNote.Text = "For network locations, please enter the location above manually. E.G \\\\<Computer" +
                "Name>\\<ShareName>";
            // 
            // RollUpCostsByNominalCode
            // 
            this.RollUpCostsByNominalCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.RollUpCostsByNominalCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.RollUpCostsByNominalCode.Location = new System.Drawing.Point(133, 116);
            this.RollUpCostsByNominalCode.Name = "RollUpCostsByNominalCode";
            this.RollUpCostsByNominalCode.Size = new System.Drawing.Size(144, 13);
            this.RollUpCostsByNominalCode.TabIndex = 6;
            this.RollUpCostsByNominalCode.Text = "Roll up costs by nominal code:";
            // 
            // RollUpSalesByNominalCode
            // 
            this.RollUpSalesByNominalCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.RollUpSalesByNominalCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.RollUpSalesByNominalCode.Location = new System.Drawing.Point(134, 143);
            this.RollUpSalesByNominalCode.Name = "RollUpSalesByNominalCode";
            this.RollUpSalesByNominalCode.Size = new System.Drawing.Size(143, 13);
            this.RollUpSalesByNominalCode.TabIndex = 8;
            this.RollUpSalesByNominalCode.Text = "Roll up sales by nominal code:";
            // 
            // chkRollUpCostsByNominalCode
            // 
            this.chkRollUpCostsByNominalCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRollUpCostsByNominalCode.Location = new System.Drawing.Point(283, 113);
            this.chkRollUpCostsByNominalCode.Name = "chkRollUpCostsByNominalCode";
            this.chkRollUpCostsByNominalCode.Properties.Caption = "";
            this.chkRollUpCostsByNominalCode.Size = new System.Drawing.Size(129, 19);
            this.chkRollUpCostsByNominalCode.TabIndex = 7;
            // 
            // chkRollUpSalesByNominalCode
            // 
            this.chkRollUpSalesByNominalCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRollUpSalesByNominalCode.Location = new System.Drawing.Point(283, 140);
            this.chkRollUpSalesByNominalCode.Name = "chkRollUpSalesByNominalCode";
            this.chkRollUpSalesByNominalCode.Properties.Caption = "";
            this.chkRollUpSalesByNominalCode.Size = new System.Drawing.Size(129, 19);
            this.chkRollUpSalesByNominalCode.TabIndex = 9;
            // 
            // tabMain
            // 
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedTabPage = this.General;
            this.tabMain.Size = new System.Drawing.Size(838, 446);
            this.tabMain.TabIndex = 0;
            this.tabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.General,
            this.tabAccountingSystem});
            // 
            // General
            // 
            this.General.Controls.Add(this.tlpGeneral);
            this.General.Name = "General";
            this.General.Size = new System.Drawing.Size(832, 420);
            this.General.Text = "General";
            // 
            // tabAccountingSystem
            // 
            this.tabAccountingSystem.Controls.Add(this.tlpAccountingSystem);
            this.tabAccountingSystem.Name = "tabAccountingSystem";
            this.tabAccountingSystem.Size = new System.Drawing.Size(832, 420);
            this.tabAccountingSystem.Text = "Accounting System";
            // 
            // JobCostingConfigurationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabMain);
            this.Name = "JobCostingConfigurationView";
            this.Size = new System.Drawing.Size(838, 446);
            this.tlpGeneral.ResumeLayout(false);
            this.tlpGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpJobCostingStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpJobCostingStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNextSalesInvoiceNumberToUse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNextCreditNoteNumberToUse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeCodeForImportDuty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeCodeForImportVat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeCodeForDeferment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddAJobCostingTaskToJobs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoCreateChargeLinesForDutyAndVat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSalesInvoiceNumberLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCreditNoteNumberLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierForCassShortCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplierForCustomsRevenueShortCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefermentNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseSalesInvoiceNumberSequenceCredit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultSalesValuesToAccrualValues.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsolidatedInvoicePrefix.Properties)).EndInit();
            this.tlpAccountingSystem.ResumeLayout(false);
            this.tlpAccountingSystem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueAccountingSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTransferPurchaseInvoiceDataToAccountingSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTransferSalesInvoiceDataToAccountingSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDefaultPathForBatchFiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRollUpCostsByNominalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRollUpSalesByNominalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.General.ResumeLayout(false);
            this.tabAccountingSystem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpGeneral;
        private DevExpress.XtraEditors.LabelControl lblJobCostingStartDate;
        private DevExpress.XtraEditors.DateEdit dtpJobCostingStartDate;
        private DevExpress.XtraEditors.LabelControl lblAddAJobCostingTaskToJobs;
        private DevExpress.XtraEditors.LabelControl lblNextSalesInvoiceNumberToUse;
        private DevExpress.XtraEditors.TextEdit txtNextSalesInvoiceNumberToUse;
        private DevExpress.XtraEditors.LabelControl lblNextCreditNoteNumberToUse;
        private DevExpress.XtraEditors.TextEdit txtNextCreditNoteNumberToUse;
        private DevExpress.XtraEditors.LabelControl lblAutoCreateChargeLinesForDutyAndVat;
        private DevExpress.XtraEditors.LabelControl lblChargeCodeForImportDuty;
        private DevExpress.XtraEditors.TextEdit txtChargeCodeForImportDuty;
        private DevExpress.XtraEditors.LabelControl lblChargeCodeForImportVat;
        private DevExpress.XtraEditors.TextEdit txtChargeCodeForImportVat;
        private DevExpress.XtraEditors.LabelControl lblMinimumChargeCodeForDeferment;
        private DevExpress.XtraEditors.TextEdit txtChargeCodeForDeferment;
        private DevExpress.XtraEditors.LabelControl lblSupplierForCustomsRevenueShortCode;
        private DevExpress.XtraEditors.LabelControl lblSupplierForCassShortCode;
        private DevExpress.XtraEditors.TextEdit txtSupplierForCustomsRevenueShortCode;
        private DevExpress.XtraEditors.TextEdit txtSupplierForCassShortCode;
        private DevExpress.XtraEditors.CheckEdit chkAutoCreateChargeLinesForDutyAndVat;
        private DevExpress.XtraEditors.CheckEdit chkAddAJobCostingTaskToJobs;
        private System.Windows.Forms.TableLayoutPanel tlpAccountingSystem;
        private DevExpress.XtraEditors.LabelControl lblAccountingSystem;
        private DevExpress.XtraEditors.LabelControl lblTransferSalesInvoiceDataToAccountingSystem;
        private DevExpress.XtraEditors.LabelControl lblTransferPurchaseInvoiceDataToAccountingSystem;
        private DevExpress.XtraEditors.CheckEdit chkTransferPurchaseInvoiceDataToAccountingSystem;
        private DevExpress.XtraEditors.CheckEdit chkTransferSalesInvoiceDataToAccountingSystem;
        private DevExpress.XtraEditors.LabelControl lblDefaultPathForBatchFiles;
        private DevExpress.XtraEditors.LookUpEdit lueAccountingSystem;
        private DevExpress.XtraEditors.ButtonEdit beDefaultPathForBatchFiles;
        private DevExpress.XtraTab.XtraTabControl tabMain;
        private DevExpress.XtraTab.XtraTabPage General;
        private DevExpress.XtraTab.XtraTabPage tabAccountingSystem;
        private System.Windows.Forms.NumericUpDown numSalesInvoiceNumberLength;
        private System.Windows.Forms.NumericUpDown numCreditNoteNumberLength;
        private DevExpress.XtraEditors.LabelControl lblSalesInvoiceNumberLength;
        private DevExpress.XtraEditors.LabelControl lblCreditNoteNumberLength;
        private DevExpress.XtraEditors.LabelControl lblDefaultLocationNote;
        private DevExpress.XtraEditors.LabelControl lblDefermentNumber;
        private DevExpress.XtraEditors.TextEdit txtDefermentNumber;
        private DevExpress.XtraEditors.LabelControl lblUseSalesInvoiceNumberSequenceCredit;
        private DevExpress.XtraEditors.CheckEdit chkUseSalesInvoiceNumberSequenceCredit;
        private DevExpress.XtraEditors.LabelControl RollUpCostsByNominalCode;
        private DevExpress.XtraEditors.LabelControl RollUpSalesByNominalCode;
        private DevExpress.XtraEditors.CheckEdit chkRollUpCostsByNominalCode;
        private DevExpress.XtraEditors.CheckEdit chkRollUpSalesByNominalCode;
        private DevExpress.XtraEditors.LabelControl lblDefaultSaleValuesToAccrualValues;
        private DevExpress.XtraEditors.CheckEdit chkDefaultSalesValuesToAccrualValues;
        private DevExpress.XtraEditors.LabelControl lblConsolidatedInvoicePrefix;
        private DevExpress.XtraEditors.TextEdit txtConsolidatedInvoicePrefix;

    }
}
