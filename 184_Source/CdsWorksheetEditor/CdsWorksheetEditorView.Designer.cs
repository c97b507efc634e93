namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor
{
    partial class CdsWorksheetEditorView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CdsWorksheetEditorView));
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnUpdateFromProductCatalogue = new DevExpress.XtraBars.BarButtonItem();
            this.btnChangeCustomer = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblShed = new DevExpress.XtraEditors.LabelControl();
            this.lblMaster = new DevExpress.XtraEditors.LabelControl();
            this.txtType = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtCustomer = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblHouse = new DevExpress.XtraEditors.LabelControl();
            this.txtReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtStatus = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tlpHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblGrossMass = new System.Windows.Forms.Label();
            this.beDeliveryTerms = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.chkIgnoreProductCatalog = new DevExpress.XtraEditors.CheckEdit();
            this.txtTransportDetails = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtMaster = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtInvoice = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblUnLocode = new System.Windows.Forms.Label();
            this.lblDeliveryTerms = new System.Windows.Forms.Label();
            this.lblNetMass = new System.Windows.Forms.Label();
            this.lblInvoice = new System.Windows.Forms.Label();
            this.lblOrderNumber = new System.Windows.Forms.Label();
            this.lblWarehouseId = new System.Windows.Forms.Label();
            this.lblBol = new System.Windows.Forms.Label();
            this.lblHbolAwb = new System.Windows.Forms.Label();
            this.lblWarehouseSite = new System.Windows.Forms.Label();
            this.chkApportionNetMassByValue = new DevExpress.XtraEditors.CheckEdit();
            this.lblOr = new System.Windows.Forms.Label();
            this.lblCtryLocation = new System.Windows.Forms.Label();
            this.txtOrderNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtWarehouse = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtHouse = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.cboSites = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dteShipmentDate = new DevExpress.XtraEditors.DateEdit();
            this.beSupplier = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.lblVessel = new System.Windows.Forms.Label();
            this.lblShipmentDate = new System.Windows.Forms.Label();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.beUnLocode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.txtCtryLocation = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.chkApportionGrossMassByValue = new DevExpress.XtraEditors.CheckEdit();
            this.pnlMainGrid = new System.Windows.Forms.Panel();
            this.tlpParties = new System.Windows.Forms.TableLayoutPanel();
            this.pnlParty3Container = new System.Windows.Forms.Panel();
            this.cdsWorksheetPartyControl3 = new CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.WorksheetPartyControl.CdsWorksheetPartyControl();
            this.pnlParty1Container = new System.Windows.Forms.Panel();
            this.cdsWorksheetPartyControl1 = new CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.WorksheetPartyControl.CdsWorksheetPartyControl();
            this.pnlParty2Container = new System.Windows.Forms.Panel();
            this.cdsWorksheetPartyControl2 = new CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.WorksheetPartyControl.CdsWorksheetPartyControl();
            this.tlpCommodityCodes = new System.Windows.Forms.TableLayoutPanel();
            this.lblCommodityCode = new System.Windows.Forms.Label();
            this.beCommodityCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.pnlProcedureAdditionalCodesPlaceHolder = new System.Windows.Forms.Panel();
            this.tlpProcedureCodes = new System.Windows.Forms.TableLayoutPanel();
            this.beProcedureCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.lblProcedureCode = new System.Windows.Forms.Label();
            this.pnlPlaceHolderCommodityAdditionalCodes = new System.Windows.Forms.Panel();
            this.pnlRow1Col1PlaceHolder = new System.Windows.Forms.Panel();
            this.pnlRow2Col1PlaceHolder = new System.Windows.Forms.Panel();
            this.pnlRow3Col1PlaceHolder = new System.Windows.Forms.Panel();
            this.pnlRow4Col1PlaceHolder = new System.Windows.Forms.Panel();
            this.pnlRow5Col1PlaceHolder = new System.Windows.Forms.Panel();
            this.pnlRow5Col2PlaceHolder = new System.Windows.Forms.Panel();
            this.pnlRow2Col2PlaceHolder = new System.Windows.Forms.Panel();
            this.pnlRow3Col2PlaceHolder = new System.Windows.Forms.Panel();
            this.pnlRow1Col2PlaceHolder = new System.Windows.Forms.Panel();
            this.pnlRow4Col2PlaceHolder = new System.Windows.Forms.Panel();
            this.regExMaskExtenderProvider1 = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).BeginInit();
            this.tlpHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beDeliveryTerms.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreProductCatalog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkApportionNetMassByValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSites.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteShipmentDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteShipmentDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSupplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beUnLocode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCtryLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkApportionGrossMassByValue.Properties)).BeginInit();
            this.tlpParties.SuspendLayout();
            this.pnlParty3Container.SuspendLayout();
            this.pnlParty1Container.SuspendLayout();
            this.pnlParty2Container.SuspendLayout();
            this.tlpCommodityCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beCommodityCode.Properties)).BeginInit();
            this.tlpProcedureCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beProcedureCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnDelete,
            this.btnReport,
            this.btnUpdateFromProductCatalogue,
            this.btnChangeCustomer});
            this.barManager.MaxItemId = 5;
            // 
            // barMain
            // 
            this.barMain.BarName = "Custom 2";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReport),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUpdateFromProductCatalogue),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnChangeCustomer)});
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DisableCustomization = true;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Custom 2";
            // 
            // btnSave
            // 
            this.btnSave.Caption = "Save";
            this.btnSave.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave.Glyph")));
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            this.btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "Delete";
            this.btnDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.Glyph")));
            this.btnDelete.Id = 1;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnReport
            // 
            this.btnReport.Caption = "Report";
            this.btnReport.Glyph = ((System.Drawing.Image)(resources.GetObject("btnReport.Glyph")));
            this.btnReport.Id = 2;
            this.btnReport.Name = "btnReport";
            this.btnReport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnUpdateFromProductCatalogue
            // 
            this.btnUpdateFromProductCatalogue.Caption = "Update from Product Catalogue";
            this.btnUpdateFromProductCatalogue.Glyph = ((System.Drawing.Image)(resources.GetObject("btnUpdateFromProductCatalogue.Glyph")));
            this.btnUpdateFromProductCatalogue.Id = 3;
            this.btnUpdateFromProductCatalogue.Name = "btnUpdateFromProductCatalogue";
            this.btnUpdateFromProductCatalogue.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnChangeCustomer
            // 
            this.btnChangeCustomer.Caption = "Change Customer";
            this.btnChangeCustomer.Glyph = ((System.Drawing.Image)(resources.GetObject("btnChangeCustomer.Glyph")));
            this.btnChangeCustomer.Id = 4;
            this.btnChangeCustomer.Name = "btnChangeCustomer";
            this.btnChangeCustomer.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1010, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 638);
            this.barDockControlBottom.Size = new System.Drawing.Size(1010, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 607);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1010, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 607);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.tblHeader);
            this.pnlHeader.Location = new System.Drawing.Point(3, 27);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1004, 74);
            this.pnlHeader.TabIndex = 0;
            // 
            // tblHeader
            // 
            this.tblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblHeader.BackColor = System.Drawing.Color.Transparent;
            this.tblHeader.ColumnCount = 9;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.13003F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.71111F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.96399F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.19487F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tblHeader.Controls.Add(this.lblStatus, 6, 0);
            this.tblHeader.Controls.Add(this.lblShed, 0, 0);
            this.tblHeader.Controls.Add(this.lblMaster, 2, 0);
            this.tblHeader.Controls.Add(this.txtType, 3, 0);
            this.tblHeader.Controls.Add(this.txtCustomer, 5, 0);
            this.tblHeader.Controls.Add(this.lblHouse, 4, 0);
            this.tblHeader.Controls.Add(this.txtReference, 1, 0);
            this.tblHeader.Controls.Add(this.txtStatus, 7, 0);
            this.tblHeader.Location = new System.Drawing.Point(14, 14);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblHeader.Size = new System.Drawing.Size(970, 43);
            this.tblHeader.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblStatus.Location = new System.Drawing.Point(740, 15);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "Status:";
            // 
            // lblShed
            // 
            this.lblShed.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblShed.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblShed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblShed.Location = new System.Drawing.Point(23, 15);
            this.lblShed.Name = "lblShed";
            this.lblShed.Size = new System.Drawing.Size(54, 13);
            this.lblShed.TabIndex = 0;
            this.lblShed.Text = "Reference:";
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMaster.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMaster.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblMaster.Location = new System.Drawing.Point(271, 15);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(28, 13);
            this.lblMaster.TabIndex = 2;
            this.lblMaster.Text = "Type:";
            // 
            // txtType
            // 
            this.txtType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtType.EditMask = "";
            this.txtType.Location = new System.Drawing.Point(305, 9);
            this.txtType.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtType.Name = "txtType";
            this.txtType.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtType.Properties.Appearance.Options.UseFont = true;
            this.txtType.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtType.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtType.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtType.Properties.Mask.ShowPlaceHolders = false;
            this.txtType.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtType.Properties.MaxLength = 11;
            this.txtType.Properties.ReadOnly = true;
            this.txtType.SelectAllOnEnter = false;
            this.txtType.ShowPlaceHolders = false;
            this.txtType.Size = new System.Drawing.Size(126, 24);
            this.txtType.TabIndex = 3;
            this.txtType.TabStop = false;
            this.txtType.TextBehavior.CueBannerText = null;
            this.txtType.UseMaskAsDisplayFormat = true;
            // 
            // txtCustomer
            // 
            this.txtCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomer.EditMask = "";
            this.txtCustomer.Location = new System.Drawing.Point(496, 9);
            this.txtCustomer.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomer.Properties.Appearance.Options.UseFont = true;
            this.txtCustomer.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCustomer.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCustomer.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtCustomer.Properties.Mask.ShowPlaceHolders = false;
            this.txtCustomer.Properties.ReadOnly = true;
            this.txtCustomer.SelectAllOnEnter = false;
            this.txtCustomer.ShowPlaceHolders = false;
            this.txtCustomer.Size = new System.Drawing.Size(229, 24);
            this.txtCustomer.TabIndex = 5;
            this.txtCustomer.TabStop = false;
            this.txtCustomer.TextBehavior.CueBannerText = null;
            this.txtCustomer.UseMaskAsDisplayFormat = false;
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHouse.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblHouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblHouse.Location = new System.Drawing.Point(440, 15);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(50, 13);
            this.lblHouse.TabIndex = 4;
            this.lblHouse.Text = "Customer:";
            // 
            // txtReference
            // 
            this.txtReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReference.EditMask = "";
            this.txtReference.Location = new System.Drawing.Point(83, 9);
            this.txtReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtReference.Name = "txtReference";
            this.txtReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReference.Properties.Appearance.Options.UseFont = true;
            this.txtReference.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtReference.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtReference.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtReference.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtReference.Properties.MaxLength = 11;
            this.txtReference.Properties.ReadOnly = true;
            this.txtReference.SelectAllOnEnter = false;
            this.txtReference.ShowPlaceHolders = false;
            this.txtReference.Size = new System.Drawing.Size(176, 24);
            this.txtReference.TabIndex = 1;
            this.txtReference.TabStop = false;
            this.txtReference.TextBehavior.CueBannerText = null;
            this.txtReference.UseMaskAsDisplayFormat = true;
            // 
            // txtStatus
            // 
            this.txtStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStatus.EditMask = "[a-zA-Z0-9 ]*";
            this.txtStatus.Location = new System.Drawing.Point(781, 9);
            this.txtStatus.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.Properties.Appearance.Options.UseFont = true;
            this.txtStatus.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtStatus.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtStatus.Properties.Mask.EditMask = "[a-zA-Z0-9 ]*";
            this.txtStatus.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStatus.Properties.Mask.ShowPlaceHolders = false;
            this.txtStatus.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtStatus.Properties.MaxLength = 11;
            this.txtStatus.Properties.ReadOnly = true;
            this.txtStatus.SelectAllOnEnter = false;
            this.txtStatus.ShowPlaceHolders = false;
            this.txtStatus.Size = new System.Drawing.Size(116, 24);
            this.txtStatus.TabIndex = 7;
            this.txtStatus.TabStop = false;
            this.txtStatus.TextBehavior.CueBannerText = null;
            this.txtStatus.UseMaskAsDisplayFormat = true;
            // 
            // tlpHeader
            // 
            this.tlpHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeader.ColumnCount = 9;
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpHeader.Controls.Add(this.lblGrossMass, 0, 4);
            this.tlpHeader.Controls.Add(this.beDeliveryTerms, 8, 0);
            this.tlpHeader.Controls.Add(this.chkIgnoreProductCatalog, 5, 3);
            this.tlpHeader.Controls.Add(this.txtTransportDetails, 6, 0);
            this.tlpHeader.Controls.Add(this.txtMaster, 3, 0);
            this.tlpHeader.Controls.Add(this.txtInvoice, 1, 0);
            this.tlpHeader.Controls.Add(this.lblUnLocode, 7, 1);
            this.tlpHeader.Controls.Add(this.lblDeliveryTerms, 7, 0);
            this.tlpHeader.Controls.Add(this.lblNetMass, 0, 3);
            this.tlpHeader.Controls.Add(this.lblInvoice, 0, 0);
            this.tlpHeader.Controls.Add(this.lblOrderNumber, 0, 1);
            this.tlpHeader.Controls.Add(this.lblWarehouseId, 0, 2);
            this.tlpHeader.Controls.Add(this.lblBol, 2, 0);
            this.tlpHeader.Controls.Add(this.lblHbolAwb, 2, 1);
            this.tlpHeader.Controls.Add(this.lblWarehouseSite, 2, 2);
            this.tlpHeader.Controls.Add(this.chkApportionNetMassByValue, 2, 3);
            this.tlpHeader.Controls.Add(this.lblOr, 8, 2);
            this.tlpHeader.Controls.Add(this.lblCtryLocation, 7, 3);
            this.tlpHeader.Controls.Add(this.txtOrderNumber, 1, 1);
            this.tlpHeader.Controls.Add(this.txtWarehouse, 1, 2);
            this.tlpHeader.Controls.Add(this.txtNetMass, 1, 3);
            this.tlpHeader.Controls.Add(this.txtHouse, 3, 1);
            this.tlpHeader.Controls.Add(this.cboSites, 3, 2);
            this.tlpHeader.Controls.Add(this.dteShipmentDate, 6, 1);
            this.tlpHeader.Controls.Add(this.beSupplier, 6, 2);
            this.tlpHeader.Controls.Add(this.lblVessel, 4, 0);
            this.tlpHeader.Controls.Add(this.lblShipmentDate, 4, 1);
            this.tlpHeader.Controls.Add(this.lblSupplier, 4, 2);
            this.tlpHeader.Controls.Add(this.beUnLocode, 8, 1);
            this.tlpHeader.Controls.Add(this.txtCtryLocation, 8, 3);
            this.tlpHeader.Controls.Add(this.txtGrossMass, 1, 4);
            this.tlpHeader.Controls.Add(this.chkApportionGrossMassByValue, 2, 4);
            this.tlpHeader.Location = new System.Drawing.Point(8, 105);
            this.tlpHeader.Name = "tlpHeader";
            this.tlpHeader.RowCount = 5;
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHeader.Size = new System.Drawing.Size(994, 135);
            this.tlpHeader.TabIndex = 1;
            // 
            // lblGrossMass
            // 
            this.lblGrossMass.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGrossMass.AutoSize = true;
            this.lblGrossMass.Location = new System.Drawing.Point(22, 115);
            this.lblGrossMass.Name = "lblGrossMass";
            this.lblGrossMass.Size = new System.Drawing.Size(65, 13);
            this.lblGrossMass.TabIndex = 22;
            this.lblGrossMass.Text = "Gross Mass:";
            // 
            // beDeliveryTerms
            // 
            this.beDeliveryTerms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beDeliveryTerms.EditMask = "[A-Z]{3}";
            this.beDeliveryTerms.Location = new System.Drawing.Point(842, 3);
            this.beDeliveryTerms.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDeliveryTerms.MenuManager = this.barManager;
            this.beDeliveryTerms.Name = "beDeliveryTerms";
            this.beDeliveryTerms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDeliveryTerms.Properties.Mask.EditMask = "[A-Z]{3}";
            this.beDeliveryTerms.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDeliveryTerms.Properties.Mask.ShowPlaceHolders = false;
            this.beDeliveryTerms.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.beDeliveryTerms, "CdsDeliveryTerms");
            this.beDeliveryTerms.ShowPlaceHolders = false;
            this.beDeliveryTerms.Size = new System.Drawing.Size(149, 20);
            this.beDeliveryTerms.TabIndex = 26;
            this.beDeliveryTerms.TextBehavior.CueBannerText = null;
            this.beDeliveryTerms.UseMaskAsDisplayFormat = true;
            // 
            // chkIgnoreProductCatalog
            // 
            this.tlpHeader.SetColumnSpan(this.chkIgnoreProductCatalog, 2);
            this.chkIgnoreProductCatalog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkIgnoreProductCatalog.Location = new System.Drawing.Point(559, 84);
            this.chkIgnoreProductCatalog.MenuManager = this.barManager;
            this.chkIgnoreProductCatalog.Name = "chkIgnoreProductCatalog";
            this.chkIgnoreProductCatalog.Properties.Caption = "Ignore Product Catalogue";
            this.chkIgnoreProductCatalog.Size = new System.Drawing.Size(180, 19);
            this.chkIgnoreProductCatalog.TabIndex = 21;
            // 
            // txtTransportDetails
            // 
            this.txtTransportDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransportDetails.EditMask = ".{0,27}";
            this.txtTransportDetails.Location = new System.Drawing.Point(592, 3);
            this.txtTransportDetails.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportDetails.MenuManager = this.barManager;
            this.txtTransportDetails.Name = "txtTransportDetails";
            this.txtTransportDetails.Properties.Mask.EditMask = ".{0,27}";
            this.txtTransportDetails.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportDetails.Properties.Mask.ShowPlaceHolders = false;
            this.txtTransportDetails.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtTransportDetails, "CdsTransportId");
            this.txtTransportDetails.SelectAllOnEnter = false;
            this.txtTransportDetails.ShowPlaceHolders = false;
            this.txtTransportDetails.Size = new System.Drawing.Size(147, 20);
            this.txtTransportDetails.TabIndex = 5;
            this.txtTransportDetails.TextBehavior.CueBannerText = null;
            this.txtTransportDetails.UseMaskAsDisplayFormat = true;
            // 
            // txtMaster
            // 
            this.txtMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaster.EditMask = ".{0,25}";
            this.txtMaster.Location = new System.Drawing.Point(352, 3);
            this.txtMaster.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.MenuManager = this.barManager;
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.Properties.Mask.EditMask = ".{0,25}";
            this.txtMaster.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.Properties.Mask.ShowPlaceHolders = false;
            this.txtMaster.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtMaster, "CdsShipmentMaster");
            this.txtMaster.SelectAllOnEnter = false;
            this.txtMaster.ShowPlaceHolders = false;
            this.txtMaster.Size = new System.Drawing.Size(147, 20);
            this.txtMaster.TabIndex = 3;
            this.txtMaster.TextBehavior.CueBannerText = null;
            this.txtMaster.UseMaskAsDisplayFormat = true;
            // 
            // txtInvoice
            // 
            this.txtInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInvoice.EditMask = ".{0,20}";
            this.txtInvoice.Location = new System.Drawing.Point(93, 3);
            this.txtInvoice.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInvoice.MenuManager = this.barManager;
            this.txtInvoice.Name = "txtInvoice";
            this.txtInvoice.Properties.Mask.EditMask = ".{0,20}";
            this.txtInvoice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInvoice.Properties.Mask.ShowPlaceHolders = false;
            this.txtInvoice.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtInvoice.Properties.MaxLength = 20;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtInvoice, "CdsInvoiceNumber");
            this.txtInvoice.SelectAllOnEnter = false;
            this.txtInvoice.ShowPlaceHolders = false;
            this.txtInvoice.Size = new System.Drawing.Size(147, 20);
            this.txtInvoice.TabIndex = 1;
            this.txtInvoice.TextBehavior.CueBannerText = null;
            this.txtInvoice.UseMaskAsDisplayFormat = true;
            // 
            // lblUnLocode
            // 
            this.lblUnLocode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUnLocode.AutoSize = true;
            this.lblUnLocode.Location = new System.Drawing.Point(761, 34);
            this.lblUnLocode.Name = "lblUnLocode";
            this.lblUnLocode.Size = new System.Drawing.Size(75, 13);
            this.lblUnLocode.TabIndex = 27;
            this.lblUnLocode.Text = "UN/LOCODE:";
            // 
            // lblDeliveryTerms
            // 
            this.lblDeliveryTerms.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeliveryTerms.AutoSize = true;
            this.lblDeliveryTerms.Location = new System.Drawing.Point(756, 7);
            this.lblDeliveryTerms.Name = "lblDeliveryTerms";
            this.lblDeliveryTerms.Size = new System.Drawing.Size(80, 13);
            this.lblDeliveryTerms.TabIndex = 25;
            this.lblDeliveryTerms.Text = "Delivery Terms:";
            // 
            // lblNetMass
            // 
            this.lblNetMass.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNetMass.AutoSize = true;
            this.lblNetMass.Location = new System.Drawing.Point(32, 88);
            this.lblNetMass.Name = "lblNetMass";
            this.lblNetMass.Size = new System.Drawing.Size(55, 13);
            this.lblNetMass.TabIndex = 18;
            this.lblNetMass.Text = "Net Mass:";
            // 
            // lblInvoice
            // 
            this.lblInvoice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblInvoice.AutoSize = true;
            this.lblInvoice.Location = new System.Drawing.Point(22, 7);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Size = new System.Drawing.Size(65, 13);
            this.lblInvoice.TabIndex = 0;
            this.lblInvoice.Text = "Invoice No.:";
            // 
            // lblOrderNumber
            // 
            this.lblOrderNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrderNumber.AutoSize = true;
            this.lblOrderNumber.Location = new System.Drawing.Point(31, 34);
            this.lblOrderNumber.Name = "lblOrderNumber";
            this.lblOrderNumber.Size = new System.Drawing.Size(56, 13);
            this.lblOrderNumber.TabIndex = 6;
            this.lblOrderNumber.Text = "Order No.:";
            // 
            // lblWarehouseId
            // 
            this.lblWarehouseId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarehouseId.AutoSize = true;
            this.lblWarehouseId.Location = new System.Drawing.Point(8, 61);
            this.lblWarehouseId.Name = "lblWarehouseId";
            this.lblWarehouseId.Size = new System.Drawing.Size(79, 13);
            this.lblWarehouseId.TabIndex = 12;
            this.lblWarehouseId.Text = "Warehouse ID:";
            // 
            // lblBol
            // 
            this.lblBol.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBol.AutoSize = true;
            this.lblBol.Location = new System.Drawing.Point(287, 7);
            this.lblBol.Name = "lblBol";
            this.lblBol.Size = new System.Drawing.Size(59, 13);
            this.lblBol.TabIndex = 2;
            this.lblBol.Text = "BoL/AWB:";
            // 
            // lblHbolAwb
            // 
            this.lblHbolAwb.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblHbolAwb.AutoSize = true;
            this.lblHbolAwb.Location = new System.Drawing.Point(271, 34);
            this.lblHbolAwb.Name = "lblHbolAwb";
            this.lblHbolAwb.Size = new System.Drawing.Size(75, 13);
            this.lblHbolAwb.TabIndex = 8;
            this.lblHbolAwb.Text = "HBoL/HAWB:";
            // 
            // lblWarehouseSite
            // 
            this.lblWarehouseSite.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarehouseSite.AutoSize = true;
            this.lblWarehouseSite.Location = new System.Drawing.Point(260, 61);
            this.lblWarehouseSite.Name = "lblWarehouseSite";
            this.lblWarehouseSite.Size = new System.Drawing.Size(86, 13);
            this.lblWarehouseSite.TabIndex = 14;
            this.lblWarehouseSite.Text = "Warehouse Site:";
            // 
            // chkApportionNetMassByValue
            // 
            this.tlpHeader.SetColumnSpan(this.chkApportionNetMassByValue, 2);
            this.chkApportionNetMassByValue.Location = new System.Drawing.Point(246, 84);
            this.chkApportionNetMassByValue.MenuManager = this.barManager;
            this.chkApportionNetMassByValue.Name = "chkApportionNetMassByValue";
            this.chkApportionNetMassByValue.Properties.Appearance.Options.UseTextOptions = true;
            this.chkApportionNetMassByValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkApportionNetMassByValue.Properties.Caption = "Apportion Item Net Mass by Value";
            this.chkApportionNetMassByValue.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkApportionNetMassByValue.Size = new System.Drawing.Size(203, 19);
            this.chkApportionNetMassByValue.TabIndex = 20;
            // 
            // lblOr
            // 
            this.lblOr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOr.AutoSize = true;
            this.lblOr.Location = new System.Drawing.Point(842, 61);
            this.lblOr.Name = "lblOr";
            this.lblOr.Size = new System.Drawing.Size(18, 13);
            this.lblOr.TabIndex = 29;
            this.lblOr.Text = "Or";
            // 
            // lblCtryLocation
            // 
            this.lblCtryLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCtryLocation.AutoSize = true;
            this.lblCtryLocation.Location = new System.Drawing.Point(755, 88);
            this.lblCtryLocation.Name = "lblCtryLocation";
            this.lblCtryLocation.Size = new System.Drawing.Size(81, 13);
            this.lblCtryLocation.TabIndex = 30;
            this.lblCtryLocation.Text = "Ctry && Location:";
            // 
            // txtOrderNumber
            // 
            this.txtOrderNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrderNumber.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,20}";
            this.txtOrderNumber.Location = new System.Drawing.Point(93, 30);
            this.txtOrderNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtOrderNumber.MenuManager = this.barManager;
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,20}";
            this.txtOrderNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtOrderNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtOrderNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtOrderNumber.SelectAllOnEnter = false;
            this.txtOrderNumber.ShowPlaceHolders = false;
            this.txtOrderNumber.Size = new System.Drawing.Size(147, 20);
            this.txtOrderNumber.TabIndex = 7;
            this.txtOrderNumber.TextBehavior.CueBannerText = null;
            this.txtOrderNumber.UseMaskAsDisplayFormat = true;
            // 
            // txtWarehouse
            // 
            this.txtWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWarehouse.EditMask = "[A-Z]{1}[A-Z0-9]{0,35}";
            this.txtWarehouse.Location = new System.Drawing.Point(93, 57);
            this.txtWarehouse.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtWarehouse.MenuManager = this.barManager;
            this.txtWarehouse.Name = "txtWarehouse";
            this.txtWarehouse.Properties.Mask.EditMask = "[A-Z]{1}[A-Z0-9]{0,35}";
            this.txtWarehouse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtWarehouse.Properties.Mask.ShowPlaceHolders = false;
            this.txtWarehouse.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtWarehouse, "CdsWarehouseId");
            this.txtWarehouse.SelectAllOnEnter = false;
            this.txtWarehouse.ShowPlaceHolders = false;
            this.txtWarehouse.Size = new System.Drawing.Size(147, 20);
            this.txtWarehouse.TabIndex = 13;
            this.txtWarehouse.TextBehavior.CueBannerText = null;
            this.txtWarehouse.UseMaskAsDisplayFormat = true;
            // 
            // txtNetMass
            // 
            this.txtNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNetMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtNetMass.EditValue = "";
            this.txtNetMass.Location = new System.Drawing.Point(93, 84);
            this.txtNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.MenuManager = this.barManager;
            this.txtNetMass.Name = "txtNetMass";
            this.txtNetMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNetMass.Properties.DisplayFormat.FormatString = "0.######";
            this.txtNetMass.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNetMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtNetMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtNetMass.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtNetMass, "CdsNetMass");
            this.txtNetMass.SelectAllOnEnter = false;
            this.txtNetMass.ShowPlaceHolders = false;
            this.txtNetMass.Size = new System.Drawing.Size(147, 20);
            this.txtNetMass.TabIndex = 19;
            this.txtNetMass.TextBehavior.CueBannerText = null;
            this.txtNetMass.UseMaskAsDisplayFormat = true;
            this.txtNetMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtHouse
            // 
            this.txtHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHouse.EditMask = ".{0,25}";
            this.txtHouse.Location = new System.Drawing.Point(352, 30);
            this.txtHouse.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouse.MenuManager = this.barManager;
            this.txtHouse.Name = "txtHouse";
            this.txtHouse.Properties.Mask.EditMask = ".{0,25}";
            this.txtHouse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouse.Properties.Mask.ShowPlaceHolders = false;
            this.txtHouse.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtHouse, "CdsShipmentHouse");
            this.txtHouse.SelectAllOnEnter = false;
            this.txtHouse.ShowPlaceHolders = false;
            this.txtHouse.Size = new System.Drawing.Size(147, 20);
            this.txtHouse.TabIndex = 9;
            this.txtHouse.TextBehavior.CueBannerText = null;
            this.txtHouse.UseMaskAsDisplayFormat = true;
            // 
            // cboSites
            // 
            this.cboSites.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSites.Location = new System.Drawing.Point(352, 57);
            this.cboSites.MenuManager = this.barManager;
            this.cboSites.Name = "cboSites";
            this.cboSites.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.regExMaskExtenderProvider1.SetRegExMask(this.cboSites, "CdsWarehouseSite");
            this.cboSites.Size = new System.Drawing.Size(147, 20);
            this.cboSites.TabIndex = 15;
            // 
            // dteShipmentDate
            // 
            this.dteShipmentDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dteShipmentDate.EditValue = null;
            this.dteShipmentDate.Location = new System.Drawing.Point(592, 30);
            this.dteShipmentDate.MenuManager = this.barManager;
            this.dteShipmentDate.Name = "dteShipmentDate";
            this.dteShipmentDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteShipmentDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteShipmentDate.Size = new System.Drawing.Size(147, 20);
            this.dteShipmentDate.TabIndex = 11;
            // 
            // beSupplier
            // 
            this.beSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beSupplier.EditMask = ".{0,20}";
            this.beSupplier.Location = new System.Drawing.Point(592, 57);
            this.beSupplier.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beSupplier.MenuManager = this.barManager;
            this.beSupplier.Name = "beSupplier";
            this.beSupplier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beSupplier.Properties.Mask.EditMask = ".{0,20}";
            this.beSupplier.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beSupplier.Properties.Mask.ShowPlaceHolders = false;
            this.beSupplier.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.beSupplier, "CdsInvoiceNumber");
            this.beSupplier.ShowPlaceHolders = false;
            this.beSupplier.Size = new System.Drawing.Size(147, 20);
            this.beSupplier.TabIndex = 17;
            this.beSupplier.TextBehavior.CueBannerText = null;
            this.beSupplier.UseMaskAsDisplayFormat = true;
            this.beSupplier.Validated += new System.EventHandler(this.OnSupplierValidated);
            // 
            // lblVessel
            // 
            this.lblVessel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVessel.AutoSize = true;
            this.tlpHeader.SetColumnSpan(this.lblVessel, 2);
            this.lblVessel.Location = new System.Drawing.Point(515, 7);
            this.lblVessel.Name = "lblVessel";
            this.lblVessel.Size = new System.Drawing.Size(71, 13);
            this.lblVessel.TabIndex = 4;
            this.lblVessel.Text = "Vessel/Flight:";
            // 
            // lblShipmentDate
            // 
            this.lblShipmentDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblShipmentDate.AutoSize = true;
            this.tlpHeader.SetColumnSpan(this.lblShipmentDate, 2);
            this.lblShipmentDate.Location = new System.Drawing.Point(506, 34);
            this.lblShipmentDate.Name = "lblShipmentDate";
            this.lblShipmentDate.Size = new System.Drawing.Size(80, 13);
            this.lblShipmentDate.TabIndex = 10;
            this.lblShipmentDate.Text = "Shipment Date:";
            // 
            // lblSupplier
            // 
            this.lblSupplier.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSupplier.AutoSize = true;
            this.tlpHeader.SetColumnSpan(this.lblSupplier, 2);
            this.lblSupplier.Location = new System.Drawing.Point(538, 61);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(48, 13);
            this.lblSupplier.TabIndex = 16;
            this.lblSupplier.Text = "Supplier:";
            // 
            // beUnLocode
            // 
            this.beUnLocode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beUnLocode.EditMask = "[A-Z]{5}";
            this.beUnLocode.Location = new System.Drawing.Point(842, 30);
            this.beUnLocode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beUnLocode.MenuManager = this.barManager;
            this.beUnLocode.Name = "beUnLocode";
            this.beUnLocode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beUnLocode.Properties.Mask.EditMask = "[A-Z]{5}";
            this.beUnLocode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beUnLocode.Properties.Mask.ShowPlaceHolders = false;
            this.beUnLocode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.beUnLocode, "CdsDeliveryTermsUnLocode");
            this.beUnLocode.ShowPlaceHolders = false;
            this.beUnLocode.Size = new System.Drawing.Size(149, 20);
            this.beUnLocode.TabIndex = 28;
            this.beUnLocode.TextBehavior.CueBannerText = null;
            this.beUnLocode.UseMaskAsDisplayFormat = true;
            // 
            // txtCtryLocation
            // 
            this.txtCtryLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCtryLocation.EditMask = "[A-Z]{2}[A-Z0-9]{0,35}";
            this.txtCtryLocation.Location = new System.Drawing.Point(842, 84);
            this.txtCtryLocation.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCtryLocation.MenuManager = this.barManager;
            this.txtCtryLocation.Name = "txtCtryLocation";
            this.txtCtryLocation.Properties.Mask.EditMask = "[A-Z]{2}[A-Z0-9]{0,35}";
            this.txtCtryLocation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCtryLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtCtryLocation.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtCtryLocation, "CdsDeliveryTermsLocation");
            this.txtCtryLocation.SelectAllOnEnter = false;
            this.txtCtryLocation.ShowPlaceHolders = false;
            this.txtCtryLocation.Size = new System.Drawing.Size(149, 20);
            this.txtCtryLocation.TabIndex = 31;
            this.txtCtryLocation.TextBehavior.CueBannerText = null;
            this.txtCtryLocation.UseMaskAsDisplayFormat = true;
            // 
            // txtGrossMass
            // 
            this.txtGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGrossMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtGrossMass.EditValue = "";
            this.txtGrossMass.Location = new System.Drawing.Point(93, 111);
            this.txtGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.MenuManager = this.barManager;
            this.txtGrossMass.Name = "txtGrossMass";
            this.txtGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGrossMass.Properties.DisplayFormat.FormatString = "0.######";
            this.txtGrossMass.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtGrossMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtGrossMass.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.txtGrossMass, "CdsNetMass");
            this.txtGrossMass.SelectAllOnEnter = false;
            this.txtGrossMass.ShowPlaceHolders = false;
            this.txtGrossMass.Size = new System.Drawing.Size(147, 20);
            this.txtGrossMass.TabIndex = 23;
            this.txtGrossMass.TextBehavior.CueBannerText = null;
            this.txtGrossMass.UseMaskAsDisplayFormat = true;
            this.txtGrossMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // chkApportionGrossMassByValue
            // 
            this.tlpHeader.SetColumnSpan(this.chkApportionGrossMassByValue, 2);
            this.chkApportionGrossMassByValue.Location = new System.Drawing.Point(246, 111);
            this.chkApportionGrossMassByValue.MenuManager = this.barManager;
            this.chkApportionGrossMassByValue.Name = "chkApportionGrossMassByValue";
            this.chkApportionGrossMassByValue.Properties.Appearance.Options.UseTextOptions = true;
            this.chkApportionGrossMassByValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkApportionGrossMassByValue.Properties.Caption = "Apportion Item Gross Mass by Value";
            this.chkApportionGrossMassByValue.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkApportionGrossMassByValue.Size = new System.Drawing.Size(203, 19);
            this.chkApportionGrossMassByValue.TabIndex = 24;
            // 
            // pnlMainGrid
            // 
            this.pnlMainGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMainGrid.Location = new System.Drawing.Point(0, 241);
            this.pnlMainGrid.Name = "pnlMainGrid";
            this.pnlMainGrid.Size = new System.Drawing.Size(1010, 161);
            this.pnlMainGrid.TabIndex = 2;
            // 
            // tlpParties
            // 
            this.tlpParties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpParties.ColumnCount = 7;
            this.tlpParties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpParties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
            this.tlpParties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpParties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpParties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpParties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpParties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 127F));
            this.tlpParties.Controls.Add(this.pnlParty3Container, 5, 0);
            this.tlpParties.Controls.Add(this.pnlParty1Container, 1, 0);
            this.tlpParties.Controls.Add(this.pnlParty2Container, 3, 0);
            this.tlpParties.Location = new System.Drawing.Point(8, 406);
            this.tlpParties.Name = "tlpParties";
            this.tlpParties.RowCount = 1;
            this.tlpParties.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpParties.Size = new System.Drawing.Size(994, 54);
            this.tlpParties.TabIndex = 3;
            // 
            // pnlParty3Container
            // 
            this.pnlParty3Container.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlParty3Container.Controls.Add(this.cdsWorksheetPartyControl3);
            this.pnlParty3Container.Location = new System.Drawing.Point(627, 0);
            this.pnlParty3Container.Margin = new System.Windows.Forms.Padding(0);
            this.pnlParty3Container.Name = "pnlParty3Container";
            this.pnlParty3Container.Size = new System.Drawing.Size(239, 54);
            this.pnlParty3Container.TabIndex = 2;
            // 
            // cdsWorksheetPartyControl3
            // 
            this.cdsWorksheetPartyControl3.Location = new System.Drawing.Point(0, 0);
            this.cdsWorksheetPartyControl3.Name = "cdsWorksheetPartyControl3";
            this.cdsWorksheetPartyControl3.PartyTypeCaption = "PartyType";
            this.cdsWorksheetPartyControl3.Presenter = null;
            this.cdsWorksheetPartyControl3.ReadOnly = false;
            this.cdsWorksheetPartyControl3.Size = new System.Drawing.Size(278, 54);
            this.cdsWorksheetPartyControl3.TabIndex = 0;
            // 
            // pnlParty1Container
            // 
            this.pnlParty1Container.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlParty1Container.Controls.Add(this.cdsWorksheetPartyControl1);
            this.pnlParty1Container.Location = new System.Drawing.Point(50, 0);
            this.pnlParty1Container.Margin = new System.Windows.Forms.Padding(0);
            this.pnlParty1Container.Name = "pnlParty1Container";
            this.pnlParty1Container.Size = new System.Drawing.Size(238, 54);
            this.pnlParty1Container.TabIndex = 0;
            // 
            // cdsWorksheetPartyControl1
            // 
            this.cdsWorksheetPartyControl1.Location = new System.Drawing.Point(0, 0);
            this.cdsWorksheetPartyControl1.Name = "cdsWorksheetPartyControl1";
            this.cdsWorksheetPartyControl1.PartyTypeCaption = "PartyType";
            this.cdsWorksheetPartyControl1.Presenter = null;
            this.cdsWorksheetPartyControl1.ReadOnly = false;
            this.cdsWorksheetPartyControl1.Size = new System.Drawing.Size(277, 54);
            this.cdsWorksheetPartyControl1.TabIndex = 0;
            // 
            // pnlParty2Container
            // 
            this.pnlParty2Container.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlParty2Container.Controls.Add(this.cdsWorksheetPartyControl2);
            this.pnlParty2Container.Location = new System.Drawing.Point(338, 0);
            this.pnlParty2Container.Margin = new System.Windows.Forms.Padding(0);
            this.pnlParty2Container.Name = "pnlParty2Container";
            this.pnlParty2Container.Size = new System.Drawing.Size(239, 54);
            this.pnlParty2Container.TabIndex = 1;
            // 
            // cdsWorksheetPartyControl2
            // 
            this.cdsWorksheetPartyControl2.Location = new System.Drawing.Point(0, 0);
            this.cdsWorksheetPartyControl2.Name = "cdsWorksheetPartyControl2";
            this.cdsWorksheetPartyControl2.PartyTypeCaption = "PartyType";
            this.cdsWorksheetPartyControl2.Presenter = null;
            this.cdsWorksheetPartyControl2.ReadOnly = false;
            this.cdsWorksheetPartyControl2.Size = new System.Drawing.Size(278, 54);
            this.cdsWorksheetPartyControl2.TabIndex = 0;
            // 
            // tlpCommodityCodes
            // 
            this.tlpCommodityCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tlpCommodityCodes.ColumnCount = 2;
            this.tlpCommodityCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tlpCommodityCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommodityCodes.Controls.Add(this.lblCommodityCode, 0, 0);
            this.tlpCommodityCodes.Controls.Add(this.beCommodityCode, 1, 0);
            this.tlpCommodityCodes.Location = new System.Drawing.Point(8, 464);
            this.tlpCommodityCodes.Name = "tlpCommodityCodes";
            this.tlpCommodityCodes.RowCount = 1;
            this.tlpCommodityCodes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommodityCodes.Size = new System.Drawing.Size(226, 27);
            this.tlpCommodityCodes.TabIndex = 4;
            // 
            // lblCommodityCode
            // 
            this.lblCommodityCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCommodityCode.AutoSize = true;
            this.lblCommodityCode.Location = new System.Drawing.Point(10, 7);
            this.lblCommodityCode.Name = "lblCommodityCode";
            this.lblCommodityCode.Size = new System.Drawing.Size(110, 13);
            this.lblCommodityCode.TabIndex = 0;
            this.lblCommodityCode.Text = "Commodity Code [33]:";
            // 
            // beCommodityCode
            // 
            this.beCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beCommodityCode.EditMask = "[A-Z0-9]{10}";
            this.beCommodityCode.Location = new System.Drawing.Point(126, 3);
            this.beCommodityCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCommodityCode.MenuManager = this.barManager;
            this.beCommodityCode.Name = "beCommodityCode";
            this.beCommodityCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCommodityCode.Properties.Mask.EditMask = "[A-Z0-9]{10}";
            this.beCommodityCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCommodityCode.Properties.Mask.ShowPlaceHolders = false;
            this.beCommodityCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.beCommodityCode, "CdsCommodityCodeImportControl");
            this.beCommodityCode.ShowPlaceHolders = false;
            this.beCommodityCode.Size = new System.Drawing.Size(97, 20);
            this.beCommodityCode.TabIndex = 1;
            this.beCommodityCode.TextBehavior.CueBannerText = null;
            this.beCommodityCode.UseMaskAsDisplayFormat = true;
            // 
            // pnlProcedureAdditionalCodesPlaceHolder
            // 
            this.pnlProcedureAdditionalCodesPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProcedureAdditionalCodesPlaceHolder.Location = new System.Drawing.Point(741, 464);
            this.pnlProcedureAdditionalCodesPlaceHolder.Name = "pnlProcedureAdditionalCodesPlaceHolder";
            this.pnlProcedureAdditionalCodesPlaceHolder.Size = new System.Drawing.Size(260, 27);
            this.pnlProcedureAdditionalCodesPlaceHolder.TabIndex = 6;
            // 
            // tlpProcedureCodes
            // 
            this.tlpProcedureCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpProcedureCodes.ColumnCount = 2;
            this.tlpProcedureCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpProcedureCodes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProcedureCodes.Controls.Add(this.beProcedureCode, 0, 0);
            this.tlpProcedureCodes.Controls.Add(this.lblProcedureCode, 0, 0);
            this.tlpProcedureCodes.Location = new System.Drawing.Point(511, 464);
            this.tlpProcedureCodes.Name = "tlpProcedureCodes";
            this.tlpProcedureCodes.RowCount = 1;
            this.tlpProcedureCodes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProcedureCodes.Size = new System.Drawing.Size(227, 27);
            this.tlpProcedureCodes.TabIndex = 5;
            // 
            // beProcedureCode
            // 
            this.beProcedureCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beProcedureCode.EditMask = "[A-Z0-9]{4}";
            this.beProcedureCode.Location = new System.Drawing.Point(123, 3);
            this.beProcedureCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beProcedureCode.MenuManager = this.barManager;
            this.beProcedureCode.Name = "beProcedureCode";
            this.beProcedureCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beProcedureCode.Properties.Mask.EditMask = "[A-Z0-9]{4}";
            this.beProcedureCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beProcedureCode.Properties.Mask.ShowPlaceHolders = false;
            this.beProcedureCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskExtenderProvider1.SetRegExMask(this.beProcedureCode, "CdsProcedure");
            this.beProcedureCode.ShowPlaceHolders = false;
            this.beProcedureCode.Size = new System.Drawing.Size(101, 20);
            this.beProcedureCode.TabIndex = 1;
            this.beProcedureCode.TextBehavior.CueBannerText = null;
            this.beProcedureCode.UseMaskAsDisplayFormat = true;
            // 
            // lblProcedureCode
            // 
            this.lblProcedureCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblProcedureCode.AutoSize = true;
            this.lblProcedureCode.Location = new System.Drawing.Point(9, 7);
            this.lblProcedureCode.Name = "lblProcedureCode";
            this.lblProcedureCode.Size = new System.Drawing.Size(108, 13);
            this.lblProcedureCode.TabIndex = 0;
            this.lblProcedureCode.Text = "Procedure Code [37]:";
            // 
            // pnlPlaceHolderCommodityAdditionalCodes
            // 
            this.pnlPlaceHolderCommodityAdditionalCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlPlaceHolderCommodityAdditionalCodes.Location = new System.Drawing.Point(238, 464);
            this.pnlPlaceHolderCommodityAdditionalCodes.Name = "pnlPlaceHolderCommodityAdditionalCodes";
            this.pnlPlaceHolderCommodityAdditionalCodes.Size = new System.Drawing.Size(260, 27);
            this.pnlPlaceHolderCommodityAdditionalCodes.TabIndex = 4;
            // 
            // pnlRow1Col1PlaceHolder
            // 
            this.pnlRow1Col1PlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlRow1Col1PlaceHolder.Location = new System.Drawing.Point(8, 492);
            this.pnlRow1Col1PlaceHolder.Name = "pnlRow1Col1PlaceHolder";
            this.pnlRow1Col1PlaceHolder.Size = new System.Drawing.Size(490, 27);
            this.pnlRow1Col1PlaceHolder.TabIndex = 7;
            // 
            // pnlRow2Col1PlaceHolder
            // 
            this.pnlRow2Col1PlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlRow2Col1PlaceHolder.Location = new System.Drawing.Point(8, 520);
            this.pnlRow2Col1PlaceHolder.Name = "pnlRow2Col1PlaceHolder";
            this.pnlRow2Col1PlaceHolder.Size = new System.Drawing.Size(490, 27);
            this.pnlRow2Col1PlaceHolder.TabIndex = 9;
            // 
            // pnlRow3Col1PlaceHolder
            // 
            this.pnlRow3Col1PlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlRow3Col1PlaceHolder.Location = new System.Drawing.Point(8, 548);
            this.pnlRow3Col1PlaceHolder.Name = "pnlRow3Col1PlaceHolder";
            this.pnlRow3Col1PlaceHolder.Size = new System.Drawing.Size(490, 27);
            this.pnlRow3Col1PlaceHolder.TabIndex = 11;
            // 
            // pnlRow4Col1PlaceHolder
            // 
            this.pnlRow4Col1PlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlRow4Col1PlaceHolder.Location = new System.Drawing.Point(8, 576);
            this.pnlRow4Col1PlaceHolder.Name = "pnlRow4Col1PlaceHolder";
            this.pnlRow4Col1PlaceHolder.Size = new System.Drawing.Size(490, 27);
            this.pnlRow4Col1PlaceHolder.TabIndex = 20;
            // 
            // pnlRow5Col1PlaceHolder
            // 
            this.pnlRow5Col1PlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlRow5Col1PlaceHolder.Location = new System.Drawing.Point(8, 604);
            this.pnlRow5Col1PlaceHolder.Name = "pnlRow5Col1PlaceHolder";
            this.pnlRow5Col1PlaceHolder.Size = new System.Drawing.Size(490, 27);
            this.pnlRow5Col1PlaceHolder.TabIndex = 19;
            // 
            // pnlRow5Col2PlaceHolder
            // 
            this.pnlRow5Col2PlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRow5Col2PlaceHolder.Location = new System.Drawing.Point(511, 604);
            this.pnlRow5Col2PlaceHolder.Name = "pnlRow5Col2PlaceHolder";
            this.pnlRow5Col2PlaceHolder.Size = new System.Drawing.Size(490, 27);
            this.pnlRow5Col2PlaceHolder.TabIndex = 13;
            // 
            // pnlRow2Col2PlaceHolder
            // 
            this.pnlRow2Col2PlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRow2Col2PlaceHolder.Location = new System.Drawing.Point(511, 520);
            this.pnlRow2Col2PlaceHolder.Name = "pnlRow2Col2PlaceHolder";
            this.pnlRow2Col2PlaceHolder.Size = new System.Drawing.Size(490, 27);
            this.pnlRow2Col2PlaceHolder.TabIndex = 10;
            // 
            // pnlRow3Col2PlaceHolder
            // 
            this.pnlRow3Col2PlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRow3Col2PlaceHolder.Location = new System.Drawing.Point(511, 548);
            this.pnlRow3Col2PlaceHolder.Name = "pnlRow3Col2PlaceHolder";
            this.pnlRow3Col2PlaceHolder.Size = new System.Drawing.Size(490, 27);
            this.pnlRow3Col2PlaceHolder.TabIndex = 12;
            // 
            // pnlRow1Col2PlaceHolder
            // 
            this.pnlRow1Col2PlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRow1Col2PlaceHolder.Location = new System.Drawing.Point(511, 492);
            this.pnlRow1Col2PlaceHolder.Name = "pnlRow1Col2PlaceHolder";
            this.pnlRow1Col2PlaceHolder.Size = new System.Drawing.Size(490, 27);
            this.pnlRow1Col2PlaceHolder.TabIndex = 8;
            // 
            // pnlRow4Col2PlaceHolder
            // 
            this.pnlRow4Col2PlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRow4Col2PlaceHolder.Location = new System.Drawing.Point(511, 576);
            this.pnlRow4Col2PlaceHolder.Name = "pnlRow4Col2PlaceHolder";
            this.pnlRow4Col2PlaceHolder.Size = new System.Drawing.Size(490, 27);
            this.pnlRow4Col2PlaceHolder.TabIndex = 18;
            // 
            // CdsWorksheetEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlRow5Col1PlaceHolder);
            this.Controls.Add(this.pnlRow4Col2PlaceHolder);
            this.Controls.Add(this.pnlRow4Col1PlaceHolder);
            this.Controls.Add(this.pnlRow2Col2PlaceHolder);
            this.Controls.Add(this.pnlRow2Col1PlaceHolder);
            this.Controls.Add(this.pnlRow3Col2PlaceHolder);
            this.Controls.Add(this.pnlRow3Col1PlaceHolder);
            this.Controls.Add(this.pnlRow1Col2PlaceHolder);
            this.Controls.Add(this.pnlRow5Col2PlaceHolder);
            this.Controls.Add(this.pnlRow1Col1PlaceHolder);
            this.Controls.Add(this.pnlPlaceHolderCommodityAdditionalCodes);
            this.Controls.Add(this.pnlProcedureAdditionalCodesPlaceHolder);
            this.Controls.Add(this.tlpProcedureCodes);
            this.Controls.Add(this.tlpCommodityCodes);
            this.Controls.Add(this.tlpParties);
            this.Controls.Add(this.pnlMainGrid);
            this.Controls.Add(this.tlpHeader);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CdsWorksheetEditorView";
            this.Size = new System.Drawing.Size(1010, 638);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatus.Properties)).EndInit();
            this.tlpHeader.ResumeLayout(false);
            this.tlpHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beDeliveryTerms.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreProductCatalog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkApportionNetMassByValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSites.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteShipmentDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteShipmentDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSupplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beUnLocode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCtryLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkApportionGrossMassByValue.Properties)).EndInit();
            this.tlpParties.ResumeLayout(false);
            this.pnlParty3Container.ResumeLayout(false);
            this.pnlParty1Container.ResumeLayout(false);
            this.pnlParty2Container.ResumeLayout(false);
            this.tlpCommodityCodes.ResumeLayout(false);
            this.tlpCommodityCodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beCommodityCode.Properties)).EndInit();
            this.tlpProcedureCodes.ResumeLayout(false);
            this.tlpProcedureCodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beProcedureCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarButtonItem btnReport;
        private DevExpress.XtraBars.BarButtonItem btnUpdateFromProductCatalogue;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl lblShed;
        private DevExpress.XtraEditors.LabelControl lblMaster;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtType;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCustomer;
        private DevExpress.XtraEditors.LabelControl lblHouse;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtReference;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStatus;
        private System.Windows.Forms.TableLayoutPanel tlpHeader;
        private System.Windows.Forms.Label lblInvoice;
        private System.Windows.Forms.Label lblOrderNumber;
        private System.Windows.Forms.Label lblWarehouseId;
        private System.Windows.Forms.Label lblNetMass;
        private System.Windows.Forms.Label lblBol;
        private System.Windows.Forms.Label lblHbolAwb;
        private System.Windows.Forms.Label lblWarehouseSite;
        private DevExpress.XtraEditors.CheckEdit chkApportionNetMassByValue;
        private System.Windows.Forms.Label lblVessel;
        private System.Windows.Forms.Label lblShipmentDate;
        private System.Windows.Forms.Label lblSupplier;
        private System.Windows.Forms.Label lblUnLocode;
        private System.Windows.Forms.Label lblDeliveryTerms;
        private System.Windows.Forms.Label lblOr;
        private System.Windows.Forms.Label lblCtryLocation;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtInvoice;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtOrderNumber;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtWarehouse;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNetMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMaster;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtHouse;
        private DevExpress.XtraEditors.ComboBoxEdit cboSites;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTransportDetails;
        private DevExpress.XtraEditors.DateEdit dteShipmentDate;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beSupplier;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beDeliveryTerms;
        private DevExpress.XtraEditors.CheckEdit chkIgnoreProductCatalog;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beUnLocode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCtryLocation;
        private System.Windows.Forms.Panel pnlMainGrid;
        private System.Windows.Forms.Panel pnlProcedureAdditionalCodesPlaceHolder;
        private System.Windows.Forms.TableLayoutPanel tlpProcedureCodes;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beProcedureCode;
        private System.Windows.Forms.Label lblProcedureCode;
        private System.Windows.Forms.TableLayoutPanel tlpCommodityCodes;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beCommodityCode;
        private System.Windows.Forms.Label lblCommodityCode;
        private System.Windows.Forms.TableLayoutPanel tlpParties;
        private System.Windows.Forms.Panel pnlParty3Container;
        private System.Windows.Forms.Panel pnlParty1Container;
        private System.Windows.Forms.Panel pnlParty2Container;
        private System.Windows.Forms.Panel pnlRow2Col2PlaceHolder;
        private System.Windows.Forms.Panel pnlRow2Col1PlaceHolder;
        private System.Windows.Forms.Panel pnlRow3Col2PlaceHolder;
        private System.Windows.Forms.Panel pnlRow3Col1PlaceHolder;
        private System.Windows.Forms.Panel pnlRow1Col2PlaceHolder;
        private System.Windows.Forms.Panel pnlRow5Col2PlaceHolder;
        private System.Windows.Forms.Panel pnlRow1Col1PlaceHolder;
        private System.Windows.Forms.Panel pnlPlaceHolderCommodityAdditionalCodes;
        private CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.WorksheetPartyControl.CdsWorksheetPartyControl cdsWorksheetPartyControl1;
        private CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.WorksheetPartyControl.CdsWorksheetPartyControl cdsWorksheetPartyControl3;
        private CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.WorksheetPartyControl.CdsWorksheetPartyControl cdsWorksheetPartyControl2;
        private System.Windows.Forms.Panel pnlRow4Col2PlaceHolder;
        private System.Windows.Forms.Panel pnlRow4Col1PlaceHolder;
        private System.Windows.Forms.Panel pnlRow5Col1PlaceHolder;
        private DevExpress.XtraBars.BarButtonItem btnChangeCustomer;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMaskExtenderProvider1;
        private System.Windows.Forms.Label lblGrossMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGrossMass;
        private DevExpress.XtraEditors.CheckEdit chkApportionGrossMassByValue;
    }
}
