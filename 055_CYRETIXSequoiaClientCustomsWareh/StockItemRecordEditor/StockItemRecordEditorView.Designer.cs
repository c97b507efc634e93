namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor
{
    partial class StockItemRecordEditorView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bmStockItem = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnStockHeader = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenJob = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.txtIntoWarehouse = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.tlpHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblDutyStatus = new System.Windows.Forms.Label();
            this.lblBoundWarehouseId = new System.Windows.Forms.Label();
            this.lblStockNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouseId = new DevExpress.XtraEditors.LabelControl();
            this.lblBoundStockNumber = new System.Windows.Forms.Label();
            this.tlpStockItem = new System.Windows.Forms.TableLayoutPanel();
            this.txtVatRate = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtThirdQuantity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblThirdQuantity = new DevExpress.XtraEditors.LabelControl();
            this.bePreferenceCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.lblPreferenceCode = new DevExpress.XtraEditors.LabelControl();
            this.txtDepositor = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblDepositor = new DevExpress.XtraEditors.LabelControl();
            this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
            this.lblStockKeepersUnit = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblCommodityCode = new DevExpress.XtraEditors.LabelControl();
            this.lblOriginCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblOwner = new DevExpress.XtraEditors.LabelControl();
            this.lblIntoWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.lblSerialNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblinvoiceNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblPurchaseOrderNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrency = new DevExpress.XtraEditors.LabelControl();
            this.lblUnitPrice = new DevExpress.XtraEditors.LabelControl();
            this.txtProductCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStockKeepersUnit = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtOwner = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtAdditionalCommodityCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtSerialNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtInvoiceNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPurchaceOrderNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtUnitprice = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beCommodityCode = new DevExpress.XtraEditors.ButtonEdit();
            this.beCurrency = new DevExpress.XtraEditors.ButtonEdit();
            this.txtDescription = new DevExpress.XtraEditors.MemoEdit();
            this.lblValuationMethod = new DevExpress.XtraEditors.LabelControl();
            this.lblValuationAdjustment = new DevExpress.XtraEditors.LabelControl();
            this.lblQuota = new DevExpress.XtraEditors.LabelControl();
            this.txtQuota = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblVatRate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtOriginalQuantity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtQuantityRemaining = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblOriginalQuantity = new DevExpress.XtraEditors.LabelControl();
            this.lblQuantityRemaining = new DevExpress.XtraEditors.LabelControl();
            this.lblOriginalQuantityValue = new DevExpress.XtraEditors.LabelControl();
            this.lblQuantityRemainingValue = new DevExpress.XtraEditors.LabelControl();
            this.txtOriginalQuantityValue = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtQuantityRemainingValue = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtOriginalNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtOriginalGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtRemainingNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtRemainingGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtValuationAdjustmentPercentage = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtAddPercentage = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.panel1 = new System.Windows.Forms.Panel();
            this.beOriginCodeName = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.bePreferentialOrigin = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.lblPreferentialOrigin = new DevExpress.XtraEditors.LabelControl();
            this.cboValuationMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeVluationAdjustment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.popValuationIndicatorPopupControl = new DevExpress.XtraEditors.PopupContainerEdit();
            this.lblValuationIndicators = new DevExpress.XtraEditors.LabelControl();
            this.tlpDeclarationInformation = new System.Windows.Forms.TableLayoutPanel();
            this.pnlDocuments = new System.Windows.Forms.Panel();
            this.pnlAiStatements = new System.Windows.Forms.Panel();
            this.tabStockItem = new DevExpress.XtraTab.XtraTabControl();
            this.pagRemovals = new DevExpress.XtraTab.XtraTabPage();
            this.pnlRemovals = new System.Windows.Forms.Panel();
            this.pagEvents = new DevExpress.XtraTab.XtraTabPage();
            this.pnlEvents = new System.Windows.Forms.Panel();
            this.regExProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            ((System.ComponentModel.ISupportInitialize)(this.bmStockItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntoWarehouse.Properties)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.tlpHeaderPanel.SuspendLayout();
            this.tlpStockItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVatRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePreferenceCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepositor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockKeepersUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOwner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalCommodityCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerialNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchaceOrderNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnitprice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCommodityCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginalQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantityRemaining.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginalQuantityValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantityRemainingValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginalNetMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginalGrossMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemainingNetMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemainingGrossMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValuationAdjustmentPercentage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddPercentage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beOriginCodeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePreferentialOrigin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboValuationMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeVluationAdjustment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popValuationIndicatorPopupControl.Properties)).BeginInit();
            this.tlpDeclarationInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabStockItem)).BeginInit();
            this.tabStockItem.SuspendLayout();
            this.pagRemovals.SuspendLayout();
            this.pagEvents.SuspendLayout();
            this.SuspendLayout();
            // 
            // bmStockItem
            // 
            this.bmStockItem.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.bmStockItem.DockControls.Add(this.barDockControlTop);
            this.bmStockItem.DockControls.Add(this.barDockControlBottom);
            this.bmStockItem.DockControls.Add(this.barDockControlLeft);
            this.bmStockItem.DockControls.Add(this.barDockControlRight);
            this.bmStockItem.Form = this;
            this.bmStockItem.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnStockHeader,
            this.btnOpenJob});
            this.bmStockItem.MaxItemId = 4;
            // 
            // barMain
            // 
            this.barMain.BarName = "Main menu";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnStockHeader),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenJob)});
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
            // btnStockHeader
            // 
            this.btnStockHeader.Caption = "Stock &Header";
            this.btnStockHeader.Glyph = global::CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.Box;
            this.btnStockHeader.Id = 2;
            this.btnStockHeader.Name = "btnStockHeader";
            this.btnStockHeader.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnOpenJob
            // 
            this.btnOpenJob.Caption = "&Job";
            this.btnOpenJob.Glyph = global::CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.Job;
            this.btnOpenJob.Id = 3;
            this.btnOpenJob.Name = "btnOpenJob";
            this.btnOpenJob.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(950, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 716);
            this.barDockControlBottom.Size = new System.Drawing.Size(950, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 685);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(950, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 685);
            // 
            // txtIntoWarehouse
            // 
            this.txtIntoWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtIntoWarehouse, 2);
            this.txtIntoWarehouse.EditMask = "";
            this.txtIntoWarehouse.Location = new System.Drawing.Point(639, 3);
            this.txtIntoWarehouse.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtIntoWarehouse.MenuManager = this.bmStockItem;
            this.txtIntoWarehouse.Name = "txtIntoWarehouse";
            this.txtIntoWarehouse.SelectAllOnEnter = false;
            this.txtIntoWarehouse.ShowPlaceHolders = true;
            this.txtIntoWarehouse.Size = new System.Drawing.Size(121, 20);
            this.txtIntoWarehouse.TabIndex = 35;
            this.txtIntoWarehouse.TabStop = false;
            this.txtIntoWarehouse.TextBehavior.CueBannerText = null;
            this.txtIntoWarehouse.UseMaskAsDisplayFormat = false;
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
            this.pnlHeader.Size = new System.Drawing.Size(936, 50);
            this.pnlHeader.TabIndex = 13;
            // 
            // tlpHeaderPanel
            // 
            this.tlpHeaderPanel.BackColor = System.Drawing.Color.Transparent;
            this.tlpHeaderPanel.ColumnCount = 5;
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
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
            this.tlpHeaderPanel.Size = new System.Drawing.Size(934, 48);
            this.tlpHeaderPanel.TabIndex = 0;
            // 
            // lblDutyStatus
            // 
            this.lblDutyStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDutyStatus.AutoSize = true;
            this.lblDutyStatus.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDutyStatus.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDutyStatus.Location = new System.Drawing.Point(803, 11);
            this.lblDutyStatus.Name = "lblDutyStatus";
            this.lblDutyStatus.Size = new System.Drawing.Size(128, 25);
            this.lblDutyStatus.TabIndex = 4;
            this.lblDutyStatus.Text = "Duty Unpaid";
            // 
            // lblBoundWarehouseId
            // 
            this.lblBoundWarehouseId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBoundWarehouseId.AutoSize = true;
            this.lblBoundWarehouseId.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBoundWarehouseId.Location = new System.Drawing.Point(453, 14);
            this.lblBoundWarehouseId.Name = "lblBoundWarehouseId";
            this.lblBoundWarehouseId.Size = new System.Drawing.Size(103, 19);
            this.lblBoundWarehouseId.TabIndex = 3;
            this.lblBoundWarehouseId.Text = "A2347659GB";
            // 
            // lblStockNumber
            // 
            this.lblStockNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStockNumber.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblStockNumber.Location = new System.Drawing.Point(27, 17);
            this.lblStockNumber.Name = "lblStockNumber";
            this.lblStockNumber.Size = new System.Drawing.Size(70, 13);
            this.lblStockNumber.TabIndex = 0;
            this.lblStockNumber.Text = "Stock Number:";
            // 
            // lblWarehouseId
            // 
            this.lblWarehouseId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarehouseId.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblWarehouseId.Location = new System.Drawing.Point(351, 17);
            this.lblWarehouseId.Name = "lblWarehouseId";
            this.lblWarehouseId.Size = new System.Drawing.Size(96, 13);
            this.lblWarehouseId.TabIndex = 2;
            this.lblWarehouseId.Text = "Warehouse ID [49]:";
            // 
            // lblBoundStockNumber
            // 
            this.lblBoundStockNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBoundStockNumber.AutoSize = true;
            this.lblBoundStockNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBoundStockNumber.Location = new System.Drawing.Point(103, 14);
            this.lblBoundStockNumber.Name = "lblBoundStockNumber";
            this.lblBoundStockNumber.Size = new System.Drawing.Size(187, 19);
            this.lblBoundStockNumber.TabIndex = 1;
            this.lblBoundStockNumber.Text = "W14/013264-L00000135";
            // 
            // tlpStockItem
            // 
            this.tlpStockItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.ColumnCount = 13;
            this.tlpStockItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tlpStockItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpStockItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpStockItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpStockItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpStockItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpStockItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.11037F));
            this.tlpStockItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tlpStockItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpStockItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.44482F));
            this.tlpStockItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpStockItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.44481F));
            this.tlpStockItem.Controls.Add(this.txtVatRate, 5, 8);
            this.tlpStockItem.Controls.Add(this.txtThirdQuantity, 4, 12);
            this.tlpStockItem.Controls.Add(this.lblThirdQuantity, 2, 12);
            this.tlpStockItem.Controls.Add(this.bePreferenceCode, 1, 8);
            this.tlpStockItem.Controls.Add(this.lblPreferenceCode, 0, 8);
            this.tlpStockItem.Controls.Add(this.txtDepositor, 1, 0);
            this.tlpStockItem.Controls.Add(this.lblDepositor, 0, 0);
            this.tlpStockItem.Controls.Add(this.lblProductCode, 0, 1);
            this.tlpStockItem.Controls.Add(this.txtIntoWarehouse, 8, 0);
            this.tlpStockItem.Controls.Add(this.lblStockKeepersUnit, 0, 2);
            this.tlpStockItem.Controls.Add(this.lblDescription, 0, 3);
            this.tlpStockItem.Controls.Add(this.lblCommodityCode, 0, 5);
            this.tlpStockItem.Controls.Add(this.lblOriginCountry, 0, 6);
            this.tlpStockItem.Controls.Add(this.lblOwner, 0, 9);
            this.tlpStockItem.Controls.Add(this.lblIntoWarehouse, 7, 0);
            this.tlpStockItem.Controls.Add(this.lblSerialNumber, 7, 1);
            this.tlpStockItem.Controls.Add(this.lblinvoiceNumber, 7, 2);
            this.tlpStockItem.Controls.Add(this.lblPurchaseOrderNumber, 7, 3);
            this.tlpStockItem.Controls.Add(this.lblCurrency, 7, 4);
            this.tlpStockItem.Controls.Add(this.lblUnitPrice, 9, 4);
            this.tlpStockItem.Controls.Add(this.txtProductCode, 1, 1);
            this.tlpStockItem.Controls.Add(this.txtStockKeepersUnit, 1, 2);
            this.tlpStockItem.Controls.Add(this.txtOwner, 1, 9);
            this.tlpStockItem.Controls.Add(this.txtAdditionalCommodityCode, 3, 5);
            this.tlpStockItem.Controls.Add(this.txtSerialNumber, 8, 1);
            this.tlpStockItem.Controls.Add(this.txtInvoiceNumber, 8, 2);
            this.tlpStockItem.Controls.Add(this.txtPurchaceOrderNumber, 8, 3);
            this.tlpStockItem.Controls.Add(this.txtUnitprice, 11, 4);
            this.tlpStockItem.Controls.Add(this.beCommodityCode, 1, 5);
            this.tlpStockItem.Controls.Add(this.beCurrency, 8, 4);
            this.tlpStockItem.Controls.Add(this.txtDescription, 1, 3);
            this.tlpStockItem.Controls.Add(this.lblValuationMethod, 0, 10);
            this.tlpStockItem.Controls.Add(this.lblValuationAdjustment, 0, 11);
            this.tlpStockItem.Controls.Add(this.lblQuota, 2, 8);
            this.tlpStockItem.Controls.Add(this.txtQuota, 3, 8);
            this.tlpStockItem.Controls.Add(this.lblVatRate, 4, 8);
            this.tlpStockItem.Controls.Add(this.labelControl1, 9, 6);
            this.tlpStockItem.Controls.Add(this.txtOriginalQuantity, 9, 8);
            this.tlpStockItem.Controls.Add(this.txtQuantityRemaining, 12, 8);
            this.tlpStockItem.Controls.Add(this.lblOriginalQuantity, 7, 8);
            this.tlpStockItem.Controls.Add(this.lblQuantityRemaining, 7, 9);
            this.tlpStockItem.Controls.Add(this.lblOriginalQuantityValue, 7, 10);
            this.tlpStockItem.Controls.Add(this.lblQuantityRemainingValue, 7, 11);
            this.tlpStockItem.Controls.Add(this.txtOriginalQuantityValue, 8, 9);
            this.tlpStockItem.Controls.Add(this.txtQuantityRemainingValue, 11, 9);
            this.tlpStockItem.Controls.Add(this.txtOriginalNetMass, 8, 10);
            this.tlpStockItem.Controls.Add(this.txtOriginalGrossMass, 8, 11);
            this.tlpStockItem.Controls.Add(this.txtRemainingNetMass, 11, 10);
            this.tlpStockItem.Controls.Add(this.txtRemainingGrossMass, 11, 11);
            this.tlpStockItem.Controls.Add(this.labelControl2, 11, 6);
            this.tlpStockItem.Controls.Add(this.txtValuationAdjustmentPercentage, 2, 11);
            this.tlpStockItem.Controls.Add(this.labelControl3, 0, 12);
            this.tlpStockItem.Controls.Add(this.txtAddPercentage, 1, 12);
            this.tlpStockItem.Controls.Add(this.panel1, 7, 7);
            this.tlpStockItem.Controls.Add(this.beOriginCodeName, 1, 6);
            this.tlpStockItem.Controls.Add(this.bePreferentialOrigin, 5, 6);
            this.tlpStockItem.Controls.Add(this.lblPreferentialOrigin, 2, 6);
            this.tlpStockItem.Controls.Add(this.cboValuationMethod, 1, 10);
            this.tlpStockItem.Controls.Add(this.cbeVluationAdjustment, 1, 11);
            this.tlpStockItem.Controls.Add(this.popValuationIndicatorPopupControl, 4, 10);
            this.tlpStockItem.Controls.Add(this.lblValuationIndicators, 2, 10);
            this.tlpStockItem.Location = new System.Drawing.Point(8, 94);
            this.tlpStockItem.Name = "tlpStockItem";
            this.tlpStockItem.RowCount = 14;
            this.tlpStockItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpStockItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tlpStockItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpStockItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStockItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStockItem.Size = new System.Drawing.Size(936, 329);
            this.tlpStockItem.TabIndex = 0;
            // 
            // txtVatRate
            // 
            this.txtVatRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVatRate.EditMask = "[A-Z0-9]{1,3}";
            this.txtVatRate.Location = new System.Drawing.Point(418, 192);
            this.txtVatRate.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVatRate.MenuManager = this.bmStockItem;
            this.txtVatRate.Name = "txtVatRate";
            this.txtVatRate.Properties.Mask.EditMask = "[A-Z0-9]{1,3}";
            this.txtVatRate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtVatRate.Properties.Mask.ShowPlaceHolders = false;
            this.txtVatRate.SelectAllOnEnter = false;
            this.txtVatRate.ShowPlaceHolders = false;
            this.txtVatRate.Size = new System.Drawing.Size(59, 20);
            this.txtVatRate.TabIndex = 20;
            this.txtVatRate.TextBehavior.CueBannerText = null;
            this.txtVatRate.UseMaskAsDisplayFormat = false;
            // 
            // txtThirdQuantity
            // 
            this.txtThirdQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtThirdQuantity, 2);
            this.txtThirdQuantity.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtThirdQuantity.Location = new System.Drawing.Point(333, 300);
            this.txtThirdQuantity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtThirdQuantity.MenuManager = this.bmStockItem;
            this.txtThirdQuantity.Name = "txtThirdQuantity";
            this.txtThirdQuantity.Properties.Appearance.Options.UseTextOptions = true;
            this.txtThirdQuantity.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtThirdQuantity.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtThirdQuantity.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtThirdQuantity.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtThirdQuantity.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtThirdQuantity.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
            this.txtThirdQuantity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtThirdQuantity.Properties.Mask.ShowPlaceHolders = false;
            this.txtThirdQuantity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtThirdQuantity, "ThirdQuantity");
            this.txtThirdQuantity.SelectAllOnEnter = false;
            this.txtThirdQuantity.ShowPlaceHolders = false;
            this.txtThirdQuantity.Size = new System.Drawing.Size(144, 20);
            this.txtThirdQuantity.TabIndex = 33;
            this.txtThirdQuantity.TextBehavior.CueBannerText = null;
            this.txtThirdQuantity.UseMaskAsDisplayFormat = true;
            // 
            // lblThirdQuantity
            // 
            this.lblThirdQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblThirdQuantity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblThirdQuantity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpStockItem.SetColumnSpan(this.lblThirdQuantity, 2);
            this.lblThirdQuantity.Location = new System.Drawing.Point(203, 300);
            this.lblThirdQuantity.Name = "lblThirdQuantity";
            this.lblThirdQuantity.Size = new System.Drawing.Size(124, 20);
            this.lblThirdQuantity.TabIndex = 32;
            this.lblThirdQuantity.Text = "Third Quantity [44]:";
            // 
            // bePreferenceCode
            // 
            this.bePreferenceCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePreferenceCode.EditMask = "[0-9]{3}";
            this.bePreferenceCode.Location = new System.Drawing.Point(148, 192);
            this.bePreferenceCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePreferenceCode.MenuManager = this.bmStockItem;
            this.bePreferenceCode.Name = "bePreferenceCode";
            this.bePreferenceCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePreferenceCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.bePreferenceCode.Properties.Mask.EditMask = "[0-9]{3}";
            this.bePreferenceCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePreferenceCode.Properties.Mask.ShowPlaceHolders = false;
            this.bePreferenceCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.bePreferenceCode, "PreferenceCode");
            this.bePreferenceCode.ShowPlaceHolders = false;
            this.bePreferenceCode.Size = new System.Drawing.Size(49, 20);
            this.bePreferenceCode.TabIndex = 16;
            this.bePreferenceCode.TextBehavior.CueBannerText = null;
            this.bePreferenceCode.UseMaskAsDisplayFormat = true;
            // 
            // lblPreferenceCode
            // 
            this.lblPreferenceCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPreferenceCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPreferenceCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPreferenceCode.Location = new System.Drawing.Point(3, 196);
            this.lblPreferenceCode.Name = "lblPreferenceCode";
            this.lblPreferenceCode.Size = new System.Drawing.Size(139, 13);
            this.lblPreferenceCode.TabIndex = 15;
            this.lblPreferenceCode.Text = "Preference Code [36]:";
            // 
            // txtDepositor
            // 
            this.txtDepositor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtDepositor, 5);
            this.txtDepositor.EditMask = "";
            this.txtDepositor.Location = new System.Drawing.Point(148, 3);
            this.txtDepositor.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDepositor.MenuManager = this.bmStockItem;
            this.txtDepositor.Name = "txtDepositor";
            this.txtDepositor.SelectAllOnEnter = false;
            this.txtDepositor.ShowPlaceHolders = true;
            this.txtDepositor.Size = new System.Drawing.Size(329, 20);
            this.txtDepositor.TabIndex = 1;
            this.txtDepositor.TabStop = false;
            this.txtDepositor.TextBehavior.CueBannerText = null;
            this.txtDepositor.UseMaskAsDisplayFormat = false;
            // 
            // lblDepositor
            // 
            this.lblDepositor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDepositor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDepositor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDepositor.Location = new System.Drawing.Point(3, 7);
            this.lblDepositor.Name = "lblDepositor";
            this.lblDepositor.Size = new System.Drawing.Size(139, 13);
            this.lblDepositor.TabIndex = 0;
            this.lblDepositor.Text = "Depositor:";
            // 
            // lblProductCode
            // 
            this.lblProductCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProductCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblProductCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblProductCode.Location = new System.Drawing.Point(3, 34);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Size = new System.Drawing.Size(139, 13);
            this.lblProductCode.TabIndex = 2;
            this.lblProductCode.Text = "Product Code:";
            // 
            // lblStockKeepersUnit
            // 
            this.lblStockKeepersUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStockKeepersUnit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblStockKeepersUnit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStockKeepersUnit.Location = new System.Drawing.Point(3, 61);
            this.lblStockKeepersUnit.Name = "lblStockKeepersUnit";
            this.lblStockKeepersUnit.Size = new System.Drawing.Size(139, 13);
            this.lblStockKeepersUnit.TabIndex = 4;
            this.lblStockKeepersUnit.Text = "SKU:";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDescription.Location = new System.Drawing.Point(3, 88);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(139, 13);
            this.lblDescription.TabIndex = 6;
            this.lblDescription.Text = "Description:";
            // 
            // lblCommodityCode
            // 
            this.lblCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCommodityCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCommodityCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCommodityCode.Location = new System.Drawing.Point(3, 142);
            this.lblCommodityCode.Name = "lblCommodityCode";
            this.lblCommodityCode.Size = new System.Drawing.Size(139, 13);
            this.lblCommodityCode.TabIndex = 8;
            this.lblCommodityCode.Text = "Commodity Code [33]:";
            // 
            // lblOriginCountry
            // 
            this.lblOriginCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOriginCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOriginCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOriginCountry.Location = new System.Drawing.Point(3, 169);
            this.lblOriginCountry.Name = "lblOriginCountry";
            this.tlpStockItem.SetRowSpan(this.lblOriginCountry, 2);
            this.lblOriginCountry.Size = new System.Drawing.Size(139, 13);
            this.lblOriginCountry.TabIndex = 11;
            this.lblOriginCountry.Text = "Origin Country [34a]:";
            // 
            // lblOwner
            // 
            this.lblOwner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOwner.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOwner.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOwner.Location = new System.Drawing.Point(3, 223);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.Size = new System.Drawing.Size(139, 13);
            this.lblOwner.TabIndex = 21;
            this.lblOwner.Text = "Owner:";
            // 
            // lblIntoWarehouse
            // 
            this.lblIntoWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIntoWarehouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblIntoWarehouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblIntoWarehouse.Location = new System.Drawing.Point(534, 7);
            this.lblIntoWarehouse.Name = "lblIntoWarehouse";
            this.lblIntoWarehouse.Size = new System.Drawing.Size(99, 13);
            this.lblIntoWarehouse.TabIndex = 34;
            this.lblIntoWarehouse.Text = "Into Warehouse:";
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSerialNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSerialNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSerialNumber.Location = new System.Drawing.Point(534, 34);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(99, 13);
            this.lblSerialNumber.TabIndex = 36;
            this.lblSerialNumber.Text = "Serial Number:";
            // 
            // lblinvoiceNumber
            // 
            this.lblinvoiceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblinvoiceNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblinvoiceNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblinvoiceNumber.Location = new System.Drawing.Point(534, 61);
            this.lblinvoiceNumber.Name = "lblinvoiceNumber";
            this.lblinvoiceNumber.Size = new System.Drawing.Size(99, 13);
            this.lblinvoiceNumber.TabIndex = 38;
            this.lblinvoiceNumber.Text = "Invoice Number:";
            // 
            // lblPurchaseOrderNumber
            // 
            this.lblPurchaseOrderNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPurchaseOrderNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPurchaseOrderNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPurchaseOrderNumber.Location = new System.Drawing.Point(534, 88);
            this.lblPurchaseOrderNumber.Name = "lblPurchaseOrderNumber";
            this.lblPurchaseOrderNumber.Size = new System.Drawing.Size(99, 13);
            this.lblPurchaseOrderNumber.TabIndex = 40;
            this.lblPurchaseOrderNumber.Text = "P.O. Number:";
            // 
            // lblCurrency
            // 
            this.lblCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrency.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCurrency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCurrency.Location = new System.Drawing.Point(534, 115);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(99, 13);
            this.lblCurrency.TabIndex = 42;
            this.lblCurrency.Text = "Currency:";
            // 
            // lblUnitPrice
            // 
            this.lblUnitPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnitPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblUnitPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpStockItem.SetColumnSpan(this.lblUnitPrice, 2);
            this.lblUnitPrice.Location = new System.Drawing.Point(714, 115);
            this.lblUnitPrice.Name = "lblUnitPrice";
            this.lblUnitPrice.Size = new System.Drawing.Size(66, 13);
            this.lblUnitPrice.TabIndex = 44;
            this.lblUnitPrice.Text = "Unit Price:";
            // 
            // txtProductCode
            // 
            this.txtProductCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtProductCode, 5);
            this.txtProductCode.EditMask = "";
            this.txtProductCode.Location = new System.Drawing.Point(148, 30);
            this.txtProductCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtProductCode.MenuManager = this.bmStockItem;
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Properties.MaxLength = 40;
            this.txtProductCode.SelectAllOnEnter = false;
            this.txtProductCode.ShowPlaceHolders = true;
            this.txtProductCode.Size = new System.Drawing.Size(329, 20);
            this.txtProductCode.TabIndex = 3;
            this.txtProductCode.TextBehavior.CueBannerText = null;
            this.txtProductCode.UseMaskAsDisplayFormat = false;
            // 
            // txtStockKeepersUnit
            // 
            this.txtStockKeepersUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtStockKeepersUnit, 5);
            this.txtStockKeepersUnit.EditMask = "[A-Z0-9 \\-\\.]{0,40}";
            this.txtStockKeepersUnit.Location = new System.Drawing.Point(148, 57);
            this.txtStockKeepersUnit.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStockKeepersUnit.MenuManager = this.bmStockItem;
            this.txtStockKeepersUnit.Name = "txtStockKeepersUnit";
            this.txtStockKeepersUnit.Properties.Mask.EditMask = "[A-Z0-9 \\-\\.]{0,40}";
            this.txtStockKeepersUnit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStockKeepersUnit.Properties.Mask.ShowPlaceHolders = false;
            this.txtStockKeepersUnit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtStockKeepersUnit.Properties.MaxLength = 40;
            this.regExProvider.SetRegExMask(this.txtStockKeepersUnit, "CargoImp0To40");
            this.txtStockKeepersUnit.SelectAllOnEnter = false;
            this.txtStockKeepersUnit.ShowPlaceHolders = false;
            this.txtStockKeepersUnit.Size = new System.Drawing.Size(329, 20);
            this.txtStockKeepersUnit.TabIndex = 5;
            this.txtStockKeepersUnit.TextBehavior.CueBannerText = null;
            this.txtStockKeepersUnit.UseMaskAsDisplayFormat = true;
            // 
            // txtOwner
            // 
            this.txtOwner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtOwner, 5);
            this.txtOwner.EditMask = "";
            this.txtOwner.Location = new System.Drawing.Point(148, 219);
            this.txtOwner.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtOwner.MenuManager = this.bmStockItem;
            this.txtOwner.Name = "txtOwner";
            this.txtOwner.SelectAllOnEnter = false;
            this.txtOwner.ShowPlaceHolders = true;
            this.txtOwner.Size = new System.Drawing.Size(329, 20);
            this.txtOwner.TabIndex = 22;
            this.txtOwner.TabStop = false;
            this.txtOwner.TextBehavior.CueBannerText = null;
            this.txtOwner.UseMaskAsDisplayFormat = false;
            // 
            // txtAdditionalCommodityCode
            // 
            this.txtAdditionalCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAdditionalCommodityCode.EditMask = "[A-Z0-9]{4}";
            this.txtAdditionalCommodityCode.Location = new System.Drawing.Point(268, 138);
            this.txtAdditionalCommodityCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAdditionalCommodityCode.MenuManager = this.bmStockItem;
            this.txtAdditionalCommodityCode.Name = "txtAdditionalCommodityCode";
            this.txtAdditionalCommodityCode.Properties.Mask.EditMask = "[A-Z0-9]{4}";
            this.txtAdditionalCommodityCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAdditionalCommodityCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtAdditionalCommodityCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtAdditionalCommodityCode, "CdsAdditionalCommodityCode");
            this.txtAdditionalCommodityCode.SelectAllOnEnter = false;
            this.txtAdditionalCommodityCode.ShowPlaceHolders = false;
            this.txtAdditionalCommodityCode.Size = new System.Drawing.Size(59, 20);
            this.txtAdditionalCommodityCode.TabIndex = 10;
            this.txtAdditionalCommodityCode.TextBehavior.CueBannerText = null;
            this.txtAdditionalCommodityCode.UseMaskAsDisplayFormat = true;
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtSerialNumber, 5);
            this.txtSerialNumber.EditMask = "[A-Z0-9 \\-\\.]{0,20}";
            this.txtSerialNumber.Location = new System.Drawing.Point(639, 30);
            this.txtSerialNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSerialNumber.MenuManager = this.bmStockItem;
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Properties.Mask.EditMask = "[A-Z0-9 \\-\\.]{0,20}";
            this.txtSerialNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSerialNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtSerialNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSerialNumber.Properties.MaxLength = 20;
            this.regExProvider.SetRegExMask(this.txtSerialNumber, "CargoImp0To20");
            this.txtSerialNumber.SelectAllOnEnter = false;
            this.txtSerialNumber.ShowPlaceHolders = false;
            this.txtSerialNumber.Size = new System.Drawing.Size(294, 20);
            this.txtSerialNumber.TabIndex = 37;
            this.txtSerialNumber.TextBehavior.CueBannerText = null;
            this.txtSerialNumber.UseMaskAsDisplayFormat = true;
            // 
            // txtInvoiceNumber
            // 
            this.txtInvoiceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtInvoiceNumber, 5);
            this.txtInvoiceNumber.EditMask = "[A-Z0-9 \\-\\.]{0,20}";
            this.txtInvoiceNumber.Location = new System.Drawing.Point(639, 57);
            this.txtInvoiceNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInvoiceNumber.MenuManager = this.bmStockItem;
            this.txtInvoiceNumber.Name = "txtInvoiceNumber";
            this.txtInvoiceNumber.Properties.Mask.EditMask = "[A-Z0-9 \\-\\.]{0,20}";
            this.txtInvoiceNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInvoiceNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtInvoiceNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtInvoiceNumber.Properties.MaxLength = 20;
            this.regExProvider.SetRegExMask(this.txtInvoiceNumber, "CargoImp0To20");
            this.txtInvoiceNumber.SelectAllOnEnter = false;
            this.txtInvoiceNumber.ShowPlaceHolders = false;
            this.txtInvoiceNumber.Size = new System.Drawing.Size(294, 20);
            this.txtInvoiceNumber.TabIndex = 39;
            this.txtInvoiceNumber.TextBehavior.CueBannerText = null;
            this.txtInvoiceNumber.UseMaskAsDisplayFormat = true;
            // 
            // txtPurchaceOrderNumber
            // 
            this.txtPurchaceOrderNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtPurchaceOrderNumber, 5);
            this.txtPurchaceOrderNumber.EditMask = "[A-Z0-9 \\-\\.]{0,20}";
            this.txtPurchaceOrderNumber.Location = new System.Drawing.Point(639, 84);
            this.txtPurchaceOrderNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPurchaceOrderNumber.MenuManager = this.bmStockItem;
            this.txtPurchaceOrderNumber.Name = "txtPurchaceOrderNumber";
            this.txtPurchaceOrderNumber.Properties.Mask.EditMask = "[A-Z0-9 \\-\\.]{0,20}";
            this.txtPurchaceOrderNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPurchaceOrderNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtPurchaceOrderNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPurchaceOrderNumber.Properties.MaxLength = 20;
            this.regExProvider.SetRegExMask(this.txtPurchaceOrderNumber, "CargoImp0To20");
            this.txtPurchaceOrderNumber.SelectAllOnEnter = false;
            this.txtPurchaceOrderNumber.ShowPlaceHolders = false;
            this.txtPurchaceOrderNumber.Size = new System.Drawing.Size(294, 20);
            this.txtPurchaceOrderNumber.TabIndex = 41;
            this.txtPurchaceOrderNumber.TextBehavior.CueBannerText = null;
            this.txtPurchaceOrderNumber.UseMaskAsDisplayFormat = true;
            // 
            // txtUnitprice
            // 
            this.txtUnitprice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtUnitprice, 2);
            this.txtUnitprice.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtUnitprice.Location = new System.Drawing.Point(786, 111);
            this.txtUnitprice.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUnitprice.MenuManager = this.bmStockItem;
            this.txtUnitprice.Name = "txtUnitprice";
            this.txtUnitprice.Properties.Appearance.Options.UseTextOptions = true;
            this.txtUnitprice.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtUnitprice.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtUnitprice.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtUnitprice.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtUnitprice.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtUnitprice.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtUnitprice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUnitprice.Properties.Mask.ShowPlaceHolders = false;
            this.txtUnitprice.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtUnitprice, "Decimal10Point2");
            this.txtUnitprice.SelectAllOnEnter = false;
            this.txtUnitprice.ShowPlaceHolders = false;
            this.txtUnitprice.Size = new System.Drawing.Size(147, 20);
            this.txtUnitprice.TabIndex = 45;
            this.txtUnitprice.TextBehavior.CueBannerText = null;
            this.txtUnitprice.UseMaskAsDisplayFormat = true;
            // 
            // beCommodityCode
            // 
            this.beCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.beCommodityCode, 2);
            this.beCommodityCode.Location = new System.Drawing.Point(148, 138);
            this.beCommodityCode.MenuManager = this.bmStockItem;
            this.beCommodityCode.Name = "beCommodityCode";
            this.beCommodityCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCommodityCode.Properties.Mask.EditMask = "[0-9]{8}|[0-9]{10}|DEL";
            this.beCommodityCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCommodityCode.Properties.Mask.ShowPlaceHolders = false;
            this.beCommodityCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.beCommodityCode, "CommodityCode");
            this.beCommodityCode.Size = new System.Drawing.Size(114, 20);
            this.beCommodityCode.TabIndex = 9;
            // 
            // beCurrency
            // 
            this.beCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beCurrency.Location = new System.Drawing.Point(639, 111);
            this.beCurrency.MenuManager = this.bmStockItem;
            this.beCurrency.Name = "beCurrency";
            this.beCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCurrency.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beCurrency.Properties.Mask.EditMask = "[A-Za-z]{3}";
            this.beCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCurrency.Properties.Mask.ShowPlaceHolders = false;
            this.beCurrency.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.beCurrency, "CurrencyCode");
            this.beCurrency.Size = new System.Drawing.Size(69, 20);
            this.beCurrency.TabIndex = 43;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtDescription, 5);
            this.txtDescription.Location = new System.Drawing.Point(148, 84);
            this.txtDescription.MenuManager = this.bmStockItem;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.MaxLength = 280;
            this.txtDescription.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.regExProvider.SetRegExMask(this.txtDescription, "DeclarationGoodsDescriptionText");
            this.tlpStockItem.SetRowSpan(this.txtDescription, 2);
            this.txtDescription.Size = new System.Drawing.Size(329, 47);
            this.txtDescription.TabIndex = 7;
            // 
            // lblValuationMethod
            // 
            this.lblValuationMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValuationMethod.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblValuationMethod.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblValuationMethod.Location = new System.Drawing.Point(3, 246);
            this.lblValuationMethod.Name = "lblValuationMethod";
            this.lblValuationMethod.Size = new System.Drawing.Size(139, 20);
            this.lblValuationMethod.TabIndex = 23;
            this.lblValuationMethod.Text = "Valuation Method [43]:";
            // 
            // lblValuationAdjustment
            // 
            this.lblValuationAdjustment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValuationAdjustment.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblValuationAdjustment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblValuationAdjustment.Location = new System.Drawing.Point(3, 273);
            this.lblValuationAdjustment.Name = "lblValuationAdjustment";
            this.lblValuationAdjustment.Size = new System.Drawing.Size(139, 20);
            this.lblValuationAdjustment.TabIndex = 27;
            this.lblValuationAdjustment.Text = "Valuation Adjustment [45]:";
            // 
            // lblQuota
            // 
            this.lblQuota.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuota.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblQuota.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblQuota.Location = new System.Drawing.Point(203, 196);
            this.lblQuota.Name = "lblQuota";
            this.lblQuota.Size = new System.Drawing.Size(59, 13);
            this.lblQuota.TabIndex = 17;
            this.lblQuota.Text = "Quota [39]:";
            // 
            // txtQuota
            // 
            this.txtQuota.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQuota.EditMask = "[0-9]{6}";
            this.txtQuota.Location = new System.Drawing.Point(268, 192);
            this.txtQuota.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtQuota.MenuManager = this.bmStockItem;
            this.txtQuota.Name = "txtQuota";
            this.txtQuota.Properties.Mask.EditMask = "[0-9]{6}";
            this.txtQuota.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtQuota.Properties.Mask.ShowPlaceHolders = false;
            this.txtQuota.SelectAllOnEnter = false;
            this.txtQuota.ShowPlaceHolders = false;
            this.txtQuota.Size = new System.Drawing.Size(59, 20);
            this.txtQuota.TabIndex = 18;
            this.txtQuota.TextBehavior.CueBannerText = null;
            this.txtQuota.UseMaskAsDisplayFormat = false;
            // 
            // lblVatRate
            // 
            this.lblVatRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVatRate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblVatRate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblVatRate.Location = new System.Drawing.Point(333, 196);
            this.lblVatRate.Name = "lblVatRate";
            this.lblVatRate.Size = new System.Drawing.Size(79, 13);
            this.lblVatRate.TabIndex = 19;
            this.lblVatRate.Text = "VAT Rate [47]:";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(714, 167);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(46, 13);
            this.labelControl1.TabIndex = 46;
            this.labelControl1.Text = "Original";
            // 
            // txtOriginalQuantity
            // 
            this.txtOriginalQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOriginalQuantity.EditMask = "";
            this.txtOriginalQuantity.Location = new System.Drawing.Point(714, 192);
            this.txtOriginalQuantity.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtOriginalQuantity.MenuManager = this.bmStockItem;
            this.txtOriginalQuantity.Name = "txtOriginalQuantity";
            this.txtOriginalQuantity.Properties.Appearance.Options.UseTextOptions = true;
            this.txtOriginalQuantity.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOriginalQuantity.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtOriginalQuantity.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOriginalQuantity.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtOriginalQuantity.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOriginalQuantity.SelectAllOnEnter = false;
            this.txtOriginalQuantity.ShowPlaceHolders = true;
            this.txtOriginalQuantity.Size = new System.Drawing.Size(46, 20);
            this.txtOriginalQuantity.TabIndex = 50;
            this.txtOriginalQuantity.TabStop = false;
            this.txtOriginalQuantity.TextBehavior.CueBannerText = null;
            this.txtOriginalQuantity.UseMaskAsDisplayFormat = false;
            // 
            // txtQuantityRemaining
            // 
            this.txtQuantityRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQuantityRemaining.EditMask = "";
            this.txtQuantityRemaining.Location = new System.Drawing.Point(886, 192);
            this.txtQuantityRemaining.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtQuantityRemaining.MenuManager = this.bmStockItem;
            this.txtQuantityRemaining.Name = "txtQuantityRemaining";
            this.txtQuantityRemaining.Properties.Appearance.Options.UseTextOptions = true;
            this.txtQuantityRemaining.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtQuantityRemaining.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtQuantityRemaining.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtQuantityRemaining.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtQuantityRemaining.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtQuantityRemaining.SelectAllOnEnter = false;
            this.txtQuantityRemaining.ShowPlaceHolders = true;
            this.txtQuantityRemaining.Size = new System.Drawing.Size(47, 20);
            this.txtQuantityRemaining.TabIndex = 57;
            this.txtQuantityRemaining.TabStop = false;
            this.txtQuantityRemaining.TextBehavior.CueBannerText = null;
            this.txtQuantityRemaining.UseMaskAsDisplayFormat = false;
            // 
            // lblOriginalQuantity
            // 
            this.lblOriginalQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOriginalQuantity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOriginalQuantity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOriginalQuantity.Location = new System.Drawing.Point(534, 196);
            this.lblOriginalQuantity.Name = "lblOriginalQuantity";
            this.lblOriginalQuantity.Size = new System.Drawing.Size(99, 13);
            this.lblOriginalQuantity.TabIndex = 49;
            this.lblOriginalQuantity.Text = "Quantity:";
            // 
            // lblQuantityRemaining
            // 
            this.lblQuantityRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuantityRemaining.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblQuantityRemaining.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblQuantityRemaining.Location = new System.Drawing.Point(534, 223);
            this.lblQuantityRemaining.Name = "lblQuantityRemaining";
            this.lblQuantityRemaining.Size = new System.Drawing.Size(99, 13);
            this.lblQuantityRemaining.TabIndex = 51;
            this.lblQuantityRemaining.Text = "Value:";
            // 
            // lblOriginalQuantityValue
            // 
            this.lblOriginalQuantityValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOriginalQuantityValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOriginalQuantityValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOriginalQuantityValue.Location = new System.Drawing.Point(534, 250);
            this.lblOriginalQuantityValue.Name = "lblOriginalQuantityValue";
            this.lblOriginalQuantityValue.Size = new System.Drawing.Size(99, 13);
            this.lblOriginalQuantityValue.TabIndex = 53;
            this.lblOriginalQuantityValue.Text = "Net Mass:";
            // 
            // lblQuantityRemainingValue
            // 
            this.lblQuantityRemainingValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuantityRemainingValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblQuantityRemainingValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblQuantityRemainingValue.Location = new System.Drawing.Point(534, 277);
            this.lblQuantityRemainingValue.Name = "lblQuantityRemainingValue";
            this.lblQuantityRemainingValue.Size = new System.Drawing.Size(99, 13);
            this.lblQuantityRemainingValue.TabIndex = 55;
            this.lblQuantityRemainingValue.Text = "Gross Mass:";
            // 
            // txtOriginalQuantityValue
            // 
            this.txtOriginalQuantityValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtOriginalQuantityValue, 2);
            this.txtOriginalQuantityValue.EditMask = "";
            this.txtOriginalQuantityValue.Location = new System.Drawing.Point(639, 219);
            this.txtOriginalQuantityValue.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtOriginalQuantityValue.MenuManager = this.bmStockItem;
            this.txtOriginalQuantityValue.Name = "txtOriginalQuantityValue";
            this.txtOriginalQuantityValue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtOriginalQuantityValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOriginalQuantityValue.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtOriginalQuantityValue.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOriginalQuantityValue.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtOriginalQuantityValue.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOriginalQuantityValue.SelectAllOnEnter = false;
            this.txtOriginalQuantityValue.ShowPlaceHolders = true;
            this.txtOriginalQuantityValue.Size = new System.Drawing.Size(121, 20);
            this.txtOriginalQuantityValue.TabIndex = 52;
            this.txtOriginalQuantityValue.TabStop = false;
            this.txtOriginalQuantityValue.TextBehavior.CueBannerText = null;
            this.txtOriginalQuantityValue.UseMaskAsDisplayFormat = false;
            // 
            // txtQuantityRemainingValue
            // 
            this.txtQuantityRemainingValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtQuantityRemainingValue, 2);
            this.txtQuantityRemainingValue.EditMask = "";
            this.txtQuantityRemainingValue.Location = new System.Drawing.Point(786, 219);
            this.txtQuantityRemainingValue.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtQuantityRemainingValue.MenuManager = this.bmStockItem;
            this.txtQuantityRemainingValue.Name = "txtQuantityRemainingValue";
            this.txtQuantityRemainingValue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtQuantityRemainingValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtQuantityRemainingValue.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtQuantityRemainingValue.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtQuantityRemainingValue.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtQuantityRemainingValue.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtQuantityRemainingValue.SelectAllOnEnter = false;
            this.txtQuantityRemainingValue.ShowPlaceHolders = true;
            this.txtQuantityRemainingValue.Size = new System.Drawing.Size(147, 20);
            this.txtQuantityRemainingValue.TabIndex = 58;
            this.txtQuantityRemainingValue.TabStop = false;
            this.txtQuantityRemainingValue.TextBehavior.CueBannerText = null;
            this.txtQuantityRemainingValue.UseMaskAsDisplayFormat = false;
            // 
            // txtOriginalNetMass
            // 
            this.txtOriginalNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtOriginalNetMass, 2);
            this.txtOriginalNetMass.EditMask = "";
            this.txtOriginalNetMass.Location = new System.Drawing.Point(639, 246);
            this.txtOriginalNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtOriginalNetMass.MenuManager = this.bmStockItem;
            this.txtOriginalNetMass.Name = "txtOriginalNetMass";
            this.txtOriginalNetMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtOriginalNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOriginalNetMass.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtOriginalNetMass.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOriginalNetMass.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtOriginalNetMass.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOriginalNetMass.SelectAllOnEnter = false;
            this.txtOriginalNetMass.ShowPlaceHolders = true;
            this.txtOriginalNetMass.Size = new System.Drawing.Size(121, 20);
            this.txtOriginalNetMass.TabIndex = 54;
            this.txtOriginalNetMass.TabStop = false;
            this.txtOriginalNetMass.TextBehavior.CueBannerText = null;
            this.txtOriginalNetMass.UseMaskAsDisplayFormat = false;
            // 
            // txtOriginalGrossMass
            // 
            this.txtOriginalGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtOriginalGrossMass, 2);
            this.txtOriginalGrossMass.EditMask = "";
            this.txtOriginalGrossMass.Location = new System.Drawing.Point(639, 273);
            this.txtOriginalGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtOriginalGrossMass.MenuManager = this.bmStockItem;
            this.txtOriginalGrossMass.Name = "txtOriginalGrossMass";
            this.txtOriginalGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtOriginalGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOriginalGrossMass.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtOriginalGrossMass.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOriginalGrossMass.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtOriginalGrossMass.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtOriginalGrossMass.SelectAllOnEnter = false;
            this.txtOriginalGrossMass.ShowPlaceHolders = true;
            this.txtOriginalGrossMass.Size = new System.Drawing.Size(121, 20);
            this.txtOriginalGrossMass.TabIndex = 56;
            this.txtOriginalGrossMass.TabStop = false;
            this.txtOriginalGrossMass.TextBehavior.CueBannerText = null;
            this.txtOriginalGrossMass.UseMaskAsDisplayFormat = false;
            // 
            // txtRemainingNetMass
            // 
            this.txtRemainingNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtRemainingNetMass, 2);
            this.txtRemainingNetMass.EditMask = "";
            this.txtRemainingNetMass.Location = new System.Drawing.Point(786, 246);
            this.txtRemainingNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtRemainingNetMass.MenuManager = this.bmStockItem;
            this.txtRemainingNetMass.Name = "txtRemainingNetMass";
            this.txtRemainingNetMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtRemainingNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRemainingNetMass.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtRemainingNetMass.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRemainingNetMass.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtRemainingNetMass.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRemainingNetMass.SelectAllOnEnter = false;
            this.txtRemainingNetMass.ShowPlaceHolders = true;
            this.txtRemainingNetMass.Size = new System.Drawing.Size(147, 20);
            this.txtRemainingNetMass.TabIndex = 59;
            this.txtRemainingNetMass.TabStop = false;
            this.txtRemainingNetMass.TextBehavior.CueBannerText = null;
            this.txtRemainingNetMass.UseMaskAsDisplayFormat = false;
            // 
            // txtRemainingGrossMass
            // 
            this.txtRemainingGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.txtRemainingGrossMass, 2);
            this.txtRemainingGrossMass.EditMask = "";
            this.txtRemainingGrossMass.Location = new System.Drawing.Point(786, 273);
            this.txtRemainingGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtRemainingGrossMass.MenuManager = this.bmStockItem;
            this.txtRemainingGrossMass.Name = "txtRemainingGrossMass";
            this.txtRemainingGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtRemainingGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRemainingGrossMass.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtRemainingGrossMass.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRemainingGrossMass.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtRemainingGrossMass.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRemainingGrossMass.SelectAllOnEnter = false;
            this.txtRemainingGrossMass.ShowPlaceHolders = true;
            this.txtRemainingGrossMass.Size = new System.Drawing.Size(147, 20);
            this.txtRemainingGrossMass.TabIndex = 60;
            this.txtRemainingGrossMass.TabStop = false;
            this.txtRemainingGrossMass.TextBehavior.CueBannerText = null;
            this.txtRemainingGrossMass.UseMaskAsDisplayFormat = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpStockItem.SetColumnSpan(this.labelControl2, 2);
            this.labelControl2.Location = new System.Drawing.Point(786, 167);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(147, 13);
            this.labelControl2.TabIndex = 47;
            this.labelControl2.Text = "Remaining";
            // 
            // txtValuationAdjustmentPercentage
            // 
            this.txtValuationAdjustmentPercentage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValuationAdjustmentPercentage.EditMask = "[0-9]{0,3}(\\.[0-9]{1,3})?";
            this.txtValuationAdjustmentPercentage.Location = new System.Drawing.Point(203, 273);
            this.txtValuationAdjustmentPercentage.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtValuationAdjustmentPercentage.MenuManager = this.bmStockItem;
            this.txtValuationAdjustmentPercentage.Name = "txtValuationAdjustmentPercentage";
            this.txtValuationAdjustmentPercentage.Properties.Mask.EditMask = "[0-9]{0,3}(\\.[0-9]{1,3})?";
            this.txtValuationAdjustmentPercentage.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtValuationAdjustmentPercentage.Properties.Mask.ShowPlaceHolders = false;
            this.txtValuationAdjustmentPercentage.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExProvider.SetRegExMask(this.txtValuationAdjustmentPercentage, "ValuationAdjustmentPercentage");
            this.txtValuationAdjustmentPercentage.SelectAllOnEnter = false;
            this.txtValuationAdjustmentPercentage.ShowPlaceHolders = false;
            this.txtValuationAdjustmentPercentage.Size = new System.Drawing.Size(59, 20);
            this.txtValuationAdjustmentPercentage.TabIndex = 29;
            this.txtValuationAdjustmentPercentage.TextBehavior.CueBannerText = null;
            this.txtValuationAdjustmentPercentage.UseMaskAsDisplayFormat = true;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(3, 300);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(139, 20);
            this.labelControl3.TabIndex = 30;
            this.labelControl3.Text = "ADD/CVD %:";
            // 
            // txtAddPercentage
            // 
            this.txtAddPercentage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddPercentage.EditMask = "100(\\.0{1,3})?|[0-9]{1,2}(\\.[0-9]{1,3})?";
            this.txtAddPercentage.Location = new System.Drawing.Point(148, 300);
            this.txtAddPercentage.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAddPercentage.MenuManager = this.bmStockItem;
            this.txtAddPercentage.Name = "txtAddPercentage";
            this.txtAddPercentage.Properties.Mask.EditMask = "100(\\.0{1,3})?|[0-9]{1,2}(\\.[0-9]{1,3})?";
            this.txtAddPercentage.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtAddPercentage.Properties.Mask.ShowPlaceHolders = false;
            this.txtAddPercentage.SelectAllOnEnter = false;
            this.txtAddPercentage.ShowPlaceHolders = false;
            this.txtAddPercentage.Size = new System.Drawing.Size(49, 20);
            this.txtAddPercentage.TabIndex = 31;
            this.txtAddPercentage.TextBehavior.CueBannerText = null;
            this.txtAddPercentage.UseMaskAsDisplayFormat = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.tlpStockItem.SetColumnSpan(this.panel1, 6);
            this.panel1.Location = new System.Drawing.Point(534, 189);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(399, 1);
            this.panel1.TabIndex = 48;
            // 
            // beOriginCodeName
            // 
            this.beOriginCodeName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beOriginCodeName.EditMask = "[A-Z]{2}";
            this.beOriginCodeName.Location = new System.Drawing.Point(148, 165);
            this.beOriginCodeName.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beOriginCodeName.MenuManager = this.bmStockItem;
            this.beOriginCodeName.Name = "beOriginCodeName";
            this.beOriginCodeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beOriginCodeName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beOriginCodeName.Properties.Mask.EditMask = "[A-Z]{2}";
            this.beOriginCodeName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beOriginCodeName.Properties.Mask.ShowPlaceHolders = false;
            this.tlpStockItem.SetRowSpan(this.beOriginCodeName, 2);
            this.beOriginCodeName.ShowPlaceHolders = false;
            this.beOriginCodeName.Size = new System.Drawing.Size(49, 20);
            this.beOriginCodeName.TabIndex = 12;
            this.beOriginCodeName.TextBehavior.CueBannerText = null;
            this.beOriginCodeName.UseMaskAsDisplayFormat = false;
            // 
            // bePreferentialOrigin
            // 
            this.bePreferentialOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePreferentialOrigin.EditMask = "[A-Z]{2}|[A-Z0-9]{4}";
            this.bePreferentialOrigin.Location = new System.Drawing.Point(418, 165);
            this.bePreferentialOrigin.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePreferentialOrigin.MenuManager = this.bmStockItem;
            this.bePreferentialOrigin.Name = "bePreferentialOrigin";
            this.bePreferentialOrigin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePreferentialOrigin.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.bePreferentialOrigin.Properties.Mask.EditMask = "[A-Z]{2}|[A-Z0-9]{4}";
            this.bePreferentialOrigin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePreferentialOrigin.Properties.Mask.ShowPlaceHolders = false;
            this.bePreferentialOrigin.ShowPlaceHolders = false;
            this.bePreferentialOrigin.Size = new System.Drawing.Size(59, 20);
            this.bePreferentialOrigin.TabIndex = 14;
            this.bePreferentialOrigin.TextBehavior.CueBannerText = null;
            this.bePreferentialOrigin.UseMaskAsDisplayFormat = false;
            // 
            // lblPreferentialOrigin
            // 
            this.lblPreferentialOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPreferentialOrigin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPreferentialOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpStockItem.SetColumnSpan(this.lblPreferentialOrigin, 3);
            this.lblPreferentialOrigin.Location = new System.Drawing.Point(203, 167);
            this.lblPreferentialOrigin.Name = "lblPreferentialOrigin";
            this.lblPreferentialOrigin.Size = new System.Drawing.Size(209, 13);
            this.lblPreferentialOrigin.TabIndex = 13;
            this.lblPreferentialOrigin.Text = "Country of Preferential Origin [34b]:";
            // 
            // cboValuationMethod
            // 
            this.cboValuationMethod.EditValue = "";
            this.cboValuationMethod.Location = new System.Drawing.Point(148, 246);
            this.cboValuationMethod.Name = "cboValuationMethod";
            this.cboValuationMethod.Properties.ActionButtonIndex = 1;
            this.cboValuationMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboValuationMethod.Size = new System.Drawing.Size(49, 20);
            this.cboValuationMethod.TabIndex = 24;
            this.cboValuationMethod.Tag = "";
            this.cboValuationMethod.SelectedValueChanged += new System.EventHandler(this.OnComboBoxSelectedChanged);
            this.cboValuationMethod.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboValuationMethod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboValuationMethod.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboValuationMethod.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // cbeVluationAdjustment
            // 
            this.cbeVluationAdjustment.EditValue = "";
            this.cbeVluationAdjustment.Location = new System.Drawing.Point(148, 273);
            this.cbeVluationAdjustment.Name = "cbeVluationAdjustment";
            this.cbeVluationAdjustment.Properties.ActionButtonIndex = 1;
            this.cbeVluationAdjustment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.regExProvider.SetRegExMask(this.cbeVluationAdjustment, "Alpha1");
            this.cbeVluationAdjustment.Size = new System.Drawing.Size(49, 20);
            this.cbeVluationAdjustment.TabIndex = 28;
            this.cbeVluationAdjustment.Tag = "";
            this.cbeVluationAdjustment.SelectedValueChanged += new System.EventHandler(this.OnComboBoxSelectedChanged);
            this.cbeVluationAdjustment.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cbeVluationAdjustment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cbeVluationAdjustment.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cbeVluationAdjustment.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // popValuationIndicatorPopupControl
            // 
            this.popValuationIndicatorPopupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpStockItem.SetColumnSpan(this.popValuationIndicatorPopupControl, 2);
            this.popValuationIndicatorPopupControl.Location = new System.Drawing.Point(333, 246);
            this.popValuationIndicatorPopupControl.Name = "popValuationIndicatorPopupControl";
            this.popValuationIndicatorPopupControl.Properties.ActionButtonIndex = 1;
            this.popValuationIndicatorPopupControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popValuationIndicatorPopupControl.Properties.Mask.EditMask = "[0-1]{4}";
            this.popValuationIndicatorPopupControl.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.popValuationIndicatorPopupControl.Properties.Mask.ShowPlaceHolders = false;
            this.popValuationIndicatorPopupControl.Properties.PopupSizeable = false;
            this.popValuationIndicatorPopupControl.Properties.ShowPopupCloseButton = false;
            this.popValuationIndicatorPopupControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.popValuationIndicatorPopupControl.Size = new System.Drawing.Size(144, 20);
            this.popValuationIndicatorPopupControl.TabIndex = 26;
            this.popValuationIndicatorPopupControl.Tag = "4/13";
            this.popValuationIndicatorPopupControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnValuationIndicatorsButtonClick);
            this.popValuationIndicatorPopupControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.popValuationIndicatorPopupControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            // 
            // lblValuationIndicators
            // 
            this.lblValuationIndicators.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValuationIndicators.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblValuationIndicators.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpStockItem.SetColumnSpan(this.lblValuationIndicators, 2);
            this.lblValuationIndicators.Location = new System.Drawing.Point(203, 250);
            this.lblValuationIndicators.Name = "lblValuationIndicators";
            this.lblValuationIndicators.Size = new System.Drawing.Size(124, 13);
            this.lblValuationIndicators.TabIndex = 25;
            this.lblValuationIndicators.Text = "Valuation Indicators [45]";
            // 
            // tlpDeclarationInformation
            // 
            this.tlpDeclarationInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationInformation.ColumnCount = 2;
            this.tlpDeclarationInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpDeclarationInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpDeclarationInformation.Controls.Add(this.pnlDocuments, 1, 0);
            this.tlpDeclarationInformation.Controls.Add(this.pnlAiStatements, 0, 0);
            this.tlpDeclarationInformation.Location = new System.Drawing.Point(10, 425);
            this.tlpDeclarationInformation.Name = "tlpDeclarationInformation";
            this.tlpDeclarationInformation.RowCount = 1;
            this.tlpDeclarationInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tlpDeclarationInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tlpDeclarationInformation.Size = new System.Drawing.Size(936, 125);
            this.tlpDeclarationInformation.TabIndex = 1;
            // 
            // pnlDocuments
            // 
            this.pnlDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDocuments.Location = new System.Drawing.Point(377, 3);
            this.pnlDocuments.Name = "pnlDocuments";
            this.pnlDocuments.Size = new System.Drawing.Size(556, 119);
            this.pnlDocuments.TabIndex = 1;
            // 
            // pnlAiStatements
            // 
            this.pnlAiStatements.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAiStatements.Location = new System.Drawing.Point(3, 3);
            this.pnlAiStatements.Name = "pnlAiStatements";
            this.pnlAiStatements.Size = new System.Drawing.Size(368, 119);
            this.pnlAiStatements.TabIndex = 0;
            // 
            // tabStockItem
            // 
            this.tabStockItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabStockItem.Location = new System.Drawing.Point(8, 553);
            this.tabStockItem.Name = "tabStockItem";
            this.tabStockItem.SelectedTabPage = this.pagRemovals;
            this.tabStockItem.Size = new System.Drawing.Size(936, 154);
            this.tabStockItem.TabIndex = 2;
            this.tabStockItem.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pagRemovals,
            this.pagEvents});
            // 
            // pagRemovals
            // 
            this.pagRemovals.Controls.Add(this.pnlRemovals);
            this.pagRemovals.Name = "pagRemovals";
            this.pagRemovals.Size = new System.Drawing.Size(930, 128);
            this.pagRemovals.Text = "Removals";
            // 
            // pnlRemovals
            // 
            this.pnlRemovals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRemovals.Location = new System.Drawing.Point(0, 0);
            this.pnlRemovals.Name = "pnlRemovals";
            this.pnlRemovals.Size = new System.Drawing.Size(930, 128);
            this.pnlRemovals.TabIndex = 0;
            // 
            // pagEvents
            // 
            this.pagEvents.Controls.Add(this.pnlEvents);
            this.pagEvents.Name = "pagEvents";
            this.pagEvents.Size = new System.Drawing.Size(930, 128);
            this.pagEvents.Text = "Events";
            // 
            // pnlEvents
            // 
            this.pnlEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEvents.Location = new System.Drawing.Point(0, 0);
            this.pnlEvents.Name = "pnlEvents";
            this.pnlEvents.Size = new System.Drawing.Size(930, 128);
            this.pnlEvents.TabIndex = 1;
            // 
            // StockItemRecordEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabStockItem);
            this.Controls.Add(this.tlpDeclarationInformation);
            this.Controls.Add(this.tlpStockItem);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "StockItemRecordEditorView";
            this.Size = new System.Drawing.Size(950, 716);
            ((System.ComponentModel.ISupportInitialize)(this.bmStockItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntoWarehouse.Properties)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.tlpHeaderPanel.ResumeLayout(false);
            this.tlpHeaderPanel.PerformLayout();
            this.tlpStockItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtVatRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePreferenceCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepositor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockKeepersUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOwner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdditionalCommodityCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerialNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchaceOrderNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnitprice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCommodityCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginalQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantityRemaining.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginalQuantityValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantityRemainingValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginalNetMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginalGrossMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemainingNetMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemainingGrossMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValuationAdjustmentPercentage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddPercentage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beOriginCodeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePreferentialOrigin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboValuationMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeVluationAdjustment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popValuationIndicatorPopupControl.Properties)).EndInit();
            this.tlpDeclarationInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabStockItem)).EndInit();
            this.tabStockItem.ResumeLayout(false);
            this.pagRemovals.ResumeLayout(false);
            this.pagEvents.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraBars.BarManager bmStockItem;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtIntoWarehouse;
        private System.Windows.Forms.TableLayoutPanel tlpStockItem;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDepositor;
        private DevExpress.XtraEditors.LabelControl lblDepositor;
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraEditors.LabelControl lblStockKeepersUnit;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblCommodityCode;
        private DevExpress.XtraEditors.LabelControl lblOriginCountry;
        private DevExpress.XtraEditors.LabelControl lblOwner;
        private DevExpress.XtraEditors.LabelControl lblIntoWarehouse;
        private DevExpress.XtraEditors.LabelControl lblSerialNumber;
        private DevExpress.XtraEditors.LabelControl lblinvoiceNumber;
        private DevExpress.XtraEditors.LabelControl lblPurchaseOrderNumber;
        private DevExpress.XtraEditors.LabelControl lblCurrency;
        private DevExpress.XtraEditors.LabelControl lblOriginalQuantity;
        private DevExpress.XtraEditors.LabelControl lblQuantityRemaining;
        private DevExpress.XtraEditors.LabelControl lblUnitPrice;
        private DevExpress.XtraEditors.LabelControl lblOriginalQuantityValue;
        private DevExpress.XtraEditors.LabelControl lblQuantityRemainingValue;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtProductCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStockKeepersUnit;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtOwner;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAdditionalCommodityCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSerialNumber;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtInvoiceNumber;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPurchaceOrderNumber;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtUnitprice;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtOriginalQuantityValue;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtQuantityRemainingValue;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtOriginalQuantity;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtQuantityRemaining;
        private DevExpress.XtraEditors.ButtonEdit beCommodityCode;
        private DevExpress.XtraEditors.ButtonEdit beCurrency;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beOriginCodeName;
        private DevExpress.XtraEditors.MemoEdit txtDescription;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.TableLayoutPanel tlpHeaderPanel;
        private System.Windows.Forms.Label lblDutyStatus;
        private System.Windows.Forms.Label lblBoundWarehouseId;
        private DevExpress.XtraEditors.LabelControl lblStockNumber;
        private DevExpress.XtraEditors.LabelControl lblWarehouseId;
        private System.Windows.Forms.Label lblBoundStockNumber;
        private DevExpress.XtraTab.XtraTabControl tabStockItem;
        private DevExpress.XtraTab.XtraTabPage pagRemovals;
        private System.Windows.Forms.Panel pnlRemovals;
        private DevExpress.XtraTab.XtraTabPage pagEvents;
        private System.Windows.Forms.Panel pnlEvents;
        private System.Windows.Forms.TableLayoutPanel tlpDeclarationInformation;
        private System.Windows.Forms.Panel pnlDocuments;
        private System.Windows.Forms.Panel pnlAiStatements;
        private DevExpress.XtraBars.BarButtonItem btnStockHeader;
        private DevExpress.XtraEditors.LabelControl lblPreferenceCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore bePreferenceCode;
        private DevExpress.XtraEditors.LabelControl lblValuationMethod;
        private DevExpress.XtraEditors.LabelControl lblValuationAdjustment;
        private DevExpress.XtraEditors.LabelControl lblQuota;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtQuota;
        private DevExpress.XtraEditors.LabelControl lblVatRate;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtOriginalNetMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtOriginalGrossMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtRemainingNetMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtRemainingGrossMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtValuationAdjustmentPercentage;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAddPercentage;
        private System.Windows.Forms.Panel panel1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtThirdQuantity;
        private DevExpress.XtraEditors.LabelControl lblThirdQuantity;
        private DevExpress.XtraBars.BarButtonItem btnOpenJob;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExProvider;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore bePreferentialOrigin;
        private DevExpress.XtraEditors.LabelControl lblPreferentialOrigin;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtVatRate;
        private DevExpress.XtraEditors.ComboBoxEdit cboValuationMethod;
        private DevExpress.XtraEditors.ComboBoxEdit cbeVluationAdjustment;
        private DevExpress.XtraEditors.LabelControl lblValuationIndicators;
        private DevExpress.XtraEditors.PopupContainerEdit popValuationIndicatorPopupControl;
    }
}
