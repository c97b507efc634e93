namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
	partial class StockRecordEditorHostView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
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
			this.components = new System.ComponentModel.Container();
			FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.None);
			FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.None);
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barMain = new DevExpress.XtraBars.Bar();
			this.btnSave = new DevExpress.XtraBars.BarButtonItem();
			this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
			this.btnImportWorksheet = new DevExpress.XtraBars.BarButtonItem();
			this.btnOpenJob = new DevExpress.XtraBars.BarButtonItem();
			this.btnStockAuditReport = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.tbcDetails = new DevExpress.XtraTab.XtraTabControl();
			this.tbpStockDetails = new DevExpress.XtraTab.XtraTabPage();
			this.tbpCombined = new DevExpress.XtraTab.XtraTabPage();
			this.cbmStockRecord = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			this.txtCustomerReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.chkStockDetailsComplete = new DevExpress.XtraEditors.CheckEdit();
			this.txtIntoWarehouse = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtInvoiceNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtPoNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.lblDutyStatus = new System.Windows.Forms.Label();
			this.lblBoundWarehouseId = new System.Windows.Forms.Label();
			this.lblBoundStockNumber = new System.Windows.Forms.Label();
			this.beDepositor = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
			this.beOwner = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
			this.tlpStockRecord = new System.Windows.Forms.TableLayoutPanel();
			this.lblCustomerRef = new DevExpress.XtraEditors.LabelControl();
			this.lblIntoWarehouse = new DevExpress.XtraEditors.LabelControl();
			this.lblDepositor = new DevExpress.XtraEditors.LabelControl();
			this.lblOwner = new DevExpress.XtraEditors.LabelControl();
			this.lblInvoice = new DevExpress.XtraEditors.LabelControl();
			this.lblPurchaseOrder = new DevExpress.XtraEditors.LabelControl();
			this.lblStockComplete = new DevExpress.XtraEditors.LabelControl();
			this.lueSites = new DevExpress.XtraEditors.LookUpEdit();
			this.lblSite = new DevExpress.XtraEditors.LabelControl();
			this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
			this.lueAuthorisations = new DevExpress.XtraEditors.LookUpEdit();
			this.tlpHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
			this.lblStockNumber = new DevExpress.XtraEditors.LabelControl();
			this.lblWarehouseId = new DevExpress.XtraEditors.LabelControl();
			this.pnlHeader = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbcDetails)).BeginInit();
			this.tbcDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbmStockRecord)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomerReference.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkStockDetailsComplete.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIntoWarehouse.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPoNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beDepositor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beOwner.Properties)).BeginInit();
			this.tlpStockRecord.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lueSites.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueAuthorisations.Properties)).BeginInit();
			this.tlpHeaderPanel.SuspendLayout();
			this.pnlHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// barManager1
			// 
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnDelete,
            this.btnImportWorksheet,
            this.btnOpenJob,
            this.btnStockAuditReport});
			this.barManager1.MaxItemId = 6;
			// 
			// barMain
			// 
			this.barMain.BarName = "Main menu";
			this.barMain.DockCol = 0;
			this.barMain.DockRow = 0;
			this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnImportWorksheet),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenJob),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnStockAuditReport)});
			this.barMain.OptionsBar.AllowQuickCustomization = false;
			this.barMain.OptionsBar.DrawDragBorder = false;
			this.barMain.OptionsBar.UseWholeRow = true;
			this.barMain.Text = "Main menu";
			// 
			// btnSave
			// 
			this.btnSave.Caption = "&Save && Close";
			this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.disk;
			this.btnSave.Id = 0;
			this.btnSave.Name = "btnSave";
			this.btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// btnDelete
			// 
			this.btnDelete.Caption = "&Delete";
			this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.bullet_cross;
			this.btnDelete.Id = 1;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// btnImportWorksheet
			// 
			this.btnImportWorksheet.Caption = "Import &Worksheet";
			this.btnImportWorksheet.Glyph = global::CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.Import;
			this.btnImportWorksheet.Id = 2;
			this.btnImportWorksheet.Name = "btnImportWorksheet";
			this.btnImportWorksheet.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// btnOpenJob
			// 
			this.btnOpenJob.Caption = "&Job";
			this.btnOpenJob.Glyph = global::CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.Job;
			this.btnOpenJob.Id = 3;
			this.btnOpenJob.Name = "btnOpenJob";
			this.btnOpenJob.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// btnStockAuditReport
			// 
			this.btnStockAuditReport.Caption = "Stock &Audit Report";
			this.btnStockAuditReport.Glyph = global::CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.report;
			this.btnStockAuditReport.Id = 5;
			this.btnStockAuditReport.Name = "btnStockAuditReport";
			this.btnStockAuditReport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(991, 31);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 481);
			this.barDockControlBottom.Size = new System.Drawing.Size(991, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 450);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(991, 31);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 450);
			// 
			// tbcDetails
			// 
			this.tbcDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tbcDetails.Location = new System.Drawing.Point(14, 206);
			this.tbcDetails.Name = "tbcDetails";
			this.tbcDetails.SelectedTabPage = this.tbpStockDetails;
			this.tbcDetails.Size = new System.Drawing.Size(957, 264);
			this.tbcDetails.TabIndex = 1;
			this.tbcDetails.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbpStockDetails,
            this.tbpCombined});
			// 
			// tbpStockDetails
			// 
			this.tbpStockDetails.Name = "tbpStockDetails";
			this.tbpStockDetails.Size = new System.Drawing.Size(951, 238);
			this.tbpStockDetails.Text = "Stock Details";
			// 
			// tbpCombined
			// 
			this.tbpCombined.Name = "tbpCombined";
			this.tbpCombined.Size = new System.Drawing.Size(951, 238);
			this.tbpCombined.Text = "Declaration";
			// 
			// cbmStockRecord
			// 
			this.cbmStockRecord.BoundType = typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.StockRecordViewObject);
			dateConverter1.Editability = FensaFen.UI.Editability.None;
			dateConverter1.FormatString = "g";
			defaultConverter1.Editability = FensaFen.UI.Editability.None;
			this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomerReference, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.StockRecordViewObject), "CustomerReference"));
			this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkStockDetailsComplete, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.StockRecordViewObject), "StockDetailsComplete"));
			this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIntoWarehouse, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.StockRecordViewObject), "IntoWarehouseDateTime", dateConverter1));
			this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtInvoiceNumber, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.StockRecordViewObject), "InvoiceNumber"));
			this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPoNumber, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.StockRecordViewObject), "PurchaseOrder"));
			this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblDutyStatus, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.StockRecordViewObject), "DutyStatus"));
			this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblBoundWarehouseId, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.StockRecordViewObject), "WarehouseAuthorisation"));
			this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.lblBoundStockNumber, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.StockRecordViewObject), "StockNumber"));
			this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beDepositor, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.StockRecordViewObject), "DepositorAccountDisplay"));
			this.cbmStockRecord.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.beOwner, typeof(CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.StockRecordViewObject), "OwnerAccountDisplay", defaultConverter1));
			// 
			// txtCustomerReference
			// 
			this.txtCustomerReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpStockRecord.SetColumnSpan(this.txtCustomerReference, 3);
			this.txtCustomerReference.EditMask = "";
			this.txtCustomerReference.Location = new System.Drawing.Point(125, 57);
			this.txtCustomerReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.txtCustomerReference.MenuManager = this.barManager1;
			this.txtCustomerReference.Name = "txtCustomerReference";
			this.txtCustomerReference.SelectAllOnEnter = false;
			this.txtCustomerReference.ShowPlaceHolders = true;
			this.txtCustomerReference.Size = new System.Drawing.Size(322, 20);
			this.txtCustomerReference.TabIndex = 7;
			this.txtCustomerReference.TextBehavior.CueBannerText = null;
			this.txtCustomerReference.UseMaskAsDisplayFormat = false;
			// 
			// chkStockDetailsComplete
			// 
			this.chkStockDetailsComplete.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkStockDetailsComplete.Location = new System.Drawing.Point(623, 87);
			this.chkStockDetailsComplete.MenuManager = this.barManager1;
			this.chkStockDetailsComplete.Name = "chkStockDetailsComplete";
			this.chkStockDetailsComplete.Properties.Caption = "";
			this.chkStockDetailsComplete.Size = new System.Drawing.Size(75, 19);
			this.chkStockDetailsComplete.TabIndex = 17;
			// 
			// txtIntoWarehouse
			// 
			this.txtIntoWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtIntoWarehouse.EditMask = "";
			this.txtIntoWarehouse.Location = new System.Drawing.Point(623, 3);
			this.txtIntoWarehouse.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.txtIntoWarehouse.MenuManager = this.barManager1;
			this.txtIntoWarehouse.Name = "txtIntoWarehouse";
			this.txtIntoWarehouse.SelectAllOnEnter = false;
			this.txtIntoWarehouse.ShowPlaceHolders = true;
			this.txtIntoWarehouse.Size = new System.Drawing.Size(144, 20);
			this.txtIntoWarehouse.TabIndex = 11;
			this.txtIntoWarehouse.TabStop = false;
			this.txtIntoWarehouse.TextBehavior.CueBannerText = null;
			this.txtIntoWarehouse.UseMaskAsDisplayFormat = false;
			// 
			// txtInvoiceNumber
			// 
			this.txtInvoiceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpStockRecord.SetColumnSpan(this.txtInvoiceNumber, 2);
			this.txtInvoiceNumber.EditMask = "";
			this.txtInvoiceNumber.Location = new System.Drawing.Point(623, 30);
			this.txtInvoiceNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.txtInvoiceNumber.MenuManager = this.barManager1;
			this.txtInvoiceNumber.Name = "txtInvoiceNumber";
			this.txtInvoiceNumber.SelectAllOnEnter = false;
			this.txtInvoiceNumber.ShowPlaceHolders = true;
			this.txtInvoiceNumber.Size = new System.Drawing.Size(331, 20);
			this.txtInvoiceNumber.TabIndex = 13;
			this.txtInvoiceNumber.TextBehavior.CueBannerText = null;
			this.txtInvoiceNumber.UseMaskAsDisplayFormat = false;
			// 
			// txtPoNumber
			// 
			this.txtPoNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpStockRecord.SetColumnSpan(this.txtPoNumber, 2);
			this.txtPoNumber.EditMask = "";
			this.txtPoNumber.Location = new System.Drawing.Point(623, 57);
			this.txtPoNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.txtPoNumber.MenuManager = this.barManager1;
			this.txtPoNumber.Name = "txtPoNumber";
			this.txtPoNumber.SelectAllOnEnter = false;
			this.txtPoNumber.ShowPlaceHolders = true;
			this.txtPoNumber.Size = new System.Drawing.Size(331, 20);
			this.txtPoNumber.TabIndex = 15;
			this.txtPoNumber.TextBehavior.CueBannerText = null;
			this.txtPoNumber.UseMaskAsDisplayFormat = false;
			// 
			// lblDutyStatus
			// 
			this.lblDutyStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDutyStatus.AutoSize = true;
			this.lblDutyStatus.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDutyStatus.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblDutyStatus.Location = new System.Drawing.Point(970, 9);
			this.lblDutyStatus.Name = "lblDutyStatus";
			this.lblDutyStatus.Size = new System.Drawing.Size(0, 25);
			this.lblDutyStatus.TabIndex = 4;
			// 
			// lblBoundWarehouseId
			// 
			this.lblBoundWarehouseId.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblBoundWarehouseId.AutoSize = true;
			this.lblBoundWarehouseId.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBoundWarehouseId.Location = new System.Drawing.Point(383, 12);
			this.lblBoundWarehouseId.Name = "lblBoundWarehouseId";
			this.lblBoundWarehouseId.Size = new System.Drawing.Size(0, 19);
			this.lblBoundWarehouseId.TabIndex = 3;
			// 
			// lblBoundStockNumber
			// 
			this.lblBoundStockNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblBoundStockNumber.AutoSize = true;
			this.lblBoundStockNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBoundStockNumber.Location = new System.Drawing.Point(103, 12);
			this.lblBoundStockNumber.Name = "lblBoundStockNumber";
			this.lblBoundStockNumber.Size = new System.Drawing.Size(0, 19);
			this.lblBoundStockNumber.TabIndex = 1;
			// 
			// beDepositor
			// 
			this.beDepositor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpStockRecord.SetColumnSpan(this.beDepositor, 3);
			this.beDepositor.EditMask = "";
			this.beDepositor.Location = new System.Drawing.Point(125, 30);
			this.beDepositor.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.beDepositor.Name = "beDepositor";
			this.beDepositor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.beDepositor.ShowPlaceHolders = true;
			this.beDepositor.Size = new System.Drawing.Size(322, 20);
			this.beDepositor.TabIndex = 5;
			this.beDepositor.TextBehavior.CueBannerText = null;
			this.beDepositor.UseMaskAsDisplayFormat = false;
			// 
			// beOwner
			// 
			this.beOwner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpStockRecord.SetColumnSpan(this.beOwner, 3);
			this.beOwner.EditMask = "";
			this.beOwner.Location = new System.Drawing.Point(125, 86);
			this.beOwner.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.beOwner.Name = "beOwner";
			this.beOwner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.beOwner.ShowPlaceHolders = true;
			this.beOwner.Size = new System.Drawing.Size(322, 20);
			this.beOwner.TabIndex = 9;
			this.beOwner.TabStop = false;
			this.beOwner.TextBehavior.CueBannerText = null;
			this.beOwner.UseMaskAsDisplayFormat = false;
			// 
			// tlpStockRecord
			// 
			this.tlpStockRecord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpStockRecord.ColumnCount = 8;
			this.tlpStockRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
			this.tlpStockRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
			this.tlpStockRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tlpStockRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpStockRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpStockRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.tlpStockRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.tlpStockRecord.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tlpStockRecord.Controls.Add(this.beDepositor, 1, 1);
			this.tlpStockRecord.Controls.Add(this.lblCustomerRef, 0, 2);
			this.tlpStockRecord.Controls.Add(this.lblIntoWarehouse, 5, 0);
			this.tlpStockRecord.Controls.Add(this.lblDepositor, 0, 1);
			this.tlpStockRecord.Controls.Add(this.lblOwner, 0, 3);
			this.tlpStockRecord.Controls.Add(this.lblInvoice, 5, 1);
			this.tlpStockRecord.Controls.Add(this.lblPurchaseOrder, 5, 2);
			this.tlpStockRecord.Controls.Add(this.lblStockComplete, 5, 3);
			this.tlpStockRecord.Controls.Add(this.txtCustomerReference, 1, 2);
			this.tlpStockRecord.Controls.Add(this.txtIntoWarehouse, 6, 0);
			this.tlpStockRecord.Controls.Add(this.txtInvoiceNumber, 6, 1);
			this.tlpStockRecord.Controls.Add(this.txtPoNumber, 6, 2);
			this.tlpStockRecord.Controls.Add(this.chkStockDetailsComplete, 6, 3);
			this.tlpStockRecord.Controls.Add(this.beOwner, 1, 3);
			this.tlpStockRecord.Controls.Add(this.lueSites, 3, 0);
			this.tlpStockRecord.Controls.Add(this.lblSite, 2, 0);
			this.tlpStockRecord.Controls.Add(this.lblWarehouse, 0, 0);
			this.tlpStockRecord.Controls.Add(this.lueAuthorisations, 1, 0);
			this.tlpStockRecord.Location = new System.Drawing.Point(14, 94);
			this.tlpStockRecord.Name = "tlpStockRecord";
			this.tlpStockRecord.RowCount = 4;
			this.tlpStockRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpStockRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpStockRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpStockRecord.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpStockRecord.Size = new System.Drawing.Size(957, 112);
			this.tlpStockRecord.TabIndex = 0;
			// 
			// lblCustomerRef
			// 
			this.lblCustomerRef.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCustomerRef.Appearance.ForeColor = System.Drawing.Color.Black;
			this.lblCustomerRef.Location = new System.Drawing.Point(16, 61);
			this.lblCustomerRef.Name = "lblCustomerRef";
			this.lblCustomerRef.Size = new System.Drawing.Size(103, 13);
			this.lblCustomerRef.TabIndex = 6;
			this.lblCustomerRef.Text = "Customer Reference:";
			// 
			// lblIntoWarehouse
			// 
			this.lblIntoWarehouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblIntoWarehouse.Appearance.ForeColor = System.Drawing.Color.Black;
			this.lblIntoWarehouse.Location = new System.Drawing.Point(535, 7);
			this.lblIntoWarehouse.Name = "lblIntoWarehouse";
			this.lblIntoWarehouse.Size = new System.Drawing.Size(82, 13);
			this.lblIntoWarehouse.TabIndex = 10;
			this.lblIntoWarehouse.Text = "Into Warehouse:";
			// 
			// lblDepositor
			// 
			this.lblDepositor.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDepositor.Appearance.ForeColor = System.Drawing.Color.Black;
			this.lblDepositor.Location = new System.Drawing.Point(69, 34);
			this.lblDepositor.Name = "lblDepositor";
			this.lblDepositor.Size = new System.Drawing.Size(50, 13);
			this.lblDepositor.TabIndex = 4;
			this.lblDepositor.Text = "Depositor:";
			// 
			// lblOwner
			// 
			this.lblOwner.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblOwner.Appearance.ForeColor = System.Drawing.Color.Black;
			this.lblOwner.Location = new System.Drawing.Point(83, 90);
			this.lblOwner.Name = "lblOwner";
			this.lblOwner.Size = new System.Drawing.Size(36, 13);
			this.lblOwner.TabIndex = 8;
			this.lblOwner.Text = "Owner:";
			// 
			// lblInvoice
			// 
			this.lblInvoice.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblInvoice.Appearance.ForeColor = System.Drawing.Color.Black;
			this.lblInvoice.Location = new System.Drawing.Point(538, 34);
			this.lblInvoice.Name = "lblInvoice";
			this.lblInvoice.Size = new System.Drawing.Size(79, 13);
			this.lblInvoice.TabIndex = 12;
			this.lblInvoice.Text = "Invoice Number:";
			// 
			// lblPurchaseOrder
			// 
			this.lblPurchaseOrder.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblPurchaseOrder.Appearance.ForeColor = System.Drawing.Color.Black;
			this.lblPurchaseOrder.Location = new System.Drawing.Point(551, 61);
			this.lblPurchaseOrder.Name = "lblPurchaseOrder";
			this.lblPurchaseOrder.Size = new System.Drawing.Size(66, 13);
			this.lblPurchaseOrder.TabIndex = 14;
			this.lblPurchaseOrder.Text = "P.O. Number:";
			// 
			// lblStockComplete
			// 
			this.lblStockComplete.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblStockComplete.Appearance.ForeColor = System.Drawing.Color.Black;
			this.lblStockComplete.Location = new System.Drawing.Point(504, 90);
			this.lblStockComplete.Name = "lblStockComplete";
			this.lblStockComplete.Size = new System.Drawing.Size(113, 13);
			this.lblStockComplete.TabIndex = 16;
			this.lblStockComplete.Text = "Stock Details Complete:";
			// 
			// lueSites
			// 
			this.lueSites.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lueSites.Location = new System.Drawing.Point(337, 3);
			this.lueSites.MenuManager = this.barManager1;
			this.lueSites.Name = "lueSites";
			this.lueSites.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueSites.Size = new System.Drawing.Size(110, 20);
			this.lueSites.TabIndex = 3;
			this.lueSites.TabStop = false;
			// 
			// lblSite
			// 
			this.lblSite.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblSite.Appearance.ForeColor = System.Drawing.Color.Black;
			this.lblSite.Location = new System.Drawing.Point(309, 7);
			this.lblSite.Name = "lblSite";
			this.lblSite.Size = new System.Drawing.Size(22, 13);
			this.lblSite.TabIndex = 2;
			this.lblSite.Text = "Site:";
			// 
			// lblWarehouse
			// 
			this.lblWarehouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblWarehouse.Location = new System.Drawing.Point(46, 7);
			this.lblWarehouse.Name = "lblWarehouse";
			this.lblWarehouse.Size = new System.Drawing.Size(73, 13);
			this.lblWarehouse.TabIndex = 0;
			this.lblWarehouse.Text = "Warehouse ID:";
			// 
			// lueAuthorisations
			// 
			this.lueAuthorisations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lueAuthorisations.Location = new System.Drawing.Point(125, 3);
			this.lueAuthorisations.MenuManager = this.barManager1;
			this.lueAuthorisations.Name = "lueAuthorisations";
			this.lueAuthorisations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueAuthorisations.Size = new System.Drawing.Size(156, 20);
			this.lueAuthorisations.TabIndex = 1;
			this.lueAuthorisations.TabStop = false;
			// 
			// tlpHeaderPanel
			// 
			this.tlpHeaderPanel.BackColor = System.Drawing.Color.Transparent;
			this.tlpHeaderPanel.ColumnCount = 5;
			this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
			this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
			this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpHeaderPanel.Controls.Add(this.lblDutyStatus, 4, 0);
			this.tlpHeaderPanel.Controls.Add(this.lblBoundWarehouseId, 3, 0);
			this.tlpHeaderPanel.Controls.Add(this.lblStockNumber, 0, 0);
			this.tlpHeaderPanel.Controls.Add(this.lblWarehouseId, 2, 0);
			this.tlpHeaderPanel.Controls.Add(this.lblBoundStockNumber, 1, 0);
			this.tlpHeaderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpHeaderPanel.Location = new System.Drawing.Point(0, 0);
			this.tlpHeaderPanel.Name = "tlpHeaderPanel";
			this.tlpHeaderPanel.RowCount = 1;
			this.tlpHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpHeaderPanel.Size = new System.Drawing.Size(973, 43);
			this.tlpHeaderPanel.TabIndex = 0;
			// 
			// lblStockNumber
			// 
			this.lblStockNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblStockNumber.Appearance.ForeColor = System.Drawing.Color.Black;
			this.lblStockNumber.Location = new System.Drawing.Point(27, 15);
			this.lblStockNumber.Name = "lblStockNumber";
			this.lblStockNumber.Size = new System.Drawing.Size(70, 13);
			this.lblStockNumber.TabIndex = 0;
			this.lblStockNumber.Text = "Stock Number:";
			// 
			// lblWarehouseId
			// 
			this.lblWarehouseId.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblWarehouseId.Appearance.ForeColor = System.Drawing.Color.Black;
			this.lblWarehouseId.Location = new System.Drawing.Point(281, 15);
			this.lblWarehouseId.Name = "lblWarehouseId";
			this.lblWarehouseId.Size = new System.Drawing.Size(96, 13);
			this.lblWarehouseId.TabIndex = 2;
			this.lblWarehouseId.Text = "Warehouse ID [49]:";
			// 
			// pnlHeader
			// 
			this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlHeader.BackColor = System.Drawing.Color.White;
			this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlHeader.Controls.Add(this.tlpHeaderPanel);
			this.pnlHeader.Location = new System.Drawing.Point(8, 37);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(975, 45);
			this.pnlHeader.TabIndex = 19;
			// 
			// StockRecordEditorHostView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlHeader);
			this.Controls.Add(this.tlpStockRecord);
			this.Controls.Add(this.tbcDetails);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "StockRecordEditorHostView";
			this.Size = new System.Drawing.Size(991, 481);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbcDetails)).EndInit();
			this.tbcDetails.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbmStockRecord)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomerReference.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkStockDetailsComplete.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIntoWarehouse.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPoNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beDepositor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beOwner.Properties)).EndInit();
			this.tlpStockRecord.ResumeLayout(false);
			this.tlpStockRecord.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lueSites.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueAuthorisations.Properties)).EndInit();
			this.tlpHeaderPanel.ResumeLayout(false);
			this.tlpHeaderPanel.PerformLayout();
			this.pnlHeader.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar barMain;
		private DevExpress.XtraBars.BarButtonItem btnSave;
		private DevExpress.XtraBars.BarButtonItem btnDelete;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraTab.XtraTabControl tbcDetails;
		private DevExpress.XtraTab.XtraTabPage tbpStockDetails;
		private FensaFen.UI.WinForms.ControlBindingManager cbmStockRecord;
		private System.Windows.Forms.TableLayoutPanel tlpStockRecord;
		private DevExpress.XtraEditors.LabelControl lblCustomerRef;
		private DevExpress.XtraEditors.LabelControl lblIntoWarehouse;
		private DevExpress.XtraEditors.LabelControl lblDepositor;
		private DevExpress.XtraEditors.LabelControl lblOwner;
		private DevExpress.XtraEditors.LabelControl lblInvoice;
		private DevExpress.XtraEditors.LabelControl lblPurchaseOrder;
		private DevExpress.XtraEditors.LabelControl lblStockComplete;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beDepositor;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtIntoWarehouse;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCustomerReference;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtInvoiceNumber;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPoNumber;
		private DevExpress.XtraEditors.CheckEdit chkStockDetailsComplete;
		private System.Windows.Forms.TableLayoutPanel tlpHeaderPanel;
		private DevExpress.XtraEditors.LabelControl lblStockNumber;
		private DevExpress.XtraEditors.LabelControl lblWarehouseId;
		private System.Windows.Forms.Panel pnlHeader;
		private System.Windows.Forms.Label lblDutyStatus;
		private System.Windows.Forms.Label lblBoundWarehouseId;
		private System.Windows.Forms.Label lblBoundStockNumber;
		private DevExpress.XtraBars.BarButtonItem btnImportWorksheet;
		private DevExpress.XtraBars.BarButtonItem btnOpenJob;
		private DevExpress.XtraBars.BarButtonItem btnStockAuditReport;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beOwner;
		private DevExpress.XtraEditors.LookUpEdit lueSites;
		private DevExpress.XtraEditors.LabelControl lblSite;
		private DevExpress.XtraEditors.LabelControl lblWarehouse;
		private DevExpress.XtraEditors.LookUpEdit lueAuthorisations;
		private DevExpress.XtraTab.XtraTabPage tbpCombined;
	}
}
