namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration
{
  partial class CdsExportDeclarationItemView
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CdsExportDeclarationItemView));
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
      this.txtItemNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      this.bmToolbarManager = new DevExpress.XtraBars.BarManager(this.components);
      this.barMain = new DevExpress.XtraBars.Bar();
      this.btnAddItem = new DevExpress.XtraBars.BarButtonItem();
      this.btnDeleteItem = new DevExpress.XtraBars.BarButtonItem();
      this.btnCopyItem = new DevExpress.XtraBars.BarButtonItem();
      this.bsuWorksheetMenu = new DevExpress.XtraBars.BarSubItem();
      this.btnImportFromWorksheet = new DevExpress.XtraBars.BarButtonItem();
      this.btnViewTransitionalData = new DevExpress.XtraBars.BarButtonItem();
      this.btnValidate = new DevExpress.XtraBars.BarButtonItem();
      this.barBtnItemFavourites = new DevExpress.XtraBars.BarButtonItem();
      this.btnExpandItemsList = new DevExpress.XtraBars.BarButtonItem();
      this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.navDevExpress = new DevExpress.XtraEditors.DataNavigator();
      this.tlpCommodityCpcDetails = new System.Windows.Forms.TableLayoutPanel();
      this.btnToggleCommodityCodesList = new DevExpress.XtraEditors.SimpleButton();
      this.pnlCommodityCodesPlaceholder = new System.Windows.Forms.Panel();
      this.lblCommodityCode = new DevExpress.XtraEditors.LabelControl();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.lblUNDGCode = new DevExpress.XtraEditors.LabelControl();
      this.txtGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      this.lblGrossMass = new DevExpress.XtraEditors.LabelControl();
      this.lblSupplementaryUnits = new DevExpress.XtraEditors.LabelControl();
      this.txtSupplementaryUnits = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      this.txtSupplementaryUnitType = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      this.lblNetMass = new DevExpress.XtraEditors.LabelControl();
      this.txtNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      this.beDispatchCountry = new DevExpress.XtraEditors.ButtonEdit();
      this.lblDispatchCountry = new DevExpress.XtraEditors.LabelControl();
      this.lblDestinationCountry = new DevExpress.XtraEditors.LabelControl();
      this.beDestinationCountry = new DevExpress.XtraEditors.ButtonEdit();
      this.lblNatureOfTransaction = new DevExpress.XtraEditors.LabelControl();
      this.txtStatisticalValue = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      this.llblStatisticalValue = new DevExpress.XtraEditors.LabelControl();
      this.cboNatureOfTransaction = new DevExpress.XtraEditors.ComboBoxEdit();
      this.txtUNDGCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      this.lblItemPrice = new DevExpress.XtraEditors.LabelControl();
      this.txtItemPriceCurrency = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      this.txtItemPrice = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      this.cboTrptChgsMop = new DevExpress.XtraEditors.ComboBoxEdit();
      this.lblTrptChargesMOP = new DevExpress.XtraEditors.LabelControl();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.lblGoodsDescription = new DevExpress.XtraEditors.LabelControl();
      this.meGoodsDescription = new DevExpress.XtraEditors.MemoEdit();
      this.eucConsignor = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
      this.tlpPartyTitles = new System.Windows.Forms.TableLayoutPanel();
      this.lblPartyName1 = new DevExpress.XtraEditors.LabelControl();
      this.lblPartyId1 = new DevExpress.XtraEditors.LabelControl();
      this.pnlAdditionalInformationPlaceHolder = new System.Windows.Forms.Panel();
      this.pnlSupplyChainActorsPlaceHolder = new System.Windows.Forms.Panel();
      this.pnlFiscalReferencesPlaceHolder = new System.Windows.Forms.Panel();
      this.pnlDocumentsPlaceHolder = new System.Windows.Forms.Panel();
      this.pnlContainersPlaceHolder = new System.Windows.Forms.Panel();
      this.pnlPackagesPlaceHolder = new System.Windows.Forms.Panel();
      this.pnlPreviousDocumentsPlaceHolder = new System.Windows.Forms.Panel();
      this.tlpProcedureCode = new System.Windows.Forms.TableLayoutPanel();
      this.btnExpandCpcProcedures = new DevExpress.XtraEditors.SimpleButton();
      this.pnlProcedureCode = new System.Windows.Forms.Panel();
      this.lblProcedureCode = new DevExpress.XtraEditors.LabelControl();
      this.lblCountryOfOrigin = new DevExpress.XtraEditors.LabelControl();
      this.beCountryOfOrigin = new DevExpress.XtraEditors.ButtonEdit();
      this.tlpCusCode = new System.Windows.Forms.TableLayoutPanel();
      this.lblCusCode = new DevExpress.XtraEditors.LabelControl();
      this.txtCusCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      this.eucConsignee = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
      ((System.ComponentModel.ISupportInitialize)(this.txtItemNumber.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
      this.tlpCommodityCpcDetails.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSupplementaryUnits.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSupplementaryUnitType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.beDispatchCountry.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.beDestinationCountry.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtStatisticalValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboNatureOfTransaction.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtUNDGCode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtItemPriceCurrency.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtItemPrice.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboTrptChgsMop.Properties)).BeginInit();
      this.tableLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.meGoodsDescription.Properties)).BeginInit();
      this.tlpPartyTitles.SuspendLayout();
      this.tlpProcedureCode.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.beCountryOfOrigin.Properties)).BeginInit();
      this.tlpCusCode.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtCusCode.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // txtItemNumber
      // 
      this.txtItemNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtItemNumber.EditMask = "[0-9]{1,3}";
      this.txtItemNumber.Location = new System.Drawing.Point(812, 3);
      this.txtItemNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtItemNumber.MenuManager = this.bmToolbarManager;
      this.txtItemNumber.Name = "txtItemNumber";
      this.txtItemNumber.Properties.Appearance.Options.UseTextOptions = true;
      this.txtItemNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.txtItemNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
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
      // bmToolbarManager
      // 
      this.bmToolbarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMain});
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
            this.bsuWorksheetMenu,
            this.btnImportFromWorksheet,
            this.btnViewTransitionalData,
            this.btnValidate,
            this.btnCopyItem,
            this.barBtnItemFavourites});
      this.bmToolbarManager.MaxItemId = 11;
      this.bmToolbarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
      // 
      // barMain
      // 
      this.barMain.BarName = "Tools";
      this.barMain.DockCol = 0;
      this.barMain.DockRow = 0;
      this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnAddItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDeleteItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCopyItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsuWorksheetMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnValidate, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnItemFavourites, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExpandItemsList)});
      this.barMain.OptionsBar.AllowQuickCustomization = false;
      this.barMain.OptionsBar.DisableCustomization = true;
      this.barMain.OptionsBar.DrawDragBorder = false;
      this.barMain.OptionsBar.RotateWhenVertical = false;
      this.barMain.OptionsBar.UseWholeRow = true;
      this.barMain.Text = "Tools";
      // 
      // btnAddItem
      // 
      this.btnAddItem.Caption = "Add Item";
      this.btnAddItem.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Add;
      this.btnAddItem.Id = 0;
      this.btnAddItem.Name = "btnAddItem";
      // 
      // btnDeleteItem
      // 
      this.btnDeleteItem.Caption = "Delete Item";
      this.btnDeleteItem.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.clear;
      this.btnDeleteItem.Id = 1;
      this.btnDeleteItem.Name = "btnDeleteItem";
      // 
      // btnCopyItem
      // 
      this.btnCopyItem.Caption = "Copy Item";
      this.btnCopyItem.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.CopyItem;
      this.btnCopyItem.Id = 9;
      this.btnCopyItem.Name = "btnCopyItem";
      // 
      // bsuWorksheetMenu
      // 
      this.bsuWorksheetMenu.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
      this.bsuWorksheetMenu.Caption = "Worksheet";
      this.bsuWorksheetMenu.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Items;
      this.bsuWorksheetMenu.Id = 5;
      this.bsuWorksheetMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnImportFromWorksheet),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnViewTransitionalData, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
      this.bsuWorksheetMenu.Name = "bsuWorksheetMenu";
      this.bsuWorksheetMenu.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      // 
      // btnImportFromWorksheet
      // 
      this.btnImportFromWorksheet.Caption = "Import From Worksheet";
      this.btnImportFromWorksheet.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Settings;
      this.btnImportFromWorksheet.Id = 6;
      this.btnImportFromWorksheet.Name = "btnImportFromWorksheet";
      // 
      // btnViewTransitionalData
      // 
      this.btnViewTransitionalData.Caption = "View Transitional Data";
      this.btnViewTransitionalData.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Screen;
      this.btnViewTransitionalData.Id = 7;
      this.btnViewTransitionalData.Name = "btnViewTransitionalData";
      // 
      // btnValidate
      // 
      this.btnValidate.Caption = "P&&R Check";
      this.btnValidate.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.List_Check;
      this.btnValidate.Id = 8;
      this.btnValidate.Name = "btnValidate";
      // 
      // barBtnItemFavourites
      // 
      this.barBtnItemFavourites.Caption = "Item Favourites";
      this.barBtnItemFavourites.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.FavouriteSmall;
      this.barBtnItemFavourites.Id = 10;
      this.barBtnItemFavourites.Name = "barBtnItemFavourites";
      // 
      // btnExpandItemsList
      // 
      this.btnExpandItemsList.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.btnExpandItemsList.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Items;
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
      this.barDockControlTop.Size = new System.Drawing.Size(988, 31);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 553);
      this.barDockControlBottom.Size = new System.Drawing.Size(988, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 522);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(988, 31);
      this.barDockControlRight.Size = new System.Drawing.Size(0, 522);
      // 
      // repositoryItemTextEdit1
      // 
      this.repositoryItemTextEdit1.AutoHeight = false;
      this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
      // 
      // navDevExpress
      // 
      this.navDevExpress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.navDevExpress.Appearance.BackColor = System.Drawing.Color.White;
      this.navDevExpress.Appearance.Options.UseBackColor = true;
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
      this.navDevExpress.Location = new System.Drawing.Point(782, 1);
      this.navDevExpress.Name = "navDevExpress";
      this.navDevExpress.Size = new System.Drawing.Size(177, 24);
      this.navDevExpress.TabIndex = 0;
      this.navDevExpress.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.Begin;
      this.navDevExpress.TextStringFormat = "Item             of {1}";
      // 
      // tlpCommodityCpcDetails
      // 
      this.tlpCommodityCpcDetails.ColumnCount = 11;
      this.tlpCommodityCpcDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
      this.tlpCommodityCpcDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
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
      this.tlpCommodityCpcDetails.Controls.Add(this.pnlCommodityCodesPlaceholder, 1, 0);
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
      this.btnToggleCommodityCodesList.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.btnToggleCommodityCodesList.Image = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Expand;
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
      // pnlCommodityCodesPlaceholder
      // 
      this.tlpCommodityCpcDetails.SetColumnSpan(this.pnlCommodityCodesPlaceholder, 9);
      this.pnlCommodityCodesPlaceholder.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlCommodityCodesPlaceholder.Location = new System.Drawing.Point(144, 0);
      this.pnlCommodityCodesPlaceholder.Margin = new System.Windows.Forms.Padding(0);
      this.pnlCommodityCodesPlaceholder.Name = "pnlCommodityCodesPlaceholder";
      this.tlpCommodityCpcDetails.SetRowSpan(this.pnlCommodityCodesPlaceholder, 2);
      this.pnlCommodityCodesPlaceholder.Size = new System.Drawing.Size(369, 54);
      this.pnlCommodityCodesPlaceholder.TabIndex = 1;
      this.pnlCommodityCodesPlaceholder.Tag = "6/14";
      // 
      // lblCommodityCode
      // 
      this.lblCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblCommodityCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblCommodityCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblCommodityCode.Location = new System.Drawing.Point(3, 7);
      this.lblCommodityCode.Name = "lblCommodityCode";
      this.lblCommodityCode.Size = new System.Drawing.Size(138, 13);
      this.lblCommodityCode.TabIndex = 0;
      this.lblCommodityCode.Tag = "Commodity-Code";
      this.lblCommodityCode.Text = "Commodity Code [33]";
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 8;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
      this.tableLayoutPanel1.Controls.Add(this.lblUNDGCode, 0, 6);
      this.tableLayoutPanel1.Controls.Add(this.txtGrossMass, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.lblGrossMass, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.lblSupplementaryUnits, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.txtSupplementaryUnits, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.txtSupplementaryUnitType, 4, 2);
      this.tableLayoutPanel1.Controls.Add(this.lblNetMass, 4, 1);
      this.tableLayoutPanel1.Controls.Add(this.txtNetMass, 5, 1);
      this.tableLayoutPanel1.Controls.Add(this.beDispatchCountry, 1, 4);
      this.tableLayoutPanel1.Controls.Add(this.lblDispatchCountry, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.lblDestinationCountry, 4, 4);
      this.tableLayoutPanel1.Controls.Add(this.beDestinationCountry, 6, 4);
      this.tableLayoutPanel1.Controls.Add(this.lblNatureOfTransaction, 0, 5);
      this.tableLayoutPanel1.Controls.Add(this.txtStatisticalValue, 5, 5);
      this.tableLayoutPanel1.Controls.Add(this.llblStatisticalValue, 3, 5);
      this.tableLayoutPanel1.Controls.Add(this.cboNatureOfTransaction, 1, 5);
      this.tableLayoutPanel1.Controls.Add(this.txtUNDGCode, 1, 6);
      this.tableLayoutPanel1.Controls.Add(this.lblItemPrice, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.txtItemPriceCurrency, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.txtItemPrice, 3, 0);
      this.tableLayoutPanel1.Controls.Add(this.cboTrptChgsMop, 6, 6);
      this.tableLayoutPanel1.Controls.Add(this.lblTrptChargesMOP, 3, 6);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 219);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 7;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(513, 189);
      this.tableLayoutPanel1.TabIndex = 6;
      // 
      // lblUNDGCode
      // 
      this.lblUNDGCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblUNDGCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblUNDGCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblUNDGCode.Location = new System.Drawing.Point(3, 169);
      this.lblUNDGCode.Name = "lblUNDGCode";
      this.lblUNDGCode.Size = new System.Drawing.Size(138, 13);
      this.lblUNDGCode.TabIndex = 18;
      this.lblUNDGCode.Tag = "UNDangerous-Code";
      this.lblUNDGCode.Text = "UNDG Code [44]";
      // 
      // txtGrossMass
      // 
      this.txtGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.SetColumnSpan(this.txtGrossMass, 3);
      this.txtGrossMass.EditMask = "[0-9]{0,11}|[0-9]{0,10}\\.[0-9]|[0-9]{0,9}\\.[0-9]{2}|[0-9]{0,8}\\.[0-9]{3}";
      this.txtGrossMass.Location = new System.Drawing.Point(147, 30);
      this.txtGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtGrossMass.Name = "txtGrossMass";
      this.txtGrossMass.Properties.Appearance.Options.UseTextOptions = true;
      this.txtGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.txtGrossMass.Properties.Mask.EditMask = "[0-9]{0,11}|[0-9]{0,10}\\.[0-9]|[0-9]{0,9}\\.[0-9]{2}|[0-9]{0,8}\\.[0-9]{3}";
      this.txtGrossMass.Properties.Mask.IgnoreMaskBlank = false;
      this.txtGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtGrossMass.Properties.Mask.ShowPlaceHolders = false;
      this.txtGrossMass.SelectAllOnEnter = true;
      this.txtGrossMass.ShowPlaceHolders = false;
      this.txtGrossMass.Size = new System.Drawing.Size(121, 20);
      this.txtGrossMass.TabIndex = 4;
      this.txtGrossMass.Tag = "6/5";
      this.txtGrossMass.TextBehavior.CueBannerText = null;
      this.txtGrossMass.TextBehavior.SelectAllOnEnter = true;
      this.txtGrossMass.UseMaskAsDisplayFormat = false;
      this.txtGrossMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextBoxValidating);
      // 
      // lblGrossMass
      // 
      this.lblGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblGrossMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblGrossMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblGrossMass.Location = new System.Drawing.Point(3, 34);
      this.lblGrossMass.Name = "lblGrossMass";
      this.lblGrossMass.Size = new System.Drawing.Size(138, 13);
      this.lblGrossMass.TabIndex = 3;
      this.lblGrossMass.Tag = "Gross-Mass";
      this.lblGrossMass.Text = "Gross Mass [35]";
      // 
      // lblSupplementaryUnits
      // 
      this.lblSupplementaryUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblSupplementaryUnits.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblSupplementaryUnits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblSupplementaryUnits.Location = new System.Drawing.Point(3, 61);
      this.lblSupplementaryUnits.Name = "lblSupplementaryUnits";
      this.lblSupplementaryUnits.Size = new System.Drawing.Size(138, 13);
      this.lblSupplementaryUnits.TabIndex = 7;
      this.lblSupplementaryUnits.Tag = "Supplementary-Units";
      this.lblSupplementaryUnits.Text = "Supplementary Units [41]";
      // 
      // txtSupplementaryUnits
      // 
      this.txtSupplementaryUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.SetColumnSpan(this.txtSupplementaryUnits, 3);
      this.txtSupplementaryUnits.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
      this.txtSupplementaryUnits.Location = new System.Drawing.Point(147, 57);
      this.txtSupplementaryUnits.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtSupplementaryUnits.Name = "txtSupplementaryUnits";
      this.txtSupplementaryUnits.Properties.Appearance.Options.UseTextOptions = true;
      this.txtSupplementaryUnits.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.txtSupplementaryUnits.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
      this.txtSupplementaryUnits.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtSupplementaryUnits.Properties.Mask.ShowPlaceHolders = false;
      this.txtSupplementaryUnits.SelectAllOnEnter = true;
      this.txtSupplementaryUnits.ShowPlaceHolders = false;
      this.txtSupplementaryUnits.Size = new System.Drawing.Size(121, 20);
      this.txtSupplementaryUnits.TabIndex = 8;
      this.txtSupplementaryUnits.Tag = "6/2";
      this.txtSupplementaryUnits.TextBehavior.CueBannerText = null;
      this.txtSupplementaryUnits.TextBehavior.SelectAllOnEnter = true;
      this.txtSupplementaryUnits.UseMaskAsDisplayFormat = false;
      this.txtSupplementaryUnits.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextBoxValidating);
      // 
      // txtSupplementaryUnitType
      // 
      this.txtSupplementaryUnitType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.SetColumnSpan(this.txtSupplementaryUnitType, 4);
      this.txtSupplementaryUnitType.EditMask = "";
      this.txtSupplementaryUnitType.Location = new System.Drawing.Point(274, 57);
      this.txtSupplementaryUnitType.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
      this.txtSupplementaryUnitType.Name = "txtSupplementaryUnitType";
      this.txtSupplementaryUnitType.Properties.Mask.ShowPlaceHolders = false;
      this.txtSupplementaryUnitType.Properties.ReadOnly = true;
      this.txtSupplementaryUnitType.SelectAllOnEnter = true;
      this.txtSupplementaryUnitType.ShowPlaceHolders = false;
      this.txtSupplementaryUnitType.Size = new System.Drawing.Size(236, 20);
      this.txtSupplementaryUnitType.TabIndex = 9;
      this.txtSupplementaryUnitType.TabStop = false;
      this.txtSupplementaryUnitType.Tag = "6/2";
      this.txtSupplementaryUnitType.TextBehavior.CueBannerText = null;
      this.txtSupplementaryUnitType.TextBehavior.SelectAllOnEnter = true;
      this.txtSupplementaryUnitType.UseMaskAsDisplayFormat = false;
      // 
      // lblNetMass
      // 
      this.lblNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblNetMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblNetMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblNetMass.Location = new System.Drawing.Point(274, 34);
      this.lblNetMass.Name = "lblNetMass";
      this.lblNetMass.Size = new System.Drawing.Size(101, 13);
      this.lblNetMass.TabIndex = 5;
      this.lblNetMass.Tag = "Net-Mass";
      this.lblNetMass.Text = "Net Mass [38]";
      // 
      // txtNetMass
      // 
      this.txtNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.SetColumnSpan(this.txtNetMass, 3);
      this.txtNetMass.EditMask = "[0-9]{0,11}|[0-9]{0,10}\\.[0-9]|[0-9]{0,9}\\.[0-9]{2}|[0-9]{0,8}\\.[0-9]{3}";
      this.txtNetMass.Location = new System.Drawing.Point(381, 30);
      this.txtNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtNetMass.Name = "txtNetMass";
      this.txtNetMass.Properties.Appearance.Options.UseTextOptions = true;
      this.txtNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.txtNetMass.Properties.Mask.EditMask = "[0-9]{0,11}|[0-9]{0,10}\\.[0-9]|[0-9]{0,9}\\.[0-9]{2}|[0-9]{0,8}\\.[0-9]{3}";
      this.txtNetMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtNetMass.Properties.Mask.ShowPlaceHolders = false;
      this.txtNetMass.SelectAllOnEnter = true;
      this.txtNetMass.ShowPlaceHolders = false;
      this.txtNetMass.Size = new System.Drawing.Size(129, 20);
      this.txtNetMass.TabIndex = 6;
      this.txtNetMass.Tag = "6/1";
      this.txtNetMass.TextBehavior.CueBannerText = null;
      this.txtNetMass.TextBehavior.SelectAllOnEnter = true;
      this.txtNetMass.UseMaskAsDisplayFormat = false;
      this.txtNetMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextBoxValidating);
      // 
      // beDispatchCountry
      // 
      this.beDispatchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.SetColumnSpan(this.beDispatchCountry, 2);
      this.beDispatchCountry.Location = new System.Drawing.Point(147, 111);
      this.beDispatchCountry.Name = "beDispatchCountry";
      this.beDispatchCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.beDispatchCountry.Properties.Mask.EditMask = "[A-Z]{2}";
      this.beDispatchCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.beDispatchCountry.Properties.Mask.ShowPlaceHolders = false;
      this.beDispatchCountry.Size = new System.Drawing.Size(73, 20);
      this.beDispatchCountry.TabIndex = 11;
      this.beDispatchCountry.Tag = "5/14";
      // 
      // lblDispatchCountry
      // 
      this.lblDispatchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblDispatchCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblDispatchCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblDispatchCountry.Location = new System.Drawing.Point(3, 115);
      this.lblDispatchCountry.Name = "lblDispatchCountry";
      this.lblDispatchCountry.Size = new System.Drawing.Size(138, 13);
      this.lblDispatchCountry.TabIndex = 10;
      this.lblDispatchCountry.Tag = "Dispatch-Country";
      this.lblDispatchCountry.Text = "Dispatch Country [15a]";
      // 
      // lblDestinationCountry
      // 
      this.lblDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblDestinationCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblDestinationCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.tableLayoutPanel1.SetColumnSpan(this.lblDestinationCountry, 2);
      this.lblDestinationCountry.Location = new System.Drawing.Point(274, 115);
      this.lblDestinationCountry.Name = "lblDestinationCountry";
      this.lblDestinationCountry.Size = new System.Drawing.Size(159, 13);
      this.lblDestinationCountry.TabIndex = 12;
      this.lblDestinationCountry.Tag = "Destination-Country";
      this.lblDestinationCountry.Text = "Destination Country [17a]";
      // 
      // beDestinationCountry
      // 
      this.beDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.SetColumnSpan(this.beDestinationCountry, 2);
      this.beDestinationCountry.Location = new System.Drawing.Point(439, 111);
      this.beDestinationCountry.Name = "beDestinationCountry";
      this.beDestinationCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.beDestinationCountry.Properties.Mask.EditMask = "[A-Z]{2}";
      this.beDestinationCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.beDestinationCountry.Properties.Mask.ShowPlaceHolders = false;
      this.beDestinationCountry.Size = new System.Drawing.Size(71, 20);
      this.beDestinationCountry.TabIndex = 13;
      this.beDestinationCountry.Tag = "5/8";
      // 
      // lblNatureOfTransaction
      // 
      this.lblNatureOfTransaction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblNatureOfTransaction.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblNatureOfTransaction.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblNatureOfTransaction.Location = new System.Drawing.Point(3, 142);
      this.lblNatureOfTransaction.Name = "lblNatureOfTransaction";
      this.lblNatureOfTransaction.Size = new System.Drawing.Size(138, 13);
      this.lblNatureOfTransaction.TabIndex = 14;
      this.lblNatureOfTransaction.Tag = "Nature-of-Transaction";
      this.lblNatureOfTransaction.Text = "Nature of Transaction [24]";
      // 
      // txtStatisticalValue
      // 
      this.txtStatisticalValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.SetColumnSpan(this.txtStatisticalValue, 3);
      this.txtStatisticalValue.EditMask = "[0-9]{0,15}|[0-9]{0,14}\\.[0-9]|[0-9]{0,13}\\.[0-9]{2}";
      this.txtStatisticalValue.Location = new System.Drawing.Point(381, 138);
      this.txtStatisticalValue.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtStatisticalValue.Name = "txtStatisticalValue";
      this.txtStatisticalValue.Properties.Appearance.Options.UseTextOptions = true;
      this.txtStatisticalValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.txtStatisticalValue.Properties.DisplayFormat.FormatString = "F2";
      this.txtStatisticalValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.txtStatisticalValue.Properties.Mask.EditMask = "[0-9]{0,15}|[0-9]{0,14}\\.[0-9]|[0-9]{0,13}\\.[0-9]{2}";
      this.txtStatisticalValue.Properties.Mask.IgnoreMaskBlank = false;
      this.txtStatisticalValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtStatisticalValue.Properties.Mask.ShowPlaceHolders = false;
      this.txtStatisticalValue.SelectAllOnEnter = true;
      this.txtStatisticalValue.ShowPlaceHolders = false;
      this.txtStatisticalValue.Size = new System.Drawing.Size(129, 20);
      this.txtStatisticalValue.TabIndex = 17;
      this.txtStatisticalValue.Tag = "8/6";
      this.txtStatisticalValue.TextBehavior.CueBannerText = null;
      this.txtStatisticalValue.TextBehavior.SelectAllOnEnter = true;
      this.txtStatisticalValue.UseMaskAsDisplayFormat = false;
      this.txtStatisticalValue.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextBoxValidating);
      // 
      // llblStatisticalValue
      // 
      this.llblStatisticalValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.llblStatisticalValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.llblStatisticalValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.tableLayoutPanel1.SetColumnSpan(this.llblStatisticalValue, 2);
      this.llblStatisticalValue.Location = new System.Drawing.Point(226, 142);
      this.llblStatisticalValue.Name = "llblStatisticalValue";
      this.llblStatisticalValue.Size = new System.Drawing.Size(149, 13);
      this.llblStatisticalValue.TabIndex = 16;
      this.llblStatisticalValue.Tag = "Statistical-Value";
      this.llblStatisticalValue.Text = "Statistical Value [46]";
      // 
      // cboNatureOfTransaction
      // 
      this.cboNatureOfTransaction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.SetColumnSpan(this.cboNatureOfTransaction, 2);
      this.cboNatureOfTransaction.EditValue = "";
      this.cboNatureOfTransaction.Location = new System.Drawing.Point(147, 138);
      this.cboNatureOfTransaction.Name = "cboNatureOfTransaction";
      this.cboNatureOfTransaction.Properties.ActionButtonIndex = 1;
      this.cboNatureOfTransaction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("cboNatureOfTransaction.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cboNatureOfTransaction.Properties.PopupFormMinSize = new System.Drawing.Size(500, 165);
      this.cboNatureOfTransaction.Properties.PopupFormSize = new System.Drawing.Size(500, 130);
      this.cboNatureOfTransaction.Properties.PopupSizeable = true;
      this.cboNatureOfTransaction.Size = new System.Drawing.Size(73, 20);
      this.cboNatureOfTransaction.TabIndex = 15;
      this.cboNatureOfTransaction.Tag = "8/5";
      this.cboNatureOfTransaction.SelectedValueChanged += new System.EventHandler(this.OnComboBoxSelectedChanged);
      this.cboNatureOfTransaction.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnPopup);
      this.cboNatureOfTransaction.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
      this.cboNatureOfTransaction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
      this.cboNatureOfTransaction.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
      this.cboNatureOfTransaction.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
      // 
      // txtUNDGCode
      // 
      this.txtUNDGCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUNDGCode.EditMask = "[0-9]{4}";
      this.txtUNDGCode.Location = new System.Drawing.Point(147, 165);
      this.txtUNDGCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtUNDGCode.Name = "txtUNDGCode";
      this.txtUNDGCode.Properties.Mask.EditMask = "[0-9]{4}";
      this.txtUNDGCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtUNDGCode.Properties.Mask.ShowPlaceHolders = false;
      this.txtUNDGCode.SelectAllOnEnter = true;
      this.txtUNDGCode.ShowPlaceHolders = false;
      this.txtUNDGCode.Size = new System.Drawing.Size(63, 20);
      this.txtUNDGCode.TabIndex = 19;
      this.txtUNDGCode.Tag = "6/5";
      this.txtUNDGCode.TextBehavior.CueBannerText = null;
      this.txtUNDGCode.TextBehavior.SelectAllOnEnter = true;
      this.txtUNDGCode.UseMaskAsDisplayFormat = false;
      this.txtUNDGCode.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextBoxValidating);
      // 
      // lblItemPrice
      // 
      this.lblItemPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblItemPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblItemPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblItemPrice.Location = new System.Drawing.Point(3, 7);
      this.lblItemPrice.Name = "lblItemPrice";
      this.lblItemPrice.Size = new System.Drawing.Size(138, 13);
      this.lblItemPrice.TabIndex = 0;
      this.lblItemPrice.Tag = "Item-Price";
      this.lblItemPrice.Text = "Item Price";
      // 
      // txtItemPriceCurrency
      // 
      this.txtItemPriceCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.SetColumnSpan(this.txtItemPriceCurrency, 2);
      this.txtItemPriceCurrency.EditMask = "[A-Z]{3}";
      this.txtItemPriceCurrency.Location = new System.Drawing.Point(147, 3);
      this.txtItemPriceCurrency.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtItemPriceCurrency.Name = "txtItemPriceCurrency";
      this.txtItemPriceCurrency.Properties.Mask.EditMask = "[A-Z]{3}";
      this.txtItemPriceCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtItemPriceCurrency.Properties.Mask.ShowPlaceHolders = false;
      this.txtItemPriceCurrency.Properties.ReadOnly = true;
      this.txtItemPriceCurrency.SelectAllOnEnter = true;
      this.txtItemPriceCurrency.ShowPlaceHolders = false;
      this.txtItemPriceCurrency.Size = new System.Drawing.Size(73, 20);
      this.txtItemPriceCurrency.TabIndex = 1;
      this.txtItemPriceCurrency.TabStop = false;
      this.txtItemPriceCurrency.Tag = "";
      this.txtItemPriceCurrency.TextBehavior.CueBannerText = null;
      this.txtItemPriceCurrency.TextBehavior.SelectAllOnEnter = true;
      this.txtItemPriceCurrency.UseMaskAsDisplayFormat = false;
      // 
      // txtItemPrice
      // 
      this.txtItemPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.SetColumnSpan(this.txtItemPrice, 2);
      this.txtItemPrice.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
      this.txtItemPrice.Location = new System.Drawing.Point(226, 3);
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
      this.txtItemPrice.Size = new System.Drawing.Size(149, 20);
      this.txtItemPrice.TabIndex = 2;
      this.txtItemPrice.Tag = "4/14";
      this.txtItemPrice.TextBehavior.CueBannerText = null;
      this.txtItemPrice.TextBehavior.SelectAllOnEnter = true;
      this.txtItemPrice.UseMaskAsDisplayFormat = false;
      this.txtItemPrice.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextBoxValidating);
      this.txtItemPrice.Validated += new System.EventHandler(this.OnItemPriceValidated);
      // 
      // cboTrptChgsMop
      // 
      this.cboTrptChgsMop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.SetColumnSpan(this.cboTrptChgsMop, 2);
      this.cboTrptChgsMop.EditValue = "";
      this.cboTrptChgsMop.Location = new System.Drawing.Point(439, 165);
      this.cboTrptChgsMop.Name = "cboTrptChgsMop";
      this.cboTrptChgsMop.Properties.ActionButtonIndex = 1;
      this.cboTrptChgsMop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("cboTrptChgsMop.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cboTrptChgsMop.Size = new System.Drawing.Size(71, 20);
      this.cboTrptChgsMop.TabIndex = 21;
      this.cboTrptChgsMop.Tag = "8/5";
      this.cboTrptChgsMop.SelectedValueChanged += new System.EventHandler(this.OnComboBoxSelectedChanged);
      this.cboTrptChgsMop.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
      this.cboTrptChgsMop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
      this.cboTrptChgsMop.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
      // 
      // lblTrptChargesMOP
      // 
      this.lblTrptChargesMOP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblTrptChargesMOP.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblTrptChargesMOP.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.tableLayoutPanel1.SetColumnSpan(this.lblTrptChargesMOP, 3);
      this.lblTrptChargesMOP.Location = new System.Drawing.Point(226, 169);
      this.lblTrptChargesMOP.Name = "lblTrptChargesMOP";
      this.lblTrptChargesMOP.Size = new System.Drawing.Size(207, 13);
      this.lblTrptChargesMOP.TabIndex = 20;
      this.lblTrptChargesMOP.Tag = "Transport-Changes-Method-of-Payment";
      this.lblTrptChargesMOP.Text = "Trpt Chgs Method of Payment [44]";
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.ColumnCount = 3;
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 241F));
      this.tableLayoutPanel2.Controls.Add(this.lblGoodsDescription, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.meGoodsDescription, 1, 0);
      this.tableLayoutPanel2.Location = new System.Drawing.Point(557, 30);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 1;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 164F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 164F));
      this.tableLayoutPanel2.Size = new System.Drawing.Size(420, 164);
      this.tableLayoutPanel2.TabIndex = 3;
      // 
      // lblGoodsDescription
      // 
      this.lblGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.lblGoodsDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblGoodsDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.lblGoodsDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblGoodsDescription.Location = new System.Drawing.Point(3, 3);
      this.lblGoodsDescription.Name = "lblGoodsDescription";
      this.lblGoodsDescription.Size = new System.Drawing.Size(84, 44);
      this.lblGoodsDescription.TabIndex = 0;
      this.lblGoodsDescription.Tag = "Goods-Description";
      this.lblGoodsDescription.Text = "Goods Description [31]";
      // 
      // meGoodsDescription
      // 
      this.meGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel2.SetColumnSpan(this.meGoodsDescription, 2);
      this.meGoodsDescription.Location = new System.Drawing.Point(93, 3);
      this.meGoodsDescription.MenuManager = this.bmToolbarManager;
      this.meGoodsDescription.Name = "meGoodsDescription";
      this.meGoodsDescription.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.meGoodsDescription.Properties.MaxLength = 280;
      this.meGoodsDescription.Size = new System.Drawing.Size(327, 158);
      this.meGoodsDescription.TabIndex = 1;
      this.meGoodsDescription.Tag = "6/8";
      // 
      // eucConsignor
      // 
      this.eucConsignor.BackColor = System.Drawing.Color.Transparent;
      this.eucConsignor.CollapsedHeight = 27;
      this.eucConsignor.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Up;
      this.eucConsignor.ExpandedHeight = 113;
      this.eucConsignor.Location = new System.Drawing.Point(6, 483);
      this.eucConsignor.Name = "eucConsignor";
      this.eucConsignor.Size = new System.Drawing.Size(536, 27);
      this.eucConsignor.TabIndex = 8;
      this.eucConsignor.Tag = "3/24";
      // 
      // tlpPartyTitles
      // 
      this.tlpPartyTitles.ColumnCount = 5;
      this.tlpPartyTitles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
      this.tlpPartyTitles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
      this.tlpPartyTitles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
      this.tlpPartyTitles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
      this.tlpPartyTitles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpPartyTitles.Controls.Add(this.lblPartyName1, 3, 0);
      this.tlpPartyTitles.Controls.Add(this.lblPartyId1, 1, 0);
      this.tlpPartyTitles.Location = new System.Drawing.Point(2, 459);
      this.tlpPartyTitles.Name = "tlpPartyTitles";
      this.tlpPartyTitles.RowCount = 1;
      this.tlpPartyTitles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpPartyTitles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpPartyTitles.Size = new System.Drawing.Size(533, 27);
      this.tlpPartyTitles.TabIndex = 7;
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
      this.lblPartyId1.Location = new System.Drawing.Point(156, 7);
      this.lblPartyId1.Name = "lblPartyId1";
      this.lblPartyId1.Size = new System.Drawing.Size(93, 13);
      this.lblPartyId1.TabIndex = 0;
      this.lblPartyId1.Text = "ID";
      // 
      // pnlAdditionalInformationPlaceHolder
      // 
      this.pnlAdditionalInformationPlaceHolder.Location = new System.Drawing.Point(548, 509);
      this.pnlAdditionalInformationPlaceHolder.Name = "pnlAdditionalInformationPlaceHolder";
      this.pnlAdditionalInformationPlaceHolder.Size = new System.Drawing.Size(429, 27);
      this.pnlAdditionalInformationPlaceHolder.TabIndex = 16;
      this.pnlAdditionalInformationPlaceHolder.Tag = "2/2";
      // 
      // pnlSupplyChainActorsPlaceHolder
      // 
      this.pnlSupplyChainActorsPlaceHolder.Location = new System.Drawing.Point(548, 481);
      this.pnlSupplyChainActorsPlaceHolder.Name = "pnlSupplyChainActorsPlaceHolder";
      this.pnlSupplyChainActorsPlaceHolder.Size = new System.Drawing.Size(429, 27);
      this.pnlSupplyChainActorsPlaceHolder.TabIndex = 15;
      this.pnlSupplyChainActorsPlaceHolder.Tag = "3/37";
      // 
      // pnlFiscalReferencesPlaceHolder
      // 
      this.pnlFiscalReferencesPlaceHolder.Location = new System.Drawing.Point(548, 453);
      this.pnlFiscalReferencesPlaceHolder.Name = "pnlFiscalReferencesPlaceHolder";
      this.pnlFiscalReferencesPlaceHolder.Size = new System.Drawing.Size(429, 27);
      this.pnlFiscalReferencesPlaceHolder.TabIndex = 14;
      this.pnlFiscalReferencesPlaceHolder.Tag = "3/40";
      // 
      // pnlDocumentsPlaceHolder
      // 
      this.pnlDocumentsPlaceHolder.Location = new System.Drawing.Point(548, 425);
      this.pnlDocumentsPlaceHolder.Name = "pnlDocumentsPlaceHolder";
      this.pnlDocumentsPlaceHolder.Size = new System.Drawing.Size(429, 27);
      this.pnlDocumentsPlaceHolder.TabIndex = 13;
      this.pnlDocumentsPlaceHolder.Tag = "2/3";
      // 
      // pnlContainersPlaceHolder
      // 
      this.pnlContainersPlaceHolder.Location = new System.Drawing.Point(548, 397);
      this.pnlContainersPlaceHolder.Name = "pnlContainersPlaceHolder";
      this.pnlContainersPlaceHolder.Size = new System.Drawing.Size(429, 27);
      this.pnlContainersPlaceHolder.TabIndex = 12;
      this.pnlContainersPlaceHolder.Tag = "7/10";
      // 
      // pnlPackagesPlaceHolder
      // 
      this.pnlPackagesPlaceHolder.Location = new System.Drawing.Point(548, 341);
      this.pnlPackagesPlaceHolder.Name = "pnlPackagesPlaceHolder";
      this.pnlPackagesPlaceHolder.Size = new System.Drawing.Size(429, 27);
      this.pnlPackagesPlaceHolder.TabIndex = 10;
      this.pnlPackagesPlaceHolder.Tag = "6/9";
      // 
      // pnlPreviousDocumentsPlaceHolder
      // 
      this.pnlPreviousDocumentsPlaceHolder.Location = new System.Drawing.Point(548, 369);
      this.pnlPreviousDocumentsPlaceHolder.Name = "pnlPreviousDocumentsPlaceHolder";
      this.pnlPreviousDocumentsPlaceHolder.Size = new System.Drawing.Size(429, 27);
      this.pnlPreviousDocumentsPlaceHolder.TabIndex = 11;
      this.pnlPreviousDocumentsPlaceHolder.Tag = "2/1";
      // 
      // tlpProcedureCode
      // 
      this.tlpProcedureCode.ColumnCount = 11;
      this.tlpProcedureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
      this.tlpProcedureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
      this.tlpProcedureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
      this.tlpProcedureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
      this.tlpProcedureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
      this.tlpProcedureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
      this.tlpProcedureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
      this.tlpProcedureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
      this.tlpProcedureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
      this.tlpProcedureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
      this.tlpProcedureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.tlpProcedureCode.Controls.Add(this.btnExpandCpcProcedures, 10, 0);
      this.tlpProcedureCode.Controls.Add(this.pnlProcedureCode, 1, 0);
      this.tlpProcedureCode.Controls.Add(this.lblProcedureCode, 0, 0);
      this.tlpProcedureCode.Controls.Add(this.lblCountryOfOrigin, 0, 2);
      this.tlpProcedureCode.Controls.Add(this.beCountryOfOrigin, 1, 2);
      this.tlpProcedureCode.Location = new System.Drawing.Point(3, 84);
      this.tlpProcedureCode.Name = "tlpProcedureCode";
      this.tlpProcedureCode.RowCount = 4;
      this.tlpProcedureCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpProcedureCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpProcedureCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpProcedureCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
      this.tlpProcedureCode.Size = new System.Drawing.Size(533, 107);
      this.tlpProcedureCode.TabIndex = 4;
      // 
      // btnExpandCpcProcedures
      // 
      this.btnExpandCpcProcedures.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.btnExpandCpcProcedures.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.btnExpandCpcProcedures.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
      this.btnExpandCpcProcedures.Appearance.Options.UseBackColor = true;
      this.btnExpandCpcProcedures.Appearance.Options.UseFont = true;
      this.btnExpandCpcProcedures.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.btnExpandCpcProcedures.Image = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Expand;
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
      // pnlProcedureCode
      // 
      this.tlpProcedureCode.SetColumnSpan(this.pnlProcedureCode, 9);
      this.pnlProcedureCode.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlProcedureCode.Location = new System.Drawing.Point(144, 0);
      this.pnlProcedureCode.Margin = new System.Windows.Forms.Padding(0);
      this.pnlProcedureCode.Name = "pnlProcedureCode";
      this.tlpProcedureCode.SetRowSpan(this.pnlProcedureCode, 2);
      this.pnlProcedureCode.Size = new System.Drawing.Size(369, 54);
      this.pnlProcedureCode.TabIndex = 1;
      this.pnlProcedureCode.Tag = "1/10";
      // 
      // lblProcedureCode
      // 
      this.lblProcedureCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblProcedureCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblProcedureCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblProcedureCode.Location = new System.Drawing.Point(3, 7);
      this.lblProcedureCode.Name = "lblProcedureCode";
      this.lblProcedureCode.Size = new System.Drawing.Size(138, 13);
      this.lblProcedureCode.TabIndex = 0;
      this.lblProcedureCode.Tag = "Procedure-Code";
      this.lblProcedureCode.Text = "Procedure Code [37]";
      // 
      // lblCountryOfOrigin
      // 
      this.lblCountryOfOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblCountryOfOrigin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblCountryOfOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblCountryOfOrigin.Location = new System.Drawing.Point(3, 61);
      this.lblCountryOfOrigin.Name = "lblCountryOfOrigin";
      this.lblCountryOfOrigin.Size = new System.Drawing.Size(138, 13);
      this.lblCountryOfOrigin.TabIndex = 3;
      this.lblCountryOfOrigin.Tag = "Country-Of-Origin";
      this.lblCountryOfOrigin.Text = "Country of Origin [34a]";
      // 
      // beCountryOfOrigin
      // 
      this.beCountryOfOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.beCountryOfOrigin.Location = new System.Drawing.Point(147, 57);
      this.beCountryOfOrigin.Name = "beCountryOfOrigin";
      this.beCountryOfOrigin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.beCountryOfOrigin.Properties.Mask.EditMask = "[A-Z]{2}";
      this.beCountryOfOrigin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.beCountryOfOrigin.Properties.Mask.ShowPlaceHolders = false;
      this.beCountryOfOrigin.Size = new System.Drawing.Size(74, 20);
      this.beCountryOfOrigin.TabIndex = 4;
      this.beCountryOfOrigin.Tag = "5/14";
      // 
      // tlpCusCode
      // 
      this.tlpCusCode.ColumnCount = 3;
      this.tlpCusCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
      this.tlpCusCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
      this.tlpCusCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 234F));
      this.tlpCusCode.Controls.Add(this.lblCusCode, 0, 0);
      this.tlpCusCode.Controls.Add(this.txtCusCode, 1, 0);
      this.tlpCusCode.Location = new System.Drawing.Point(554, 193);
      this.tlpCusCode.Name = "tlpCusCode";
      this.tlpCusCode.RowCount = 1;
      this.tlpCusCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpCusCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
      this.tlpCusCode.Size = new System.Drawing.Size(423, 27);
      this.tlpCusCode.TabIndex = 5;
      // 
      // lblCusCode
      // 
      this.lblCusCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.lblCusCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblCusCode.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.lblCusCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblCusCode.Location = new System.Drawing.Point(3, 3);
      this.lblCusCode.Name = "lblCusCode";
      this.lblCusCode.Size = new System.Drawing.Size(87, 21);
      this.lblCusCode.TabIndex = 0;
      this.lblCusCode.Tag = "CUS-Code";
      this.lblCusCode.Text = "CUS Code [31]";
      // 
      // txtCusCode
      // 
      this.txtCusCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCusCode.EditMask = "[A-Z0-9]{8}";
      this.txtCusCode.Location = new System.Drawing.Point(96, 3);
      this.txtCusCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtCusCode.Name = "txtCusCode";
      this.txtCusCode.Properties.Appearance.Options.UseTextOptions = true;
      this.txtCusCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.txtCusCode.Properties.Mask.EditMask = "[A-Z0-9]{8}";
      this.txtCusCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtCusCode.Properties.Mask.ShowPlaceHolders = false;
      this.txtCusCode.SelectAllOnEnter = true;
      this.txtCusCode.ShowPlaceHolders = false;
      this.txtCusCode.Size = new System.Drawing.Size(90, 20);
      this.txtCusCode.TabIndex = 1;
      this.txtCusCode.Tag = "6/13";
      this.txtCusCode.TextBehavior.CueBannerText = null;
      this.txtCusCode.TextBehavior.SelectAllOnEnter = true;
      this.txtCusCode.UseMaskAsDisplayFormat = false;
      // 
      // eucConsignee
      // 
      this.eucConsignee.BackColor = System.Drawing.Color.Transparent;
      this.eucConsignee.CollapsedHeight = 27;
      this.eucConsignee.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Up;
      this.eucConsignee.ExpandedHeight = 113;
      this.eucConsignee.Location = new System.Drawing.Point(6, 509);
      this.eucConsignee.Name = "eucConsignee";
      this.eucConsignee.Size = new System.Drawing.Size(536, 27);
      this.eucConsignee.TabIndex = 9;
      this.eucConsignee.Tag = "3/24";
      // 
      // CdsExportDeclarationItemView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.eucConsignee);
      this.Controls.Add(this.tlpCusCode);
      this.Controls.Add(this.tlpProcedureCode);
      this.Controls.Add(this.pnlAdditionalInformationPlaceHolder);
      this.Controls.Add(this.pnlSupplyChainActorsPlaceHolder);
      this.Controls.Add(this.pnlFiscalReferencesPlaceHolder);
      this.Controls.Add(this.pnlDocumentsPlaceHolder);
      this.Controls.Add(this.pnlContainersPlaceHolder);
      this.Controls.Add(this.pnlPackagesPlaceHolder);
      this.Controls.Add(this.pnlPreviousDocumentsPlaceHolder);
      this.Controls.Add(this.eucConsignor);
      this.Controls.Add(this.tlpPartyTitles);
      this.Controls.Add(this.tableLayoutPanel2);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Controls.Add(this.tlpCommodityCpcDetails);
      this.Controls.Add(this.txtItemNumber);
      this.Controls.Add(this.navDevExpress);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.DoubleBuffered = true;
      this.Name = "CdsExportDeclarationItemView";
      this.Size = new System.Drawing.Size(988, 553);
      ((System.ComponentModel.ISupportInitialize)(this.txtItemNumber.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
      this.tlpCommodityCpcDetails.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSupplementaryUnits.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSupplementaryUnitType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.beDispatchCountry.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.beDestinationCountry.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtStatisticalValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboNatureOfTransaction.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtUNDGCode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtItemPriceCurrency.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtItemPrice.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboTrptChgsMop.Properties)).EndInit();
      this.tableLayoutPanel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.meGoodsDescription.Properties)).EndInit();
      this.tlpPartyTitles.ResumeLayout(false);
      this.tlpProcedureCode.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.beCountryOfOrigin.Properties)).EndInit();
      this.tlpCusCode.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.txtCusCode.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemNumber;
    private DevExpress.XtraBars.BarManager bmToolbarManager;
    private DevExpress.XtraBars.Bar barMain;
    private DevExpress.XtraBars.BarButtonItem btnAddItem;
    private DevExpress.XtraBars.BarButtonItem btnDeleteItem;
    private DevExpress.XtraBars.BarButtonItem btnExpandItemsList;
    private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraEditors.DataNavigator navDevExpress;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    private System.Windows.Forms.TableLayoutPanel tlpCommodityCpcDetails;
    private DevExpress.XtraEditors.SimpleButton btnToggleCommodityCodesList;
    private System.Windows.Forms.Panel pnlCommodityCodesPlaceholder;
    private DevExpress.XtraEditors.LabelControl lblCommodityCode;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private DevExpress.XtraEditors.LabelControl lblGoodsDescription;
    private DevExpress.XtraEditors.MemoEdit meGoodsDescription;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGrossMass;
    private DevExpress.XtraEditors.LabelControl lblGrossMass;
    private DevExpress.XtraEditors.LabelControl lblSupplementaryUnits;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSupplementaryUnits;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSupplementaryUnitType;
    private DevExpress.XtraEditors.LabelControl lblNetMass;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNetMass;
    private DevExpress.XtraEditors.ButtonEdit beDispatchCountry;
    private DevExpress.XtraEditors.LabelControl lblDispatchCountry;
    private DevExpress.XtraEditors.LabelControl lblDestinationCountry;
    private DevExpress.XtraEditors.ButtonEdit beDestinationCountry;
    private DevExpress.XtraEditors.LabelControl lblNatureOfTransaction;
    private DevExpress.XtraEditors.LabelControl llblStatisticalValue;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStatisticalValue;
    private DevExpress.XtraEditors.LabelControl lblUNDGCode;
    private DevExpress.XtraEditors.ComboBoxEdit cboNatureOfTransaction;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtUNDGCode;
    private DevExpress.XtraEditors.ComboBoxEdit cboTrptChgsMop;
    private DevExpress.XtraEditors.LabelControl lblTrptChargesMOP;
    private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl eucConsignor;
    private System.Windows.Forms.TableLayoutPanel tlpPartyTitles;
    private DevExpress.XtraEditors.LabelControl lblPartyName1;
    private DevExpress.XtraEditors.LabelControl lblPartyId1;
    private System.Windows.Forms.Panel pnlAdditionalInformationPlaceHolder;
    private System.Windows.Forms.Panel pnlSupplyChainActorsPlaceHolder;
    private System.Windows.Forms.Panel pnlFiscalReferencesPlaceHolder;
    private System.Windows.Forms.Panel pnlDocumentsPlaceHolder;
    private System.Windows.Forms.Panel pnlContainersPlaceHolder;
    private System.Windows.Forms.Panel pnlPackagesPlaceHolder;
    private System.Windows.Forms.Panel pnlPreviousDocumentsPlaceHolder;
    private DevExpress.XtraEditors.LabelControl lblItemPrice;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemPriceCurrency;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemPrice;
    private DevExpress.XtraBars.BarSubItem bsuWorksheetMenu;
    private DevExpress.XtraBars.BarButtonItem btnImportFromWorksheet;
    private DevExpress.XtraBars.BarButtonItem btnViewTransitionalData;
    private DevExpress.XtraBars.BarButtonItem btnValidate;
    private System.Windows.Forms.TableLayoutPanel tlpProcedureCode;
    private DevExpress.XtraEditors.SimpleButton btnExpandCpcProcedures;
    private System.Windows.Forms.Panel pnlProcedureCode;
    private DevExpress.XtraEditors.LabelControl lblProcedureCode;
    private System.Windows.Forms.TableLayoutPanel tlpCusCode;
    private DevExpress.XtraEditors.LabelControl lblCusCode;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCusCode;
    private DevExpress.XtraBars.BarButtonItem btnCopyItem;
    private DevExpress.XtraBars.BarButtonItem barBtnItemFavourites;
    private DevExpress.XtraEditors.LabelControl lblCountryOfOrigin;
    private DevExpress.XtraEditors.ButtonEdit beCountryOfOrigin;
    private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl eucConsignee;
  }
}
