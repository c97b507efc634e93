namespace CYRETIX.Sequoia.Client.JobCosting.TransferBatch {
    partial class TransferBatchView {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferBatchView));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.tlpReferences = new System.Windows.Forms.TableLayoutPanel();
            this.lblTransferBatch = new DevExpress.XtraEditors.LabelControl();
            this.dblStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblReference = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.bmTitleBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barTitle = new DevExpress.XtraBars.Bar();
            this.btnTransferData = new DevExpress.XtraBars.BarButtonItem();
            this.btnReprocessTransfer = new DevExpress.XtraBars.BarButtonItem();
            this.btnReverseTransfer = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tlpMainTable = new System.Windows.Forms.TableLayoutPanel();
            this.lblAccountingSystem = new DevExpress.XtraEditors.LabelControl();
            this.lblLocationForTransferFiles = new DevExpress.XtraEditors.LabelControl();
            this.lblTransferCostsData = new DevExpress.XtraEditors.LabelControl();
            this.lblTransferSalesData = new DevExpress.XtraEditors.LabelControl();
            this.txtAccountingSystem = new DevExpress.XtraEditors.TextEdit();
            this.txtLocationForTransferFiles = new DevExpress.XtraEditors.TextEdit();
            this.chkTransferCostsData = new DevExpress.XtraEditors.CheckEdit();
            this.chkTransferSalesData = new DevExpress.XtraEditors.CheckEdit();
            this.lblFrom = new DevExpress.XtraEditors.LabelControl();
            this.lblTo = new DevExpress.XtraEditors.LabelControl();
            this.dtpFrom = new DevExpress.XtraEditors.DateEdit();
            this.dtpTo = new DevExpress.XtraEditors.DateEdit();
            this.lblTransferInformation = new DevExpress.XtraEditors.LabelControl();
            this.memTransferInformation = new DevExpress.XtraEditors.MemoEdit();
            this.lblTotalNetAmount = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalVat = new DevExpress.XtraEditors.LabelControl();
            this.lblTransferTotal = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalNetAmountCosts = new DevExpress.XtraEditors.TextEdit();
            this.txtTotalNetAmountSales = new DevExpress.XtraEditors.TextEdit();
            this.txtTotalVatCosts = new DevExpress.XtraEditors.TextEdit();
            this.txtTransferTotalCosts = new DevExpress.XtraEditors.TextEdit();
            this.txtTransferTotalSales = new DevExpress.XtraEditors.TextEdit();
            this.txtTotalVatSales = new DevExpress.XtraEditors.TextEdit();
            this.lblCosts = new DevExpress.XtraEditors.LabelControl();
            this.lblSales = new DevExpress.XtraEditors.LabelControl();
            this.pnlGrid = new DevExpress.XtraEditors.PanelControl();
            this.lblRollupCostsByNominalCode = new DevExpress.XtraEditors.LabelControl();
            this.lblRollupSalesByNominalCode = new DevExpress.XtraEditors.LabelControl();
            this.chkRollupCostsByNominalCode = new DevExpress.XtraEditors.CheckEdit();
            this.chkRollupSalesByNominalCode = new DevExpress.XtraEditors.CheckEdit();
            this.popupNotificationManager = new CYRETIX.Sequoia.Controls.WinForms.PopupNotification.PopupNotificationManager();
            this.pnlHeader.SuspendLayout();
            this.tlpReferences.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmTitleBarManager)).BeginInit();
            this.tlpMainTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountingSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationForTransferFiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTransferCostsData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTransferSalesData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memTransferInformation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNetAmountCosts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNetAmountSales.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVatCosts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransferTotalCosts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransferTotalSales.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVatSales.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRollupCostsByNominalCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRollupSalesByNominalCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.tlpReferences);
            this.pnlHeader.Location = new System.Drawing.Point(8, 31);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1063, 50);
            this.pnlHeader.TabIndex = 0;
            // 
            // tlpReferences
            // 
            this.tlpReferences.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpReferences.ColumnCount = 7;
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpReferences.Controls.Add(this.lblTransferBatch, 0, 0);
            this.tlpReferences.Controls.Add(this.dblStatus, 4, 0);
            this.tlpReferences.Controls.Add(this.dblReference, 1, 0);
            this.tlpReferences.Location = new System.Drawing.Point(3, 7);
            this.tlpReferences.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tlpReferences.Name = "tlpReferences";
            this.tlpReferences.RowCount = 1;
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpReferences.Size = new System.Drawing.Size(1052, 34);
            this.tlpReferences.TabIndex = 0;
            // 
            // lblTransferBatch
            // 
            this.lblTransferBatch.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransferBatch.Location = new System.Drawing.Point(6, 10);
            this.lblTransferBatch.Name = "lblTransferBatch";
            this.lblTransferBatch.Size = new System.Drawing.Size(75, 13);
            this.lblTransferBatch.TabIndex = 0;
            this.lblTransferBatch.Text = "Transfer Batch:";
            // 
            // dblStatus
            // 
            this.dblStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tlpReferences.SetColumnSpan(this.dblStatus, 3);
            this.dblStatus.EditValue = "Created";
            this.dblStatus.Location = new System.Drawing.Point(677, 0);
            this.dblStatus.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.dblStatus.Name = "dblStatus";
            this.dblStatus.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblStatus.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblStatus.Properties.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.dblStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblStatus.Properties.Appearance.Options.UseFont = true;
            this.dblStatus.Properties.Appearance.Options.UseForeColor = true;
            this.dblStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.dblStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblStatus.Properties.ReadOnly = true;
            this.dblStatus.Size = new System.Drawing.Size(375, 33);
            this.dblStatus.TabIndex = 2;
            this.dblStatus.TabStop = false;
            // 
            // dblReference
            // 
            this.dblReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblReference.EditValue = "Internal Ref";
            this.dblReference.Location = new System.Drawing.Point(84, 2);
            this.dblReference.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.dblReference.Name = "dblReference";
            this.dblReference.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblReference.Properties.Appearance.Options.UseBackColor = true;
            this.dblReference.Properties.Appearance.Options.UseFont = true;
            this.dblReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblReference.Properties.ReadOnly = true;
            this.dblReference.Size = new System.Drawing.Size(504, 24);
            this.dblReference.TabIndex = 1;
            this.dblReference.TabStop = false;
            // 
            // bmTitleBarManager
            // 
            this.bmTitleBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barTitle});
            this.bmTitleBarManager.DockControls.Add(this.barDockControlTop);
            this.bmTitleBarManager.DockControls.Add(this.barDockControlBottom);
            this.bmTitleBarManager.DockControls.Add(this.barDockControlLeft);
            this.bmTitleBarManager.DockControls.Add(this.barDockControlRight);
            this.bmTitleBarManager.DockControls.Add(this.standaloneBarDockControl1);
            this.bmTitleBarManager.Form = this;
            this.bmTitleBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnTransferData,
            this.btnReprocessTransfer,
            this.btnReverseTransfer});
            this.bmTitleBarManager.MaxItemId = 3;
            // 
            // barTitle
            // 
            this.barTitle.BarName = "Main menu";
            this.barTitle.DockCol = 0;
            this.barTitle.DockRow = 0;
            this.barTitle.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barTitle.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTransferData),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReprocessTransfer),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReverseTransfer)});
            this.barTitle.OptionsBar.AllowQuickCustomization = false;
            this.barTitle.OptionsBar.DisableClose = true;
            this.barTitle.OptionsBar.DisableCustomization = true;
            this.barTitle.OptionsBar.DrawDragBorder = false;
            this.barTitle.OptionsBar.RotateWhenVertical = false;
            this.barTitle.OptionsBar.UseWholeRow = true;
            this.barTitle.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.barTitle.Text = "Main menu";
            // 
            // btnTransferData
            // 
            this.btnTransferData.Caption = "Transfer Data";
            this.btnTransferData.Glyph = ((System.Drawing.Image)(resources.GetObject("btnTransferData.Glyph")));
            this.btnTransferData.Id = 0;
            this.btnTransferData.Name = "btnTransferData";
            this.btnTransferData.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnReprocessTransfer
            // 
            this.btnReprocessTransfer.Caption = "Re-Process Transfer";
            this.btnReprocessTransfer.Glyph = global::CYRETIX.Sequoia.Client.JobCosting.Properties.Resources.Reprocess;
            this.btnReprocessTransfer.Id = 1;
            this.btnReprocessTransfer.Name = "btnReprocessTransfer";
            this.btnReprocessTransfer.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnReverseTransfer
            // 
            this.btnReverseTransfer.Caption = "Reverse Transfer";
            this.btnReverseTransfer.Glyph = global::CYRETIX.Sequoia.Client.JobCosting.Properties.Resources.Reverse;
            this.btnReverseTransfer.Id = 2;
            this.btnReverseTransfer.Name = "btnReverseTransfer";
            this.btnReverseTransfer.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 0);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(1079, 23);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1079, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 550);
            this.barDockControlBottom.Size = new System.Drawing.Size(1079, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 550);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1079, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 550);
            // 
            // tlpMainTable
            // 
            this.tlpMainTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMainTable.ColumnCount = 12;
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 163F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpMainTable.Controls.Add(this.lblAccountingSystem, 0, 0);
            this.tlpMainTable.Controls.Add(this.lblLocationForTransferFiles, 0, 1);
            this.tlpMainTable.Controls.Add(this.lblTransferCostsData, 0, 2);
            this.tlpMainTable.Controls.Add(this.lblTransferSalesData, 0, 3);
            this.tlpMainTable.Controls.Add(this.txtAccountingSystem, 1, 0);
            this.tlpMainTable.Controls.Add(this.txtLocationForTransferFiles, 1, 1);
            this.tlpMainTable.Controls.Add(this.chkTransferCostsData, 1, 2);
            this.tlpMainTable.Controls.Add(this.chkTransferSalesData, 1, 3);
            this.tlpMainTable.Controls.Add(this.lblFrom, 4, 0);
            this.tlpMainTable.Controls.Add(this.lblTo, 6, 0);
            this.tlpMainTable.Controls.Add(this.dtpFrom, 5, 0);
            this.tlpMainTable.Controls.Add(this.dtpTo, 7, 0);
            this.tlpMainTable.Controls.Add(this.lblTransferInformation, 0, 5);
            this.tlpMainTable.Controls.Add(this.memTransferInformation, 0, 6);
            this.tlpMainTable.Controls.Add(this.lblTotalNetAmount, 9, 6);
            this.tlpMainTable.Controls.Add(this.lblTotalVat, 9, 7);
            this.tlpMainTable.Controls.Add(this.lblTransferTotal, 9, 8);
            this.tlpMainTable.Controls.Add(this.txtTotalNetAmountCosts, 10, 6);
            this.tlpMainTable.Controls.Add(this.txtTotalNetAmountSales, 11, 6);
            this.tlpMainTable.Controls.Add(this.txtTotalVatCosts, 10, 7);
            this.tlpMainTable.Controls.Add(this.txtTransferTotalCosts, 10, 8);
            this.tlpMainTable.Controls.Add(this.txtTransferTotalSales, 11, 8);
            this.tlpMainTable.Controls.Add(this.txtTotalVatSales, 11, 7);
            this.tlpMainTable.Controls.Add(this.lblCosts, 10, 5);
            this.tlpMainTable.Controls.Add(this.lblSales, 11, 5);
            this.tlpMainTable.Controls.Add(this.pnlGrid, 0, 4);
            this.tlpMainTable.Controls.Add(this.lblRollupCostsByNominalCode, 2, 2);
            this.tlpMainTable.Controls.Add(this.lblRollupSalesByNominalCode, 2, 3);
            this.tlpMainTable.Controls.Add(this.chkRollupCostsByNominalCode, 3, 2);
            this.tlpMainTable.Controls.Add(this.chkRollupSalesByNominalCode, 3, 3);
            this.tlpMainTable.Location = new System.Drawing.Point(8, 89);
            this.tlpMainTable.Name = "tlpMainTable";
            this.tlpMainTable.RowCount = 10;
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMainTable.Size = new System.Drawing.Size(1063, 453);
            this.tlpMainTable.TabIndex = 1;
            // 
            // lblAccountingSystem
            // 
            this.lblAccountingSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAccountingSystem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAccountingSystem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAccountingSystem.Location = new System.Drawing.Point(3, 7);
            this.lblAccountingSystem.Name = "lblAccountingSystem";
            this.lblAccountingSystem.Size = new System.Drawing.Size(147, 13);
            this.lblAccountingSystem.TabIndex = 0;
            this.lblAccountingSystem.Text = "Accounting System:";
            // 
            // lblLocationForTransferFiles
            // 
            this.lblLocationForTransferFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLocationForTransferFiles.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLocationForTransferFiles.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLocationForTransferFiles.Location = new System.Drawing.Point(3, 34);
            this.lblLocationForTransferFiles.Name = "lblLocationForTransferFiles";
            this.lblLocationForTransferFiles.Size = new System.Drawing.Size(147, 13);
            this.lblLocationForTransferFiles.TabIndex = 6;
            this.lblLocationForTransferFiles.Text = "Location for Transfer Files:";
            // 
            // lblTransferCostsData
            // 
            this.lblTransferCostsData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransferCostsData.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransferCostsData.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTransferCostsData.Location = new System.Drawing.Point(3, 61);
            this.lblTransferCostsData.Name = "lblTransferCostsData";
            this.lblTransferCostsData.Size = new System.Drawing.Size(147, 13);
            this.lblTransferCostsData.TabIndex = 8;
            this.lblTransferCostsData.Text = "Transfer Costs Data:";
            // 
            // lblTransferSalesData
            // 
            this.lblTransferSalesData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransferSalesData.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransferSalesData.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTransferSalesData.Location = new System.Drawing.Point(3, 89);
            this.lblTransferSalesData.Name = "lblTransferSalesData";
            this.lblTransferSalesData.Size = new System.Drawing.Size(147, 13);
            this.lblTransferSalesData.TabIndex = 12;
            this.lblTransferSalesData.Text = "Transfer Sales Data:";
            // 
            // txtAccountingSystem
            // 
            this.txtAccountingSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMainTable.SetColumnSpan(this.txtAccountingSystem, 3);
            this.txtAccountingSystem.Location = new System.Drawing.Point(156, 3);
            this.txtAccountingSystem.MenuManager = this.bmTitleBarManager;
            this.txtAccountingSystem.Name = "txtAccountingSystem";
            this.txtAccountingSystem.Properties.ReadOnly = true;
            this.txtAccountingSystem.Size = new System.Drawing.Size(267, 20);
            this.txtAccountingSystem.TabIndex = 1;
            // 
            // txtLocationForTransferFiles
            // 
            this.txtLocationForTransferFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMainTable.SetColumnSpan(this.txtLocationForTransferFiles, 3);
            this.txtLocationForTransferFiles.Location = new System.Drawing.Point(156, 30);
            this.txtLocationForTransferFiles.MenuManager = this.bmTitleBarManager;
            this.txtLocationForTransferFiles.Name = "txtLocationForTransferFiles";
            this.txtLocationForTransferFiles.Properties.ReadOnly = true;
            this.txtLocationForTransferFiles.Size = new System.Drawing.Size(267, 20);
            this.txtLocationForTransferFiles.TabIndex = 7;
            // 
            // chkTransferCostsData
            // 
            this.chkTransferCostsData.Location = new System.Drawing.Point(156, 57);
            this.chkTransferCostsData.MenuManager = this.bmTitleBarManager;
            this.chkTransferCostsData.Name = "chkTransferCostsData";
            this.chkTransferCostsData.Properties.Caption = "";
            this.chkTransferCostsData.Size = new System.Drawing.Size(34, 19);
            this.chkTransferCostsData.TabIndex = 9;
            // 
            // chkTransferSalesData
            // 
            this.chkTransferSalesData.Location = new System.Drawing.Point(156, 84);
            this.chkTransferSalesData.MenuManager = this.bmTitleBarManager;
            this.chkTransferSalesData.Name = "chkTransferSalesData";
            this.chkTransferSalesData.Properties.Caption = "";
            this.chkTransferSalesData.Size = new System.Drawing.Size(34, 19);
            this.chkTransferSalesData.TabIndex = 13;
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFrom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFrom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFrom.Location = new System.Drawing.Point(429, 7);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(44, 13);
            this.lblFrom.TabIndex = 2;
            this.lblFrom.Text = "From:";
            // 
            // lblTo
            // 
            this.lblTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTo.Location = new System.Drawing.Point(599, 7);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(20, 13);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "To:";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpFrom.EditValue = null;
            this.dtpFrom.Location = new System.Drawing.Point(479, 3);
            this.dtpFrom.MenuManager = this.bmTitleBarManager;
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpFrom.Size = new System.Drawing.Size(114, 20);
            this.dtpFrom.TabIndex = 3;
            // 
            // dtpTo
            // 
            this.dtpTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpTo.EditValue = null;
            this.dtpTo.Location = new System.Drawing.Point(625, 3);
            this.dtpTo.MenuManager = this.bmTitleBarManager;
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpTo.Size = new System.Drawing.Size(114, 20);
            this.dtpTo.TabIndex = 5;
            // 
            // lblTransferInformation
            // 
            this.lblTransferInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransferInformation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblTransferInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTransferInformation.Location = new System.Drawing.Point(3, 325);
            this.lblTransferInformation.Name = "lblTransferInformation";
            this.lblTransferInformation.Size = new System.Drawing.Size(147, 13);
            this.lblTransferInformation.TabIndex = 17;
            this.lblTransferInformation.Text = "Transfer Information:";
            // 
            // memTransferInformation
            // 
            this.memTransferInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMainTable.SetColumnSpan(this.memTransferInformation, 9);
            this.memTransferInformation.Location = new System.Drawing.Point(3, 348);
            this.memTransferInformation.MenuManager = this.bmTitleBarManager;
            this.memTransferInformation.Name = "memTransferInformation";
            this.memTransferInformation.Properties.ReadOnly = true;
            this.tlpMainTable.SetRowSpan(this.memTransferInformation, 4);
            this.memTransferInformation.Size = new System.Drawing.Size(757, 102);
            this.memTransferInformation.TabIndex = 18;
            // 
            // lblTotalNetAmount
            // 
            this.lblTotalNetAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalNetAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalNetAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalNetAmount.Location = new System.Drawing.Point(766, 352);
            this.lblTotalNetAmount.Name = "lblTotalNetAmount";
            this.lblTotalNetAmount.Size = new System.Drawing.Size(114, 13);
            this.lblTotalNetAmount.TabIndex = 21;
            this.lblTotalNetAmount.Text = "Total Net Amount:";
            // 
            // lblTotalVat
            // 
            this.lblTotalVat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalVat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalVat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalVat.Location = new System.Drawing.Point(766, 379);
            this.lblTotalVat.Name = "lblTotalVat";
            this.lblTotalVat.Size = new System.Drawing.Size(114, 13);
            this.lblTotalVat.TabIndex = 24;
            this.lblTotalVat.Text = "Total VAT:";
            // 
            // lblTransferTotal
            // 
            this.lblTransferTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransferTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransferTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTransferTotal.Location = new System.Drawing.Point(766, 406);
            this.lblTransferTotal.Name = "lblTransferTotal";
            this.lblTransferTotal.Size = new System.Drawing.Size(114, 13);
            this.lblTransferTotal.TabIndex = 27;
            this.lblTransferTotal.Text = "Transfer Total:";
            // 
            // txtTotalNetAmountCosts
            // 
            this.txtTotalNetAmountCosts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalNetAmountCosts.EditValue = "";
            this.txtTotalNetAmountCosts.Location = new System.Drawing.Point(886, 348);
            this.txtTotalNetAmountCosts.MenuManager = this.bmTitleBarManager;
            this.txtTotalNetAmountCosts.Name = "txtTotalNetAmountCosts";
            this.txtTotalNetAmountCosts.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotalNetAmountCosts.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalNetAmountCosts.Properties.ReadOnly = true;
            this.txtTotalNetAmountCosts.Size = new System.Drawing.Size(84, 20);
            this.txtTotalNetAmountCosts.TabIndex = 22;
            // 
            // txtTotalNetAmountSales
            // 
            this.txtTotalNetAmountSales.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalNetAmountSales.Location = new System.Drawing.Point(976, 348);
            this.txtTotalNetAmountSales.MenuManager = this.bmTitleBarManager;
            this.txtTotalNetAmountSales.Name = "txtTotalNetAmountSales";
            this.txtTotalNetAmountSales.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotalNetAmountSales.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalNetAmountSales.Properties.ReadOnly = true;
            this.txtTotalNetAmountSales.Size = new System.Drawing.Size(84, 20);
            this.txtTotalNetAmountSales.TabIndex = 23;
            // 
            // txtTotalVatCosts
            // 
            this.txtTotalVatCosts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalVatCosts.Location = new System.Drawing.Point(886, 375);
            this.txtTotalVatCosts.MenuManager = this.bmTitleBarManager;
            this.txtTotalVatCosts.Name = "txtTotalVatCosts";
            this.txtTotalVatCosts.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotalVatCosts.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalVatCosts.Properties.ReadOnly = true;
            this.txtTotalVatCosts.Size = new System.Drawing.Size(84, 20);
            this.txtTotalVatCosts.TabIndex = 25;
            // 
            // txtTransferTotalCosts
            // 
            this.txtTransferTotalCosts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransferTotalCosts.Location = new System.Drawing.Point(886, 402);
            this.txtTransferTotalCosts.MenuManager = this.bmTitleBarManager;
            this.txtTransferTotalCosts.Name = "txtTransferTotalCosts";
            this.txtTransferTotalCosts.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTransferTotalCosts.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTransferTotalCosts.Properties.ReadOnly = true;
            this.txtTransferTotalCosts.Size = new System.Drawing.Size(84, 20);
            this.txtTransferTotalCosts.TabIndex = 28;
            // 
            // txtTransferTotalSales
            // 
            this.txtTransferTotalSales.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransferTotalSales.Location = new System.Drawing.Point(976, 402);
            this.txtTransferTotalSales.MenuManager = this.bmTitleBarManager;
            this.txtTransferTotalSales.Name = "txtTransferTotalSales";
            this.txtTransferTotalSales.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTransferTotalSales.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTransferTotalSales.Properties.ReadOnly = true;
            this.txtTransferTotalSales.Size = new System.Drawing.Size(84, 20);
            this.txtTransferTotalSales.TabIndex = 29;
            // 
            // txtTotalVatSales
            // 
            this.txtTotalVatSales.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalVatSales.Location = new System.Drawing.Point(976, 375);
            this.txtTotalVatSales.MenuManager = this.bmTitleBarManager;
            this.txtTotalVatSales.Name = "txtTotalVatSales";
            this.txtTotalVatSales.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTotalVatSales.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalVatSales.Properties.ReadOnly = true;
            this.txtTotalVatSales.Size = new System.Drawing.Size(84, 20);
            this.txtTotalVatSales.TabIndex = 26;
            // 
            // lblCosts
            // 
            this.lblCosts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCosts.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCosts.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCosts.Location = new System.Drawing.Point(886, 325);
            this.lblCosts.Name = "lblCosts";
            this.lblCosts.Size = new System.Drawing.Size(84, 13);
            this.lblCosts.TabIndex = 19;
            this.lblCosts.Text = "Costs";
            // 
            // lblSales
            // 
            this.lblSales.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSales.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblSales.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSales.Location = new System.Drawing.Point(976, 325);
            this.lblSales.Name = "lblSales";
            this.lblSales.Size = new System.Drawing.Size(84, 13);
            this.lblSales.TabIndex = 20;
            this.lblSales.Text = "Sales";
            // 
            // pnlGrid
            // 
            this.tlpMainTable.SetColumnSpan(this.pnlGrid, 12);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(3, 114);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(1057, 201);
            this.pnlGrid.TabIndex = 16;
            // 
            // lblRollupCostsByNominalCode
            // 
            this.lblRollupCostsByNominalCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRollupCostsByNominalCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRollupCostsByNominalCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRollupCostsByNominalCode.Location = new System.Drawing.Point(196, 61);
            this.lblRollupCostsByNominalCode.Name = "lblRollupCostsByNominalCode";
            this.lblRollupCostsByNominalCode.Size = new System.Drawing.Size(157, 13);
            this.lblRollupCostsByNominalCode.TabIndex = 30;
            this.lblRollupCostsByNominalCode.Text = "Roll-up Costs By Nominal Code:";
            // 
            // lblRollupSalesByNominalCode
            // 
            this.lblRollupSalesByNominalCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRollupSalesByNominalCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRollupSalesByNominalCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRollupSalesByNominalCode.Location = new System.Drawing.Point(196, 89);
            this.lblRollupSalesByNominalCode.Name = "lblRollupSalesByNominalCode";
            this.lblRollupSalesByNominalCode.Size = new System.Drawing.Size(157, 13);
            this.lblRollupSalesByNominalCode.TabIndex = 31;
            this.lblRollupSalesByNominalCode.Text = "Roll-up Sales By Nominal Code:";
            // 
            // chkRollupCostsByNominalCode
            // 
            this.chkRollupCostsByNominalCode.Location = new System.Drawing.Point(359, 57);
            this.chkRollupCostsByNominalCode.MenuManager = this.bmTitleBarManager;
            this.chkRollupCostsByNominalCode.Name = "chkRollupCostsByNominalCode";
            this.chkRollupCostsByNominalCode.Properties.Caption = "";
            this.chkRollupCostsByNominalCode.Size = new System.Drawing.Size(34, 19);
            this.chkRollupCostsByNominalCode.TabIndex = 32;
            // 
            // chkRollupSalesByNominalCode
            // 
            this.chkRollupSalesByNominalCode.Location = new System.Drawing.Point(359, 84);
            this.chkRollupSalesByNominalCode.MenuManager = this.bmTitleBarManager;
            this.chkRollupSalesByNominalCode.Name = "chkRollupSalesByNominalCode";
            this.chkRollupSalesByNominalCode.Properties.Caption = "";
            this.chkRollupSalesByNominalCode.Size = new System.Drawing.Size(34, 19);
            this.chkRollupSalesByNominalCode.TabIndex = 33;
            // 
            // popupNotificationManager
            // 
            this.popupNotificationManager.ContainerControl = this;
            this.popupNotificationManager.HorizontalOffset = 0;
            this.popupNotificationManager.TargetControl = this;
            this.popupNotificationManager.VerticalOffset = 0;
            // 
            // TransferBatchView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMainTable);
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "TransferBatchView";
            this.Size = new System.Drawing.Size(1079, 550);
            this.pnlHeader.ResumeLayout(false);
            this.tlpReferences.ResumeLayout(false);
            this.tlpReferences.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmTitleBarManager)).EndInit();
            this.tlpMainTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountingSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationForTransferFiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTransferCostsData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTransferSalesData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memTransferInformation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNetAmountCosts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNetAmountSales.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVatCosts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransferTotalCosts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransferTotalSales.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalVatSales.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRollupCostsByNominalCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRollupSalesByNominalCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.TableLayoutPanel tlpReferences;
        private DevExpress.XtraEditors.LabelControl lblTransferBatch;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblReference;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblStatus;
        private DevExpress.XtraBars.BarManager bmTitleBarManager;
        private DevExpress.XtraBars.Bar barTitle;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarButtonItem btnTransferData;
        private System.Windows.Forms.TableLayoutPanel tlpMainTable;
        private DevExpress.XtraEditors.LabelControl lblAccountingSystem;
        private DevExpress.XtraEditors.LabelControl lblLocationForTransferFiles;
        private DevExpress.XtraEditors.LabelControl lblTransferCostsData;
        private DevExpress.XtraEditors.LabelControl lblTransferSalesData;
        private DevExpress.XtraEditors.TextEdit txtAccountingSystem;
        private DevExpress.XtraEditors.TextEdit txtLocationForTransferFiles;
        private DevExpress.XtraEditors.CheckEdit chkTransferCostsData;
        private DevExpress.XtraEditors.CheckEdit chkTransferSalesData;
        private DevExpress.XtraEditors.LabelControl lblFrom;
        private DevExpress.XtraEditors.LabelControl lblTo;
        private DevExpress.XtraEditors.DateEdit dtpFrom;
        private DevExpress.XtraEditors.DateEdit dtpTo;
        private DevExpress.XtraEditors.LabelControl lblTransferInformation;
        private DevExpress.XtraEditors.MemoEdit memTransferInformation;
        private DevExpress.XtraEditors.LabelControl lblTotalNetAmount;
        private DevExpress.XtraEditors.LabelControl lblTotalVat;
        private DevExpress.XtraEditors.LabelControl lblTransferTotal;
        private DevExpress.XtraEditors.TextEdit txtTotalNetAmountCosts;
        private DevExpress.XtraEditors.TextEdit txtTotalNetAmountSales;
        private DevExpress.XtraEditors.TextEdit txtTotalVatCosts;
        private DevExpress.XtraEditors.TextEdit txtTransferTotalCosts;
        private DevExpress.XtraEditors.TextEdit txtTransferTotalSales;
        private DevExpress.XtraEditors.TextEdit txtTotalVatSales;
        private DevExpress.XtraEditors.LabelControl lblCosts;
        private DevExpress.XtraEditors.LabelControl lblSales;
        private DevExpress.XtraEditors.PanelControl pnlGrid;
        private CYRETIX.Sequoia.Controls.WinForms.PopupNotification.PopupNotificationManager popupNotificationManager;
        private DevExpress.XtraBars.BarButtonItem btnReprocessTransfer;
        private DevExpress.XtraBars.BarButtonItem btnReverseTransfer;
        private DevExpress.XtraEditors.LabelControl lblRollupCostsByNominalCode;
        private DevExpress.XtraEditors.LabelControl lblRollupSalesByNominalCode;
        private DevExpress.XtraEditors.CheckEdit chkRollupCostsByNominalCode;
        private DevExpress.XtraEditors.CheckEdit chkRollupSalesByNominalCode;
    }
}
