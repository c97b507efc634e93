using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration
{
    partial class CdsImportDeclarationItemView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private BarManager bmToolbarManager;
        private Bar barMain;
        private BarButtonItem btnAddItem;
        private BarButtonItem btnDeleteItem;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private TableLayoutPanel tlpImportItemDetails;
        private LabelControl lblItemPrice;
        private LabelControl lblGoodsDescription;
        private LabelControl lblQuota;
        private LabelControl lblPreference;
        private MemoEdit meGoodsDescription;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemPrice;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraEditors.LabelControl lblCountryOfOrigin;
        private DevExpress.XtraEditors.ButtonEdit beCountryOfOrigin;
        private DevExpress.XtraEditors.ButtonEdit bePreference;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtQuota;
        private DevExpress.XtraBars.BarButtonItem btnExpandItemsList;
        private DevExpress.XtraEditors.LabelControl lblPartyId1;
        private DevExpress.XtraEditors.LabelControl lblPartyName1;
        private DevExpress.XtraEditors.SimpleButton btnToggleCommodityCodesList;
        private Panel pnlAdditionsAndDeductionsPlaceHolder;
        private Panel pnlSupplyChainActorsPlaceHolder;
        private Panel pnlFiscalReferencesPlaceHolder;
        private Panel pnlDocumentsPlaceHolder;
        private Panel pnlContainersPlaceHolder;
        private Panel pnlPackagesPlaceHolder;
        private Panel pnlPreviousDocumentsPlaceHolder;
        private TableLayoutPanel tlpPartyTitles;
        private TableLayoutPanel tlpCommodityCpcDetails;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl eucBuyer1;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl eucSeller;
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl eucExporter;
        private Panel pnlAdditionalInformationPlaceHolder;
        private Panel pnlCommodityCodesPlaceholder;
        private Panel pnlTaxlinesPlaceHolder;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemPriceCurrency;
        private TableLayoutPanel tllpGoodsDescription;
        private ButtonEdit beCountryPreferentialOrigin;
        private LabelControl lblCountryPreferentialOrigin;
        private LabelControl lblCommodityCode;
        private BarSubItem btnWorksheets;
        private BarButtonItem btnImportFromWorksheet;
        private BarButtonItem btnViewTransitionalData;
        private BarButtonItem btnValidate;
        private TableLayoutPanel tlpProcedureCode;
        private SimpleButton btnExpandCpcProcedures;
        private Panel pnlProcedureCode;
        private LabelControl labelControl2;
        private TableLayoutPanel tlpCusCode;
        private LabelControl lblCusCode;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCusCode;
        private TableLayoutPanel tlpNetMass;
        private LabelControl lblNetMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNetMass;
        private LabelControl lblGrossMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGrossMass;
        private LabelControl lblSupplementaryUnits;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSupplementaryUnits;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSupplementaryUnitType;
        private LabelControl lblValuationMethod;
        private ComboBoxEdit cboValuationMethod;
        private LabelControl lblValuationIndicators;
        private PopupContainerEdit popValuationIndicatorPopupControl;
        private LabelControl lblDispatchCountry;
        private ButtonEdit beDispatchCountry;
        private LabelControl lblNatureOfTransaction;
        private ComboBoxEdit cboNatureOfTransaction;
        private ButtonEdit beDestinationCountry;
        private LabelControl lblDestinationCountry;
        private LabelControl llblStatisticalValue;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStatisticalValue;
        private BarButtonItem btnCopyItem;
        private BarButtonItem barBtnItemFavourites;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtItemNumber;
        private DataNavigator navDevExpress;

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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CdsImportDeclarationItemView));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.bmToolbarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMain = new DevExpress.XtraBars.Bar();
            this.btnAddItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopyItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnWorksheets = new DevExpress.XtraBars.BarSubItem();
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
            this.meGoodsDescription = new DevExpress.XtraEditors.MemoEdit();
            this.lblPreference = new DevExpress.XtraEditors.LabelControl();
            this.lblQuota = new DevExpress.XtraEditors.LabelControl();
            this.lblGoodsDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblItemPrice = new DevExpress.XtraEditors.LabelControl();
            this.tlpImportItemDetails = new System.Windows.Forms.TableLayoutPanel();
            this.beCountryPreferentialOrigin = new DevExpress.XtraEditors.ButtonEdit();
            this.lblCountryOfOrigin = new DevExpress.XtraEditors.LabelControl();
            this.beCountryOfOrigin = new DevExpress.XtraEditors.ButtonEdit();
            this.bePreference = new DevExpress.XtraEditors.ButtonEdit();
            this.lblCountryPreferentialOrigin = new DevExpress.XtraEditors.LabelControl();
            this.txtQuota = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtItemPriceCurrency = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtItemPrice = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.btnToggleCommodityCodesList = new DevExpress.XtraEditors.SimpleButton();
            this.lblPartyId1 = new DevExpress.XtraEditors.LabelControl();
            this.lblPartyName1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlPreviousDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlPackagesPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlContainersPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlFiscalReferencesPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlSupplyChainActorsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlAdditionsAndDeductionsPlaceHolder = new System.Windows.Forms.Panel();
            this.tlpPartyTitles = new System.Windows.Forms.TableLayoutPanel();
            this.tlpCommodityCpcDetails = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCommodityCodesPlaceholder = new System.Windows.Forms.Panel();
            this.lblCommodityCode = new DevExpress.XtraEditors.LabelControl();
            this.eucBuyer1 = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.eucExporter = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.eucSeller = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.pnlAdditionalInformationPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlTaxlinesPlaceHolder = new System.Windows.Forms.Panel();
            this.tllpGoodsDescription = new System.Windows.Forms.TableLayoutPanel();
            this.tlpProcedureCode = new System.Windows.Forms.TableLayoutPanel();
            this.btnExpandCpcProcedures = new DevExpress.XtraEditors.SimpleButton();
            this.pnlProcedureCode = new System.Windows.Forms.Panel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tlpCusCode = new System.Windows.Forms.TableLayoutPanel();
            this.lblCusCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCusCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.tlpNetMass = new System.Windows.Forms.TableLayoutPanel();
            this.lblNetMass = new DevExpress.XtraEditors.LabelControl();
            this.txtNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblGrossMass = new DevExpress.XtraEditors.LabelControl();
            this.txtGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblSupplementaryUnits = new DevExpress.XtraEditors.LabelControl();
            this.txtSupplementaryUnits = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtSupplementaryUnitType = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblValuationMethod = new DevExpress.XtraEditors.LabelControl();
            this.cboValuationMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblValuationIndicators = new DevExpress.XtraEditors.LabelControl();
            this.popValuationIndicatorPopupControl = new DevExpress.XtraEditors.PopupContainerEdit();
            this.lblDispatchCountry = new DevExpress.XtraEditors.LabelControl();
            this.beDispatchCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.lblNatureOfTransaction = new DevExpress.XtraEditors.LabelControl();
            this.cboNatureOfTransaction = new DevExpress.XtraEditors.ComboBoxEdit();
            this.beDestinationCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDestinationCountry = new DevExpress.XtraEditors.LabelControl();
            this.llblStatisticalValue = new DevExpress.XtraEditors.LabelControl();
            this.txtStatisticalValue = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtItemNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.navDevExpress = new DevExpress.XtraEditors.DataNavigator();
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meGoodsDescription.Properties)).BeginInit();
            this.tlpImportItemDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beCountryPreferentialOrigin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountryOfOrigin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePreference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPriceCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPrice.Properties)).BeginInit();
            this.tlpPartyTitles.SuspendLayout();
            this.tlpCommodityCpcDetails.SuspendLayout();
            this.tllpGoodsDescription.SuspendLayout();
            this.tlpProcedureCode.SuspendLayout();
            this.tlpCusCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCusCode.Properties)).BeginInit();
            this.tlpNetMass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplementaryUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplementaryUnitType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboValuationMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popValuationIndicatorPopupControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDispatchCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNatureOfTransaction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatisticalValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemNumber.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.btnWorksheets,
            this.btnImportFromWorksheet,
            this.btnViewTransitionalData,
            this.btnValidate,
            this.btnCopyItem,
            this.barBtnItemFavourites});
            this.bmToolbarManager.MaxItemId = 13;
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
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnWorksheets, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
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
            this.btnCopyItem.Id = 11;
            this.btnCopyItem.Name = "btnCopyItem";
            // 
            // btnWorksheets
            // 
            this.btnWorksheets.Caption = "Worksheet";
            this.btnWorksheets.Glyph = CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.DataElement;
            this.btnWorksheets.Id = 5;
            this.btnWorksheets.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnImportFromWorksheet),
            new DevExpress.XtraBars.LinkPersistInfo(((DevExpress.XtraBars.BarLinkUserDefines)((DevExpress.XtraBars.BarLinkUserDefines.Caption | DevExpress.XtraBars.BarLinkUserDefines.PaintStyle))), this.btnViewTransitionalData, "View Transitional Data", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard)});
            this.btnWorksheets.Name = "btnWorksheets";
            // 
            // btnImportFromWorksheet
            // 
            this.btnImportFromWorksheet.Caption = "Import From Worksheet";
            this.btnImportFromWorksheet.Glyph = CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Settings;
            this.btnImportFromWorksheet.Id = 6;
            this.btnImportFromWorksheet.Name = "btnImportFromWorksheet";
            // 
            // btnViewTransitionalData
            // 
            this.btnViewTransitionalData.Caption = "View Transitional Data";
            this.btnViewTransitionalData.Glyph = CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Screen;
            this.btnViewTransitionalData.Id = 9;
            this.btnViewTransitionalData.Name = "btnViewTransitionalData";
            // 
            // btnValidate
            // 
            this.btnValidate.Caption = "P&&R Check";
            this.btnValidate.Glyph = CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.List_Check;
            this.btnValidate.Id = 10;
            this.btnValidate.Name = "btnValidate";
            // 
            // barBtnItemFavourites
            // 
            this.barBtnItemFavourites.Caption = "Item Favourites";
            this.barBtnItemFavourites.Glyph = CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.FavouriteSmall;
            this.barBtnItemFavourites.Id = 12;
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
            this.barDockControlTop.Size = new System.Drawing.Size(988, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 618);
            this.barDockControlBottom.Size = new System.Drawing.Size(988, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 587);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(988, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 587);
            // 
            // meGoodsDescription
            // 
            this.meGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tllpGoodsDescription.SetColumnSpan(this.meGoodsDescription, 2);
            this.meGoodsDescription.Location = new System.Drawing.Point(96, 3);
            this.meGoodsDescription.MenuManager = this.bmToolbarManager;
            this.meGoodsDescription.Name = "meGoodsDescription";
            this.meGoodsDescription.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.meGoodsDescription.Properties.MaxLength = 512;
            this.meGoodsDescription.Size = new System.Drawing.Size(324, 158);
            this.meGoodsDescription.TabIndex = 1;
            this.meGoodsDescription.Tag = "6/8";
            this.meGoodsDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnGoodsDescriptionKeyPress);
            // 
            // lblPreference
            // 
            this.lblPreference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPreference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPreference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblPreference.Location = new System.Drawing.Point(3, 34);
            this.lblPreference.Name = "lblPreference";
            this.lblPreference.Size = new System.Drawing.Size(132, 13);
            this.lblPreference.TabIndex = 4;
            this.lblPreference.Tag = "Preference";
            this.lblPreference.Text = "Preference [36]";
            // 
            // lblQuota
            // 
            this.lblQuota.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuota.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblQuota.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblQuota.Location = new System.Drawing.Point(374, 34);
            this.lblQuota.Name = "lblQuota";
            this.lblQuota.Size = new System.Drawing.Size(61, 13);
            this.lblQuota.TabIndex = 6;
            this.lblQuota.Tag = "Quota";
            this.lblQuota.Text = "Quota [39]";
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGoodsDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGoodsDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblGoodsDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblGoodsDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblGoodsDescription.Location = new System.Drawing.Point(9, 3);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.lblGoodsDescription.Size = new System.Drawing.Size(81, 74);
            this.lblGoodsDescription.TabIndex = 0;
            this.lblGoodsDescription.Tag = "Goods-Description";
            this.lblGoodsDescription.Text = "Goods Description [31]";
            // 
            // lblItemPrice
            // 
            this.lblItemPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblItemPrice.Location = new System.Drawing.Point(3, 61);
            this.lblItemPrice.Name = "lblItemPrice";
            this.lblItemPrice.Size = new System.Drawing.Size(132, 13);
            this.lblItemPrice.TabIndex = 8;
            this.lblItemPrice.Tag = "Item-Price";
            this.lblItemPrice.Text = "Item Price [42]";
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
            this.tlpImportItemDetails.Controls.Add(this.beCountryPreferentialOrigin, 5, 0);
            this.tlpImportItemDetails.Controls.Add(this.lblCountryOfOrigin, 0, 0);
            this.tlpImportItemDetails.Controls.Add(this.beCountryOfOrigin, 1, 0);
            this.tlpImportItemDetails.Controls.Add(this.bePreference, 1, 1);
            this.tlpImportItemDetails.Controls.Add(this.lblPreference, 0, 1);
            this.tlpImportItemDetails.Controls.Add(this.lblCountryPreferentialOrigin, 2, 0);
            this.tlpImportItemDetails.Controls.Add(this.lblQuota, 4, 1);
            this.tlpImportItemDetails.Controls.Add(this.txtQuota, 5, 1);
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
            this.tlpImportItemDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpImportItemDetails.Size = new System.Drawing.Size(513, 81);
            this.tlpImportItemDetails.TabIndex = 5;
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
            this.beCountryPreferentialOrigin.Tag = "5/16";
            // 
            // lblCountryOfOrigin
            // 
            this.lblCountryOfOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCountryOfOrigin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCountryOfOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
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
            this.beCountryOfOrigin.Tag = "5/15";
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
            this.bePreference.Tag = "4/17";
            // 
            // lblCountryPreferentialOrigin
            // 
            this.lblCountryPreferentialOrigin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCountryPreferentialOrigin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCountryPreferentialOrigin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.tlpImportItemDetails.SetColumnSpan(this.lblCountryPreferentialOrigin, 3);
            this.lblCountryPreferentialOrigin.Location = new System.Drawing.Point(216, 7);
            this.lblCountryPreferentialOrigin.Name = "lblCountryPreferentialOrigin";
            this.lblCountryPreferentialOrigin.Size = new System.Drawing.Size(219, 13);
            this.lblCountryPreferentialOrigin.TabIndex = 2;
            this.lblCountryPreferentialOrigin.Tag = "Country-Of-Preferential-Origin";
            this.lblCountryPreferentialOrigin.Text = "Country of Preferential Origin [34b]";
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
            this.txtQuota.TabIndex = 7;
            this.txtQuota.Tag = "8/1";
            this.txtQuota.TextBehavior.SelectAllOnEnter = true;
            this.txtQuota.TextBehavior.CueBannerText = null;
            this.txtQuota.UseMaskAsDisplayFormat = false;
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
            this.txtItemPriceCurrency.TabIndex = 9;
            this.txtItemPriceCurrency.TabStop = false;
            this.txtItemPriceCurrency.Tag = "";
            this.txtItemPriceCurrency.TextBehavior.SelectAllOnEnter = true;
            this.txtItemPriceCurrency.TextBehavior.CueBannerText = null;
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
            this.txtItemPrice.TabIndex = 10;
            this.txtItemPrice.Tag = "4/14";
            this.txtItemPrice.TextBehavior.SelectAllOnEnter = true;
            this.txtItemPrice.TextBehavior.CueBannerText = null;
            this.txtItemPrice.UseMaskAsDisplayFormat = false;
            this.txtItemPrice.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // btnToggleCommodityCodesList
            // 
            this.btnToggleCommodityCodesList.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnToggleCommodityCodesList.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnToggleCommodityCodesList.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.btnToggleCommodityCodesList.Appearance.Options.UseBackColor = true;
            this.btnToggleCommodityCodesList.Appearance.Options.UseFont = true;
            this.btnToggleCommodityCodesList.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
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
            // lblPartyId1
            // 
            this.lblPartyId1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyId1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyId1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblPartyId1.Location = new System.Drawing.Point(121, 7);
            this.lblPartyId1.Name = "lblPartyId1";
            this.lblPartyId1.Size = new System.Drawing.Size(108, 13);
            this.lblPartyId1.TabIndex = 0;
            this.lblPartyId1.Text = "ID";
            // 
            // lblPartyName1
            // 
            this.lblPartyName1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyName1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyName1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblPartyName1.Location = new System.Drawing.Point(308, 7);
            this.lblPartyName1.Name = "lblPartyName1";
            this.lblPartyName1.Size = new System.Drawing.Size(112, 13);
            this.lblPartyName1.TabIndex = 1;
            this.lblPartyName1.Text = "Name  ";
            // 
            // pnlPreviousDocumentsPlaceHolder
            // 
            this.pnlPreviousDocumentsPlaceHolder.Location = new System.Drawing.Point(554, 399);
            this.pnlPreviousDocumentsPlaceHolder.Name = "pnlPreviousDocumentsPlaceHolder";
            this.pnlPreviousDocumentsPlaceHolder.Size = new System.Drawing.Size(423, 27);
            this.pnlPreviousDocumentsPlaceHolder.TabIndex = 14;
            this.pnlPreviousDocumentsPlaceHolder.Tag = "2/1";
            // 
            // pnlPackagesPlaceHolder
            // 
            this.pnlPackagesPlaceHolder.Location = new System.Drawing.Point(554, 371);
            this.pnlPackagesPlaceHolder.Name = "pnlPackagesPlaceHolder";
            this.pnlPackagesPlaceHolder.Size = new System.Drawing.Size(423, 27);
            this.pnlPackagesPlaceHolder.TabIndex = 13;
            this.pnlPackagesPlaceHolder.Tag = "6/9";
            // 
            // pnlContainersPlaceHolder
            // 
            this.pnlContainersPlaceHolder.Location = new System.Drawing.Point(554, 427);
            this.pnlContainersPlaceHolder.Name = "pnlContainersPlaceHolder";
            this.pnlContainersPlaceHolder.Size = new System.Drawing.Size(423, 27);
            this.pnlContainersPlaceHolder.TabIndex = 15;
            this.pnlContainersPlaceHolder.Tag = "7/10";
            // 
            // pnlDocumentsPlaceHolder
            // 
            this.pnlDocumentsPlaceHolder.Location = new System.Drawing.Point(554, 455);
            this.pnlDocumentsPlaceHolder.Name = "pnlDocumentsPlaceHolder";
            this.pnlDocumentsPlaceHolder.Size = new System.Drawing.Size(423, 27);
            this.pnlDocumentsPlaceHolder.TabIndex = 16;
            this.pnlDocumentsPlaceHolder.Tag = "2/3";
            // 
            // pnlFiscalReferencesPlaceHolder
            // 
            this.pnlFiscalReferencesPlaceHolder.Location = new System.Drawing.Point(554, 483);
            this.pnlFiscalReferencesPlaceHolder.Name = "pnlFiscalReferencesPlaceHolder";
            this.pnlFiscalReferencesPlaceHolder.Size = new System.Drawing.Size(423, 27);
            this.pnlFiscalReferencesPlaceHolder.TabIndex = 17;
            this.pnlFiscalReferencesPlaceHolder.Tag = "3/40";
            // 
            // pnlSupplyChainActorsPlaceHolder
            // 
            this.pnlSupplyChainActorsPlaceHolder.Location = new System.Drawing.Point(554, 511);
            this.pnlSupplyChainActorsPlaceHolder.Name = "pnlSupplyChainActorsPlaceHolder";
            this.pnlSupplyChainActorsPlaceHolder.Size = new System.Drawing.Size(423, 27);
            this.pnlSupplyChainActorsPlaceHolder.TabIndex = 18;
            this.pnlSupplyChainActorsPlaceHolder.Tag = "3/37";
            // 
            // pnlAdditionsAndDeductionsPlaceHolder
            // 
            this.pnlAdditionsAndDeductionsPlaceHolder.Location = new System.Drawing.Point(554, 539);
            this.pnlAdditionsAndDeductionsPlaceHolder.Name = "pnlAdditionsAndDeductionsPlaceHolder";
            this.pnlAdditionsAndDeductionsPlaceHolder.Size = new System.Drawing.Size(423, 27);
            this.pnlAdditionsAndDeductionsPlaceHolder.TabIndex = 19;
            this.pnlAdditionsAndDeductionsPlaceHolder.Tag = "4/9";
            // 
            // tlpPartyTitles
            // 
            this.tlpPartyTitles.ColumnCount = 5;
            this.tlpPartyTitles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tlpPartyTitles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tlpPartyTitles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tlpPartyTitles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tlpPartyTitles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tlpPartyTitles.Controls.Add(this.lblPartyName1, 3, 0);
            this.tlpPartyTitles.Controls.Add(this.lblPartyId1, 1, 0);
            this.tlpPartyTitles.Location = new System.Drawing.Point(22, 425);
            this.tlpPartyTitles.Name = "tlpPartyTitles";
            this.tlpPartyTitles.RowCount = 1;
            this.tlpPartyTitles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpPartyTitles.Size = new System.Drawing.Size(474, 27);
            this.tlpPartyTitles.TabIndex = 8;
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
            // pnlCommodityCodesPlaceholder
            // 
            this.tlpCommodityCpcDetails.SetColumnSpan(this.pnlCommodityCodesPlaceholder, 9);
            this.pnlCommodityCodesPlaceholder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCommodityCodesPlaceholder.Location = new System.Drawing.Point(138, 0);
            this.pnlCommodityCodesPlaceholder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCommodityCodesPlaceholder.Name = "pnlCommodityCodesPlaceholder";
            this.tlpCommodityCpcDetails.SetRowSpan(this.pnlCommodityCodesPlaceholder, 2);
            this.pnlCommodityCodesPlaceholder.Size = new System.Drawing.Size(375, 54);
            this.pnlCommodityCodesPlaceholder.TabIndex = 1;
            this.pnlCommodityCodesPlaceholder.TabStop = true;
            this.pnlCommodityCodesPlaceholder.Tag = "6/14";
            // 
            // lblCommodityCode
            // 
            this.lblCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCommodityCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCommodityCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblCommodityCode.Location = new System.Drawing.Point(3, 7);
            this.lblCommodityCode.Name = "lblCommodityCode";
            this.lblCommodityCode.Size = new System.Drawing.Size(132, 13);
            this.lblCommodityCode.TabIndex = 0;
            this.lblCommodityCode.Tag = "Commodity-Code";
            this.lblCommodityCode.Text = "Commodity Code [33]";
            // 
            // eucBuyer1
            // 
            this.eucBuyer1.BackColor = System.Drawing.Color.Transparent;
            this.eucBuyer1.CollapsedHeight = 27;
            this.eucBuyer1.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Both;
            this.eucBuyer1.ExpandedHeight = 113;
            this.eucBuyer1.Location = new System.Drawing.Point(5, 509);
            this.eucBuyer1.Name = "eucBuyer1";
            this.eucBuyer1.Size = new System.Drawing.Size(533, 27);
            this.eucBuyer1.TabIndex = 11;
            this.eucBuyer1.Tag = "3/26";
            // 
            // eucExporter
            // 
            this.eucExporter.BackColor = System.Drawing.Color.Transparent;
            this.eucExporter.CollapsedHeight = 27;
            this.eucExporter.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Both;
            this.eucExporter.ExpandedHeight = 113;
            this.eucExporter.Location = new System.Drawing.Point(5, 454);
            this.eucExporter.Name = "eucExporter";
            this.eucExporter.Size = new System.Drawing.Size(533, 27);
            this.eucExporter.TabIndex = 9;
            this.eucExporter.Tag = "3/1";
            // 
            // eucSeller
            // 
            this.eucSeller.BackColor = System.Drawing.Color.Transparent;
            this.eucSeller.CollapsedHeight = 27;
            this.eucSeller.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Both;
            this.eucSeller.ExpandedHeight = 113;
            this.eucSeller.Location = new System.Drawing.Point(5, 481);
            this.eucSeller.Name = "eucSeller";
            this.eucSeller.Size = new System.Drawing.Size(533, 27);
            this.eucSeller.TabIndex = 10;
            this.eucSeller.Tag = "3/24";
            // 
            // pnlAdditionalInformationPlaceHolder
            // 
            this.pnlAdditionalInformationPlaceHolder.Location = new System.Drawing.Point(554, 567);
            this.pnlAdditionalInformationPlaceHolder.Name = "pnlAdditionalInformationPlaceHolder";
            this.pnlAdditionalInformationPlaceHolder.Size = new System.Drawing.Size(423, 27);
            this.pnlAdditionalInformationPlaceHolder.TabIndex = 20;
            this.pnlAdditionalInformationPlaceHolder.Tag = "2/2";
            // 
            // pnlTaxlinesPlaceHolder
            // 
            this.pnlTaxlinesPlaceHolder.Location = new System.Drawing.Point(554, 343);
            this.pnlTaxlinesPlaceHolder.Name = "pnlTaxlinesPlaceHolder";
            this.pnlTaxlinesPlaceHolder.Size = new System.Drawing.Size(423, 27);
            this.pnlTaxlinesPlaceHolder.TabIndex = 12;
            this.pnlTaxlinesPlaceHolder.Tag = "4/3";
            // 
            // tllpGoodsDescription
            // 
            this.tllpGoodsDescription.ColumnCount = 3;
            this.tllpGoodsDescription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tllpGoodsDescription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tllpGoodsDescription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 241F));
            this.tllpGoodsDescription.Controls.Add(this.lblGoodsDescription, 0, 0);
            this.tllpGoodsDescription.Controls.Add(this.meGoodsDescription, 1, 0);
            this.tllpGoodsDescription.Location = new System.Drawing.Point(554, 30);
            this.tllpGoodsDescription.Name = "tllpGoodsDescription";
            this.tllpGoodsDescription.RowCount = 1;
            this.tllpGoodsDescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 164F));
            this.tllpGoodsDescription.Size = new System.Drawing.Size(423, 164);
            this.tllpGoodsDescription.TabIndex = 3;
            // 
            // tlpProcedureCode
            // 
            this.tlpProcedureCode.ColumnCount = 11;
            this.tlpProcedureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tlpProcedureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tlpProcedureCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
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
            this.tlpProcedureCode.Controls.Add(this.labelControl2, 0, 0);
            this.tlpProcedureCode.Location = new System.Drawing.Point(3, 84);
            this.tlpProcedureCode.Name = "tlpProcedureCode";
            this.tlpProcedureCode.RowCount = 2;
            this.tlpProcedureCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpProcedureCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpProcedureCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpProcedureCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpProcedureCode.Size = new System.Drawing.Size(533, 54);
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
            // pnlProcedureCode
            // 
            this.tlpProcedureCode.SetColumnSpan(this.pnlProcedureCode, 9);
            this.pnlProcedureCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProcedureCode.Location = new System.Drawing.Point(138, 0);
            this.pnlProcedureCode.Margin = new System.Windows.Forms.Padding(0);
            this.pnlProcedureCode.Name = "pnlProcedureCode";
            this.tlpProcedureCode.SetRowSpan(this.pnlProcedureCode, 2);
            this.pnlProcedureCode.Size = new System.Drawing.Size(375, 54);
            this.pnlProcedureCode.TabIndex = 1;
            this.pnlProcedureCode.TabStop = true;
            this.pnlProcedureCode.Tag = "1/10";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl2.Location = new System.Drawing.Point(3, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(132, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Tag = "Procedure-Code";
            this.labelControl2.Text = "Procedure Code [37]";
            // 
            // tlpCusCode
            // 
            this.tlpCusCode.ColumnCount = 3;
            this.tlpCusCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tlpCusCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tlpCusCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 239F));
            this.tlpCusCode.Controls.Add(this.lblCusCode, 0, 0);
            this.tlpCusCode.Controls.Add(this.txtCusCode, 1, 0);
            this.tlpCusCode.Location = new System.Drawing.Point(554, 194);
            this.tlpCusCode.Name = "tlpCusCode";
            this.tlpCusCode.RowCount = 2;
            this.tlpCusCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCusCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCusCode.Size = new System.Drawing.Size(423, 27);
            this.tlpCusCode.TabIndex = 6;
            // 
            // lblCusCode
            // 
            this.lblCusCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCusCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCusCode.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblCusCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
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
            this.txtCusCode.Size = new System.Drawing.Size(85, 20);
            this.txtCusCode.TabIndex = 1;
            this.txtCusCode.Tag = "6/13";
            this.txtCusCode.TextBehavior.SelectAllOnEnter = true;
            this.txtCusCode.TextBehavior.CueBannerText = null;
            this.txtCusCode.UseMaskAsDisplayFormat = false;
            // 
            // tlpNetMass
            // 
            this.tlpNetMass.ColumnCount = 6;
            this.tlpNetMass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tlpNetMass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpNetMass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tlpNetMass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.tlpNetMass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tlpNetMass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpNetMass.Controls.Add(this.lblNetMass, 0, 0);
            this.tlpNetMass.Controls.Add(this.txtNetMass, 1, 0);
            this.tlpNetMass.Controls.Add(this.lblGrossMass, 3, 0);
            this.tlpNetMass.Controls.Add(this.txtGrossMass, 4, 0);
            this.tlpNetMass.Controls.Add(this.lblSupplementaryUnits, 0, 1);
            this.tlpNetMass.Controls.Add(this.txtSupplementaryUnits, 1, 1);
            this.tlpNetMass.Controls.Add(this.txtSupplementaryUnitType, 3, 1);
            this.tlpNetMass.Controls.Add(this.lblValuationMethod, 0, 2);
            this.tlpNetMass.Controls.Add(this.cboValuationMethod, 1, 2);
            this.tlpNetMass.Controls.Add(this.lblValuationIndicators, 2, 2);
            this.tlpNetMass.Controls.Add(this.popValuationIndicatorPopupControl, 4, 2);
            this.tlpNetMass.Controls.Add(this.lblDispatchCountry, 0, 3);
            this.tlpNetMass.Controls.Add(this.beDispatchCountry, 1, 3);
            this.tlpNetMass.Controls.Add(this.lblNatureOfTransaction, 0, 4);
            this.tlpNetMass.Controls.Add(this.cboNatureOfTransaction, 1, 4);
            this.tlpNetMass.Controls.Add(this.beDestinationCountry, 5, 3);
            this.tlpNetMass.Controls.Add(this.lblDestinationCountry, 3, 3);
            this.tlpNetMass.Controls.Add(this.llblStatisticalValue, 3, 4);
            this.tlpNetMass.Controls.Add(this.txtStatisticalValue, 4, 4);
            this.tlpNetMass.Location = new System.Drawing.Point(3, 217);
            this.tlpNetMass.Name = "tlpNetMass";
            this.tlpNetMass.RowCount = 5;
            this.tlpNetMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpNetMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpNetMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpNetMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpNetMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpNetMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpNetMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpNetMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpNetMass.Size = new System.Drawing.Size(513, 135);
            this.tlpNetMass.TabIndex = 7;
            this.tlpNetMass.Tag = "5/14";
            // 
            // lblNetMass
            // 
            this.lblNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNetMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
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
            this.tlpNetMass.SetColumnSpan(this.txtNetMass, 2);
            this.txtNetMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9" +
    "]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtNetMass.Location = new System.Drawing.Point(141, 3);
            this.txtNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.Name = "txtNetMass";
            this.txtNetMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNetMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9" +
    "]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtNetMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtNetMass.SelectAllOnEnter = true;
            this.txtNetMass.ShowPlaceHolders = false;
            this.txtNetMass.Size = new System.Drawing.Size(118, 20);
            this.txtNetMass.TabIndex = 1;
            this.txtNetMass.Tag = "6/1";
            this.txtNetMass.TextBehavior.SelectAllOnEnter = true;
            this.txtNetMass.TextBehavior.CueBannerText = null;
            this.txtNetMass.UseMaskAsDisplayFormat = false;
            this.txtNetMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // lblGrossMass
            // 
            this.lblGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrossMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGrossMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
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
            this.tlpNetMass.SetColumnSpan(this.txtGrossMass, 2);
            this.txtGrossMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9" +
    "]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtGrossMass.Location = new System.Drawing.Point(374, 3);
            this.txtGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Name = "txtGrossMass";
            this.txtGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGrossMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9" +
    "]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtGrossMass.Properties.Mask.IgnoreMaskBlank = false;
            this.txtGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtGrossMass.SelectAllOnEnter = true;
            this.txtGrossMass.ShowPlaceHolders = false;
            this.txtGrossMass.Size = new System.Drawing.Size(136, 20);
            this.txtGrossMass.TabIndex = 3;
            this.txtGrossMass.Tag = "6/5";
            this.txtGrossMass.TextBehavior.SelectAllOnEnter = true;
            this.txtGrossMass.TextBehavior.CueBannerText = null;
            this.txtGrossMass.UseMaskAsDisplayFormat = false;
            this.txtGrossMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // lblSupplementaryUnits
            // 
            this.lblSupplementaryUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupplementaryUnits.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSupplementaryUnits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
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
            this.tlpNetMass.SetColumnSpan(this.txtSupplementaryUnits, 2);
            this.txtSupplementaryUnits.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9" +
    "]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtSupplementaryUnits.Location = new System.Drawing.Point(141, 30);
            this.txtSupplementaryUnits.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSupplementaryUnits.Name = "txtSupplementaryUnits";
            this.txtSupplementaryUnits.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSupplementaryUnits.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSupplementaryUnits.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9" +
    "]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtSupplementaryUnits.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSupplementaryUnits.Properties.Mask.ShowPlaceHolders = false;
            this.txtSupplementaryUnits.SelectAllOnEnter = true;
            this.txtSupplementaryUnits.ShowPlaceHolders = false;
            this.txtSupplementaryUnits.Size = new System.Drawing.Size(118, 20);
            this.txtSupplementaryUnits.TabIndex = 5;
            this.txtSupplementaryUnits.Tag = "6/2";
            this.txtSupplementaryUnits.TextBehavior.SelectAllOnEnter = true;
            this.txtSupplementaryUnits.TextBehavior.CueBannerText = null;
            this.txtSupplementaryUnits.UseMaskAsDisplayFormat = false;
            this.txtSupplementaryUnits.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtSupplementaryUnitType
            // 
            this.txtSupplementaryUnitType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpNetMass.SetColumnSpan(this.txtSupplementaryUnitType, 3);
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
            this.txtSupplementaryUnitType.Tag = "";
            this.txtSupplementaryUnitType.TextBehavior.SelectAllOnEnter = true;
            this.txtSupplementaryUnitType.TextBehavior.CueBannerText = null;
            this.txtSupplementaryUnitType.UseMaskAsDisplayFormat = false;
            // 
            // lblValuationMethod
            // 
            this.lblValuationMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValuationMethod.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblValuationMethod.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblValuationMethod.Location = new System.Drawing.Point(3, 61);
            this.lblValuationMethod.Name = "lblValuationMethod";
            this.lblValuationMethod.Size = new System.Drawing.Size(132, 13);
            this.lblValuationMethod.TabIndex = 7;
            this.lblValuationMethod.Tag = "Valuation-Method";
            this.lblValuationMethod.Text = "Valuation Method [43]";
            // 
            // cboValuationMethod
            // 
            this.cboValuationMethod.EditValue = "";
            this.cboValuationMethod.Location = new System.Drawing.Point(141, 57);
            this.cboValuationMethod.MenuManager = this.bmToolbarManager;
            this.cboValuationMethod.Name = "cboValuationMethod";
            this.cboValuationMethod.Properties.ActionButtonIndex = 1;
            this.cboValuationMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cboValuationMethod.Size = new System.Drawing.Size(69, 20);
            this.cboValuationMethod.TabIndex = 8;
            this.cboValuationMethod.Tag = "4/16";
            this.cboValuationMethod.SelectedValueChanged += new System.EventHandler(this.OnComboBoxSelectedChanged);
            this.cboValuationMethod.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboValuationMethod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboValuationMethod.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboValuationMethod.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // lblValuationIndicators
            // 
            this.lblValuationIndicators.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValuationIndicators.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblValuationIndicators.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.tlpNetMass.SetColumnSpan(this.lblValuationIndicators, 2);
            this.lblValuationIndicators.Location = new System.Drawing.Point(216, 61);
            this.lblValuationIndicators.Name = "lblValuationIndicators";
            this.lblValuationIndicators.Size = new System.Drawing.Size(152, 13);
            this.lblValuationIndicators.TabIndex = 9;
            this.lblValuationIndicators.Tag = "Valuation-Indicators";
            this.lblValuationIndicators.Text = "Valuation Indicators [45]";
            // 
            // popValuationIndicatorPopupControl
            // 
            this.tlpNetMass.SetColumnSpan(this.popValuationIndicatorPopupControl, 2);
            this.popValuationIndicatorPopupControl.Location = new System.Drawing.Point(374, 57);
            this.popValuationIndicatorPopupControl.Name = "popValuationIndicatorPopupControl";
            this.popValuationIndicatorPopupControl.Properties.ActionButtonIndex = 1;
            this.popValuationIndicatorPopupControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.popValuationIndicatorPopupControl.Properties.Mask.EditMask = "[0-1]{4}";
            this.popValuationIndicatorPopupControl.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.popValuationIndicatorPopupControl.Properties.Mask.ShowPlaceHolders = false;
            this.popValuationIndicatorPopupControl.Properties.PopupSizeable = false;
            this.popValuationIndicatorPopupControl.Properties.ShowPopupCloseButton = false;
            this.popValuationIndicatorPopupControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.popValuationIndicatorPopupControl.Size = new System.Drawing.Size(136, 20);
            this.popValuationIndicatorPopupControl.TabIndex = 10;
            this.popValuationIndicatorPopupControl.Tag = "4/13";
            this.popValuationIndicatorPopupControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnValuationIndicatorsButtonClick);
            this.popValuationIndicatorPopupControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.popValuationIndicatorPopupControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            // 
            // lblDispatchCountry
            // 
            this.lblDispatchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDispatchCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDispatchCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblDispatchCountry.Location = new System.Drawing.Point(3, 88);
            this.lblDispatchCountry.Name = "lblDispatchCountry";
            this.lblDispatchCountry.Size = new System.Drawing.Size(132, 13);
            this.lblDispatchCountry.TabIndex = 11;
            this.lblDispatchCountry.Tag = "Dispatch-Country";
            this.lblDispatchCountry.Text = "Dispatch Country [15a]";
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
            this.beDispatchCountry.TabIndex = 12;
            this.beDispatchCountry.Tag = "5/14";
            // 
            // lblNatureOfTransaction
            // 
            this.lblNatureOfTransaction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNatureOfTransaction.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNatureOfTransaction.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblNatureOfTransaction.Location = new System.Drawing.Point(3, 115);
            this.lblNatureOfTransaction.Name = "lblNatureOfTransaction";
            this.lblNatureOfTransaction.Size = new System.Drawing.Size(132, 13);
            this.lblNatureOfTransaction.TabIndex = 15;
            this.lblNatureOfTransaction.Tag = "Nature-of-Transaction";
            this.lblNatureOfTransaction.Text = "Nature of Transaction [24]";
            // 
            // cboNatureOfTransaction
            // 
            this.cboNatureOfTransaction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboNatureOfTransaction.EditValue = "";
            this.cboNatureOfTransaction.Location = new System.Drawing.Point(141, 111);
            this.cboNatureOfTransaction.Name = "cboNatureOfTransaction";
            this.cboNatureOfTransaction.Properties.ActionButtonIndex = 1;
            this.cboNatureOfTransaction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("cboNatureOfTransaction.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cboNatureOfTransaction.Properties.PopupFormMinSize = new System.Drawing.Size(500, 165);
            this.cboNatureOfTransaction.Properties.PopupFormSize = new System.Drawing.Size(500, 130);
            this.cboNatureOfTransaction.Properties.PopupSizeable = true;
            this.cboNatureOfTransaction.Size = new System.Drawing.Size(69, 20);
            this.cboNatureOfTransaction.TabIndex = 16;
            this.cboNatureOfTransaction.Tag = "8/5";
            this.cboNatureOfTransaction.SelectedValueChanged += new System.EventHandler(this.OnComboBoxSelectedChanged);
            this.cboNatureOfTransaction.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnPopup);
            this.cboNatureOfTransaction.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboNatureOfTransaction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboNatureOfTransaction.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboNatureOfTransaction.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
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
            this.beDestinationCountry.TabIndex = 14;
            this.beDestinationCountry.Tag = "5/8";
            // 
            // lblDestinationCountry
            // 
            this.lblDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDestinationCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDestinationCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.tlpNetMass.SetColumnSpan(this.lblDestinationCountry, 2);
            this.lblDestinationCountry.Location = new System.Drawing.Point(265, 88);
            this.lblDestinationCountry.Name = "lblDestinationCountry";
            this.lblDestinationCountry.Size = new System.Drawing.Size(170, 13);
            this.lblDestinationCountry.TabIndex = 13;
            this.lblDestinationCountry.Tag = "Destination-Country";
            this.lblDestinationCountry.Text = "Destination Country [17a]";
            // 
            // llblStatisticalValue
            // 
            this.llblStatisticalValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.llblStatisticalValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.llblStatisticalValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.llblStatisticalValue.Location = new System.Drawing.Point(265, 115);
            this.llblStatisticalValue.Name = "llblStatisticalValue";
            this.llblStatisticalValue.Size = new System.Drawing.Size(103, 13);
            this.llblStatisticalValue.TabIndex = 17;
            this.llblStatisticalValue.Tag = "Statistical-Value";
            this.llblStatisticalValue.Text = "Statistical Value [46]";
            // 
            // txtStatisticalValue
            // 
            this.txtStatisticalValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpNetMass.SetColumnSpan(this.txtStatisticalValue, 2);
            this.txtStatisticalValue.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtStatisticalValue.Location = new System.Drawing.Point(374, 111);
            this.txtStatisticalValue.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStatisticalValue.Name = "txtStatisticalValue";
            this.txtStatisticalValue.Properties.Appearance.Options.UseTextOptions = true;
            this.txtStatisticalValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtStatisticalValue.Properties.DisplayFormat.FormatString = "F2";
            this.txtStatisticalValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtStatisticalValue.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]{0,1}|[0-9]{0,14}\\.[0-9]{2}";
            this.txtStatisticalValue.Properties.Mask.IgnoreMaskBlank = false;
            this.txtStatisticalValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtStatisticalValue.Properties.Mask.ShowPlaceHolders = false;
            this.txtStatisticalValue.SelectAllOnEnter = true;
            this.txtStatisticalValue.ShowPlaceHolders = false;
            this.txtStatisticalValue.Size = new System.Drawing.Size(136, 20);
            this.txtStatisticalValue.TabIndex = 18;
            this.txtStatisticalValue.Tag = "8/6";
            this.txtStatisticalValue.TextBehavior.SelectAllOnEnter = true;
            this.txtStatisticalValue.TextBehavior.CueBannerText = null;
            this.txtStatisticalValue.UseMaskAsDisplayFormat = false;
            this.txtStatisticalValue.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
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
            this.navDevExpress.Location = new System.Drawing.Point(783, 1);
            this.navDevExpress.Name = "navDevExpress";
            this.navDevExpress.Size = new System.Drawing.Size(177, 24);
            this.navDevExpress.TabIndex = 31;
            this.navDevExpress.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.Begin;
            this.navDevExpress.TextStringFormat = "Item             of {1}";
            // 
            // CdsImportDeclarationItemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtItemNumber);
            this.Controls.Add(this.navDevExpress);
            this.Controls.Add(this.tlpNetMass);
            this.Controls.Add(this.tlpCusCode);
            this.Controls.Add(this.tlpProcedureCode);
            this.Controls.Add(this.tllpGoodsDescription);
            this.Controls.Add(this.pnlTaxlinesPlaceHolder);
            this.Controls.Add(this.pnlAdditionalInformationPlaceHolder);
            this.Controls.Add(this.eucSeller);
            this.Controls.Add(this.eucExporter);
            this.Controls.Add(this.eucBuyer1);
            this.Controls.Add(this.tlpCommodityCpcDetails);
            this.Controls.Add(this.tlpPartyTitles);
            this.Controls.Add(this.pnlAdditionsAndDeductionsPlaceHolder);
            this.Controls.Add(this.pnlSupplyChainActorsPlaceHolder);
            this.Controls.Add(this.pnlFiscalReferencesPlaceHolder);
            this.Controls.Add(this.pnlDocumentsPlaceHolder);
            this.Controls.Add(this.pnlContainersPlaceHolder);
            this.Controls.Add(this.pnlPackagesPlaceHolder);
            this.Controls.Add(this.pnlPreviousDocumentsPlaceHolder);
            this.Controls.Add(this.tlpImportItemDetails);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "CdsImportDeclarationItemView";
            this.Size = new System.Drawing.Size(988, 618);
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meGoodsDescription.Properties)).EndInit();
            this.tlpImportItemDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beCountryPreferentialOrigin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCountryOfOrigin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePreference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPriceCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPrice.Properties)).EndInit();
            this.tlpPartyTitles.ResumeLayout(false);
            this.tlpCommodityCpcDetails.ResumeLayout(false);
            this.tllpGoodsDescription.ResumeLayout(false);
            this.tlpProcedureCode.ResumeLayout(false);
            this.tlpCusCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCusCode.Properties)).EndInit();
            this.tlpNetMass.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplementaryUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupplementaryUnitType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboValuationMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popValuationIndicatorPopupControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDispatchCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNatureOfTransaction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatisticalValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemNumber.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
