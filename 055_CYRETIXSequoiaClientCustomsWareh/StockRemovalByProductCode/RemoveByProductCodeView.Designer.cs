namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalByProductCode
{
    partial class RemoveByProductCodeView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoveByProductCodeView));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tlpRemovalDetails = new System.Windows.Forms.TableLayoutPanel();
            this.txtRemovalQuantity = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblOwner = new DevExpress.XtraEditors.LabelControl();
            this.lblQuantityRemoved = new DevExpress.XtraEditors.LabelControl();
            this.lblCpcCode = new DevExpress.XtraEditors.LabelControl();
            this.lblDestCountry = new DevExpress.XtraEditors.LabelControl();
            this.txtDestinationCountry = new DevExpress.XtraEditors.TextEdit();
            this.beDestinationCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.lblRemovalDate = new DevExpress.XtraEditors.LabelControl();
            this.dteRemoval = new DevExpress.XtraEditors.DateEdit();
            this.btnOwnerSearch = new DevExpress.XtraEditors.ButtonEdit();
            this.lblSaleInWhseCurr = new DevExpress.XtraEditors.LabelControl();
            this.beSaleInWarehouseValueCurrency = new DevExpress.XtraEditors.ButtonEdit();
            this.txtValue = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pnlExportDetails = new System.Windows.Forms.Panel();
            this.tlpExportDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblMovementReferenceNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblEpuNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblEntryNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblDateOfEntry = new DevExpress.XtraEditors.LabelControl();
            this.txtEpu = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtEntryNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.dtpDateOfEntry = new DevExpress.XtraEditors.DateEdit();
            this.txtMovementReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblExportDetails = new DevExpress.XtraEditors.LabelControl();
            this.lblRemovalRef = new DevExpress.XtraEditors.LabelControl();
            this.txtRemovalRef = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.cboCpc = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
            this.dtbTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.txtWarehouseId = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.btnDepositorSearch = new DevExpress.XtraEditors.ButtonEdit();
            this.lueWarehouseSite = new DevExpress.XtraEditors.LookUpEdit();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.tlpWarehouseDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblDepositor = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouseSite = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouseId = new DevExpress.XtraEditors.LabelControl();
            this.beProductCode = new DevExpress.XtraEditors.ButtonEdit();
            this.pnlGrid = new DevExpress.XtraEditors.PanelControl();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnCreateStockRemoval = new DevExpress.XtraBars.BarButtonItem();
            this.btnClear = new DevExpress.XtraBars.BarButtonItem();
            this.btnClose = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tlpRemovalDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteRemoval.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteRemoval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOwnerSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSaleInWarehouseValueCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
            this.pnlExportDetails.SuspendLayout();
            this.tlpExportDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEpu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntryNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateOfEntry.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateOfEntry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMovementReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalRef.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCpc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDepositorSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueWarehouseSite.Properties)).BeginInit();
            this.pnlDetails.SuspendLayout();
            this.tlpWarehouseDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beProductCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpRemovalDetails
            // 
            this.tlpRemovalDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemovalDetails.ColumnCount = 9;
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpRemovalDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRemovalDetails.Controls.Add(this.txtRemovalQuantity, 1, 1);
            this.tlpRemovalDetails.Controls.Add(this.lblOwner, 0, 4);
            this.tlpRemovalDetails.Controls.Add(this.lblQuantityRemoved, 0, 1);
            this.tlpRemovalDetails.Controls.Add(this.lblCpcCode, 3, 1);
            this.tlpRemovalDetails.Controls.Add(this.lblDestCountry, 0, 2);
            this.tlpRemovalDetails.Controls.Add(this.txtDestinationCountry, 1, 2);
            this.tlpRemovalDetails.Controls.Add(this.beDestinationCountry, 2, 2);
            this.tlpRemovalDetails.Controls.Add(this.lblRemovalDate, 0, 3);
            this.tlpRemovalDetails.Controls.Add(this.dteRemoval, 1, 3);
            this.tlpRemovalDetails.Controls.Add(this.btnOwnerSearch, 1, 4);
            this.tlpRemovalDetails.Controls.Add(this.lblSaleInWhseCurr, 0, 5);
            this.tlpRemovalDetails.Controls.Add(this.beSaleInWarehouseValueCurrency, 1, 5);
            this.tlpRemovalDetails.Controls.Add(this.txtValue, 4, 5);
            this.tlpRemovalDetails.Controls.Add(this.labelControl3, 3, 5);
            this.tlpRemovalDetails.Controls.Add(this.pnlExportDetails, 6, 2);
            this.tlpRemovalDetails.Controls.Add(this.lblRemovalRef, 0, 0);
            this.tlpRemovalDetails.Controls.Add(this.txtRemovalRef, 1, 0);
            this.tlpRemovalDetails.Controls.Add(this.cboCpc, 4, 1);
            this.tlpRemovalDetails.Location = new System.Drawing.Point(8, 162);
            this.tlpRemovalDetails.Name = "tlpRemovalDetails";
            this.tlpRemovalDetails.RowCount = 7;
            this.tlpRemovalDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRemovalDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRemovalDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRemovalDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRemovalDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRemovalDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRemovalDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpRemovalDetails.Size = new System.Drawing.Size(975, 165);
            this.tlpRemovalDetails.TabIndex = 1;
            // 
            // txtRemovalQuantity
            // 
            this.txtRemovalQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemovalDetails.SetColumnSpan(this.txtRemovalQuantity, 2);
            this.txtRemovalQuantity.EditMask = "[0-9]{1,14}(\\.[0-9]{1,3})?";
            this.txtRemovalQuantity.Location = new System.Drawing.Point(109, 30);
            this.txtRemovalQuantity.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtRemovalQuantity.Name = "txtRemovalQuantity";
            this.txtRemovalQuantity.Properties.Appearance.Options.UseTextOptions = true;
            this.txtRemovalQuantity.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtRemovalQuantity.Properties.Mask.EditMask = "[0-9]{1,14}(\\.[0-9]{1,3})?";
            this.txtRemovalQuantity.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtRemovalQuantity.Properties.Mask.ShowPlaceHolders = false;
            this.txtRemovalQuantity.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtRemovalQuantity.Properties.MaxLength = 50;
            this.txtRemovalQuantity.SelectAllOnEnter = false;
            this.txtRemovalQuantity.ShowPlaceHolders = false;
            this.txtRemovalQuantity.Size = new System.Drawing.Size(96, 20);
            this.txtRemovalQuantity.TabIndex = 3;
            this.txtRemovalQuantity.TextBehavior.CueBannerText = null;
            this.txtRemovalQuantity.UseMaskAsDisplayFormat = true;
            // 
            // lblOwner
            // 
            this.lblOwner.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOwner.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOwner.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOwner.Location = new System.Drawing.Point(12, 115);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.Size = new System.Drawing.Size(91, 13);
            this.lblOwner.TabIndex = 11;
            this.lblOwner.Text = "Owner/Customer:";
            // 
            // lblQuantityRemoved
            // 
            this.lblQuantityRemoved.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblQuantityRemoved.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblQuantityRemoved.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblQuantityRemoved.Location = new System.Drawing.Point(4, 34);
            this.lblQuantityRemoved.Name = "lblQuantityRemoved";
            this.lblQuantityRemoved.Size = new System.Drawing.Size(99, 13);
            this.lblQuantityRemoved.TabIndex = 2;
            this.lblQuantityRemoved.Text = "Removal Quantity:";
            // 
            // lblCpcCode
            // 
            this.lblCpcCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCpcCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCpcCode.Location = new System.Drawing.Point(213, 34);
            this.lblCpcCode.Name = "lblCpcCode";
            this.lblCpcCode.Size = new System.Drawing.Size(100, 13);
            this.lblCpcCode.TabIndex = 4;
            this.lblCpcCode.Text = "Removal CPC Code:";
            // 
            // lblDestCountry
            // 
            this.lblDestCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDestCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDestCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDestCountry.Location = new System.Drawing.Point(12, 61);
            this.lblDestCountry.Name = "lblDestCountry";
            this.lblDestCountry.Size = new System.Drawing.Size(91, 13);
            this.lblDestCountry.TabIndex = 6;
            this.lblDestCountry.Text = "Dest Country:";
            // 
            // txtDestinationCountry
            // 
            this.txtDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestinationCountry.Location = new System.Drawing.Point(109, 57);
            this.txtDestinationCountry.Name = "txtDestinationCountry";
            this.txtDestinationCountry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDestinationCountry.Properties.Mask.EditMask = "[A-Z]{1,2}";
            this.txtDestinationCountry.Properties.Mask.IgnoreMaskBlank = false;
            this.txtDestinationCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDestinationCountry.Properties.Mask.ShowPlaceHolders = false;
            this.txtDestinationCountry.Size = new System.Drawing.Size(56, 20);
            this.txtDestinationCountry.TabIndex = 7;
            this.txtDestinationCountry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnDestinationCountryKeyPress);
            // 
            // beDestinationCountry
            // 
            this.beDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemovalDetails.SetColumnSpan(this.beDestinationCountry, 3);
            this.beDestinationCountry.Location = new System.Drawing.Point(171, 57);
            this.beDestinationCountry.Name = "beDestinationCountry";
            this.beDestinationCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDestinationCountry.Properties.ReadOnly = true;
            this.beDestinationCountry.Size = new System.Drawing.Size(272, 20);
            this.beDestinationCountry.TabIndex = 8;
            this.beDestinationCountry.TabStop = false;
            this.beDestinationCountry.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnDestinationCountryButtonClick);
            this.beDestinationCountry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnDestinationCountryKeyPress);
            // 
            // lblRemovalDate
            // 
            this.lblRemovalDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRemovalDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRemovalDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRemovalDate.Location = new System.Drawing.Point(12, 88);
            this.lblRemovalDate.Name = "lblRemovalDate";
            this.lblRemovalDate.Size = new System.Drawing.Size(91, 13);
            this.lblRemovalDate.TabIndex = 9;
            this.lblRemovalDate.Text = "Removal Date:";
            // 
            // dteRemoval
            // 
            this.dteRemoval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemovalDetails.SetColumnSpan(this.dteRemoval, 2);
            this.dteRemoval.EditValue = null;
            this.dteRemoval.Location = new System.Drawing.Point(109, 84);
            this.dteRemoval.Name = "dteRemoval";
            this.dteRemoval.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dteRemoval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteRemoval.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteRemoval.Size = new System.Drawing.Size(96, 20);
            this.dteRemoval.TabIndex = 10;
            // 
            // btnOwnerSearch
            // 
            this.btnOwnerSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemovalDetails.SetColumnSpan(this.btnOwnerSearch, 4);
            this.btnOwnerSearch.EditValue = "Enter a Short Code, TIN or Account Name";
            this.btnOwnerSearch.Location = new System.Drawing.Point(109, 111);
            this.btnOwnerSearch.Name = "btnOwnerSearch";
            this.btnOwnerSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("btnOwnerSearch.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.btnOwnerSearch.Properties.NullText = "Enter a Short Code, TIN or Account Name";
            this.btnOwnerSearch.Size = new System.Drawing.Size(334, 22);
            this.btnOwnerSearch.TabIndex = 12;
            this.btnOwnerSearch.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnOwnerSearchButtonClick);
            this.btnOwnerSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnOwnerKeyPress);
            // 
            // lblSaleInWhseCurr
            // 
            this.lblSaleInWhseCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaleInWhseCurr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSaleInWhseCurr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSaleInWhseCurr.Location = new System.Drawing.Point(3, 142);
            this.lblSaleInWhseCurr.Name = "lblSaleInWhseCurr";
            this.lblSaleInWhseCurr.Size = new System.Drawing.Size(100, 13);
            this.lblSaleInWhseCurr.TabIndex = 13;
            this.lblSaleInWhseCurr.Text = "Sale in Whse Curr:";
            // 
            // beSaleInWarehouseValueCurrency
            // 
            this.beSaleInWarehouseValueCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemovalDetails.SetColumnSpan(this.beSaleInWarehouseValueCurrency, 2);
            this.beSaleInWarehouseValueCurrency.Location = new System.Drawing.Point(109, 138);
            this.beSaleInWarehouseValueCurrency.Name = "beSaleInWarehouseValueCurrency";
            this.beSaleInWarehouseValueCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beSaleInWarehouseValueCurrency.Properties.Mask.EditMask = "[A-Za-z]{3}";
            this.beSaleInWarehouseValueCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beSaleInWarehouseValueCurrency.Properties.Mask.ShowPlaceHolders = false;
            this.beSaleInWarehouseValueCurrency.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.beSaleInWarehouseValueCurrency.Size = new System.Drawing.Size(96, 20);
            this.beSaleInWarehouseValueCurrency.TabIndex = 14;
            this.beSaleInWarehouseValueCurrency.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnSaleWhseCurrencyButtonClick);
            this.beSaleInWarehouseValueCurrency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnSaleWhseCurrencyKeyPress);
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtValue.Location = new System.Drawing.Point(319, 138);
            this.txtValue.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtValue.Name = "txtValue";
            this.txtValue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtValue.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
            this.txtValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtValue.Properties.Mask.ShowPlaceHolders = false;
            this.txtValue.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtValue.SelectAllOnEnter = false;
            this.txtValue.ShowPlaceHolders = false;
            this.txtValue.Size = new System.Drawing.Size(124, 20);
            this.txtValue.TabIndex = 16;
            this.txtValue.TextBehavior.CueBannerText = null;
            this.txtValue.UseMaskAsDisplayFormat = true;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(283, 142);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(30, 13);
            this.labelControl3.TabIndex = 15;
            this.labelControl3.Text = "Value:";
            // 
            // pnlExportDetails
            // 
            this.pnlExportDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlExportDetails.BackColor = System.Drawing.Color.Transparent;
            this.pnlExportDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpRemovalDetails.SetColumnSpan(this.pnlExportDetails, 3);
            this.pnlExportDetails.Controls.Add(this.tlpExportDetails);
            this.pnlExportDetails.Location = new System.Drawing.Point(461, 57);
            this.pnlExportDetails.Name = "pnlExportDetails";
            this.tlpRemovalDetails.SetRowSpan(this.pnlExportDetails, 4);
            this.pnlExportDetails.Size = new System.Drawing.Size(511, 102);
            this.pnlExportDetails.TabIndex = 17;
            this.pnlExportDetails.Visible = false;
            // 
            // tlpExportDetails
            // 
            this.tlpExportDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpExportDetails.BackColor = System.Drawing.Color.Transparent;
            this.tlpExportDetails.ColumnCount = 6;
            this.tlpExportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpExportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpExportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpExportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpExportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpExportDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpExportDetails.Controls.Add(this.lblMovementReferenceNumber, 0, 2);
            this.tlpExportDetails.Controls.Add(this.lblEpuNumber, 0, 1);
            this.tlpExportDetails.Controls.Add(this.lblEntryNumber, 2, 1);
            this.tlpExportDetails.Controls.Add(this.lblDateOfEntry, 4, 1);
            this.tlpExportDetails.Controls.Add(this.txtEpu, 1, 1);
            this.tlpExportDetails.Controls.Add(this.txtEntryNumber, 3, 1);
            this.tlpExportDetails.Controls.Add(this.dtpDateOfEntry, 5, 1);
            this.tlpExportDetails.Controls.Add(this.txtMovementReferenceNumber, 1, 2);
            this.tlpExportDetails.Controls.Add(this.lblExportDetails, 0, 0);
            this.tlpExportDetails.Location = new System.Drawing.Point(3, 3);
            this.tlpExportDetails.Name = "tlpExportDetails";
            this.tlpExportDetails.RowCount = 4;
            this.tlpExportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpExportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpExportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpExportDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpExportDetails.Size = new System.Drawing.Size(503, 94);
            this.tlpExportDetails.TabIndex = 0;
            // 
            // lblMovementReferenceNumber
            // 
            this.lblMovementReferenceNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMovementReferenceNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMovementReferenceNumber.Location = new System.Drawing.Point(6, 58);
            this.lblMovementReferenceNumber.Name = "lblMovementReferenceNumber";
            this.lblMovementReferenceNumber.Size = new System.Drawing.Size(26, 13);
            this.lblMovementReferenceNumber.TabIndex = 7;
            this.lblMovementReferenceNumber.Text = "MRN:";
            // 
            // lblEpuNumber
            // 
            this.lblEpuNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEpuNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEpuNumber.Location = new System.Drawing.Point(9, 31);
            this.lblEpuNumber.Name = "lblEpuNumber";
            this.lblEpuNumber.Size = new System.Drawing.Size(23, 13);
            this.lblEpuNumber.TabIndex = 1;
            this.lblEpuNumber.Text = "EPU:";
            // 
            // lblEntryNumber
            // 
            this.lblEntryNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEntryNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEntryNumber.Location = new System.Drawing.Point(82, 31);
            this.lblEntryNumber.Name = "lblEntryNumber";
            this.lblEntryNumber.Size = new System.Drawing.Size(25, 13);
            this.lblEntryNumber.TabIndex = 3;
            this.lblEntryNumber.Text = "ENO:";
            // 
            // lblDateOfEntry
            // 
            this.lblDateOfEntry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDateOfEntry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDateOfEntry.Location = new System.Drawing.Point(184, 31);
            this.lblDateOfEntry.Name = "lblDateOfEntry";
            this.lblDateOfEntry.Size = new System.Drawing.Size(23, 13);
            this.lblDateOfEntry.TabIndex = 5;
            this.lblDateOfEntry.Text = "DoE:";
            // 
            // txtEpu
            // 
            this.txtEpu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEpu.EditMask = "[0-9]{3}";
            this.txtEpu.Location = new System.Drawing.Point(38, 27);
            this.txtEpu.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEpu.Name = "txtEpu";
            this.txtEpu.Properties.Mask.EditMask = "[0-9]{3}";
            this.txtEpu.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEpu.Properties.Mask.ShowPlaceHolders = false;
            this.txtEpu.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEpu.Properties.MaxLength = 50;
            this.txtEpu.SelectAllOnEnter = false;
            this.txtEpu.ShowPlaceHolders = false;
            this.txtEpu.Size = new System.Drawing.Size(34, 20);
            this.txtEpu.TabIndex = 2;
            this.txtEpu.TextBehavior.CueBannerText = null;
            this.txtEpu.UseMaskAsDisplayFormat = true;
            // 
            // txtEntryNumber
            // 
            this.txtEntryNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryNumber.EditMask = "[A-Z]{1}[0-9]{5}[A-Z]{1}";
            this.txtEntryNumber.EditValue = "";
            this.txtEntryNumber.Location = new System.Drawing.Point(113, 27);
            this.txtEntryNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEntryNumber.Name = "txtEntryNumber";
            this.txtEntryNumber.Properties.Mask.EditMask = "[A-Z]{1}[0-9]{5}[A-Z]{1}";
            this.txtEntryNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtEntryNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtEntryNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtEntryNumber.Properties.MaxLength = 50;
            this.txtEntryNumber.SelectAllOnEnter = false;
            this.txtEntryNumber.ShowPlaceHolders = false;
            this.txtEntryNumber.Size = new System.Drawing.Size(59, 20);
            this.txtEntryNumber.TabIndex = 4;
            this.txtEntryNumber.TextBehavior.CueBannerText = null;
            this.txtEntryNumber.UseMaskAsDisplayFormat = true;
            // 
            // dtpDateOfEntry
            // 
            this.dtpDateOfEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDateOfEntry.EditValue = null;
            this.dtpDateOfEntry.Location = new System.Drawing.Point(213, 27);
            this.dtpDateOfEntry.Name = "dtpDateOfEntry";
            this.dtpDateOfEntry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpDateOfEntry.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpDateOfEntry.Size = new System.Drawing.Size(287, 20);
            this.dtpDateOfEntry.TabIndex = 6;
            // 
            // txtMovementReferenceNumber
            // 
            this.txtMovementReferenceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpExportDetails.SetColumnSpan(this.txtMovementReferenceNumber, 5);
            this.txtMovementReferenceNumber.EditMask = "[A-Z0-9]{1,18}";
            this.txtMovementReferenceNumber.Location = new System.Drawing.Point(38, 54);
            this.txtMovementReferenceNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMovementReferenceNumber.Name = "txtMovementReferenceNumber";
            this.txtMovementReferenceNumber.Properties.Mask.EditMask = "[A-Z0-9]{1,18}";
            this.txtMovementReferenceNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMovementReferenceNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtMovementReferenceNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMovementReferenceNumber.Properties.MaxLength = 50;
            this.txtMovementReferenceNumber.SelectAllOnEnter = false;
            this.txtMovementReferenceNumber.ShowPlaceHolders = false;
            this.txtMovementReferenceNumber.Size = new System.Drawing.Size(462, 20);
            this.txtMovementReferenceNumber.TabIndex = 8;
            this.txtMovementReferenceNumber.TextBehavior.CueBannerText = null;
            this.txtMovementReferenceNumber.UseMaskAsDisplayFormat = true;
            // 
            // lblExportDetails
            // 
            this.lblExportDetails.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblExportDetails.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.tlpExportDetails.SetColumnSpan(this.lblExportDetails, 6);
            this.lblExportDetails.Location = new System.Drawing.Point(207, 3);
            this.lblExportDetails.Name = "lblExportDetails";
            this.lblExportDetails.Size = new System.Drawing.Size(89, 18);
            this.lblExportDetails.TabIndex = 0;
            this.lblExportDetails.Text = "Export Details";
            // 
            // lblRemovalRef
            // 
            this.lblRemovalRef.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRemovalRef.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRemovalRef.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRemovalRef.Location = new System.Drawing.Point(12, 7);
            this.lblRemovalRef.Name = "lblRemovalRef";
            this.lblRemovalRef.Size = new System.Drawing.Size(91, 13);
            this.lblRemovalRef.TabIndex = 0;
            this.lblRemovalRef.Text = "Removal Ref:";
            // 
            // txtRemovalRef
            // 
            this.txtRemovalRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpRemovalDetails.SetColumnSpan(this.txtRemovalRef, 4);
            this.txtRemovalRef.EditMask = "";
            this.txtRemovalRef.Location = new System.Drawing.Point(109, 3);
            this.txtRemovalRef.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtRemovalRef.Name = "txtRemovalRef";
            this.txtRemovalRef.Properties.MaxLength = 50;
            this.txtRemovalRef.SelectAllOnEnter = false;
            this.txtRemovalRef.ShowPlaceHolders = true;
            this.txtRemovalRef.Size = new System.Drawing.Size(334, 20);
            this.txtRemovalRef.TabIndex = 1;
            this.txtRemovalRef.TextBehavior.CueBannerText = null;
            this.txtRemovalRef.UseMaskAsDisplayFormat = false;
            // 
            // cboCpc
            // 
            this.cboCpc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCpc.Location = new System.Drawing.Point(319, 30);
            this.cboCpc.Name = "cboCpc";
            this.cboCpc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCpc.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cboCpc.Properties.ImmediatePopup = true;
            this.cboCpc.Properties.MaxLength = 7;
            this.cboCpc.Size = new System.Drawing.Size(124, 20);
            this.cboCpc.TabIndex = 5;
            // 
            // lblProductCode
            // 
            this.lblProductCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblProductCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblProductCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblProductCode.Location = new System.Drawing.Point(3, 42);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Size = new System.Drawing.Size(96, 13);
            this.lblProductCode.TabIndex = 4;
            this.lblProductCode.Text = "Product Code:";
            // 
            // dtbTitle
            // 
            this.dtbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbTitle.Description = "Create Customs Warehouse Removal using product code";
            this.dtbTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbTitle.Location = new System.Drawing.Point(0, 0);
            this.dtbTitle.Margin = new System.Windows.Forms.Padding(4);
            this.dtbTitle.Name = "dtbTitle";
            this.dtbTitle.Size = new System.Drawing.Size(991, 50);
            this.dtbTitle.TabIndex = 3;
            this.dtbTitle.Title = "Removal by Product Code";
            // 
            // txtWarehouseId
            // 
            this.txtWarehouseId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWarehouseId.EditMask = "";
            this.txtWarehouseId.EditValue = "";
            this.txtWarehouseId.Location = new System.Drawing.Point(547, 38);
            this.txtWarehouseId.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtWarehouseId.Name = "txtWarehouseId";
            this.txtWarehouseId.Properties.ReadOnly = true;
            this.txtWarehouseId.SelectAllOnEnter = true;
            this.txtWarehouseId.ShowPlaceHolders = true;
            this.txtWarehouseId.Size = new System.Drawing.Size(417, 20);
            this.txtWarehouseId.TabIndex = 7;
            this.txtWarehouseId.TabStop = false;
            this.txtWarehouseId.TextBehavior.CueBannerText = null;
            this.txtWarehouseId.TextBehavior.SelectAllOnEnter = true;
            this.txtWarehouseId.UseMaskAsDisplayFormat = false;
            // 
            // btnDepositorSearch
            // 
            this.btnDepositorSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDepositorSearch.EditValue = "Enter a Short Code, TIN or Account Name";
            this.btnDepositorSearch.Location = new System.Drawing.Point(105, 11);
            this.btnDepositorSearch.Name = "btnDepositorSearch";
            this.btnDepositorSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("btnDepositorSearch.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.btnDepositorSearch.Properties.NullText = "Enter a Short Code, TIN or Account Name";
            this.btnDepositorSearch.Size = new System.Drawing.Size(328, 22);
            this.btnDepositorSearch.TabIndex = 1;
            this.btnDepositorSearch.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnDepositorSearchButtonClick);
            this.btnDepositorSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnDepositorKeyPress);
            // 
            // lueWarehouseSite
            // 
            this.lueWarehouseSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lueWarehouseSite.Location = new System.Drawing.Point(547, 11);
            this.lueWarehouseSite.Name = "lueWarehouseSite";
            this.lueWarehouseSite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueWarehouseSite.Properties.NullText = "[Select the Warehouse Site]";
            this.lueWarehouseSite.Properties.ShowFooter = false;
            this.lueWarehouseSite.Size = new System.Drawing.Size(417, 20);
            this.lueWarehouseSite.TabIndex = 3;
            // 
            // pnlDetails
            // 
            this.pnlDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDetails.BackColor = System.Drawing.Color.Transparent;
            this.pnlDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDetails.Controls.Add(this.tlpWarehouseDetails);
            this.pnlDetails.Location = new System.Drawing.Point(8, 80);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(975, 75);
            this.pnlDetails.TabIndex = 0;
            // 
            // tlpWarehouseDetails
            // 
            this.tlpWarehouseDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpWarehouseDetails.BackColor = System.Drawing.Color.Transparent;
            this.tlpWarehouseDetails.ColumnCount = 4;
            this.tlpWarehouseDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.tlpWarehouseDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 334F));
            this.tlpWarehouseDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tlpWarehouseDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWarehouseDetails.Controls.Add(this.lblDepositor, 0, 1);
            this.tlpWarehouseDetails.Controls.Add(this.lblProductCode, 0, 2);
            this.tlpWarehouseDetails.Controls.Add(this.lblWarehouseSite, 2, 1);
            this.tlpWarehouseDetails.Controls.Add(this.txtWarehouseId, 3, 2);
            this.tlpWarehouseDetails.Controls.Add(this.lblWarehouseId, 2, 2);
            this.tlpWarehouseDetails.Controls.Add(this.lueWarehouseSite, 3, 1);
            this.tlpWarehouseDetails.Controls.Add(this.btnDepositorSearch, 1, 1);
            this.tlpWarehouseDetails.Controls.Add(this.beProductCode, 1, 2);
            this.tlpWarehouseDetails.Location = new System.Drawing.Point(3, 3);
            this.tlpWarehouseDetails.Name = "tlpWarehouseDetails";
            this.tlpWarehouseDetails.RowCount = 4;
            this.tlpWarehouseDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpWarehouseDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpWarehouseDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpWarehouseDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpWarehouseDetails.Size = new System.Drawing.Size(967, 67);
            this.tlpWarehouseDetails.TabIndex = 0;
            // 
            // lblDepositor
            // 
            this.lblDepositor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDepositor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDepositor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDepositor.Location = new System.Drawing.Point(28, 15);
            this.lblDepositor.Name = "lblDepositor";
            this.lblDepositor.Size = new System.Drawing.Size(71, 13);
            this.lblDepositor.TabIndex = 0;
            this.lblDepositor.Text = "Depositor:";
            // 
            // lblWarehouseSite
            // 
            this.lblWarehouseSite.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarehouseSite.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWarehouseSite.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWarehouseSite.Location = new System.Drawing.Point(439, 15);
            this.lblWarehouseSite.Name = "lblWarehouseSite";
            this.lblWarehouseSite.Size = new System.Drawing.Size(102, 13);
            this.lblWarehouseSite.TabIndex = 2;
            this.lblWarehouseSite.Text = "Warehouse Site:";
            // 
            // lblWarehouseId
            // 
            this.lblWarehouseId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarehouseId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWarehouseId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWarehouseId.Location = new System.Drawing.Point(457, 42);
            this.lblWarehouseId.Name = "lblWarehouseId";
            this.lblWarehouseId.Size = new System.Drawing.Size(84, 13);
            this.lblWarehouseId.TabIndex = 6;
            this.lblWarehouseId.Text = "Warehouse ID:";
            // 
            // beProductCode
            // 
            this.beProductCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beProductCode.Location = new System.Drawing.Point(105, 38);
            this.beProductCode.Name = "beProductCode";
            this.beProductCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beProductCode.Size = new System.Drawing.Size(328, 20);
            this.beProductCode.TabIndex = 5;
            this.beProductCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnProductCodeButtonClick);
            this.beProductCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnProductCodeKeyPress);
            this.beProductCode.Validated += new System.EventHandler(this.OnProductCodeValidated);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGrid.Location = new System.Drawing.Point(8, 335);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(975, 198);
            this.pnlGrid.TabIndex = 2;
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 51);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(991, 23);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnCreateStockRemoval,
            this.btnClear,
            this.btnClose});
            this.barManager1.MaxItemId = 4;
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 2";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCreateStockRemoval, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnClear, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnClose, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.bar2.Text = "Main Menu";
            // 
            // btnCreateStockRemoval
            // 
            this.btnCreateStockRemoval.Caption = "Remove Stock";
            this.btnCreateStockRemoval.Glyph = global::CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.lorry_go;
            this.btnCreateStockRemoval.Id = 0;
            this.btnCreateStockRemoval.Name = "btnCreateStockRemoval";
            // 
            // btnClear
            // 
            this.btnClear.Caption = "Clear";
            this.btnClear.Glyph = global::CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.eraser;
            this.btnClear.Id = 1;
            this.btnClear.Name = "btnClear";
            // 
            // btnClose
            // 
            this.btnClose.Caption = "Close";
            this.btnClose.Glyph = global::CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources.door;
            this.btnClose.Id = 2;
            this.btnClose.Name = "btnClose";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(991, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 539);
            this.barDockControlBottom.Size = new System.Drawing.Size(991, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 539);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(991, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 539);
            // 
            // RemoveByProductCodeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlDetails);
            this.Controls.Add(this.tlpRemovalDetails);
            this.Controls.Add(this.dtbTitle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RemoveByProductCodeView";
            this.Size = new System.Drawing.Size(991, 539);
            this.tlpRemovalDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDestinationCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteRemoval.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteRemoval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOwnerSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSaleInWarehouseValueCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
            this.pnlExportDetails.ResumeLayout(false);
            this.tlpExportDetails.ResumeLayout(false);
            this.tlpExportDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEpu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntryNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateOfEntry.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateOfEntry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMovementReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemovalRef.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCpc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDepositorSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueWarehouseSite.Properties)).EndInit();
            this.pnlDetails.ResumeLayout(false);
            this.tlpWarehouseDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beProductCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbTitle;
        private System.Windows.Forms.TableLayoutPanel tlpRemovalDetails;
        private DevExpress.XtraEditors.ButtonEdit beDestinationCountry;
        private DevExpress.XtraEditors.TextEdit txtDestinationCountry;
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraEditors.LabelControl lblQuantityRemoved;
        private DevExpress.XtraEditors.LabelControl lblRemovalDate;
        private DevExpress.XtraEditors.DateEdit dteRemoval;
        private DevExpress.XtraEditors.LabelControl lblOwner;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtValue;
        private System.Windows.Forms.Panel pnlExportDetails;
        private System.Windows.Forms.TableLayoutPanel tlpExportDetails;
        private DevExpress.XtraEditors.LabelControl lblMovementReferenceNumber;
        private DevExpress.XtraEditors.LabelControl lblEpuNumber;
        private DevExpress.XtraEditors.LabelControl lblEntryNumber;
        private DevExpress.XtraEditors.LabelControl lblDateOfEntry;
        private DevExpress.XtraEditors.LabelControl lblExportDetails;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtEpu;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtEntryNumber;
        private DevExpress.XtraEditors.DateEdit dtpDateOfEntry;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMovementReferenceNumber;
        private DevExpress.XtraEditors.LabelControl lblSaleInWhseCurr;
        private DevExpress.XtraEditors.ButtonEdit beSaleInWarehouseValueCurrency;
        private System.Windows.Forms.Panel pnlDetails;
        private System.Windows.Forms.TableLayoutPanel tlpWarehouseDetails;
        private DevExpress.XtraEditors.LabelControl lblRemovalRef;
        private DevExpress.XtraEditors.LabelControl lblDepositor;
        private DevExpress.XtraEditors.LabelControl lblWarehouseSite;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtRemovalRef;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtWarehouseId;
        private DevExpress.XtraEditors.LabelControl lblWarehouseId;
        private DevExpress.XtraEditors.ButtonEdit btnDepositorSearch;
        private DevExpress.XtraEditors.LabelControl lblCpcCode;
        private DevExpress.XtraEditors.LabelControl lblDestCountry;
        private DevExpress.XtraEditors.ButtonEdit btnOwnerSearch;
        private DevExpress.XtraEditors.PanelControl pnlGrid;
        internal DevExpress.XtraEditors.ComboBoxEdit cboCpc;
        private DevExpress.XtraEditors.ButtonEdit beProductCode;
        private DevExpress.XtraEditors.LookUpEdit lueWarehouseSite;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem btnCreateStockRemoval;
        private DevExpress.XtraBars.BarButtonItem btnClear;
        private DevExpress.XtraBars.BarButtonItem btnClose;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtRemovalQuantity;
    }
}
