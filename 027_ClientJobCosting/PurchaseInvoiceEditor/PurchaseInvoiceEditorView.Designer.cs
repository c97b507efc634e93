using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceEditor
{
	partial class PurchaseInvoiceEditorView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components ;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            this.bmPurchaseInvoice = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneTopBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bsiGridCaption = new DevExpress.XtraBars.BarStaticItem();
            this.standaloneGridBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlInvoiceDetails = new DevExpress.XtraEditors.PanelControl();
            this.tlpInvoiceDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblInvoiceDetails = new DevExpress.XtraEditors.LabelControl();
            this.lblSupplier = new DevExpress.XtraEditors.LabelControl();
            this.lblInvoiceNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblInvoiceDate = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrency = new DevExpress.XtraEditors.LabelControl();
            this.lblNetAmount = new DevExpress.XtraEditors.LabelControl();
            this.lblVat = new DevExpress.XtraEditors.LabelControl();
            this.lblAccountCode = new DevExpress.XtraEditors.LabelControl();
            this.lblExchangeRate = new DevExpress.XtraEditors.LabelControl();
            this.txtSupplier = new DevExpress.XtraEditors.TextEdit();
            this.txtInvoiceNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtCurrency = new DevExpress.XtraEditors.TextEdit();
            this.txtExchangeRate = new DevExpress.XtraEditors.TextEdit();
            this.txtAccountCode = new DevExpress.XtraEditors.TextEdit();
            this.txtNetAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtVatAmount = new DevExpress.XtraEditors.TextEdit();
            this.dteInvoiceDate = new DevExpress.XtraEditors.DateEdit();
            this.txtAccountRef = new DevExpress.XtraEditors.TextEdit();
            this.lblAccountRef = new DevExpress.XtraEditors.LabelControl();
            this.pnlChargeSummary = new DevExpress.XtraEditors.PanelControl();
            this.tlpChargeSummary = new System.Windows.Forms.TableLayoutPanel();
            this.lblChargeSummary = new DevExpress.XtraEditors.LabelControl();
            this.lblInvoiced = new DevExpress.XtraEditors.LabelControl();
            this.lblReconciled = new DevExpress.XtraEditors.LabelControl();
            this.lblDifference = new DevExpress.XtraEditors.LabelControl();
            this.lblNetAmountSummary = new DevExpress.XtraEditors.LabelControl();
            this.lblVatAmountSummary = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalSummary = new DevExpress.XtraEditors.LabelControl();
            this.txtInvNetAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtInvVatAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtInvTotalAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtRecNetAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtRecVatAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtRecTotalAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtDiffNetAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtDiffVatAmount = new DevExpress.XtraEditors.TextEdit();
            this.txtDiffTotalAmount = new DevExpress.XtraEditors.TextEdit();
            this.chkReconciliation = new DevExpress.XtraEditors.CheckEdit();
            this.grdReconciliation = new DevExpress.XtraGrid.GridControl();
            this.grdGridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.bandAccrual = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReference = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemReference = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colChargeCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemChargeCode = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colSupplier = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemSupplier = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colMaster = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemMaster = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colHouse = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemHouse = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colSplitReference = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemSplit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colAccrualCurrency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemAccrualCurrency = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colAccrualAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemAccrualAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colAccrualVat = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemAccrualVat = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.bandActuals = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colInclude = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemInclude = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colActualCurrency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemActualCurrency = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colActualAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemActualAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colActualVatCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemActualVatCode = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colActualGbpAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemActualGbpAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colActualVatAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemActualVatAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tlpMidSection = new System.Windows.Forms.TableLayoutPanel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.tlpReferences = new System.Windows.Forms.TableLayoutPanel();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
            this.dblReference = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bmPurchaseInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlInvoiceDetails)).BeginInit();
            this.pnlInvoiceDetails.SuspendLayout();
            this.tlpInvoiceDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExchangeRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVatAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteInvoiceDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteInvoiceDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountRef.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlChargeSummary)).BeginInit();
            this.pnlChargeSummary.SuspendLayout();
            this.tlpChargeSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvNetAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvVatAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvTotalAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecNetAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecVatAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecTotalAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiffNetAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiffVatAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiffTotalAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReconciliation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReconciliation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemChargeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSplit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAccrualCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAccrualAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAccrualVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInclude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemActualCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemActualAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemActualVatCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemActualGbpAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemActualVatAmount)).BeginInit();
            this.tlpMidSection.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.tlpReferences.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bmPurchaseInvoice
            // 
            this.bmPurchaseInvoice.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar1});
            this.bmPurchaseInvoice.DockControls.Add(this.barDockControlTop);
            this.bmPurchaseInvoice.DockControls.Add(this.barDockControlBottom);
            this.bmPurchaseInvoice.DockControls.Add(this.barDockControlLeft);
            this.bmPurchaseInvoice.DockControls.Add(this.barDockControlRight);
            this.bmPurchaseInvoice.DockControls.Add(this.standaloneTopBarDockControl);
            this.bmPurchaseInvoice.DockControls.Add(this.standaloneGridBarDockControl);
            this.bmPurchaseInvoice.Form = this;
            this.bmPurchaseInvoice.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnDelete,
            this.bsiGridCaption});
            this.bmPurchaseInvoice.MaxItemId = 3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.StandaloneBarDockControl = this.standaloneTopBarDockControl;
            this.bar2.Text = "Main menu";
            // 
            // btnSave
            // 
            this.btnSave.Caption = "&Save && Close";
            this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.JobCosting.Properties.Resources.disk;
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            this.btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.JobCosting.Properties.Resources.bullet_cross;
            this.btnDelete.Id = 1;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // standaloneTopBarDockControl
            // 
            this.standaloneTopBarDockControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneTopBarDockControl.CausesValidation = false;
            this.standaloneTopBarDockControl.Location = new System.Drawing.Point(0, 0);
            this.standaloneTopBarDockControl.Name = "standaloneTopBarDockControl";
            this.standaloneTopBarDockControl.Size = new System.Drawing.Size(1124, 23);
            this.standaloneTopBarDockControl.Text = "standaloneBarDockControl1";
            // 
            // bar1
            // 
            this.bar1.BarName = "GridToolbar";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiGridCaption)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneGridBarDockControl;
            this.bar1.Text = "GridToolbar";
            // 
            // bsiGridCaption
            // 
            this.bsiGridCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.bsiGridCaption.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.bsiGridCaption.Appearance.Options.UseFont = true;
            this.bsiGridCaption.Appearance.Options.UseForeColor = true;
            this.bsiGridCaption.Caption = "Reconciliation";
            this.bsiGridCaption.Id = 2;
            this.bsiGridCaption.Name = "bsiGridCaption";
            this.bsiGridCaption.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // standaloneGridBarDockControl
            // 
            this.standaloneGridBarDockControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneGridBarDockControl.CausesValidation = false;
            this.standaloneGridBarDockControl.Location = new System.Drawing.Point(8, 331);
            this.standaloneGridBarDockControl.Name = "standaloneGridBarDockControl";
            this.standaloneGridBarDockControl.Size = new System.Drawing.Size(1108, 23);
            this.standaloneGridBarDockControl.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1124, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 605);
            this.barDockControlBottom.Size = new System.Drawing.Size(1124, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 605);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1124, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 605);
            // 
            // pnlInvoiceDetails
            // 
            this.pnlInvoiceDetails.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pnlInvoiceDetails.Controls.Add(this.tlpInvoiceDetails);
            this.pnlInvoiceDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInvoiceDetails.Location = new System.Drawing.Point(3, 3);
            this.pnlInvoiceDetails.Name = "pnlInvoiceDetails";
            this.pnlInvoiceDetails.Size = new System.Drawing.Size(535, 191);
            this.pnlInvoiceDetails.TabIndex = 0;
            // 
            // tlpInvoiceDetails
            // 
            this.tlpInvoiceDetails.ColumnCount = 5;
            this.tlpInvoiceDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpInvoiceDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpInvoiceDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpInvoiceDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpInvoiceDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpInvoiceDetails.Controls.Add(this.lblInvoiceDetails, 0, 0);
            this.tlpInvoiceDetails.Controls.Add(this.lblSupplier, 0, 1);
            this.tlpInvoiceDetails.Controls.Add(this.lblInvoiceNumber, 0, 2);
            this.tlpInvoiceDetails.Controls.Add(this.lblInvoiceDate, 0, 3);
            this.tlpInvoiceDetails.Controls.Add(this.lblCurrency, 0, 4);
            this.tlpInvoiceDetails.Controls.Add(this.lblNetAmount, 0, 5);
            this.tlpInvoiceDetails.Controls.Add(this.lblVat, 0, 6);
            this.tlpInvoiceDetails.Controls.Add(this.lblAccountCode, 3, 3);
            this.tlpInvoiceDetails.Controls.Add(this.lblExchangeRate, 3, 4);
            this.tlpInvoiceDetails.Controls.Add(this.txtSupplier, 1, 1);
            this.tlpInvoiceDetails.Controls.Add(this.txtInvoiceNumber, 1, 2);
            this.tlpInvoiceDetails.Controls.Add(this.txtCurrency, 1, 4);
            this.tlpInvoiceDetails.Controls.Add(this.txtExchangeRate, 4, 4);
            this.tlpInvoiceDetails.Controls.Add(this.txtAccountCode, 4, 3);
            this.tlpInvoiceDetails.Controls.Add(this.txtNetAmount, 1, 5);
            this.tlpInvoiceDetails.Controls.Add(this.txtVatAmount, 1, 6);
            this.tlpInvoiceDetails.Controls.Add(this.dteInvoiceDate, 1, 3);
            this.tlpInvoiceDetails.Controls.Add(this.txtAccountRef, 4, 5);
            this.tlpInvoiceDetails.Controls.Add(this.lblAccountRef, 3, 5);
            this.tlpInvoiceDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInvoiceDetails.Location = new System.Drawing.Point(2, 2);
            this.tlpInvoiceDetails.Name = "tlpInvoiceDetails";
            this.tlpInvoiceDetails.RowCount = 7;
            this.tlpInvoiceDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpInvoiceDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpInvoiceDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpInvoiceDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpInvoiceDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpInvoiceDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpInvoiceDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpInvoiceDetails.Size = new System.Drawing.Size(531, 187);
            this.tlpInvoiceDetails.TabIndex = 0;
            // 
            // lblInvoiceDetails
            // 
            this.lblInvoiceDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInvoiceDetails.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblInvoiceDetails.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblInvoiceDetails.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpInvoiceDetails.SetColumnSpan(this.lblInvoiceDetails, 5);
            this.lblInvoiceDetails.Location = new System.Drawing.Point(3, 4);
            this.lblInvoiceDetails.Name = "lblInvoiceDetails";
            this.lblInvoiceDetails.Size = new System.Drawing.Size(525, 19);
            this.lblInvoiceDetails.TabIndex = 0;
            this.lblInvoiceDetails.Text = "Invoice Details";
            // 
            // lblSupplier
            // 
            this.lblSupplier.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSupplier.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblSupplier.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblSupplier.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSupplier.Location = new System.Drawing.Point(55, 34);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(42, 13);
            this.lblSupplier.TabIndex = 1;
            this.lblSupplier.Text = "Supplier:";
            this.lblSupplier.Click += new System.EventHandler(this.OnSupplierLabelClick);
            // 
            // lblInvoiceNumber
            // 
            this.lblInvoiceNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInvoiceNumber.Location = new System.Drawing.Point(18, 61);
            this.lblInvoiceNumber.Name = "lblInvoiceNumber";
            this.lblInvoiceNumber.Size = new System.Drawing.Size(79, 13);
            this.lblInvoiceNumber.TabIndex = 3;
            this.lblInvoiceNumber.Text = "Invoice Number:";
            // 
            // lblInvoiceDate
            // 
            this.lblInvoiceDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInvoiceDate.Location = new System.Drawing.Point(32, 88);
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            this.lblInvoiceDate.Size = new System.Drawing.Size(65, 13);
            this.lblInvoiceDate.TabIndex = 5;
            this.lblInvoiceDate.Text = "Invoice Date:";
            // 
            // lblCurrency
            // 
            this.lblCurrency.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCurrency.Location = new System.Drawing.Point(49, 115);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(48, 13);
            this.lblCurrency.TabIndex = 9;
            this.lblCurrency.Text = "Currency:";
            // 
            // lblNetAmount
            // 
            this.lblNetAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNetAmount.Location = new System.Drawing.Point(36, 142);
            this.lblNetAmount.Name = "lblNetAmount";
            this.lblNetAmount.Size = new System.Drawing.Size(61, 13);
            this.lblNetAmount.TabIndex = 13;
            this.lblNetAmount.Text = "Net Amount:";
            // 
            // lblVat
            // 
            this.lblVat.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVat.Location = new System.Drawing.Point(74, 169);
            this.lblVat.Name = "lblVat";
            this.lblVat.Size = new System.Drawing.Size(23, 13);
            this.lblVat.TabIndex = 17;
            this.lblVat.Text = "VAT:";
            // 
            // lblAccountCode
            // 
            this.lblAccountCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAccountCode.Location = new System.Drawing.Point(311, 88);
            this.lblAccountCode.Name = "lblAccountCode";
            this.lblAccountCode.Size = new System.Drawing.Size(71, 13);
            this.lblAccountCode.TabIndex = 7;
            this.lblAccountCode.Text = "Account Code:";
            // 
            // lblExchangeRate
            // 
            this.lblExchangeRate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblExchangeRate.Location = new System.Drawing.Point(329, 115);
            this.lblExchangeRate.Name = "lblExchangeRate";
            this.lblExchangeRate.Size = new System.Drawing.Size(53, 13);
            this.lblExchangeRate.TabIndex = 11;
            this.lblExchangeRate.Text = "Exch Rate:";
            // 
            // txtSupplier
            // 
            this.txtSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpInvoiceDetails.SetColumnSpan(this.txtSupplier, 4);
            this.txtSupplier.Location = new System.Drawing.Point(103, 30);
            this.txtSupplier.MenuManager = this.bmPurchaseInvoice;
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.Properties.ReadOnly = true;
            this.txtSupplier.Size = new System.Drawing.Size(425, 20);
            this.txtSupplier.TabIndex = 2;
            this.txtSupplier.TabStop = false;
            // 
            // txtInvoiceNumber
            // 
            this.txtInvoiceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpInvoiceDetails.SetColumnSpan(this.txtInvoiceNumber, 3);
            this.txtInvoiceNumber.Location = new System.Drawing.Point(103, 57);
            this.txtInvoiceNumber.MenuManager = this.bmPurchaseInvoice;
            this.txtInvoiceNumber.Name = "txtInvoiceNumber";
            this.txtInvoiceNumber.Properties.ReadOnly = true;
            this.txtInvoiceNumber.Size = new System.Drawing.Size(279, 20);
            this.txtInvoiceNumber.TabIndex = 4;
            this.txtInvoiceNumber.TabStop = false;
            // 
            // txtCurrency
            // 
            this.txtCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrency.Location = new System.Drawing.Point(103, 111);
            this.txtCurrency.MenuManager = this.bmPurchaseInvoice;
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.Properties.ReadOnly = true;
            this.txtCurrency.Size = new System.Drawing.Size(54, 20);
            this.txtCurrency.TabIndex = 10;
            this.txtCurrency.TabStop = false;
            // 
            // txtExchangeRate
            // 
            this.txtExchangeRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExchangeRate.Location = new System.Drawing.Point(388, 111);
            this.txtExchangeRate.MenuManager = this.bmPurchaseInvoice;
            this.txtExchangeRate.Name = "txtExchangeRate";
            this.txtExchangeRate.Properties.DisplayFormat.FormatString = "F4";
            this.txtExchangeRate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtExchangeRate.Properties.Mask.EditMask = "[0-9]{1,8}?\\.\\d{1,4}?";
            this.txtExchangeRate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtExchangeRate.Properties.Mask.ShowPlaceHolders = false;
            this.txtExchangeRate.Size = new System.Drawing.Size(140, 20);
            this.txtExchangeRate.TabIndex = 12;
            // 
            // txtAccountCode
            // 
            this.txtAccountCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAccountCode.Location = new System.Drawing.Point(388, 84);
            this.txtAccountCode.MenuManager = this.bmPurchaseInvoice;
            this.txtAccountCode.Name = "txtAccountCode";
            this.txtAccountCode.Properties.MaxLength = 10;
            this.txtAccountCode.Size = new System.Drawing.Size(140, 20);
            this.txtAccountCode.TabIndex = 8;
            // 
            // txtNetAmount
            // 
            this.txtNetAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpInvoiceDetails.SetColumnSpan(this.txtNetAmount, 2);
            this.txtNetAmount.Location = new System.Drawing.Point(103, 138);
            this.txtNetAmount.MenuManager = this.bmPurchaseInvoice;
            this.txtNetAmount.Name = "txtNetAmount";
            this.txtNetAmount.Properties.DisplayFormat.FormatString = "F2";
            this.txtNetAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNetAmount.Properties.Mask.EditMask = "-?[0-9]{1,8}?\\.\\d{1,2}?";
            this.txtNetAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetAmount.Properties.Mask.ShowPlaceHolders = false;
            this.txtNetAmount.Size = new System.Drawing.Size(199, 20);
            this.txtNetAmount.TabIndex = 14;
            // 
            // txtVatAmount
            // 
            this.txtVatAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpInvoiceDetails.SetColumnSpan(this.txtVatAmount, 2);
            this.txtVatAmount.Location = new System.Drawing.Point(103, 165);
            this.txtVatAmount.MenuManager = this.bmPurchaseInvoice;
            this.txtVatAmount.Name = "txtVatAmount";
            this.txtVatAmount.Properties.DisplayFormat.FormatString = "F2";
            this.txtVatAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtVatAmount.Properties.Mask.EditMask = "-?[0-9]{1,8}?\\.\\d{1,2}?";
            this.txtVatAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVatAmount.Properties.Mask.ShowPlaceHolders = false;
            this.txtVatAmount.Size = new System.Drawing.Size(199, 20);
            this.txtVatAmount.TabIndex = 18;
            // 
            // dteInvoiceDate
            // 
            this.dteInvoiceDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpInvoiceDetails.SetColumnSpan(this.dteInvoiceDate, 2);
            this.dteInvoiceDate.EditValue = null;
            this.dteInvoiceDate.Location = new System.Drawing.Point(103, 84);
            this.dteInvoiceDate.MenuManager = this.bmPurchaseInvoice;
            this.dteInvoiceDate.Name = "dteInvoiceDate";
            this.dteInvoiceDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteInvoiceDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteInvoiceDate.Size = new System.Drawing.Size(199, 20);
            this.dteInvoiceDate.TabIndex = 6;
            // 
            // txtAccountRef
            // 
            this.txtAccountRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAccountRef.Location = new System.Drawing.Point(388, 138);
            this.txtAccountRef.MenuManager = this.bmPurchaseInvoice;
            this.txtAccountRef.Name = "txtAccountRef";
            this.txtAccountRef.Properties.MaxLength = 20;
            this.txtAccountRef.Size = new System.Drawing.Size(140, 20);
            this.txtAccountRef.TabIndex = 16;
            // 
            // lblAccountRef
            // 
            this.lblAccountRef.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAccountRef.Location = new System.Drawing.Point(319, 142);
            this.lblAccountRef.Name = "lblAccountRef";
            this.lblAccountRef.Size = new System.Drawing.Size(63, 13);
            this.lblAccountRef.TabIndex = 15;
            this.lblAccountRef.Text = "Account Ref:";
            // 
            // pnlChargeSummary
            // 
            this.pnlChargeSummary.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pnlChargeSummary.Controls.Add(this.tlpChargeSummary);
            this.pnlChargeSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChargeSummary.Location = new System.Drawing.Point(569, 3);
            this.pnlChargeSummary.Name = "pnlChargeSummary";
            this.pnlChargeSummary.Size = new System.Drawing.Size(536, 191);
            this.pnlChargeSummary.TabIndex = 12;
            // 
            // tlpChargeSummary
            // 
            this.tlpChargeSummary.ColumnCount = 4;
            this.tlpChargeSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpChargeSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpChargeSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpChargeSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpChargeSummary.Controls.Add(this.lblChargeSummary, 0, 0);
            this.tlpChargeSummary.Controls.Add(this.lblInvoiced, 1, 1);
            this.tlpChargeSummary.Controls.Add(this.lblReconciled, 2, 1);
            this.tlpChargeSummary.Controls.Add(this.lblDifference, 3, 1);
            this.tlpChargeSummary.Controls.Add(this.lblNetAmountSummary, 0, 2);
            this.tlpChargeSummary.Controls.Add(this.lblVatAmountSummary, 0, 3);
            this.tlpChargeSummary.Controls.Add(this.lblTotalSummary, 0, 4);
            this.tlpChargeSummary.Controls.Add(this.txtInvNetAmount, 1, 2);
            this.tlpChargeSummary.Controls.Add(this.txtInvVatAmount, 1, 3);
            this.tlpChargeSummary.Controls.Add(this.txtInvTotalAmount, 1, 4);
            this.tlpChargeSummary.Controls.Add(this.txtRecNetAmount, 2, 2);
            this.tlpChargeSummary.Controls.Add(this.txtRecVatAmount, 2, 3);
            this.tlpChargeSummary.Controls.Add(this.txtRecTotalAmount, 2, 4);
            this.tlpChargeSummary.Controls.Add(this.txtDiffNetAmount, 3, 2);
            this.tlpChargeSummary.Controls.Add(this.txtDiffVatAmount, 3, 3);
            this.tlpChargeSummary.Controls.Add(this.txtDiffTotalAmount, 3, 4);
            this.tlpChargeSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpChargeSummary.Location = new System.Drawing.Point(2, 2);
            this.tlpChargeSummary.Name = "tlpChargeSummary";
            this.tlpChargeSummary.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.tlpChargeSummary.RowCount = 6;
            this.tlpChargeSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpChargeSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpChargeSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpChargeSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpChargeSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpChargeSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpChargeSummary.Size = new System.Drawing.Size(532, 187);
            this.tlpChargeSummary.TabIndex = 0;
            // 
            // lblChargeSummary
            // 
            this.lblChargeSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChargeSummary.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblChargeSummary.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblChargeSummary.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpChargeSummary.SetColumnSpan(this.lblChargeSummary, 4);
            this.lblChargeSummary.Location = new System.Drawing.Point(3, 4);
            this.lblChargeSummary.Name = "lblChargeSummary";
            this.lblChargeSummary.Size = new System.Drawing.Size(518, 19);
            this.lblChargeSummary.TabIndex = 0;
            this.lblChargeSummary.Text = "Charge Summary";
            // 
            // lblInvoiced
            // 
            this.lblInvoiced.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblInvoiced.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblInvoiced.Location = new System.Drawing.Point(133, 38);
            this.lblInvoiced.Name = "lblInvoiced";
            this.lblInvoiced.Size = new System.Drawing.Size(41, 13);
            this.lblInvoiced.TabIndex = 1;
            this.lblInvoiced.Text = "Invoiced";
            // 
            // lblReconciled
            // 
            this.lblReconciled.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblReconciled.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblReconciled.Location = new System.Drawing.Point(276, 38);
            this.lblReconciled.Name = "lblReconciled";
            this.lblReconciled.Size = new System.Drawing.Size(51, 13);
            this.lblReconciled.TabIndex = 2;
            this.lblReconciled.Text = "Reconciled";
            // 
            // lblDifference
            // 
            this.lblDifference.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblDifference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblDifference.Location = new System.Drawing.Point(425, 38);
            this.lblDifference.Name = "lblDifference";
            this.lblDifference.Size = new System.Drawing.Size(50, 13);
            this.lblDifference.TabIndex = 3;
            this.lblDifference.Text = "Difference";
            // 
            // lblNetAmountSummary
            // 
            this.lblNetAmountSummary.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNetAmountSummary.Location = new System.Drawing.Point(16, 61);
            this.lblNetAmountSummary.Name = "lblNetAmountSummary";
            this.lblNetAmountSummary.Size = new System.Drawing.Size(61, 13);
            this.lblNetAmountSummary.TabIndex = 4;
            this.lblNetAmountSummary.Text = "Net Amount:";
            // 
            // lblVatAmountSummary
            // 
            this.lblVatAmountSummary.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVatAmountSummary.Location = new System.Drawing.Point(54, 88);
            this.lblVatAmountSummary.Name = "lblVatAmountSummary";
            this.lblVatAmountSummary.Size = new System.Drawing.Size(23, 13);
            this.lblVatAmountSummary.TabIndex = 8;
            this.lblVatAmountSummary.Text = "VAT:";
            // 
            // lblTotalSummary
            // 
            this.lblTotalSummary.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTotalSummary.Location = new System.Drawing.Point(49, 115);
            this.lblTotalSummary.Name = "lblTotalSummary";
            this.lblTotalSummary.Size = new System.Drawing.Size(28, 13);
            this.lblTotalSummary.TabIndex = 12;
            this.lblTotalSummary.Text = "Total:";
            // 
            // txtInvNetAmount
            // 
            this.txtInvNetAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInvNetAmount.Location = new System.Drawing.Point(83, 57);
            this.txtInvNetAmount.MenuManager = this.bmPurchaseInvoice;
            this.txtInvNetAmount.Name = "txtInvNetAmount";
            this.txtInvNetAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtInvNetAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInvNetAmount.Properties.DisplayFormat.FormatString = "F2";
            this.txtInvNetAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtInvNetAmount.Properties.ReadOnly = true;
            this.txtInvNetAmount.Size = new System.Drawing.Size(142, 20);
            this.txtInvNetAmount.TabIndex = 5;
            this.txtInvNetAmount.TabStop = false;
            // 
            // txtInvVatAmount
            // 
            this.txtInvVatAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInvVatAmount.Location = new System.Drawing.Point(83, 84);
            this.txtInvVatAmount.MenuManager = this.bmPurchaseInvoice;
            this.txtInvVatAmount.Name = "txtInvVatAmount";
            this.txtInvVatAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtInvVatAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInvVatAmount.Properties.DisplayFormat.FormatString = "F2";
            this.txtInvVatAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtInvVatAmount.Properties.ReadOnly = true;
            this.txtInvVatAmount.Size = new System.Drawing.Size(142, 20);
            this.txtInvVatAmount.TabIndex = 9;
            this.txtInvVatAmount.TabStop = false;
            // 
            // txtInvTotalAmount
            // 
            this.txtInvTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInvTotalAmount.Location = new System.Drawing.Point(83, 111);
            this.txtInvTotalAmount.MenuManager = this.bmPurchaseInvoice;
            this.txtInvTotalAmount.Name = "txtInvTotalAmount";
            this.txtInvTotalAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtInvTotalAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInvTotalAmount.Properties.DisplayFormat.FormatString = "F2";
            this.txtInvTotalAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtInvTotalAmount.Properties.ReadOnly = true;
            this.txtInvTotalAmount.Size = new System.Drawing.Size(142, 20);
            this.txtInvTotalAmount.TabIndex = 13;
            this.txtInvTotalAmount.TabStop = false;
            // 
            // txtRecNetAmount
            // 
            this.txtRecNetAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecNetAmount.Location = new System.Drawing.Point(231, 57);
            this.txtRecNetAmount.MenuManager = this.bmPurchaseInvoice;
            this.txtRecNetAmount.Name = "txtRecNetAmount";
            this.txtRecNetAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtRecNetAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRecNetAmount.Properties.DisplayFormat.FormatString = "F2";
            this.txtRecNetAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtRecNetAmount.Properties.ReadOnly = true;
            this.txtRecNetAmount.Size = new System.Drawing.Size(142, 20);
            this.txtRecNetAmount.TabIndex = 6;
            this.txtRecNetAmount.TabStop = false;
            // 
            // txtRecVatAmount
            // 
            this.txtRecVatAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecVatAmount.Location = new System.Drawing.Point(231, 84);
            this.txtRecVatAmount.MenuManager = this.bmPurchaseInvoice;
            this.txtRecVatAmount.Name = "txtRecVatAmount";
            this.txtRecVatAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtRecVatAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRecVatAmount.Properties.DisplayFormat.FormatString = "F2";
            this.txtRecVatAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtRecVatAmount.Properties.ReadOnly = true;
            this.txtRecVatAmount.Size = new System.Drawing.Size(142, 20);
            this.txtRecVatAmount.TabIndex = 10;
            this.txtRecVatAmount.TabStop = false;
            // 
            // txtRecTotalAmount
            // 
            this.txtRecTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecTotalAmount.Location = new System.Drawing.Point(231, 111);
            this.txtRecTotalAmount.MenuManager = this.bmPurchaseInvoice;
            this.txtRecTotalAmount.Name = "txtRecTotalAmount";
            this.txtRecTotalAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtRecTotalAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRecTotalAmount.Properties.DisplayFormat.FormatString = "F2";
            this.txtRecTotalAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtRecTotalAmount.Properties.ReadOnly = true;
            this.txtRecTotalAmount.Size = new System.Drawing.Size(142, 20);
            this.txtRecTotalAmount.TabIndex = 14;
            this.txtRecTotalAmount.TabStop = false;
            // 
            // txtDiffNetAmount
            // 
            this.txtDiffNetAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiffNetAmount.Location = new System.Drawing.Point(379, 57);
            this.txtDiffNetAmount.MenuManager = this.bmPurchaseInvoice;
            this.txtDiffNetAmount.Name = "txtDiffNetAmount";
            this.txtDiffNetAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDiffNetAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDiffNetAmount.Properties.DisplayFormat.FormatString = "F2";
            this.txtDiffNetAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDiffNetAmount.Properties.ReadOnly = true;
            this.txtDiffNetAmount.Size = new System.Drawing.Size(142, 20);
            this.txtDiffNetAmount.TabIndex = 7;
            this.txtDiffNetAmount.TabStop = false;
            this.txtDiffNetAmount.Paint += new System.Windows.Forms.PaintEventHandler(this.OnDifferenceTextBoxPaint);
            // 
            // txtDiffVatAmount
            // 
            this.txtDiffVatAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiffVatAmount.Location = new System.Drawing.Point(379, 84);
            this.txtDiffVatAmount.MenuManager = this.bmPurchaseInvoice;
            this.txtDiffVatAmount.Name = "txtDiffVatAmount";
            this.txtDiffVatAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDiffVatAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDiffVatAmount.Properties.DisplayFormat.FormatString = "F2";
            this.txtDiffVatAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDiffVatAmount.Properties.ReadOnly = true;
            this.txtDiffVatAmount.Size = new System.Drawing.Size(142, 20);
            this.txtDiffVatAmount.TabIndex = 11;
            this.txtDiffVatAmount.TabStop = false;
            this.txtDiffVatAmount.Paint += new System.Windows.Forms.PaintEventHandler(this.OnDifferenceTextBoxPaint);
            // 
            // txtDiffTotalAmount
            // 
            this.txtDiffTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiffTotalAmount.Location = new System.Drawing.Point(379, 111);
            this.txtDiffTotalAmount.MenuManager = this.bmPurchaseInvoice;
            this.txtDiffTotalAmount.Name = "txtDiffTotalAmount";
            this.txtDiffTotalAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDiffTotalAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDiffTotalAmount.Properties.DisplayFormat.FormatString = "F2";
            this.txtDiffTotalAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDiffTotalAmount.Properties.ReadOnly = true;
            this.txtDiffTotalAmount.Size = new System.Drawing.Size(142, 20);
            this.txtDiffTotalAmount.TabIndex = 15;
            this.txtDiffTotalAmount.TabStop = false;
            this.txtDiffTotalAmount.Paint += new System.Windows.Forms.PaintEventHandler(this.OnDifferenceTextBoxPaint);
            // 
            // chkReconciliation
            // 
            this.chkReconciliation.Location = new System.Drawing.Point(8, 305);
            this.chkReconciliation.MenuManager = this.bmPurchaseInvoice;
            this.chkReconciliation.Name = "chkReconciliation";
            this.chkReconciliation.Properties.Caption = "Reconciliation Complete:";
            this.chkReconciliation.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkReconciliation.Size = new System.Drawing.Size(147, 19);
            this.chkReconciliation.TabIndex = 1;
            // 
            // grdReconciliation
            // 
            this.grdReconciliation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdReconciliation.Location = new System.Drawing.Point(8, 354);
            this.grdReconciliation.MainView = this.grdGridView;
            this.grdReconciliation.MenuManager = this.bmPurchaseInvoice;
            this.grdReconciliation.Name = "grdReconciliation";
            this.grdReconciliation.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemReference,
            this.repositoryItemChargeCode,
            this.repositoryItemMaster,
            this.repositoryItemHouse,
            this.repositoryItemSplit,
            this.repositoryItemAccrualCurrency,
            this.repositoryItemAccrualAmount,
            this.repositoryItemAccrualVat,
            this.repositoryItemInclude,
            this.repositoryItemActualCurrency,
            this.repositoryItemActualAmount,
            this.repositoryItemActualVatCode,
            this.repositoryItemActualGbpAmount,
            this.repositoryItemActualVatAmount,
            this.repositoryItemSupplier});
            this.grdReconciliation.Size = new System.Drawing.Size(1108, 243);
            this.grdReconciliation.TabIndex = 2;
            this.grdReconciliation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdGridView});
            // 
            // grdGridView
            // 
            this.grdGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandAccrual,
            this.bandActuals});
            this.grdGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colReference,
            this.colChargeCode,
            this.colSupplier,
            this.colMaster,
            this.colHouse,
            this.colSplitReference,
            this.colAccrualCurrency,
            this.colAccrualAmount,
            this.colAccrualVat,
            this.colInclude,
            this.colActualCurrency,
            this.colActualAmount,
            this.colActualVatCode,
            this.colActualGbpAmount,
            this.colActualVatAmount});
            this.grdGridView.GridControl = this.grdReconciliation;
            this.grdGridView.Name = "grdGridView";
            this.grdGridView.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            this.grdGridView.OptionsCustomization.AllowBandMoving = false;
            this.grdGridView.OptionsCustomization.AllowBandResizing = false;
            this.grdGridView.OptionsCustomization.AllowColumnMoving = false;
            this.grdGridView.OptionsCustomization.AllowColumnResizing = false;
            this.grdGridView.OptionsCustomization.AllowGroup = false;
            this.grdGridView.OptionsCustomization.ShowBandsInCustomizationForm = false;
            this.grdGridView.OptionsMenu.EnableColumnMenu = false;
            this.grdGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.grdGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grdGridView.OptionsNavigation.UseAdvVertNavigation = false;
            this.grdGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.grdGridView.OptionsView.ColumnAutoWidth = true;
            this.grdGridView.OptionsView.ShowAutoFilterRow = true;
            this.grdGridView.OptionsView.ShowGroupPanel = false;
            this.grdGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.OnCustomDrawCell);
            this.grdGridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.OnGridShowingEditor);
            // 
            // bandAccrual
            // 
            this.bandAccrual.AppearanceHeader.Options.UseTextOptions = true;
            this.bandAccrual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandAccrual.Caption = "Accrual";
            this.bandAccrual.Columns.Add(this.colReference);
            this.bandAccrual.Columns.Add(this.colChargeCode);
            this.bandAccrual.Columns.Add(this.colSupplier);
            this.bandAccrual.Columns.Add(this.colMaster);
            this.bandAccrual.Columns.Add(this.colHouse);
            this.bandAccrual.Columns.Add(this.colSplitReference);
            this.bandAccrual.Columns.Add(this.colAccrualCurrency);
            this.bandAccrual.Columns.Add(this.colAccrualAmount);
            this.bandAccrual.Columns.Add(this.colAccrualVat);
            this.bandAccrual.Name = "bandAccrual";
            this.bandAccrual.OptionsBand.AllowMove = false;
            this.bandAccrual.OptionsBand.AllowSize = false;
            this.bandAccrual.OptionsBand.FixedWidth = true;
            this.bandAccrual.Width = 725;
            // 
            // colReference
            // 
            this.colReference.Caption = "Reference";
            this.colReference.ColumnEdit = this.repositoryItemReference;
            this.colReference.FieldName = "Reference";
            this.colReference.Name = "colReference";
            this.colReference.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colReference.OptionsColumn.AllowMove = false;
            this.colReference.OptionsColumn.AllowShowHide = false;
            this.colReference.OptionsColumn.ShowInCustomizationForm = false;
            this.colReference.Visible = true;
            this.colReference.Width = 110;
            // 
            // repositoryItemReference
            // 
            this.repositoryItemReference.AutoHeight = false;
            this.repositoryItemReference.Name = "repositoryItemReference";
            this.repositoryItemReference.ReadOnly = true;
            // 
            // colChargeCode
            // 
            this.colChargeCode.Caption = "Charge Code";
            this.colChargeCode.ColumnEdit = this.repositoryItemChargeCode;
            this.colChargeCode.FieldName = "ChargeCode";
            this.colChargeCode.Name = "colChargeCode";
            this.colChargeCode.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colChargeCode.OptionsColumn.AllowMove = false;
            this.colChargeCode.OptionsColumn.AllowShowHide = false;
            this.colChargeCode.OptionsColumn.ShowInCustomizationForm = false;
            this.colChargeCode.Visible = true;
            this.colChargeCode.Width = 100;
            // 
            // repositoryItemChargeCode
            // 
            this.repositoryItemChargeCode.AutoHeight = false;
            this.repositoryItemChargeCode.Name = "repositoryItemChargeCode";
            this.repositoryItemChargeCode.ReadOnly = true;
            // 
            // colSupplier
            // 
            this.colSupplier.Caption = "Supplier";
            this.colSupplier.ColumnEdit = this.repositoryItemSupplier;
            this.colSupplier.FieldName = "Supplier";
            this.colSupplier.Name = "colSupplier";
            this.colSupplier.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colSupplier.OptionsColumn.AllowMove = false;
            this.colSupplier.OptionsColumn.AllowShowHide = false;
            this.colSupplier.OptionsColumn.ShowInCustomizationForm = false;
            this.colSupplier.Visible = true;
            this.colSupplier.Width = 125;
            // 
            // repositoryItemSupplier
            // 
            this.repositoryItemSupplier.AutoHeight = false;
            this.repositoryItemSupplier.Name = "repositoryItemSupplier";
            this.repositoryItemSupplier.ReadOnly = true;
            // 
            // colMaster
            // 
            this.colMaster.Caption = "Master";
            this.colMaster.ColumnEdit = this.repositoryItemMaster;
            this.colMaster.FieldName = "Master";
            this.colMaster.Name = "colMaster";
            this.colMaster.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colMaster.OptionsColumn.AllowMove = false;
            this.colMaster.OptionsColumn.AllowShowHide = false;
            this.colMaster.OptionsColumn.ShowInCustomizationForm = false;
            this.colMaster.Visible = true;
            this.colMaster.Width = 76;
            // 
            // repositoryItemMaster
            // 
            this.repositoryItemMaster.AutoHeight = false;
            this.repositoryItemMaster.Name = "repositoryItemMaster";
            this.repositoryItemMaster.ReadOnly = true;
            // 
            // colHouse
            // 
            this.colHouse.Caption = "House";
            this.colHouse.ColumnEdit = this.repositoryItemHouse;
            this.colHouse.FieldName = "House";
            this.colHouse.Name = "colHouse";
            this.colHouse.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colHouse.OptionsColumn.AllowMove = false;
            this.colHouse.OptionsColumn.AllowShowHide = false;
            this.colHouse.OptionsColumn.ShowInCustomizationForm = false;
            this.colHouse.Visible = true;
            this.colHouse.Width = 65;
            // 
            // repositoryItemHouse
            // 
            this.repositoryItemHouse.AutoHeight = false;
            this.repositoryItemHouse.Name = "repositoryItemHouse";
            this.repositoryItemHouse.ReadOnly = true;
            // 
            // colSplitReference
            // 
            this.colSplitReference.Caption = "SRF";
            this.colSplitReference.ColumnEdit = this.repositoryItemSplit;
            this.colSplitReference.FieldName = "SplitReference";
            this.colSplitReference.Name = "colSplitReference";
            this.colSplitReference.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colSplitReference.OptionsColumn.AllowMove = false;
            this.colSplitReference.OptionsColumn.AllowShowHide = false;
            this.colSplitReference.OptionsColumn.ShowInCustomizationForm = false;
            this.colSplitReference.Visible = true;
            this.colSplitReference.Width = 40;
            // 
            // repositoryItemSplit
            // 
            this.repositoryItemSplit.AutoHeight = false;
            this.repositoryItemSplit.Name = "repositoryItemSplit";
            this.repositoryItemSplit.ReadOnly = true;
            // 
            // colAccrualCurrency
            // 
            this.colAccrualCurrency.Caption = "Curr";
            this.colAccrualCurrency.ColumnEdit = this.repositoryItemAccrualCurrency;
            this.colAccrualCurrency.FieldName = "AccrualCurrency";
            this.colAccrualCurrency.Name = "colAccrualCurrency";
            this.colAccrualCurrency.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAccrualCurrency.OptionsColumn.AllowMove = false;
            this.colAccrualCurrency.OptionsColumn.AllowShowHide = false;
            this.colAccrualCurrency.OptionsColumn.ShowInCustomizationForm = false;
            this.colAccrualCurrency.Visible = true;
            this.colAccrualCurrency.Width = 42;
            // 
            // repositoryItemAccrualCurrency
            // 
            this.repositoryItemAccrualCurrency.AutoHeight = false;
            this.repositoryItemAccrualCurrency.Name = "repositoryItemAccrualCurrency";
            this.repositoryItemAccrualCurrency.ReadOnly = true;
            // 
            // colAccrualAmount
            // 
            this.colAccrualAmount.Caption = "Amount";
            this.colAccrualAmount.ColumnEdit = this.repositoryItemAccrualAmount;
            this.colAccrualAmount.FieldName = "AccrualAmount";
            this.colAccrualAmount.Name = "colAccrualAmount";
            this.colAccrualAmount.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAccrualAmount.OptionsColumn.AllowMove = false;
            this.colAccrualAmount.OptionsColumn.AllowShowHide = false;
            this.colAccrualAmount.OptionsColumn.ShowInCustomizationForm = false;
            this.colAccrualAmount.Visible = true;
            this.colAccrualAmount.Width = 82;
            // 
            // repositoryItemAccrualAmount
            // 
            this.repositoryItemAccrualAmount.AutoHeight = false;
            this.repositoryItemAccrualAmount.Name = "repositoryItemAccrualAmount";
            this.repositoryItemAccrualAmount.ReadOnly = true;
            // 
            // colAccrualVat
            // 
            this.colAccrualVat.Caption = "VAT";
            this.colAccrualVat.ColumnEdit = this.repositoryItemAccrualVat;
            this.colAccrualVat.FieldName = "AccrualVatCode";
            this.colAccrualVat.Name = "colAccrualVat";
            this.colAccrualVat.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAccrualVat.OptionsColumn.AllowMove = false;
            this.colAccrualVat.OptionsColumn.AllowShowHide = false;
            this.colAccrualVat.OptionsColumn.ShowInCustomizationForm = false;
            this.colAccrualVat.Visible = true;
            this.colAccrualVat.Width = 85;
            // 
            // repositoryItemAccrualVat
            // 
            this.repositoryItemAccrualVat.AutoHeight = false;
            this.repositoryItemAccrualVat.Name = "repositoryItemAccrualVat";
            this.repositoryItemAccrualVat.ReadOnly = true;
            // 
            // bandActuals
            // 
            this.bandActuals.AppearanceHeader.Options.UseTextOptions = true;
            this.bandActuals.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandActuals.Caption = "Actual Costs";
            this.bandActuals.Columns.Add(this.colInclude);
            this.bandActuals.Columns.Add(this.colActualCurrency);
            this.bandActuals.Columns.Add(this.colActualAmount);
            this.bandActuals.Columns.Add(this.colActualVatCode);
            this.bandActuals.Columns.Add(this.colActualGbpAmount);
            this.bandActuals.Columns.Add(this.colActualVatAmount);
            this.bandActuals.Name = "bandActuals";
            this.bandActuals.OptionsBand.AllowMove = false;
            this.bandActuals.OptionsBand.AllowSize = false;
            this.bandActuals.Width = 391;
            // 
            // colInclude
            // 
            this.colInclude.Caption = "Include";
            this.colInclude.ColumnEdit = this.repositoryItemInclude;
            this.colInclude.FieldName = "Include";
            this.colInclude.Name = "colInclude";
            this.colInclude.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colInclude.OptionsColumn.AllowMove = false;
            this.colInclude.OptionsColumn.AllowShowHide = false;
            this.colInclude.OptionsColumn.AllowSize = false;
            this.colInclude.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colInclude.OptionsColumn.FixedWidth = true;
            this.colInclude.OptionsColumn.ShowInCustomizationForm = false;
            this.colInclude.OptionsFilter.AllowAutoFilter = false;
            this.colInclude.OptionsFilter.AllowFilter = false;
            this.colInclude.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.True;
            this.colInclude.OptionsFilter.FilterBySortField = DevExpress.Utils.DefaultBoolean.False;
            this.colInclude.Visible = true;
            this.colInclude.Width = 60;
            // 
            // repositoryItemInclude
            // 
            this.repositoryItemInclude.AutoHeight = false;
            this.repositoryItemInclude.Name = "repositoryItemInclude";
            this.repositoryItemInclude.EditValueChanged += new System.EventHandler(this.OnIncludeColumnEditValueChanged);
            // 
            // colActualCurrency
            // 
            this.colActualCurrency.Caption = "Curr";
            this.colActualCurrency.ColumnEdit = this.repositoryItemActualCurrency;
            this.colActualCurrency.FieldName = "ActualCurrencyCode";
            this.colActualCurrency.Name = "colActualCurrency";
            this.colActualCurrency.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colActualCurrency.OptionsColumn.AllowMove = false;
            this.colActualCurrency.OptionsColumn.AllowShowHide = false;
            this.colActualCurrency.OptionsColumn.ShowInCustomizationForm = false;
            this.colActualCurrency.Visible = true;
            this.colActualCurrency.Width = 40;
            // 
            // repositoryItemActualCurrency
            // 
            this.repositoryItemActualCurrency.AutoHeight = false;
            this.repositoryItemActualCurrency.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.repositoryItemActualCurrency.Mask.EditMask = "[A-Z]{0,3}";
            this.repositoryItemActualCurrency.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.repositoryItemActualCurrency.Mask.ShowPlaceHolders = false;
            this.repositoryItemActualCurrency.MaxLength = 3;
            this.repositoryItemActualCurrency.Name = "repositoryItemActualCurrency";
            this.repositoryItemActualCurrency.ReadOnly = true;
            // 
            // colActualAmount
            // 
            this.colActualAmount.Caption = "Amount";
            this.colActualAmount.ColumnEdit = this.repositoryItemActualAmount;
            this.colActualAmount.FieldName = "ActualAmount";
            this.colActualAmount.Name = "colActualAmount";
            this.colActualAmount.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colActualAmount.OptionsColumn.AllowMove = false;
            this.colActualAmount.OptionsColumn.AllowShowHide = false;
            this.colActualAmount.OptionsColumn.ShowInCustomizationForm = false;
            this.colActualAmount.Visible = true;
            this.colActualAmount.Width = 78;
            // 
            // repositoryItemActualAmount
            // 
            this.repositoryItemActualAmount.AutoHeight = false;
            this.repositoryItemActualAmount.DisplayFormat.FormatString = "f2";
            this.repositoryItemActualAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemActualAmount.Mask.EditMask = "f2";
            this.repositoryItemActualAmount.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemActualAmount.Name = "repositoryItemActualAmount";
            this.repositoryItemActualAmount.Validating += new System.ComponentModel.CancelEventHandler(this.OnActualAmountValidating);
            // 
            // colActualVatCode
            // 
            this.colActualVatCode.Caption = "VAT";
            this.colActualVatCode.ColumnEdit = this.repositoryItemActualVatCode;
            this.colActualVatCode.FieldName = "ActualVatCode";
            this.colActualVatCode.Name = "colActualVatCode";
            this.colActualVatCode.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colActualVatCode.OptionsColumn.AllowMove = false;
            this.colActualVatCode.OptionsColumn.AllowShowHide = false;
            this.colActualVatCode.OptionsColumn.ShowInCustomizationForm = false;
            this.colActualVatCode.Visible = true;
            this.colActualVatCode.Width = 60;
            // 
            // repositoryItemActualVatCode
            // 
            this.repositoryItemActualVatCode.AutoHeight = false;
            this.repositoryItemActualVatCode.Mask.EditMask = "[A-Z0-9]{1,10}";
            this.repositoryItemActualVatCode.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.repositoryItemActualVatCode.Mask.ShowPlaceHolders = false;
            this.repositoryItemActualVatCode.Name = "repositoryItemActualVatCode";
            this.repositoryItemActualVatCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnActualVatCodeKeyPress);
            // 
            // colActualGbpAmount
            // 
            this.colActualGbpAmount.Caption = "GBP Actual";
            this.colActualGbpAmount.ColumnEdit = this.repositoryItemActualGbpAmount;
            this.colActualGbpAmount.FieldName = "ActualGbpAmount";
            this.colActualGbpAmount.Name = "colActualGbpAmount";
            this.colActualGbpAmount.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colActualGbpAmount.OptionsColumn.AllowMove = false;
            this.colActualGbpAmount.OptionsColumn.AllowShowHide = false;
            this.colActualGbpAmount.OptionsColumn.ShowInCustomizationForm = false;
            this.colActualGbpAmount.Visible = true;
            this.colActualGbpAmount.Width = 78;
            // 
            // repositoryItemActualGbpAmount
            // 
            this.repositoryItemActualGbpAmount.AutoHeight = false;
            this.repositoryItemActualGbpAmount.DisplayFormat.FormatString = "f2";
            this.repositoryItemActualGbpAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemActualGbpAmount.Mask.EditMask = "f2";
            this.repositoryItemActualGbpAmount.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemActualGbpAmount.Name = "repositoryItemActualGbpAmount";
            // 
            // colActualVatAmount
            // 
            this.colActualVatAmount.Caption = "VAT Amount";
            this.colActualVatAmount.ColumnEdit = this.repositoryItemActualVatAmount;
            this.colActualVatAmount.FieldName = "ActualVatAmount";
            this.colActualVatAmount.Name = "colActualVatAmount";
            this.colActualVatAmount.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colActualVatAmount.OptionsColumn.AllowMove = false;
            this.colActualVatAmount.OptionsColumn.AllowShowHide = false;
            this.colActualVatAmount.OptionsColumn.ShowInCustomizationForm = false;
            this.colActualVatAmount.Visible = true;
            // 
            // repositoryItemActualVatAmount
            // 
            this.repositoryItemActualVatAmount.AutoHeight = false;
            this.repositoryItemActualVatAmount.DisplayFormat.FormatString = "f2";
            this.repositoryItemActualVatAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemActualVatAmount.Mask.EditMask = "f2";
            this.repositoryItemActualVatAmount.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemActualVatAmount.Name = "repositoryItemActualVatAmount";
            this.repositoryItemActualVatAmount.ReadOnly = true;
            // 
            // tlpMidSection
            // 
            this.tlpMidSection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMidSection.BackColor = System.Drawing.Color.Transparent;
            this.tlpMidSection.ColumnCount = 3;
            this.tlpMidSection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMidSection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMidSection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMidSection.Controls.Add(this.pnlInvoiceDetails, 0, 0);
            this.tlpMidSection.Controls.Add(this.pnlChargeSummary, 2, 0);
            this.tlpMidSection.Location = new System.Drawing.Point(8, 95);
            this.tlpMidSection.Name = "tlpMidSection";
            this.tlpMidSection.RowCount = 1;
            this.tlpMidSection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMidSection.Size = new System.Drawing.Size(1108, 197);
            this.tlpMidSection.TabIndex = 0;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.tlpReferences);
            this.pnlHeader.Location = new System.Drawing.Point(8, 31);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1108, 50);
            this.pnlHeader.TabIndex = 28;
            // 
            // tlpReferences
            // 
            this.tlpReferences.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpReferences.ColumnCount = 4;
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReferences.Controls.Add(this.lblReference, 0, 0);
            this.tlpReferences.Controls.Add(this.dblReference, 1, 0);
            this.tlpReferences.Controls.Add(this.dblStatus, 3, 0);
            this.tlpReferences.Location = new System.Drawing.Point(3, 7);
            this.tlpReferences.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tlpReferences.Name = "tlpReferences";
            this.tlpReferences.RowCount = 1;
            this.tlpReferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReferences.Size = new System.Drawing.Size(1097, 34);
            this.tlpReferences.TabIndex = 0;
            // 
            // lblReference
            // 
            this.lblReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReference.Location = new System.Drawing.Point(15, 10);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(54, 13);
            this.lblReference.TabIndex = 0;
            this.lblReference.Text = "Reference:";
            // 
            // dblReference
            // 
            this.dblReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblReference.EditValue = "Internal Ref";
            this.dblReference.Location = new System.Drawing.Point(72, 2);
            this.dblReference.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.dblReference.MenuManager = this.bmPurchaseInvoice;
            this.dblReference.Name = "dblReference";
            this.dblReference.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.dblReference.Properties.Appearance.Options.UseBackColor = true;
            this.dblReference.Properties.Appearance.Options.UseFont = true;
            this.dblReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblReference.Properties.ReadOnly = true;
            this.dblReference.Size = new System.Drawing.Size(277, 24);
            this.dblReference.TabIndex = 1;
            this.dblReference.TabStop = false;
            // 
            // dblStatus
            // 
            this.dblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dblStatus.EditValue = "Created";
            this.dblStatus.Location = new System.Drawing.Point(449, 0);
            this.dblStatus.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.dblStatus.Name = "dblStatus";
            this.dblStatus.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblStatus.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.dblStatus.Properties.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.dblStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblStatus.Properties.Appearance.Options.UseFont = true;
            this.dblStatus.Properties.Appearance.Options.UseForeColor = true;
            this.dblStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.dblStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblStatus.Properties.ReadOnly = true;
            this.dblStatus.Size = new System.Drawing.Size(645, 33);
            this.dblStatus.TabIndex = 2;
            this.dblStatus.TabStop = false;
            // 
            // PurchaseInvoiceEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.standaloneGridBarDockControl);
            this.Controls.Add(this.tlpMidSection);
            this.Controls.Add(this.grdReconciliation);
            this.Controls.Add(this.chkReconciliation);
            this.Controls.Add(this.standaloneTopBarDockControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "PurchaseInvoiceEditorView";
            this.Size = new System.Drawing.Size(1124, 605);
            ((System.ComponentModel.ISupportInitialize)(this.bmPurchaseInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlInvoiceDetails)).EndInit();
            this.pnlInvoiceDetails.ResumeLayout(false);
            this.tlpInvoiceDetails.ResumeLayout(false);
            this.tlpInvoiceDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExchangeRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVatAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteInvoiceDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteInvoiceDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountRef.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlChargeSummary)).EndInit();
            this.pnlChargeSummary.ResumeLayout(false);
            this.tlpChargeSummary.ResumeLayout(false);
            this.tlpChargeSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvNetAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvVatAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvTotalAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecNetAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecVatAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecTotalAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiffNetAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiffVatAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiffTotalAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReconciliation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReconciliation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemChargeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSplit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAccrualCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAccrualAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAccrualVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInclude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemActualCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemActualAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemActualVatCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemActualGbpAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemActualVatAmount)).EndInit();
            this.tlpMidSection.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.tlpReferences.ResumeLayout(false);
            this.tlpReferences.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraBars.BarManager bmPurchaseInvoice;
		private DevExpress.XtraBars.Bar bar2;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem btnSave;
		private DevExpress.XtraBars.BarButtonItem btnDelete;
		private DevExpress.XtraBars.StandaloneBarDockControl standaloneTopBarDockControl;
		private DevExpress.XtraEditors.PanelControl pnlInvoiceDetails;
		private System.Windows.Forms.TableLayoutPanel tlpInvoiceDetails;
		private DevExpress.XtraEditors.LabelControl lblInvoiceDetails;
		private DevExpress.XtraEditors.LabelControl lblSupplier;
		private DevExpress.XtraEditors.LabelControl lblInvoiceNumber;
		private DevExpress.XtraEditors.LabelControl lblInvoiceDate;
		private DevExpress.XtraEditors.LabelControl lblCurrency;
		private DevExpress.XtraEditors.LabelControl lblNetAmount;
		private DevExpress.XtraEditors.LabelControl lblVat;
		private DevExpress.XtraEditors.LabelControl lblAccountCode;
		private DevExpress.XtraEditors.LabelControl lblExchangeRate;
		private DevExpress.XtraEditors.TextEdit txtSupplier;
		private DevExpress.XtraEditors.TextEdit txtInvoiceNumber;
		private DevExpress.XtraEditors.TextEdit txtCurrency;
		private DevExpress.XtraEditors.TextEdit txtExchangeRate;
		private DevExpress.XtraEditors.TextEdit txtAccountCode;
		private DevExpress.XtraEditors.TextEdit txtNetAmount;
		private DevExpress.XtraEditors.TextEdit txtVatAmount;
		private DevExpress.XtraEditors.DateEdit dteInvoiceDate;
        private DevExpress.XtraGrid.GridControl grdReconciliation;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView grdGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReference;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChargeCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMaster;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHouse;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSplitReference;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAccrualCurrency;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAccrualAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAccrualVat;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInclude;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colActualCurrency;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colActualAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colActualVatCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colActualGbpAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colActualVatAmount;
        private DevExpress.XtraEditors.CheckEdit chkReconciliation;
		private DevExpress.XtraEditors.PanelControl pnlChargeSummary;
		private System.Windows.Forms.TableLayoutPanel tlpChargeSummary;
		private DevExpress.XtraEditors.LabelControl lblChargeSummary;
		private DevExpress.XtraEditors.LabelControl lblInvoiced;
		private DevExpress.XtraEditors.LabelControl lblReconciled;
		private DevExpress.XtraEditors.LabelControl lblDifference;
		private DevExpress.XtraEditors.LabelControl lblNetAmountSummary;
		private DevExpress.XtraEditors.LabelControl lblVatAmountSummary;
		private DevExpress.XtraEditors.LabelControl lblTotalSummary;
		private DevExpress.XtraEditors.TextEdit txtInvNetAmount;
		private DevExpress.XtraEditors.TextEdit txtInvVatAmount;
		private DevExpress.XtraEditors.TextEdit txtInvTotalAmount;
		private DevExpress.XtraEditors.TextEdit txtRecNetAmount;
		private DevExpress.XtraEditors.TextEdit txtRecVatAmount;
		private DevExpress.XtraEditors.TextEdit txtRecTotalAmount;
		private DevExpress.XtraEditors.TextEdit txtDiffNetAmount;
		private DevExpress.XtraEditors.TextEdit txtDiffVatAmount;
		private DevExpress.XtraEditors.TextEdit txtDiffTotalAmount;
		private DevExpress.XtraBars.Bar bar1;
		private System.Windows.Forms.TableLayoutPanel tlpMidSection;
		private DevExpress.XtraBars.BarStaticItem bsiGridCaption;
		private DevExpress.XtraBars.StandaloneBarDockControl standaloneGridBarDockControl;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemReference;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemChargeCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemMaster;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemHouse;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemSplit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemAccrualCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemAccrualAmount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemAccrualVat;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemInclude;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemActualCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemActualAmount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemActualVatCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemActualGbpAmount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemActualVatAmount;
		private System.Windows.Forms.Panel pnlHeader;
		private System.Windows.Forms.TableLayoutPanel tlpReferences;
		private DevExpress.XtraEditors.LabelControl lblReference;
		private DataBoundLabel dblReference;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandAccrual;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSupplier;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemSupplier;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandActuals;
		private DataBoundLabel dblStatus;
		private DevExpress.XtraEditors.TextEdit txtAccountRef;
		private DevExpress.XtraEditors.LabelControl lblAccountRef;
	}
}
