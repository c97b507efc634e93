namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.Simplified
{
    partial class CdsImportSimplifiedDeclarationItemView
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

        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            this.barMain = new DevExpress.XtraBars.Bar();
            this.bmToolbarManager = new DevExpress.XtraBars.BarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnAddItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopyItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnValidate = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItemFavourites = new DevExpress.XtraBars.BarButtonItem();
            this.btnExpandItemsList = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.navDevExpress = new DevExpress.XtraEditors.DataNavigator();
            this.txtItemNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tlpCommodityCpcDetails = new System.Windows.Forms.TableLayoutPanel();
            this.btnToggleCommodityCodesList = new DevExpress.XtraEditors.SimpleButton();
            this.pnlCommodityCodeControlPlaceholder = new System.Windows.Forms.Panel();
            this.lblCommodityCode = new DevExpress.XtraEditors.LabelControl();
            this.pnlPackagesPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlPreviousDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlContainersPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlAdditionalInformationPlaceHolder = new System.Windows.Forms.Panel();
            this.tlpImportItemDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblQuota = new DevExpress.XtraEditors.LabelControl();
            this.txtQuota = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beCountryPreferentialOrigin = new DevExpress.XtraEditors.ButtonEdit();
            this.lblCountryOfOrigin = new DevExpress.XtraEditors.LabelControl();
            this.beCountryOfOrigin = new DevExpress.XtraEditors.ButtonEdit();
            this.bePreference = new DevExpress.XtraEditors.ButtonEdit();
            this.lblPreference = new DevExpress.XtraEditors.LabelControl();
            this.lblCountryPreferentialOrigin = new DevExpress.XtraEditors.LabelControl();
            this.lblItemPrice = new DevExpress.XtraEditors.LabelControl();
            this.txtItemPriceCurrency = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtItemPrice = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblGoodsDescription = new DevExpress.XtraEditors.LabelControl();
            this.meGoodsDescription = new DevExpress.XtraEditors.MemoEdit();
            this.pnlTaxLinesPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlAdditionsDeductionsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlFiscalReferencesPlaceHolder = new System.Windows.Forms.Panel();
            this.tlpProcdureCode = new System.Windows.Forms.TableLayoutPanel();
            this.btnExpandCpcProcedures = new DevExpress.XtraEditors.SimpleButton();
            this.pnlProcedureCodePlaceHolder = new System.Windows.Forms.Panel();
            this.lblProcedureCode = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblNetMass = new DevExpress.XtraEditors.LabelControl();
            this.txtNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblGrossMass = new DevExpress.XtraEditors.LabelControl();
            this.txtGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblSupplementaryUnits = new DevExpress.XtraEditors.LabelControl();
            this.txtSupplementaryUnits = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtSupplementaryUnitType = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beDispatchCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDispatchCountry = new DevExpress.XtraEditors.LabelControl();
            this.lblDestinationCountry = new DevExpress.XtraEditors.LabelControl();
            this.cboValuationMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblValuationMethod = new DevExpress.XtraEditors.LabelControl();
            this.beDestinationCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.tlpCusCode = new System.Windows.Forms.TableLayoutPanel();
            this.lblCusCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCusCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.eucExporter = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.tlpPartyTitles = new System.Windows.Forms.TableLayoutPanel();
            this.lblPartyName1 = new DevExpress.XtraEditors.LabelControl();
            this.lblPartyId1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemNumber.Properties)).BeginInit();
            this.tlpCommodityCpcDetails.SuspendLayout();
            this.tlpImportItemDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountryPreferentialOrigin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountryOfOrigin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePreference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPriceCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPrice.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meGoodsDescription.Properties)).BeginInit();
            this.tlpProcdureCode.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplementaryUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplementaryUnitType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDispatchCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboValuationMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationCountry.Properties)).BeginInit();
            this.tlpCusCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCusCode.Properties)).BeginInit();
            this.tlpPartyTitles.SuspendLayout();
            this.SuspendLayout();
            // 
            // barMain
            // 
            this.barMain.BarName = "Tools";
            this.barMain.DockCol = 0;
            this.barMain.DockRow = 0;
            this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMain.OptionsBar.AllowQuickCustomization = false;
            this.barMain.OptionsBar.DisableCustomization = true;
            this.barMain.OptionsBar.DrawDragBorder = false;
            this.barMain.OptionsBar.RotateWhenVertical = false;
            this.barMain.OptionsBar.UseWholeRow = true;
            this.barMain.Text = "Tools";
            // 
            // bmToolbarManager
            // 
            this.bmToolbarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmToolbarManager.Controller = this.barAndDockingController1;
            this.bmToolbarManager.DockControls.Add(this.barDockControlTop);
            this.bmToolbarManager.DockControls.Add(this.barDockControlBottom);
            this.bmToolbarManager.DockControls.Add(this.barDockControlLeft);
            this.bmToolbarManager.DockControls.Add(this.barDockControlRight);
            this.bmToolbarManager.Form = this;
            this.bmToolbarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnAddItem,
            this.btnDeleteItem,
            this.btnExpandItemsList,
            this.btnValidate,
            this.btnCopyItem,
            this.barBtnItemFavourites});
            this.bmToolbarManager.MaxItemId = 7;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnAddItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDeleteItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCopyItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnValidate, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnItemFavourites, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExpandItemsList)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.RotateWhenVertical = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // btnAddItem
            // 
            this.btnAddItem.Caption = "Add Item";
            this.btnAddItem.Glyph = CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Add;
            this.btnAddItem.Id = 0;
            this.btnAddItem.Name = "btnAddItem";
            // 
            // btnDeleteItem
            // 
            this.btnDeleteItem.Caption = "Delete Item";
            this.btnDeleteItem.Glyph = CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.clear;
            this.btnDeleteItem.Id = 1;
            this.btnDeleteItem.Name = "btnDeleteItem";
            // 
            // btnCopyItem
            // 
            this.btnCopyItem.Caption = "Copy Item";
            this.btnCopyItem.Glyph = CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.CopyItem;
            this.btnCopyItem.Id = 5;
            this.btnCopyItem.Name = "btnCopyItem";
            // 
            // btnValidate
            // 
            this.btnValidate.Caption = "P&&R Check";
            this.btnValidate.Glyph = CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.List_Check;
            this.btnValidate.Id = 4;
            this.btnValidate.Name = "btnValidate";
            // 
            // barBtnItemFavourites
            // 
            this.barBtnItemFavourites.Caption = "Item Favourites";
            this.barBtnItemFavourites.Glyph = CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.FavouriteSmall;
            this.barBtnItemFavourites.Id = 6;
            this.barBtnItemFavourites.Name = "barBtnItemFavourites";
            // 
            // btnExpandItemsList
            // 
            this.btnExpandItemsList.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnExpandItemsList.Glyph = CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Items;
            this.btnExpandItemsList.Hint = "Show Items Summary";
            this.btnExpandItemsList.Id = 3;
            this.btnExpandItemsList.Name = "btnExpandItemsList";
            this.btnExpandItemsList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExpandItemsClick);
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(982, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 569);
            this.barDockControlBottom.Size = new System.Drawing.Size(982, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 538);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(982, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 538);
            // 
            // navDevExpress
            // 
            this.navDevExpress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.navDevExpress.Buttons.Append.Enabled = false;
            this.navDevExpress.Buttons.Append.Visible = false;
            this.navDevExpress.Buttons.CancelEdit.Enabled = false;
            this.navDevExpress.Buttons.CancelEdit.Visible = false;
            this.navDevExpress.Buttons.EndEdit.Enabled = false;
            this.navDevExpress.Buttons.EndEdit.Visible = false;
            this.navDevExpress.Buttons.NextPage.Enabled = false;
            this.navDevExpress.Buttons.NextPage.Visible = false;
            this.navDevExpress.Buttons.PrevPage.Enabled = false;
            this.navDevExpress.Buttons.PrevPage.Visible = false;
            this.navDevExpress.Buttons.Remove.Enabled = false;
            this.navDevExpress.Buttons.Remove.Visible = false;
            this.navDevExpress.Location = new System.Drawing.Point(777, 1);
            this.navDevExpress.Name = "navDevExpress";
            this.navDevExpress.Size = new System.Drawing.Size(176, 24);
            this.navDevExpress.TabIndex = 0;
            this.navDevExpress.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.Center;
            this.navDevExpress.TextStringFormat = "Item             of {1}";
            // 
            // txtItemNumber
            // 
            this.txtItemNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtItemNumber.EditMask = "[0-9]{1,3}";
            this.txtItemNumber.Location = new System.Drawing.Point(806, 3);
            this.txtItemNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemNumber.MenuManager = this.bmToolbarManager;
            this.txtItemNumber.Name = "txtItemNumber";
            this.txtItemNumber.Properties.Appearance.Options.UseTextOptions = true;
            this.txtItemNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtItemNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtItemNumber.Properties.Mask.EditMask = "[0-9]{1,3}";
            this.txtItemNumber.Properties.Mask.IgnoreMaskBlank = false;
            this.txtItemNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemNumber.Properties.MaxLength = 3;
            this.txtItemNumber.SelectAllOnEnter = false;
            this.txtItemNumber.ShowPlaceHolders = false;
            this.txtItemNumber.Size = new System.Drawing.Size(28, 20);
            this.txtItemNumber.TabIndex = 1;
            this.txtItemNumber.TextBehavior.CueBannerText = null;
            this.txtItemNumber.UseMaskAsDisplayFormat = false;
            // 
            // tlpCommodityCpcDetails
            // 
            this.tlpCommodityCpcDetails.ColumnCount = 11;
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpCommodityCpcDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpCommodityCpcDetails.Controls.Add(this.btnToggleCommodityCodesList, 10, 0);
            this.tlpCommodityCpcDetails.Controls.Add(this.pnlCommodityCodeControlPlaceholder, 1, 0);
            this.tlpCommodityCpcDetails.Controls.Add(this.lblCommodityCode, 0, 0);
            this.tlpCommodityCpcDetails.Location = new System.Drawing.Point(3, 30);
            this.tlpCommodityCpcDetails.Name = "tlpCommodityCpcDetails";
            this.tlpCommodityCpcDetails.RowCount = 2;
            this.tlpCommodityCpcDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCommodityCpcDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCommodityCpcDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCommodityCpcDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCommodityCpcDetails.Size = new System.Drawing.Size(533, 54);
            this.tlpCommodityCpcDetails.TabIndex = 2;
            // 
            // btnToggleCommodityCodesList
            // 
            this.btnToggleCommodityCodesList.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnToggleCommodityCodesList.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnToggleCommodityCodesList.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.btnToggleCommodityCodesList.Appearance.Options.UseBackColor = true;
            this.btnToggleCommodityCodesList.Appearance.Options.UseFont = true;
            this.btnToggleCommodityCodesList.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnToggleCommodityCodesList.Image = CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Expand;
            this.btnToggleCommodityCodesList.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnToggleCommodityCodesList.Location = new System.Drawing.Point(516, 3);
            this.btnToggleCommodityCodesList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnToggleCommodityCodesList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnToggleCommodityCodesList.Name = "btnToggleCommodityCodesList";
            this.btnToggleCommodityCodesList.Size = new System.Drawing.Size(13, 20);
            toolTipTitleItem1.Text = "Add commodity additional codes";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.btnToggleCommodityCodesList.SuperTip = superToolTip1;
            this.btnToggleCommodityCodesList.TabIndex = 2;
            this.btnToggleCommodityCodesList.TabStop = false;
            // 
            // pnlCommodityCodeControlPlaceholder
            // 
            this.tlpCommodityCpcDetails.SetColumnSpan(this.pnlCommodityCodeControlPlaceholder, 9);
            this.pnlCommodityCodeControlPlaceholder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCommodityCodeControlPlaceholder.Location = new System.Drawing.Point(138, 0);
            this.pnlCommodityCodeControlPlaceholder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCommodityCodeControlPlaceholder.Name = "pnlCommodityCodeControlPlaceholder";
            this.tlpCommodityCpcDetails.SetRowSpan(this.pnlCommodityCodeControlPlaceholder, 2);
            this.pnlCommodityCodeControlPlaceholder.Size = new System.Drawing.Size(375, 54);
            this.pnlCommodityCodeControlPlaceholder.TabIndex = 1;
            // 
            // lblCommodityCode
            // 
            this.lblCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCommodityCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCommodityCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCommodityCode.Location = new System.Drawing.Point(3, 7);
            this.lblCommodityCode.Name = "lblCommodityCode";
            this.lblCommodityCode.Size = new System.Drawing.Size(132, 13);
            this.lblCommodityCode.TabIndex = 0;
            this.lblCommodityCode.Tag = "Commodity-Code";
            this.lblCommodityCode.Text = "Commodity Code [33]";
            // 
            // pnlPackagesPlaceHolder
            // 
            this.pnlPackagesPlaceHolder.Location = new System.Drawing.Point(8, 474);
            this.pnlPackagesPlaceHolder.Name = "pnlPackagesPlaceHolder";
            this.pnlPackagesPlaceHolder.Size = new System.Drawing.Size(427, 27);
            this.pnlPackagesPlaceHolder.TabIndex = 11;
            // 
            // pnlPreviousDocumentsPlaceHolder
            // 
            this.pnlPreviousDocumentsPlaceHolder.Location = new System.Drawing.Point(8, 446);
            this.pnlPreviousDocumentsPlaceHolder.Name = "pnlPreviousDocumentsPlaceHolder";
            this.pnlPreviousDocumentsPlaceHolder.Size = new System.Drawing.Size(427, 27);
            this.pnlPreviousDocumentsPlaceHolder.TabIndex = 10;
            // 
            // pnlContainersPlaceHolder
            // 
            this.pnlContainersPlaceHolder.Location = new System.Drawing.Point(547, 474);
            this.pnlContainersPlaceHolder.Name = "pnlContainersPlaceHolder";
            this.pnlContainersPlaceHolder.Size = new System.Drawing.Size(414, 27);
            this.pnlContainersPlaceHolder.TabIndex = 15;
            // 
            // pnlDocumentsPlaceHolder
            // 
            this.pnlDocumentsPlaceHolder.Location = new System.Drawing.Point(8, 530);
            this.pnlDocumentsPlaceHolder.Name = "pnlDocumentsPlaceHolder";
            this.pnlDocumentsPlaceHolder.Size = new System.Drawing.Size(427, 27);
            this.pnlDocumentsPlaceHolder.TabIndex = 13;
            // 
            // pnlAdditionalInformationPlaceHolder
            // 
            this.pnlAdditionalInformationPlaceHolder.Location = new System.Drawing.Point(8, 502);
            this.pnlAdditionalInformationPlaceHolder.Name = "pnlAdditionalInformationPlaceHolder";
            this.pnlAdditionalInformationPlaceHolder.Size = new System.Drawing.Size(427, 27);
            this.pnlAdditionalInformationPlaceHolder.TabIndex = 12;
            // 
            // tlpImportItemDetails
            // 
            this.tlpImportItemDetails.ColumnCount = 6;
            this.tlpImportItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tlpImportItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpImportItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tlpImportItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.tlpImportItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tlpImportItemDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpImportItemDetails.Controls.Add(this.lblQuota, 4, 1);
            this.tlpImportItemDetails.Controls.Add(this.txtQuota, 5, 1);
            this.tlpImportItemDetails.Controls.Add(this.beCountryPreferentialOrigin, 5, 0);
            this.tlpImportItemDetails.Controls.Add(this.lblCountryOfOrigin, 0, 0);
            this.tlpImportItemDetails.Controls.Add(this.beCountryOfOrigin, 1, 0);
            this.tlpImportItemDetails.Controls.Add(this.bePreference, 1, 1);
            this.tlpImportItemDetails.Controls.Add(this.lblPreference, 0, 1);
            this.tlpImportItemDetails.Controls.Add(this.lblCountryPreferentialOrigin, 2, 0);
            this.tlpImportItemDetails.Controls.Add(this.lblItemPrice, 0, 2);
            this.tlpImportItemDetails.Controls.Add(this.txtItemPriceCurrency, 1, 2);
            this.tlpImportItemDetails.Controls.Add(this.txtItemPrice, 2, 2);
            this.tlpImportItemDetails.Location = new System.Drawing.Point(3, 137);
            this.tlpImportItemDetails.Name = "tlpImportItemDetails";
            this.tlpImportItemDetails.RowCount = 3;
            this.tlpImportItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpImportItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpImportItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpImportItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpImportItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpImportItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpImportItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpImportItemDetails.Size = new System.Drawing.Size(513, 81);
            this.tlpImportItemDetails.TabIndex = 5;
            // 
            // lblQuota
            // 
            this.lblQuota.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuota.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblQuota.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblQuota.Location = new System.Drawing.Point(374, 34);
            this.lblQuota.Name = "lblQuota";
            this.lblQuota.Size = new System.Drawing.Size(61, 13);
            this.lblQuota.TabIndex = 10;
            this.lblQuota.Tag = "Quota";
            this.lblQuota.Text = "Quota [39]";
            // 
            // txtQuota
            // 
            this.txtQuota.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQuota.EditMask = "[A-Z0-9]{6}";
            this.txtQuota.Location = new System.Drawing.Point(441, 30);
            this.txtQuota.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtQuota.Name = "txtQuota";
            this.txtQuota.Properties.Mask.EditMask = "[A-Z0-9]{6}";
            this.txtQuota.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtQuota.Properties.Mask.ShowPlaceHolders = false;
            this.txtQuota.SelectAllOnEnter = true;
            this.txtQuota.ShowPlaceHolders = false;
            this.txtQuota.Size = new System.Drawing.Size(69, 20);
            this.txtQuota.TabIndex = 6;
            this.txtQuota.TextBehavior.CueBannerText = null;
            this.txtQuota.TextBehavior.SelectAllOnEnter = true;
            this.txtQuota.UseMaskAsDisplayFormat = false;
            // 
            // beCountryPreferentialOrigin
            // 
            this.beCountryPreferentialOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beCountryPreferentialOrigin.Location = new System.Drawing.Point(441, 3);
            this.beCountryPreferentialOrigin.Name = "beCountryPreferentialOrigin";
            this.beCountryPreferentialOrigin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCountryPreferentialOrigin.Properties.Mask.EditMask = "[A-Z]{2}|[A-Z0-9]{4}";
            this.beCountryPreferentialOrigin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCountryPreferentialOrigin.Properties.Mask.ShowPlaceHolders = false;
            this.beCountryPreferentialOrigin.Size = new System.Drawing.Size(69, 20);
            this.beCountryPreferentialOrigin.TabIndex = 3;
            // 
            // lblCountryOfOrigin
            // 
            this.lblCountryOfOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCountryOfOrigin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCountryOfOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCountryOfOrigin.Location = new System.Drawing.Point(3, 7);
            this.lblCountryOfOrigin.Name = "lblCountryOfOrigin";
            this.lblCountryOfOrigin.Size = new System.Drawing.Size(132, 13);
            this.lblCountryOfOrigin.TabIndex = 0;
            this.lblCountryOfOrigin.Tag = "Country-Of-Origin";
            this.lblCountryOfOrigin.Text = "Country of Origin [34a]";
            // 
            // beCountryOfOrigin
            // 
            this.beCountryOfOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beCountryOfOrigin.Location = new System.Drawing.Point(141, 3);
            this.beCountryOfOrigin.Name = "beCountryOfOrigin";
            this.beCountryOfOrigin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beCountryOfOrigin.Properties.Mask.EditMask = "[A-Z]{2}";
            this.beCountryOfOrigin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beCountryOfOrigin.Properties.Mask.ShowPlaceHolders = false;
            this.beCountryOfOrigin.Size = new System.Drawing.Size(69, 20);
            this.beCountryOfOrigin.TabIndex = 1;
            // 
            // bePreference
            // 
            this.bePreference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePreference.Location = new System.Drawing.Point(141, 30);
            this.bePreference.Name = "bePreference";
            this.bePreference.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePreference.Properties.Mask.EditMask = "[0-9]{3}";
            this.bePreference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePreference.Properties.Mask.ShowPlaceHolders = false;
            this.bePreference.Size = new System.Drawing.Size(69, 20);
            this.bePreference.TabIndex = 5;
            // 
            // lblPreference
            // 
            this.lblPreference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPreference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPreference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPreference.Location = new System.Drawing.Point(3, 34);
            this.lblPreference.Name = "lblPreference";
            this.lblPreference.Size = new System.Drawing.Size(132, 13);
            this.lblPreference.TabIndex = 4;
            this.lblPreference.Tag = "Preference";
            this.lblPreference.Text = "Preference [36]";
            // 
            // lblCountryPreferentialOrigin
            // 
            this.lblCountryPreferentialOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCountryPreferentialOrigin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCountryPreferentialOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpImportItemDetails.SetColumnSpan(this.lblCountryPreferentialOrigin, 3);
            this.lblCountryPreferentialOrigin.Location = new System.Drawing.Point(216, 7);
            this.lblCountryPreferentialOrigin.Name = "lblCountryPreferentialOrigin";
            this.lblCountryPreferentialOrigin.Size = new System.Drawing.Size(219, 13);
            this.lblCountryPreferentialOrigin.TabIndex = 2;
            this.lblCountryPreferentialOrigin.Tag = "Country-Of-Preferential-Origin";
            this.lblCountryPreferentialOrigin.Text = "Country of Preferential Origin [34b]";
            // 
            // lblItemPrice
            // 
            this.lblItemPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemPrice.Location = new System.Drawing.Point(3, 61);
            this.lblItemPrice.Name = "lblItemPrice";
            this.lblItemPrice.Size = new System.Drawing.Size(132, 13);
            this.lblItemPrice.TabIndex = 6;
            this.lblItemPrice.Tag = "Item-Price";
            this.lblItemPrice.Text = "Item Price [42]";
            // 
            // txtItemPriceCurrency
            // 
            this.txtItemPriceCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtItemPriceCurrency.EditMask = "[A-Z]{3}";
            this.txtItemPriceCurrency.Location = new System.Drawing.Point(141, 57);
            this.txtItemPriceCurrency.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemPriceCurrency.Name = "txtItemPriceCurrency";
            this.txtItemPriceCurrency.Properties.Mask.EditMask = "[A-Z]{3}";
            this.txtItemPriceCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemPriceCurrency.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemPriceCurrency.Properties.ReadOnly = true;
            this.txtItemPriceCurrency.SelectAllOnEnter = true;
            this.txtItemPriceCurrency.ShowPlaceHolders = false;
            this.txtItemPriceCurrency.Size = new System.Drawing.Size(69, 20);
            this.txtItemPriceCurrency.TabIndex = 7;
            this.txtItemPriceCurrency.TabStop = false;
            this.txtItemPriceCurrency.Tag = "4/14";
            this.txtItemPriceCurrency.TextBehavior.CueBannerText = null;
            this.txtItemPriceCurrency.TextBehavior.SelectAllOnEnter = true;
            this.txtItemPriceCurrency.UseMaskAsDisplayFormat = false;
            // 
            // txtItemPrice
            // 
            this.txtItemPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpImportItemDetails.SetColumnSpan(this.txtItemPrice, 2);
            this.txtItemPrice.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtItemPrice.Location = new System.Drawing.Point(216, 57);
            this.txtItemPrice.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemPrice.Name = "txtItemPrice";
            this.txtItemPrice.Properties.Appearance.Options.UseTextOptions = true;
            this.txtItemPrice.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtItemPrice.Properties.DisplayFormat.FormatString = "F2";
            this.txtItemPrice.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtItemPrice.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtItemPrice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemPrice.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemPrice.SelectAllOnEnter = true;
            this.txtItemPrice.ShowPlaceHolders = false;
            this.txtItemPrice.Size = new System.Drawing.Size(152, 20);
            this.txtItemPrice.TabIndex = 8;
            this.txtItemPrice.TextBehavior.CueBannerText = null;
            this.txtItemPrice.TextBehavior.SelectAllOnEnter = true;
            this.txtItemPrice.UseMaskAsDisplayFormat = false;
            this.txtItemPrice.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 241F));
            this.tableLayoutPanel1.Controls.Add(this.lblGoodsDescription, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.meGoodsDescription, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(538, 30);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 167F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 167F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(423, 167);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGoodsDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGoodsDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblGoodsDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblGoodsDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGoodsDescription.Location = new System.Drawing.Point(20, 3);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.lblGoodsDescription.Size = new System.Drawing.Size(72, 71);
            this.lblGoodsDescription.TabIndex = 0;
            this.lblGoodsDescription.Tag = "Goods-Description";
            this.lblGoodsDescription.Text = "Goods Description [31]";
            // 
            // meGoodsDescription
            // 
            this.meGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.meGoodsDescription, 2);
            this.meGoodsDescription.Location = new System.Drawing.Point(98, 3);
            this.meGoodsDescription.MenuManager = this.bmToolbarManager;
            this.meGoodsDescription.Name = "meGoodsDescription";
            this.meGoodsDescription.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.meGoodsDescription.Properties.MaxLength = 512;
            this.meGoodsDescription.Size = new System.Drawing.Size(322, 161);
            this.meGoodsDescription.TabIndex = 1;
            this.meGoodsDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnGoodsDescriptionKeyPress);
            // 
            // pnlTaxLinesPlaceHolder
            // 
            this.pnlTaxLinesPlaceHolder.Location = new System.Drawing.Point(547, 446);
            this.pnlTaxLinesPlaceHolder.Name = "pnlTaxLinesPlaceHolder";
            this.pnlTaxLinesPlaceHolder.Size = new System.Drawing.Size(414, 27);
            this.pnlTaxLinesPlaceHolder.TabIndex = 14;
            // 
            // pnlAdditionsDeductionsPlaceHolder
            // 
            this.pnlAdditionsDeductionsPlaceHolder.Location = new System.Drawing.Point(547, 502);
            this.pnlAdditionsDeductionsPlaceHolder.Name = "pnlAdditionsDeductionsPlaceHolder";
            this.pnlAdditionsDeductionsPlaceHolder.Size = new System.Drawing.Size(414, 27);
            this.pnlAdditionsDeductionsPlaceHolder.TabIndex = 16;
            // 
            // pnlFiscalReferencesPlaceHolder
            // 
            this.pnlFiscalReferencesPlaceHolder.Location = new System.Drawing.Point(547, 530);
            this.pnlFiscalReferencesPlaceHolder.Name = "pnlFiscalReferencesPlaceHolder";
            this.pnlFiscalReferencesPlaceHolder.Size = new System.Drawing.Size(414, 27);
            this.pnlFiscalReferencesPlaceHolder.TabIndex = 17;
            // 
            // tlpProcdureCode
            // 
            this.tlpProcdureCode.ColumnCount = 11;
            this.tlpProcdureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tlpProcdureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tlpProcdureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpProcdureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpProcdureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpProcdureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpProcdureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpProcdureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpProcdureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tlpProcdureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tlpProcdureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpProcdureCode.Controls.Add(this.btnExpandCpcProcedures, 10, 0);
            this.tlpProcdureCode.Controls.Add(this.pnlProcedureCodePlaceHolder, 1, 0);
            this.tlpProcdureCode.Controls.Add(this.lblProcedureCode, 0, 0);
            this.tlpProcdureCode.Location = new System.Drawing.Point(3, 84);
            this.tlpProcdureCode.Name = "tlpProcdureCode";
            this.tlpProcdureCode.RowCount = 2;
            this.tlpProcdureCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpProcdureCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpProcdureCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpProcdureCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpProcdureCode.Size = new System.Drawing.Size(533, 54);
            this.tlpProcdureCode.TabIndex = 4;
            // 
            // btnExpandCpcProcedures
            // 
            this.btnExpandCpcProcedures.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnExpandCpcProcedures.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnExpandCpcProcedures.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.btnExpandCpcProcedures.Appearance.Options.UseBackColor = true;
            this.btnExpandCpcProcedures.Appearance.Options.UseFont = true;
            this.btnExpandCpcProcedures.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnExpandCpcProcedures.Image = CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Expand;
            this.btnExpandCpcProcedures.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnExpandCpcProcedures.Location = new System.Drawing.Point(516, 3);
            this.btnExpandCpcProcedures.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnExpandCpcProcedures.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnExpandCpcProcedures.Name = "btnExpandCpcProcedures";
            this.btnExpandCpcProcedures.Size = new System.Drawing.Size(13, 20);
            toolTipTitleItem2.Text = "Add procedure codes";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.btnExpandCpcProcedures.SuperTip = superToolTip2;
            this.btnExpandCpcProcedures.TabIndex = 2;
            this.btnExpandCpcProcedures.TabStop = false;
            // 
            // pnlProcedureCodePlaceHolder
            // 
            this.tlpProcdureCode.SetColumnSpan(this.pnlProcedureCodePlaceHolder, 9);
            this.pnlProcedureCodePlaceHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProcedureCodePlaceHolder.Location = new System.Drawing.Point(138, 0);
            this.pnlProcedureCodePlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlProcedureCodePlaceHolder.Name = "pnlProcedureCodePlaceHolder";
            this.tlpProcdureCode.SetRowSpan(this.pnlProcedureCodePlaceHolder, 2);
            this.pnlProcedureCodePlaceHolder.Size = new System.Drawing.Size(375, 54);
            this.pnlProcedureCodePlaceHolder.TabIndex = 1;
            // 
            // lblProcedureCode
            // 
            this.lblProcedureCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProcedureCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblProcedureCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblProcedureCode.Location = new System.Drawing.Point(3, 7);
            this.lblProcedureCode.Name = "lblProcedureCode";
            this.lblProcedureCode.Size = new System.Drawing.Size(132, 13);
            this.lblProcedureCode.TabIndex = 0;
            this.lblProcedureCode.Tag = "Procedure-Code";
            this.lblProcedureCode.Text = "Procedure Code [37]";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel3.Controls.Add(this.lblNetMass, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtNetMass, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblGrossMass, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtGrossMass, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblSupplementaryUnits, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.txtSupplementaryUnits, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.txtSupplementaryUnitType, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.beDispatchCountry, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblDispatchCountry, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblDestinationCountry, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.cboValuationMethod, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblValuationMethod, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.beDestinationCountry, 5, 3);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 217);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(513, 108);
            this.tableLayoutPanel3.TabIndex = 7;
            // 
            // lblNetMass
            // 
            this.lblNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNetMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNetMass.Location = new System.Drawing.Point(3, 7);
            this.lblNetMass.Name = "lblNetMass";
            this.lblNetMass.Size = new System.Drawing.Size(132, 13);
            this.lblNetMass.TabIndex = 0;
            this.lblNetMass.Tag = "Net-Mass";
            this.lblNetMass.Text = "Net Mass [38]";
            // 
            // txtNetMass
            // 
            this.txtNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.txtNetMass, 2);
            this.txtNetMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtNetMass.Location = new System.Drawing.Point(141, 3);
            this.txtNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.Name = "txtNetMass";
            this.txtNetMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNetMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtNetMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtNetMass.SelectAllOnEnter = true;
            this.txtNetMass.ShowPlaceHolders = false;
            this.txtNetMass.Size = new System.Drawing.Size(118, 20);
            this.txtNetMass.TabIndex = 1;
            this.txtNetMass.TextBehavior.CueBannerText = null;
            this.txtNetMass.TextBehavior.SelectAllOnEnter = true;
            this.txtNetMass.UseMaskAsDisplayFormat = false;
            this.txtNetMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // lblGrossMass
            // 
            this.lblGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrossMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGrossMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGrossMass.Location = new System.Drawing.Point(265, 7);
            this.lblGrossMass.Name = "lblGrossMass";
            this.lblGrossMass.Size = new System.Drawing.Size(103, 13);
            this.lblGrossMass.TabIndex = 2;
            this.lblGrossMass.Tag = "Gross-Mass";
            this.lblGrossMass.Text = "Gross Mass [35]";
            // 
            // txtGrossMass
            // 
            this.txtGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.txtGrossMass, 2);
            this.txtGrossMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtGrossMass.Location = new System.Drawing.Point(374, 3);
            this.txtGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Name = "txtGrossMass";
            this.txtGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGrossMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtGrossMass.Properties.Mask.IgnoreMaskBlank = false;
            this.txtGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtGrossMass.SelectAllOnEnter = true;
            this.txtGrossMass.ShowPlaceHolders = false;
            this.txtGrossMass.Size = new System.Drawing.Size(136, 20);
            this.txtGrossMass.TabIndex = 3;
            this.txtGrossMass.TextBehavior.CueBannerText = null;
            this.txtGrossMass.TextBehavior.SelectAllOnEnter = true;
            this.txtGrossMass.UseMaskAsDisplayFormat = false;
            this.txtGrossMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // lblSupplementaryUnits
            // 
            this.lblSupplementaryUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupplementaryUnits.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSupplementaryUnits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSupplementaryUnits.Location = new System.Drawing.Point(3, 34);
            this.lblSupplementaryUnits.Name = "lblSupplementaryUnits";
            this.lblSupplementaryUnits.Size = new System.Drawing.Size(132, 13);
            this.lblSupplementaryUnits.TabIndex = 4;
            this.lblSupplementaryUnits.Tag = "Supplementary-Units";
            this.lblSupplementaryUnits.Text = "Supplementary Units [41]";
            // 
            // txtSupplementaryUnits
            // 
            this.txtSupplementaryUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.txtSupplementaryUnits, 2);
            this.txtSupplementaryUnits.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtSupplementaryUnits.Location = new System.Drawing.Point(141, 30);
            this.txtSupplementaryUnits.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSupplementaryUnits.Name = "txtSupplementaryUnits";
            this.txtSupplementaryUnits.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSupplementaryUnits.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSupplementaryUnits.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtSupplementaryUnits.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSupplementaryUnits.Properties.Mask.ShowPlaceHolders = false;
            this.txtSupplementaryUnits.SelectAllOnEnter = true;
            this.txtSupplementaryUnits.ShowPlaceHolders = false;
            this.txtSupplementaryUnits.Size = new System.Drawing.Size(118, 20);
            this.txtSupplementaryUnits.TabIndex = 5;
            this.txtSupplementaryUnits.TextBehavior.CueBannerText = null;
            this.txtSupplementaryUnits.TextBehavior.SelectAllOnEnter = true;
            this.txtSupplementaryUnits.UseMaskAsDisplayFormat = false;
            this.txtSupplementaryUnits.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtSupplementaryUnitType
            // 
            this.txtSupplementaryUnitType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.txtSupplementaryUnitType, 3);
            this.txtSupplementaryUnitType.EditMask = "";
            this.txtSupplementaryUnitType.Location = new System.Drawing.Point(265, 30);
            this.txtSupplementaryUnitType.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtSupplementaryUnitType.Name = "txtSupplementaryUnitType";
            this.txtSupplementaryUnitType.Properties.Mask.ShowPlaceHolders = false;
            this.txtSupplementaryUnitType.Properties.ReadOnly = true;
            this.txtSupplementaryUnitType.SelectAllOnEnter = true;
            this.txtSupplementaryUnitType.ShowPlaceHolders = false;
            this.txtSupplementaryUnitType.Size = new System.Drawing.Size(245, 20);
            this.txtSupplementaryUnitType.TabIndex = 6;
            this.txtSupplementaryUnitType.TabStop = false;
            this.txtSupplementaryUnitType.TextBehavior.CueBannerText = null;
            this.txtSupplementaryUnitType.TextBehavior.SelectAllOnEnter = true;
            this.txtSupplementaryUnitType.UseMaskAsDisplayFormat = false;
            // 
            // beDispatchCountry
            // 
            this.beDispatchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beDispatchCountry.Location = new System.Drawing.Point(141, 84);
            this.beDispatchCountry.Name = "beDispatchCountry";
            this.beDispatchCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDispatchCountry.Properties.Mask.EditMask = "[A-Z]{2}";
            this.beDispatchCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDispatchCountry.Properties.Mask.ShowPlaceHolders = false;
            this.beDispatchCountry.Size = new System.Drawing.Size(69, 20);
            this.beDispatchCountry.TabIndex = 10;
            // 
            // lblDispatchCountry
            // 
            this.lblDispatchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDispatchCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDispatchCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDispatchCountry.Location = new System.Drawing.Point(3, 88);
            this.lblDispatchCountry.Name = "lblDispatchCountry";
            this.lblDispatchCountry.Size = new System.Drawing.Size(132, 13);
            this.lblDispatchCountry.TabIndex = 9;
            this.lblDispatchCountry.Tag = "Dispatch-Country";
            this.lblDispatchCountry.Text = "Dispatch Country [15a]";
            // 
            // lblDestinationCountry
            // 
            this.lblDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDestinationCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDestinationCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel3.SetColumnSpan(this.lblDestinationCountry, 2);
            this.lblDestinationCountry.Location = new System.Drawing.Point(265, 88);
            this.lblDestinationCountry.Name = "lblDestinationCountry";
            this.lblDestinationCountry.Size = new System.Drawing.Size(170, 13);
            this.lblDestinationCountry.TabIndex = 11;
            this.lblDestinationCountry.Tag = "Destination-Country";
            this.lblDestinationCountry.Text = "Destination Country [17a]";
            // 
            // cboValuationMethod
            // 
            this.cboValuationMethod.EditValue = "";
            this.cboValuationMethod.Location = new System.Drawing.Point(141, 57);
            this.cboValuationMethod.MenuManager = this.bmToolbarManager;
            this.cboValuationMethod.Name = "cboValuationMethod";
            this.cboValuationMethod.Properties.ActionButtonIndex = 1;
            this.cboValuationMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboValuationMethod.Size = new System.Drawing.Size(69, 20);
            this.cboValuationMethod.TabIndex = 8;
            this.cboValuationMethod.Tag = "4/16";
            this.cboValuationMethod.SelectedValueChanged += new System.EventHandler(this.OnComboBoxSelectedChanged);
            this.cboValuationMethod.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboValuationMethod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboValuationMethod.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboValuationMethod.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // lblValuationMethod
            // 
            this.lblValuationMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValuationMethod.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblValuationMethod.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblValuationMethod.Location = new System.Drawing.Point(3, 61);
            this.lblValuationMethod.Name = "lblValuationMethod";
            this.lblValuationMethod.Size = new System.Drawing.Size(132, 13);
            this.lblValuationMethod.TabIndex = 7;
            this.lblValuationMethod.Tag = "Valuation-Method";
            this.lblValuationMethod.Text = "Valuation Method [43]";
            // 
            // beDestinationCountry
            // 
            this.beDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beDestinationCountry.Location = new System.Drawing.Point(441, 84);
            this.beDestinationCountry.Name = "beDestinationCountry";
            this.beDestinationCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDestinationCountry.Properties.Mask.EditMask = "[A-Z]{2}";
            this.beDestinationCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDestinationCountry.Properties.Mask.ShowPlaceHolders = false;
            this.beDestinationCountry.Size = new System.Drawing.Size(69, 20);
            this.beDestinationCountry.TabIndex = 12;
            // 
            // tlpCusCode
            // 
            this.tlpCusCode.ColumnCount = 3;
            this.tlpCusCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tlpCusCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tlpCusCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 233F));
            this.tlpCusCode.Controls.Add(this.lblCusCode, 0, 0);
            this.tlpCusCode.Controls.Add(this.txtCusCode, 1, 0);
            this.tlpCusCode.Location = new System.Drawing.Point(538, 198);
            this.tlpCusCode.Name = "tlpCusCode";
            this.tlpCusCode.RowCount = 1;
            this.tlpCusCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCusCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCusCode.Size = new System.Drawing.Size(423, 27);
            this.tlpCusCode.TabIndex = 6;
            // 
            // lblCusCode
            // 
            this.lblCusCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCusCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCusCode.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblCusCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCusCode.Location = new System.Drawing.Point(3, 3);
            this.lblCusCode.Name = "lblCusCode";
            this.lblCusCode.Size = new System.Drawing.Size(89, 21);
            this.lblCusCode.TabIndex = 0;
            this.lblCusCode.Tag = "CUS-Code";
            this.lblCusCode.Text = "CUS Code [31]";
            // 
            // txtCusCode
            // 
            this.txtCusCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCusCode.EditMask = "[A-Z0-9]{8}";
            this.txtCusCode.Location = new System.Drawing.Point(98, 3);
            this.txtCusCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCusCode.Name = "txtCusCode";
            this.txtCusCode.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCusCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCusCode.Properties.Mask.EditMask = "[A-Z0-9]{8}";
            this.txtCusCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCusCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtCusCode.SelectAllOnEnter = true;
            this.txtCusCode.ShowPlaceHolders = false;
            this.txtCusCode.Size = new System.Drawing.Size(89, 20);
            this.txtCusCode.TabIndex = 1;
            this.txtCusCode.TextBehavior.CueBannerText = null;
            this.txtCusCode.TextBehavior.SelectAllOnEnter = true;
            this.txtCusCode.UseMaskAsDisplayFormat = false;
            // 
            // eucExporter
            // 
            this.eucExporter.BackColor = System.Drawing.Color.Transparent;
            this.eucExporter.CollapsedHeight = 27;
            this.eucExporter.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Down;
            this.eucExporter.ExpandedHeight = 113;
            this.eucExporter.Location = new System.Drawing.Point(21, 352);
            this.eucExporter.Name = "eucExporter";
            this.eucExporter.Size = new System.Drawing.Size(539, 27);
            this.eucExporter.TabIndex = 9;
            this.eucExporter.Tag = "3/1";
            // 
            // tlpPartyTitles
            // 
            this.tlpPartyTitles.ColumnCount = 5;
            this.tlpPartyTitles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tlpPartyTitles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpPartyTitles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tlpPartyTitles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tlpPartyTitles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPartyTitles.Controls.Add(this.lblPartyName1, 3, 0);
            this.tlpPartyTitles.Controls.Add(this.lblPartyId1, 1, 0);
            this.tlpPartyTitles.Location = new System.Drawing.Point(3, 325);
            this.tlpPartyTitles.Name = "tlpPartyTitles";
            this.tlpPartyTitles.RowCount = 1;
            this.tlpPartyTitles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpPartyTitles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpPartyTitles.Size = new System.Drawing.Size(533, 27);
            this.tlpPartyTitles.TabIndex = 8;
            // 
            // lblPartyName1
            // 
            this.lblPartyName1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyName1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyName1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPartyName1.Location = new System.Drawing.Point(328, 7);
            this.lblPartyName1.Name = "lblPartyName1";
            this.lblPartyName1.Size = new System.Drawing.Size(112, 13);
            this.lblPartyName1.TabIndex = 1;
            this.lblPartyName1.Text = "Name  ";
            // 
            // lblPartyId1
            // 
            this.lblPartyId1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyId1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyId1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPartyId1.Location = new System.Drawing.Point(141, 7);
            this.lblPartyId1.Name = "lblPartyId1";
            this.lblPartyId1.Size = new System.Drawing.Size(108, 13);
            this.lblPartyId1.TabIndex = 0;
            this.lblPartyId1.Text = "ID";
            // 
            // CdsImportSimplifiedDeclarationItemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpPartyTitles);
            this.Controls.Add(this.eucExporter);
            this.Controls.Add(this.tlpCusCode);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.tlpProcdureCode);
            this.Controls.Add(this.pnlFiscalReferencesPlaceHolder);
            this.Controls.Add(this.pnlAdditionsDeductionsPlaceHolder);
            this.Controls.Add(this.pnlTaxLinesPlaceHolder);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tlpImportItemDetails);
            this.Controls.Add(this.pnlAdditionalInformationPlaceHolder);
            this.Controls.Add(this.pnlDocumentsPlaceHolder);
            this.Controls.Add(this.pnlContainersPlaceHolder);
            this.Controls.Add(this.pnlPreviousDocumentsPlaceHolder);
            this.Controls.Add(this.pnlPackagesPlaceHolder);
            this.Controls.Add(this.tlpCommodityCpcDetails);
            this.Controls.Add(this.txtItemNumber);
            this.Controls.Add(this.navDevExpress);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "CdsImportSimplifiedDeclarationItemView";
            this.Size = new System.Drawing.Size(982, 569);
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemNumber.Properties)).EndInit();
            this.tlpCommodityCpcDetails.ResumeLayout(false);
            this.tlpImportItemDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtQuota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountryPreferentialOrigin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountryOfOrigin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePreference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPriceCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPrice.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meGoodsDescription.Properties)).EndInit();
            this.tlpProcdureCode.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplementaryUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplementaryUnitType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDispatchCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboValuationMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationCountry.Properties)).EndInit();
            this.tlpCusCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCusCode.Properties)).EndInit();
            this.tlpPartyTitles.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarManager bmToolbarManager;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnAddItem;
        private DevExpress.XtraBars.BarButtonItem btnDeleteItem;
        private DevExpress.XtraBars.BarButtonItem btnExpandItemsList;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.DataNavigator navDevExpress;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemNumber;
        private System.Windows.Forms.TableLayoutPanel tlpCommodityCpcDetails;
        private DevExpress.XtraEditors.SimpleButton btnToggleCommodityCodesList;
        private System.Windows.Forms.Panel pnlPackagesPlaceHolder;
        private System.Windows.Forms.Panel pnlPreviousDocumentsPlaceHolder;
        private System.Windows.Forms.Panel pnlContainersPlaceHolder;
        private System.Windows.Forms.Panel pnlDocumentsPlaceHolder;
        private System.Windows.Forms.Panel pnlAdditionalInformationPlaceHolder;
        private System.Windows.Forms.Panel pnlCommodityCodeControlPlaceholder;
        private System.Windows.Forms.TableLayoutPanel tlpImportItemDetails;
        private DevExpress.XtraEditors.ButtonEdit beCountryPreferentialOrigin;
        private DevExpress.XtraEditors.LabelControl lblCountryOfOrigin;
        private DevExpress.XtraEditors.ButtonEdit beCountryOfOrigin;
        private DevExpress.XtraEditors.ButtonEdit bePreference;
        private DevExpress.XtraEditors.LabelControl lblPreference;
        private DevExpress.XtraEditors.LabelControl lblCountryPreferentialOrigin;
        private DevExpress.XtraEditors.LabelControl lblItemPrice;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemPriceCurrency;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemPrice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblGoodsDescription;
        private DevExpress.XtraEditors.MemoEdit meGoodsDescription;
        private DevExpress.XtraEditors.LabelControl lblCommodityCode;
        private System.Windows.Forms.Panel pnlFiscalReferencesPlaceHolder;
        private System.Windows.Forms.Panel pnlAdditionsDeductionsPlaceHolder;
        private System.Windows.Forms.Panel pnlTaxLinesPlaceHolder;
        private DevExpress.XtraBars.BarButtonItem btnValidate;
        private System.Windows.Forms.TableLayoutPanel tlpProcdureCode;
        private DevExpress.XtraEditors.SimpleButton btnExpandCpcProcedures;
        private System.Windows.Forms.Panel pnlProcedureCodePlaceHolder;
        private DevExpress.XtraEditors.LabelControl lblProcedureCode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl lblNetMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNetMass;
        private DevExpress.XtraEditors.LabelControl lblGrossMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGrossMass;
        private DevExpress.XtraEditors.LabelControl lblSupplementaryUnits;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSupplementaryUnits;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSupplementaryUnitType;
        private DevExpress.XtraEditors.ButtonEdit beDispatchCountry;
        private DevExpress.XtraEditors.LabelControl lblDispatchCountry;
        private DevExpress.XtraEditors.LabelControl lblDestinationCountry;
        private DevExpress.XtraEditors.ComboBoxEdit cboValuationMethod;
        private DevExpress.XtraEditors.LabelControl lblValuationMethod;
        private DevExpress.XtraEditors.ButtonEdit beDestinationCountry;
        private System.Windows.Forms.TableLayoutPanel tlpCusCode;
        private DevExpress.XtraEditors.LabelControl lblCusCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCusCode;
        private DevExpress.XtraBars.BarButtonItem btnCopyItem;
        private DevExpress.XtraBars.BarButtonItem barBtnItemFavourites;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl eucExporter;
        private System.Windows.Forms.TableLayoutPanel tlpPartyTitles;
        private DevExpress.XtraEditors.LabelControl lblPartyName1;
        private DevExpress.XtraEditors.LabelControl lblPartyId1;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtQuota;
        private DevExpress.XtraEditors.LabelControl lblQuota;
    }
}
