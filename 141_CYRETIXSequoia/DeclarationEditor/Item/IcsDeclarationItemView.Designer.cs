namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Item
{
    using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
    using CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using System;

    partial class IcsDeclarationItemView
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private DevExpress.XtraEditors.PanelControl pnlHouseSummaryGridPanel;
        private TextboxCore txtHouseNumber;
        private DevExpress.XtraEditors.DataNavigator navHouseConsignmentNavigator;
        private BarManager bmHouseConsignments;
        private Bar barHouseConsignments;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarAndDockingController barAndDockingController;
        private BarButtonItem btnAddHouse;
        private BarButtonItem btnCopyHouse;
        private BarButtonItem btnDeleteHouse;
        private BarButtonItem btnToggleHouseConsignments;
        private StandaloneBarDockControl standaloneBarDockControl1;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl1;

        private BarManager bmHouseConsignmentItems;
        private Bar barHouseItems;
        private BarButtonItem btnAddHouseItem;
        private BarButtonItem btnDeleteHouseItem;
        private TextboxCore txtHouseItemNumber;
        private DataNavigator navHouseItemConsignmentNavigator;
        private BarButtonItem btnCopyHouseItem;
        private BarButtonItem btnToggleHouseItemConsignments;
        private PanelControl pnlHouseItemSummaryGridPanel;
        private PanelControl pnlItems;
        private System.Windows.Forms.TableLayoutPanel tlpReference;
        private TextboxCore txtUniqueConsignmentReference;
        private DevExpress.XtraEditors.LabelControl lblUcr;
        private System.Windows.Forms.TableLayoutPanel tlpTransportInformation;
        private LabelControl lblGrossWeight;
        private LabelControl lblTransportDocumentType;
        private TextboxCore txtGrossMass;
        private LabelControl lblTransportChargesMethodOfPayment;
        private ComboBoxEdit cboTransportChargesMethodOfPayment;
        private TextboxCore txtTransportDocumentReference;
        private LabelControl lblTransportDocumentReference;
        private ComboBoxEdit cboTransportDocumentType;
        private System.Windows.Forms.GroupBox grpPlaceOfAcceptance;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private LabelControl lblPlaceOfAcceptanceUnLocode;
        private LabelControl lblPlaceOfAcceptanceLocation;
        private LabelControl lblPlaceOfAcceptanceCountry;
        private TextboxCore txtPlaceOfAcceptanceLocation;
        private ButtonEdit bePlaceOfAcceptanceCountry;
        private ButtonEdit bePlaceOfAcceptanceUnLocode;
        private System.Windows.Forms.GroupBox grpPlaceOfDelivery;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private LabelControl lblPlaceOfDeliveryUnLocode;
        private LabelControl bePlaceOfDeliveryLocation;
        private LabelControl lblPlaceOfDeliveryCountry;
        private TextboxCore txtPlaceOfDeliveryLocation;
        private ButtonEdit bePlaceOfDeliveryCountry;
        private ButtonEdit bePlaceOfDeliveryUnLocode;
        private System.Windows.Forms.TableLayoutPanel tlpPartyHeader;
        private LabelControl lblPartyId;
        private LabelControl lblPartyName;
        private ExpandingHostControl eucSeller;
        private ExpandingHostControl edcBuyer;
        private System.Windows.Forms.Panel pnlHouseRoutingCountriesPlaceHolder;
        private System.Windows.Forms.Panel pnlHouseTransportEquipmentPlaceHolder;
        private System.Windows.Forms.Panel pnlHouseAdditionalSupplyChainActorsPlaceHolder;
        private System.Windows.Forms.Panel pnlHousePassiveBorderTransportMeansPlaceHolder;
        private System.Windows.Forms.Panel pnlHouseAdditionalInformationPlaceHolder;
        private System.Windows.Forms.Panel pnlHouseSupportingDocumentsPlaceHolder;
        private System.Windows.Forms.TableLayoutPanel tlpItemCommodity;
        private LabelControl lblItemGrossMass;
        private LabelControl lblCommodityCode;
        private TextboxCore txtItemGrossMass;
        private ButtonEdit beItemCommodityCode;
        private System.Windows.Forms.TableLayoutPanel tlpItemGoods;
        private LabelControl lblGoodsDescription;
        private DevExpress.XtraEditors.MemoEdit meGoodsDescription;
        private TextboxCore txtItemCusCode;
        private System.Windows.Forms.Panel pnlItemAdditionalInformationPlaceHolder;
        private System.Windows.Forms.Panel pnlItemTransportEquipmentPlaceHolder;
        private System.Windows.Forms.Panel pnlItemAdditionalSupplyChainActorsPlaceHolder;
        private System.Windows.Forms.Panel pnlItemSupportingDocumentsPlaceHolder;
        private System.Windows.Forms.Panel pnlItemPackagesPlaceHolder;
        private System.Windows.Forms.Panel pnlItemPassiveBorderTransportMeansPlaceHolder;
        private System.Windows.Forms.Panel pnlItemDangerousGoodsPlaceHolder;
        private LabelControl lblItemCusCode;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlHouseSummaryGridPanel = new DevExpress.XtraEditors.PanelControl();
            this.txtHouseNumber = new TextboxCore();
            this.navHouseConsignmentNavigator = new DevExpress.XtraEditors.DataNavigator();
            this.bmHouseConsignments = new BarManager(this.components);
            this.barHouseConsignments = new Bar();
            this.btnAddHouse = new BarButtonItem();
            this.btnDeleteHouse = new BarButtonItem();
            this.btnCopyHouse = new BarButtonItem();
            this.btnToggleHouseConsignments = new BarButtonItem();
            this.barAndDockingController = new BarAndDockingController(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.standaloneBarDockControl1 = new StandaloneBarDockControl();
            this.bmHouseConsignmentItems = new BarManager(this.components);
            this.barHouseItems = new Bar();
            this.btnAddHouseItem = new BarButtonItem();
            this.btnCopyHouseItem = new BarButtonItem();
            this.btnDeleteHouseItem = new BarButtonItem();
            this.btnToggleHouseItemConsignments = new BarButtonItem();
            this.barDockControl1 = new BarDockControl();
            this.barDockControl2 = new BarDockControl();
            this.barDockControl3 = new BarDockControl();
            this.barDockControl4 = new BarDockControl();
            this.txtHouseItemNumber = new TextboxCore();
            this.navHouseItemConsignmentNavigator = new DataNavigator();
            this.pnlHouseItemSummaryGridPanel = new PanelControl();
            this.pnlItems = new PanelControl();
            this.tlpReference = new System.Windows.Forms.TableLayoutPanel();
            this.lblUcr = new LabelControl();
            this.txtUniqueConsignmentReference = new TextboxCore();
            this.tlpTransportInformation = new System.Windows.Forms.TableLayoutPanel();
            this.txtTransportDocumentReference = new TextboxCore();
            this.lblTransportDocumentReference = new LabelControl();
            this.cboTransportDocumentType = new ComboBoxEdit();
            this.lblGrossWeight = new LabelControl();
            this.lblTransportDocumentType = new LabelControl();
            this.txtGrossMass = new TextboxCore();
            this.lblTransportChargesMethodOfPayment = new LabelControl();
            this.cboTransportChargesMethodOfPayment = new ComboBoxEdit();
            this.grpPlaceOfAcceptance = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPlaceOfAcceptanceUnLocode = new LabelControl();
            this.lblPlaceOfAcceptanceLocation = new LabelControl();
            this.lblPlaceOfAcceptanceCountry = new LabelControl();
            this.txtPlaceOfAcceptanceLocation = new TextboxCore();
            this.bePlaceOfAcceptanceCountry = new ButtonEdit();
            this.bePlaceOfAcceptanceUnLocode = new ButtonEdit();
            this.grpPlaceOfDelivery = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPlaceOfDeliveryUnLocode = new LabelControl();
            this.bePlaceOfDeliveryLocation = new LabelControl();
            this.lblPlaceOfDeliveryCountry = new LabelControl();
            this.txtPlaceOfDeliveryLocation = new TextboxCore();
            this.bePlaceOfDeliveryCountry = new ButtonEdit();
            this.bePlaceOfDeliveryUnLocode = new ButtonEdit();
            this.tlpPartyHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblPartyId = new LabelControl();
            this.lblPartyName = new LabelControl();
            this.edcBuyer = new ExpandingHostControl();
            this.eucSeller = new ExpandingHostControl();
            this.pnlHouseRoutingCountriesPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlHouseTransportEquipmentPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlHouseAdditionalSupplyChainActorsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlHousePassiveBorderTransportMeansPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlHouseAdditionalInformationPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlHouseSupportingDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.tlpItemCommodity = new System.Windows.Forms.TableLayoutPanel();
            this.lblItemGrossMass = new LabelControl();
            this.lblCommodityCode = new LabelControl();
            this.txtItemGrossMass = new TextboxCore();
            this.beItemCommodityCode = new ButtonEdit();
            this.meGoodsDescription = new MemoEdit();
            this.tlpItemGoods = new System.Windows.Forms.TableLayoutPanel();
            this.lblItemCusCode = new LabelControl();
            this.lblGoodsDescription = new LabelControl();
            this.txtItemCusCode = new TextboxCore();
            this.pnlItemPassiveBorderTransportMeansPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlItemDangerousGoodsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlItemAdditionalInformationPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlItemTransportEquipmentPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlItemAdditionalSupplyChainActorsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlItemSupportingDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlItemPackagesPlaceHolder = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHouseSummaryGridPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouseNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmHouseConsignments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmHouseConsignmentItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouseItemNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHouseItemSummaryGridPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlItems)).BeginInit();
            this.pnlItems.SuspendLayout();
            this.tlpReference.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUniqueConsignmentReference.Properties)).BeginInit();
            this.tlpTransportInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportDocumentReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportDocumentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportChargesMethodOfPayment.Properties)).BeginInit();
            this.grpPlaceOfAcceptance.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfAcceptanceLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfAcceptanceCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfAcceptanceUnLocode.Properties)).BeginInit();
            this.grpPlaceOfDelivery.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfDeliveryLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfDeliveryCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfDeliveryUnLocode.Properties)).BeginInit();
            this.tlpPartyHeader.SuspendLayout();
            this.tlpItemCommodity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemGrossMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beItemCommodityCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meGoodsDescription.Properties)).BeginInit();
            this.tlpItemGoods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCusCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHouseSummaryGridPanel
            // 
            this.pnlHouseSummaryGridPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHouseSummaryGridPanel.Location = new System.Drawing.Point(957, 25);
            this.pnlHouseSummaryGridPanel.Name = "pnlHouseSummaryGridPanel";
            this.pnlHouseSummaryGridPanel.Size = new System.Drawing.Size(28, 10);
            this.pnlHouseSummaryGridPanel.TabIndex = 2;
            this.pnlHouseSummaryGridPanel.Visible = false;
            // 
            // txtHouseNumber
            // 
            this.txtHouseNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHouseNumber.EditMask = "[0-9]{1,3}";
            this.txtHouseNumber.Location = new System.Drawing.Point(832, 3);
            this.txtHouseNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouseNumber.Name = "txtHouseNumber";
            this.txtHouseNumber.Properties.Appearance.Options.UseTextOptions = true;
            this.txtHouseNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtHouseNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtHouseNumber.Properties.Mask.EditMask = "[0-9]{1,3}";
            this.txtHouseNumber.Properties.Mask.IgnoreMaskBlank = false;
            this.txtHouseNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouseNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtHouseNumber.Properties.MaxLength = 3;
            this.txtHouseNumber.SelectAllOnEnter = false;
            this.txtHouseNumber.ShowPlaceHolders = false;
            this.txtHouseNumber.Size = new System.Drawing.Size(28, 20);
            this.txtHouseNumber.TabIndex = 1;
            this.txtHouseNumber.TextBehavior.CueBannerText = null;
            this.txtHouseNumber.UseMaskAsDisplayFormat = false;
            // 
            // navHouseConsignmentNavigator
            // 
            this.navHouseConsignmentNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.navHouseConsignmentNavigator.Buttons.Append.Enabled = false;
            this.navHouseConsignmentNavigator.Buttons.Append.Visible = false;
            this.navHouseConsignmentNavigator.Buttons.CancelEdit.Enabled = false;
            this.navHouseConsignmentNavigator.Buttons.CancelEdit.Visible = false;
            this.navHouseConsignmentNavigator.Buttons.EndEdit.Enabled = false;
            this.navHouseConsignmentNavigator.Buttons.EndEdit.Visible = false;
            this.navHouseConsignmentNavigator.Buttons.NextPage.Enabled = false;
            this.navHouseConsignmentNavigator.Buttons.NextPage.Visible = false;
            this.navHouseConsignmentNavigator.Buttons.PrevPage.Enabled = false;
            this.navHouseConsignmentNavigator.Buttons.PrevPage.Visible = false;
            this.navHouseConsignmentNavigator.Buttons.Remove.Enabled = false;
            this.navHouseConsignmentNavigator.Buttons.Remove.Visible = false;
            this.navHouseConsignmentNavigator.Location = new System.Drawing.Point(692, 1);
            this.navHouseConsignmentNavigator.Name = "navHouseConsignmentNavigator";
            this.navHouseConsignmentNavigator.Size = new System.Drawing.Size(270, 24);
            this.navHouseConsignmentNavigator.TabIndex = 0;
            this.navHouseConsignmentNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.Center;
            this.navHouseConsignmentNavigator.TextStringFormat = "House consignment number             of {1}";
            // 
            // bmHouseConsignments
            // 
            this.bmHouseConsignments.AllowCustomization = false;
            this.bmHouseConsignments.AllowQuickCustomization = false;
            this.bmHouseConsignments.Bars.AddRange(new Bar[] {
            this.barHouseConsignments});
            this.bmHouseConsignments.Controller = this.barAndDockingController;
            this.bmHouseConsignments.DockControls.Add(this.barDockControlTop);
            this.bmHouseConsignments.DockControls.Add(this.barDockControlBottom);
            this.bmHouseConsignments.DockControls.Add(this.barDockControlLeft);
            this.bmHouseConsignments.DockControls.Add(this.barDockControlRight);
            this.bmHouseConsignments.Form = this;
            this.bmHouseConsignments.Items.AddRange(new BarItem[] {
            this.btnAddHouse,
            this.btnDeleteHouse,
            this.btnCopyHouse,
            this.btnToggleHouseConsignments});
            this.bmHouseConsignments.MaxItemId = 5;
            // 
            // barHouseConsignments
            // 
            this.barHouseConsignments.BarName = "Tools";
            this.barHouseConsignments.DockCol = 0;
            this.barHouseConsignments.DockRow = 0;
            this.barHouseConsignments.DockStyle = BarDockStyle.Top;
            this.barHouseConsignments.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddHouse),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteHouse),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyHouse),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnToggleHouseConsignments)});
            this.barHouseConsignments.OptionsBar.AllowQuickCustomization = false;
            this.barHouseConsignments.OptionsBar.DisableClose = true;
            this.barHouseConsignments.OptionsBar.DisableCustomization = true;
            this.barHouseConsignments.OptionsBar.DrawDragBorder = false;
            this.barHouseConsignments.OptionsBar.UseWholeRow = true;
            this.barHouseConsignments.Text = "Tools";
            // 
            // btnAddHouse
            // 
            this.btnAddHouse.Caption = "Add House";
            this.btnAddHouse.Glyph = global::CYRETIX.Sequoia.Client.Ics.Properties.Resources.Add;
            this.btnAddHouse.Id = 2;
            this.btnAddHouse.Name = "btnAddHouse";
            this.btnAddHouse.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDeleteHouse
            // 
            this.btnDeleteHouse.Caption = "Delete House";
            this.btnDeleteHouse.Glyph = global::CYRETIX.Sequoia.Client.Ics.Properties.Resources.delete;
            this.btnDeleteHouse.Id = 3;
            this.btnDeleteHouse.Name = "btnDeleteHouse";
            this.btnDeleteHouse.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnCopyHouse
            // 
            this.btnCopyHouse.Caption = "Copy House";
            this.btnCopyHouse.Glyph = global::CYRETIX.Sequoia.Client.Ics.Properties.Resources.Copy;
            this.btnCopyHouse.Id = 2;
            this.btnCopyHouse.Name = "btnCopyHouse";
            this.btnCopyHouse.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnToggleHouseConsignments
            // 
            this.btnToggleHouseConsignments.Alignment = BarItemLinkAlignment.Right;
            this.btnToggleHouseConsignments.Caption = "barButtonItem3";
            this.btnToggleHouseConsignments.Glyph = global::CYRETIX.Sequoia.Client.Ics.Properties.Resources.items;
            this.btnToggleHouseConsignments.Id = 4;
            this.btnToggleHouseConsignments.Name = "btnToggleHouseConsignments";
            this.btnToggleHouseConsignments.ItemClick += OnToggleHouseConsignmentsClick;
            // 
            // barAndDockingController
            // 
            this.barAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(986, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 576);
            this.barDockControlBottom.Size = new System.Drawing.Size(986, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 545);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(986, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 545);
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 1);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(986, 25);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // bmHouseConsignmentItems
            // 
            this.bmHouseConsignmentItems.Bars.AddRange(new Bar[] {
            this.barHouseItems});
            this.bmHouseConsignmentItems.Controller = this.barAndDockingController;
            this.bmHouseConsignmentItems.DockControls.Add(this.barDockControl1);
            this.bmHouseConsignmentItems.DockControls.Add(this.barDockControl2);
            this.bmHouseConsignmentItems.DockControls.Add(this.barDockControl3);
            this.bmHouseConsignmentItems.DockControls.Add(this.barDockControl4);
            this.bmHouseConsignmentItems.DockControls.Add(this.standaloneBarDockControl1);
            this.bmHouseConsignmentItems.Form = this;
            this.bmHouseConsignmentItems.Items.AddRange(new BarItem[] {
            this.btnAddHouseItem,
            this.btnDeleteHouseItem,
            this.btnCopyHouseItem,
            this.btnToggleHouseItemConsignments});
            this.bmHouseConsignmentItems.MaxItemId = 3;
            // 
            // barHouseItems
            // 
            this.barHouseItems.BarName = "Tools";
            this.barHouseItems.DockCol = 0;
            this.barHouseItems.DockRow = 0;
            this.barHouseItems.DockStyle = BarDockStyle.Standalone;
            this.barHouseItems.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddHouseItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteHouseItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyHouseItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnToggleHouseItemConsignments)});
            this.barHouseItems.OptionsBar.AllowQuickCustomization = false;
            this.barHouseItems.OptionsBar.DisableClose = true;
            this.barHouseItems.OptionsBar.DisableCustomization = true;
            this.barHouseItems.OptionsBar.DrawDragBorder = false;
            this.barHouseItems.OptionsBar.RotateWhenVertical = false;
            this.barHouseItems.OptionsBar.UseWholeRow = true;
            this.barHouseItems.StandaloneBarDockControl = this.standaloneBarDockControl1;
            this.barHouseItems.Text = "Tools";
            // 
            // btnAddHouseItem
            // 
            this.btnAddHouseItem.Caption = "Add Item";
            this.btnAddHouseItem.Glyph = global::CYRETIX.Sequoia.Client.Ics.Properties.Resources.Add;
            this.btnAddHouseItem.Id = 0;
            this.btnAddHouseItem.Name = "btnAddHouseItem";
            this.btnAddHouseItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnCopyHouseItem
            // 
            this.btnCopyHouseItem.Caption = "Copy Item";
            this.btnCopyHouseItem.Glyph = global::CYRETIX.Sequoia.Client.Ics.Properties.Resources.Copy;
            this.btnCopyHouseItem.Id = 0;
            this.btnCopyHouseItem.Name = "btnCopyHouseItem";
            this.btnCopyHouseItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDeleteHouseItem
            // 
            this.btnDeleteHouseItem.Caption = "Delete Item";
            this.btnDeleteHouseItem.Glyph = global::CYRETIX.Sequoia.Client.Ics.Properties.Resources.delete;
            this.btnDeleteHouseItem.Id = 1;
            this.btnDeleteHouseItem.Name = "btnDeleteHouseItem";
            this.btnDeleteHouseItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnToggleHouseItemConsignments
            // 
            this.btnToggleHouseItemConsignments.Alignment = BarItemLinkAlignment.Right;
            this.btnToggleHouseItemConsignments.Caption = "barButtonItem5";
            this.btnToggleHouseItemConsignments.Glyph = global::CYRETIX.Sequoia.Client.Ics.Properties.Resources.items;
            this.btnToggleHouseItemConsignments.Id = 2;
            this.btnToggleHouseItemConsignments.Name = "btnToggleHouseItemConsignments";
            this.btnToggleHouseItemConsignments.ItemClick += OnToggleHouseConsignmentsItemsClick;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(986, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 576);
            this.barDockControl2.Size = new System.Drawing.Size(986, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new System.Drawing.Size(0, 576);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(986, 0);
            this.barDockControl4.Size = new System.Drawing.Size(0, 576);
            // 
            // txtHouseItemNumber
            // 
            this.txtHouseItemNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHouseItemNumber.EditMask = "[0-9]{1,3}";
            this.txtHouseItemNumber.Location = new System.Drawing.Point(820, 346);
            this.txtHouseItemNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouseItemNumber.Name = "txtHouseItemNumber";
            this.txtHouseItemNumber.Properties.Appearance.Options.UseTextOptions = true;
            this.txtHouseItemNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtHouseItemNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtHouseItemNumber.Properties.Mask.EditMask = "[0-9]{1,3}";
            this.txtHouseItemNumber.Properties.Mask.IgnoreMaskBlank = false;
            this.txtHouseItemNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouseItemNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtHouseItemNumber.Properties.MaxLength = 3;
            this.txtHouseItemNumber.SelectAllOnEnter = false;
            this.txtHouseItemNumber.ShowPlaceHolders = false;
            this.txtHouseItemNumber.Size = new System.Drawing.Size(28, 20);
            this.txtHouseItemNumber.TabIndex = 18;
            this.txtHouseItemNumber.TextBehavior.CueBannerText = null;
            this.txtHouseItemNumber.UseMaskAsDisplayFormat = false;
            // 
            // navHouseItemConsignmentNavigator
            // 
            this.navHouseItemConsignmentNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.navHouseItemConsignmentNavigator.Buttons.Append.Enabled = false;
            this.navHouseItemConsignmentNavigator.Buttons.Append.Visible = false;
            this.navHouseItemConsignmentNavigator.Buttons.CancelEdit.Enabled = false;
            this.navHouseItemConsignmentNavigator.Buttons.CancelEdit.Visible = false;
            this.navHouseItemConsignmentNavigator.Buttons.EndEdit.Enabled = false;
            this.navHouseItemConsignmentNavigator.Buttons.EndEdit.Visible = false;
            this.navHouseItemConsignmentNavigator.Buttons.NextPage.Enabled = false;
            this.navHouseItemConsignmentNavigator.Buttons.NextPage.Visible = false;
            this.navHouseItemConsignmentNavigator.Buttons.PrevPage.Enabled = false;
            this.navHouseItemConsignmentNavigator.Buttons.PrevPage.Visible = false;
            this.navHouseItemConsignmentNavigator.Buttons.Remove.Enabled = false;
            this.navHouseItemConsignmentNavigator.Buttons.Remove.Visible = false;
            this.navHouseItemConsignmentNavigator.Location = new System.Drawing.Point(748, 344);
            this.navHouseItemConsignmentNavigator.Name = "navHouseItemConsignmentNavigator";
            this.navHouseItemConsignmentNavigator.Size = new System.Drawing.Size(213, 24);
            this.navHouseItemConsignmentNavigator.TabIndex = 17;
            this.navHouseItemConsignmentNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.Center;
            this.navHouseItemConsignmentNavigator.TextStringFormat = "Item number             of {1}";
            // 
            // pnlHouseItemSummaryGridPanel
            // 
            this.pnlHouseItemSummaryGridPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHouseItemSummaryGridPanel.Location = new System.Drawing.Point(957, 366);
            this.pnlHouseItemSummaryGridPanel.Name = "pnlHouseItemSummaryGridPanel";
            this.pnlHouseItemSummaryGridPanel.Size = new System.Drawing.Size(28, 10);
            this.pnlHouseItemSummaryGridPanel.TabIndex = 19;
            this.pnlHouseItemSummaryGridPanel.Visible = false;
            // 
            // pnlItems
            // 
            this.pnlItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlItems.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.pnlItems.Controls.Add(this.standaloneBarDockControl1);
            this.pnlItems.Location = new System.Drawing.Point(0, 343);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(986, 26);
            this.pnlItems.TabIndex = 16;
            // 
            // tlpReference
            // 
            this.tlpReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpReference.ColumnCount = 2;
            this.tlpReference.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpReference.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReference.Controls.Add(this.lblUcr, 0, 0);
            this.tlpReference.Controls.Add(this.txtUniqueConsignmentReference, 1, 0);
            this.tlpReference.Location = new System.Drawing.Point(518, 33);
            this.tlpReference.Name = "tlpReference";
            this.tlpReference.RowCount = 1;
            this.tlpReference.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpReference.Size = new System.Drawing.Size(460, 27);
            this.tlpReference.TabIndex = 3;
            // 
            // lblUcr
            // 
            this.lblUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUcr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblUcr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblUcr.Location = new System.Drawing.Point(3, 7);
            this.lblUcr.Name = "lblUcr";
            this.lblUcr.Size = new System.Drawing.Size(84, 13);
            this.lblUcr.TabIndex = 0;
            this.lblUcr.Text = "Reference/UCR";
            // 
            // txtUniqueConsignmentReference
            // 
            this.txtUniqueConsignmentReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUniqueConsignmentReference.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtUniqueConsignmentReference.Location = new System.Drawing.Point(93, 3);
            this.txtUniqueConsignmentReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUniqueConsignmentReference.Name = "txtUniqueConsignmentReference";
            this.txtUniqueConsignmentReference.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUniqueConsignmentReference.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtUniqueConsignmentReference.Properties.Mask.IgnoreMaskBlank = false;
            this.txtUniqueConsignmentReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUniqueConsignmentReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtUniqueConsignmentReference.Properties.MaxLength = 35;
            this.txtUniqueConsignmentReference.SelectAllOnEnter = true;
            this.txtUniqueConsignmentReference.ShowPlaceHolders = false;
            this.txtUniqueConsignmentReference.Size = new System.Drawing.Size(364, 20);
            this.txtUniqueConsignmentReference.TabIndex = 1;
            this.txtUniqueConsignmentReference.Tag = "Consignment/HouseConsignment/referenceNumberUCR";
            this.txtUniqueConsignmentReference.TextBehavior.CueBannerText = null;
            this.txtUniqueConsignmentReference.TextBehavior.SelectAllOnEnter = true;
            this.txtUniqueConsignmentReference.UseMaskAsDisplayFormat = false;
            // 
            // tlpTransportInformation
            // 
            this.tlpTransportInformation.ColumnCount = 5;
            this.tlpTransportInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpTransportInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tlpTransportInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tlpTransportInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTransportInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpTransportInformation.Controls.Add(this.txtTransportDocumentReference, 3, 0);
            this.tlpTransportInformation.Controls.Add(this.lblTransportDocumentReference, 2, 0);
            this.tlpTransportInformation.Controls.Add(this.cboTransportDocumentType, 1, 0);
            this.tlpTransportInformation.Controls.Add(this.lblGrossWeight, 0, 1);
            this.tlpTransportInformation.Controls.Add(this.lblTransportDocumentType, 0, 0);
            this.tlpTransportInformation.Controls.Add(this.txtGrossMass, 1, 1);
            this.tlpTransportInformation.Controls.Add(this.lblTransportChargesMethodOfPayment, 3, 1);
            this.tlpTransportInformation.Controls.Add(this.cboTransportChargesMethodOfPayment, 4, 1);
            this.tlpTransportInformation.Location = new System.Drawing.Point(8, 82);
            this.tlpTransportInformation.Name = "tlpTransportInformation";
            this.tlpTransportInformation.RowCount = 2;
            this.tlpTransportInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpTransportInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpTransportInformation.Size = new System.Drawing.Size(491, 54);
            this.tlpTransportInformation.TabIndex = 4;
            // 
            // txtTransportDocumentReference
            // 
            this.txtTransportDocumentReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTransportInformation.SetColumnSpan(this.txtTransportDocumentReference, 2);
            this.txtTransportDocumentReference.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,70}";
            this.txtTransportDocumentReference.Location = new System.Drawing.Point(263, 3);
            this.txtTransportDocumentReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportDocumentReference.Name = "txtTransportDocumentReference";
            this.txtTransportDocumentReference.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,70}";
            this.txtTransportDocumentReference.Properties.Mask.IgnoreMaskBlank = false;
            this.txtTransportDocumentReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportDocumentReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtTransportDocumentReference.SelectAllOnEnter = true;
            this.txtTransportDocumentReference.ShowPlaceHolders = false;
            this.txtTransportDocumentReference.Size = new System.Drawing.Size(225, 20);
            this.txtTransportDocumentReference.TabIndex = 3;
            this.txtTransportDocumentReference.Tag = "7/9";
            this.txtTransportDocumentReference.TextBehavior.CueBannerText = null;
            this.txtTransportDocumentReference.TextBehavior.SelectAllOnEnter = true;
            this.txtTransportDocumentReference.UseMaskAsDisplayFormat = false;
            // 
            // lblTransportDocumentReference
            // 
            this.lblTransportDocumentReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransportDocumentReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransportDocumentReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTransportDocumentReference.Location = new System.Drawing.Point(205, 7);
            this.lblTransportDocumentReference.Name = "lblTransportDocumentReference";
            this.lblTransportDocumentReference.Size = new System.Drawing.Size(52, 13);
            this.lblTransportDocumentReference.TabIndex = 2;
            this.lblTransportDocumentReference.Text = "Reference";
            // 
            // cboTransportDocumentType
            // 
            this.cboTransportDocumentType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTransportDocumentType.EditValue = "";
            this.cboTransportDocumentType.Location = new System.Drawing.Point(133, 3);
            this.cboTransportDocumentType.Name = "cboTransportDocumentType";
            this.cboTransportDocumentType.Properties.ActionButtonIndex = 1;
            this.cboTransportDocumentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Seek),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cboTransportDocumentType.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cboTransportDocumentType.Size = new System.Drawing.Size(66, 20);
            this.cboTransportDocumentType.TabIndex = 1;
            this.cboTransportDocumentType.Tag = "Consignment/HouseConsignment/TransportCharges/methodOfPayment";
            this.cboTransportDocumentType.SelectedValueChanged += OnComboBoxValueChanged;
            this.cboTransportDocumentType.ButtonClick += OnComboBoxClearButtonClicked;
            this.cboTransportDocumentType.KeyDown += OnKeyDown;
            this.cboTransportDocumentType.KeyUp += OnKeyUp;
            this.cboTransportDocumentType.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrossWeight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGrossWeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblGrossWeight.Location = new System.Drawing.Point(3, 34);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.lblGrossWeight.Size = new System.Drawing.Size(124, 13);
            this.lblGrossWeight.TabIndex = 4;
            this.lblGrossWeight.Text = "Gross Mass";
            // 
            // lblTransportDocumentType
            // 
            this.lblTransportDocumentType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransportDocumentType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransportDocumentType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTransportDocumentType.Location = new System.Drawing.Point(3, 7);
            this.lblTransportDocumentType.Name = "lblTransportDocumentType";
            this.lblTransportDocumentType.Size = new System.Drawing.Size(124, 13);
            this.lblTransportDocumentType.TabIndex = 0;
            this.lblTransportDocumentType.Text = "Transport document type";
            // 
            // txtGrossMass
            // 
            this.txtGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTransportInformation.SetColumnSpan(this.txtGrossMass, 2);
            this.txtGrossMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|" +
                "[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|" +
                "[0-9]{0,10}\\.[0-9]{6}";
            this.txtGrossMass.Location = new System.Drawing.Point(133, 30);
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
            this.txtGrossMass.Size = new System.Drawing.Size(124, 20);
            this.txtGrossMass.TabIndex = 5;
            this.txtGrossMass.Tag = "7/9";
            this.txtGrossMass.TextBehavior.CueBannerText = null;
            this.txtGrossMass.TextBehavior.SelectAllOnEnter = true;
            this.txtGrossMass.UseMaskAsDisplayFormat = false;
            // 
            // lblTransportChargesMethodOfPayment
            // 
            this.lblTransportChargesMethodOfPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransportChargesMethodOfPayment.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransportChargesMethodOfPayment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTransportChargesMethodOfPayment.Location = new System.Drawing.Point(263, 34);
            this.lblTransportChargesMethodOfPayment.Name = "lblTransportChargesMethodOfPayment";
            this.lblTransportChargesMethodOfPayment.Size = new System.Drawing.Size(145, 13);
            this.lblTransportChargesMethodOfPayment.TabIndex = 6;
            this.lblTransportChargesMethodOfPayment.Text = "Trpt Chgs Method of Payment";
            // 
            // cboTransportChargesMethodOfPayment
            // 
            this.cboTransportChargesMethodOfPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTransportChargesMethodOfPayment.EditValue = "";
            this.cboTransportChargesMethodOfPayment.Location = new System.Drawing.Point(414, 30);
            this.cboTransportChargesMethodOfPayment.Name = "cboTransportChargesMethodOfPayment";
            this.cboTransportChargesMethodOfPayment.Properties.ActionButtonIndex = 1;
            this.cboTransportChargesMethodOfPayment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Seek),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cboTransportChargesMethodOfPayment.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cboTransportChargesMethodOfPayment.Size = new System.Drawing.Size(74, 20);
            this.cboTransportChargesMethodOfPayment.TabIndex = 7;
            this.cboTransportChargesMethodOfPayment.Tag = "Consignment/HouseConsignment/TransportCharges/methodOfPayment";
            this.cboTransportChargesMethodOfPayment.SelectedValueChanged += new System.EventHandler(this.OnComboBoxValueChanged);
            this.cboTransportChargesMethodOfPayment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxClearButtonClicked);
            this.cboTransportChargesMethodOfPayment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboTransportChargesMethodOfPayment.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboTransportChargesMethodOfPayment.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // grpPlaceOfAcceptance
            // 
            this.grpPlaceOfAcceptance.Controls.Add(this.tableLayoutPanel2);
            this.grpPlaceOfAcceptance.Location = new System.Drawing.Point(11, 140);
            this.grpPlaceOfAcceptance.Name = "grpPlaceOfAcceptance";
            this.grpPlaceOfAcceptance.Size = new System.Drawing.Size(390, 72);
            this.grpPlaceOfAcceptance.TabIndex = 8;
            this.grpPlaceOfAcceptance.TabStop = false;
            this.grpPlaceOfAcceptance.Text = "Place of acceptance";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel2.Controls.Add(this.lblPlaceOfAcceptanceUnLocode, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblPlaceOfAcceptanceLocation, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblPlaceOfAcceptanceCountry, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtPlaceOfAcceptanceLocation, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.bePlaceOfAcceptanceCountry, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.bePlaceOfAcceptanceUnLocode, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(384, 53);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lblPlaceOfAcceptanceUnLocode
            // 
            this.lblPlaceOfAcceptanceUnLocode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfAcceptanceUnLocode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfAcceptanceUnLocode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfAcceptanceUnLocode.Location = new System.Drawing.Point(3, 34);
            this.lblPlaceOfAcceptanceUnLocode.Name = "lblPlaceOfAcceptanceUnLocode";
            this.lblPlaceOfAcceptanceUnLocode.Size = new System.Drawing.Size(118, 13);
            this.lblPlaceOfAcceptanceUnLocode.TabIndex = 2;
            this.lblPlaceOfAcceptanceUnLocode.Text = "UNLocode";
            // 
            // lblPlaceOfAcceptanceLocation
            // 
            this.lblPlaceOfAcceptanceLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfAcceptanceLocation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfAcceptanceLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfAcceptanceLocation.Location = new System.Drawing.Point(3, 7);
            this.lblPlaceOfAcceptanceLocation.Name = "lblPlaceOfAcceptanceLocation";
            this.lblPlaceOfAcceptanceLocation.Size = new System.Drawing.Size(118, 13);
            this.lblPlaceOfAcceptanceLocation.TabIndex = 0;
            this.lblPlaceOfAcceptanceLocation.Text = "Location";
            // 
            // lblPlaceOfAcceptanceCountry
            // 
            this.lblPlaceOfAcceptanceCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfAcceptanceCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfAcceptanceCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfAcceptanceCountry.Location = new System.Drawing.Point(200, 34);
            this.lblPlaceOfAcceptanceCountry.Name = "lblPlaceOfAcceptanceCountry";
            this.lblPlaceOfAcceptanceCountry.Size = new System.Drawing.Size(108, 13);
            this.lblPlaceOfAcceptanceCountry.TabIndex = 4;
            this.lblPlaceOfAcceptanceCountry.Text = "Country";
            // 
            // txtPlaceOfAcceptanceLocation
            // 
            this.txtPlaceOfAcceptanceLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.txtPlaceOfAcceptanceLocation, 3);
            this.txtPlaceOfAcceptanceLocation.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtPlaceOfAcceptanceLocation.Location = new System.Drawing.Point(127, 3);
            this.txtPlaceOfAcceptanceLocation.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPlaceOfAcceptanceLocation.Name = "txtPlaceOfAcceptanceLocation";
            this.txtPlaceOfAcceptanceLocation.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtPlaceOfAcceptanceLocation.Properties.Mask.IgnoreMaskBlank = false;
            this.txtPlaceOfAcceptanceLocation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPlaceOfAcceptanceLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtPlaceOfAcceptanceLocation.SelectAllOnEnter = true;
            this.txtPlaceOfAcceptanceLocation.ShowPlaceHolders = false;
            this.txtPlaceOfAcceptanceLocation.Size = new System.Drawing.Size(254, 20);
            this.txtPlaceOfAcceptanceLocation.TabIndex = 1;
            this.txtPlaceOfAcceptanceLocation.Tag = "7/9";
            this.txtPlaceOfAcceptanceLocation.TextBehavior.CueBannerText = null;
            this.txtPlaceOfAcceptanceLocation.TextBehavior.SelectAllOnEnter = true;
            this.txtPlaceOfAcceptanceLocation.UseMaskAsDisplayFormat = false;
            // 
            // bePlaceOfAcceptanceCountry
            // 
            this.bePlaceOfAcceptanceCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePlaceOfAcceptanceCountry.Location = new System.Drawing.Point(314, 30);
            this.bePlaceOfAcceptanceCountry.Name = "bePlaceOfAcceptanceCountry";
            this.bePlaceOfAcceptanceCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePlaceOfAcceptanceCountry.Properties.Mask.EditMask = "[A-Z]{2}";
            this.bePlaceOfAcceptanceCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePlaceOfAcceptanceCountry.Properties.Mask.ShowPlaceHolders = false;
            this.bePlaceOfAcceptanceCountry.Size = new System.Drawing.Size(67, 20);
            this.bePlaceOfAcceptanceCountry.TabIndex = 5;
            this.bePlaceOfAcceptanceCountry.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/cusCode";
            // 
            // bePlaceOfAcceptanceUnLocode
            // 
            this.bePlaceOfAcceptanceUnLocode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePlaceOfAcceptanceUnLocode.Location = new System.Drawing.Point(127, 30);
            this.bePlaceOfAcceptanceUnLocode.Name = "bePlaceOfAcceptanceUnLocode";
            this.bePlaceOfAcceptanceUnLocode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePlaceOfAcceptanceUnLocode.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{1,17}";
            this.bePlaceOfAcceptanceUnLocode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePlaceOfAcceptanceUnLocode.Properties.Mask.ShowPlaceHolders = false;
            this.bePlaceOfAcceptanceUnLocode.Size = new System.Drawing.Size(67, 20);
            this.bePlaceOfAcceptanceUnLocode.TabIndex = 3;
            this.bePlaceOfAcceptanceUnLocode.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/cusCode";
            // 
            // grpPlaceOfDelivery
            // 
            this.grpPlaceOfDelivery.Controls.Add(this.tableLayoutPanel3);
            this.grpPlaceOfDelivery.Location = new System.Drawing.Point(11, 216);
            this.grpPlaceOfDelivery.Name = "grpPlaceOfDelivery";
            this.grpPlaceOfDelivery.Size = new System.Drawing.Size(390, 72);
            this.grpPlaceOfDelivery.TabIndex = 9;
            this.grpPlaceOfDelivery.TabStop = false;
            this.grpPlaceOfDelivery.Text = "Place of delivery";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel3.Controls.Add(this.lblPlaceOfDeliveryUnLocode, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.bePlaceOfDeliveryLocation, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblPlaceOfDeliveryCountry, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.txtPlaceOfDeliveryLocation, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.bePlaceOfDeliveryCountry, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.bePlaceOfDeliveryUnLocode, 1, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(384, 53);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // lblPlaceOfDeliveryUnLocode
            // 
            this.lblPlaceOfDeliveryUnLocode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfDeliveryUnLocode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfDeliveryUnLocode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfDeliveryUnLocode.Location = new System.Drawing.Point(3, 34);
            this.lblPlaceOfDeliveryUnLocode.Name = "lblPlaceOfDeliveryUnLocode";
            this.lblPlaceOfDeliveryUnLocode.Size = new System.Drawing.Size(118, 13);
            this.lblPlaceOfDeliveryUnLocode.TabIndex = 2;
            this.lblPlaceOfDeliveryUnLocode.Text = "UNLocode";
            // 
            // bePlaceOfDeliveryLocation
            // 
            this.bePlaceOfDeliveryLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePlaceOfDeliveryLocation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bePlaceOfDeliveryLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.bePlaceOfDeliveryLocation.Location = new System.Drawing.Point(3, 7);
            this.bePlaceOfDeliveryLocation.Name = "bePlaceOfDeliveryLocation";
            this.bePlaceOfDeliveryLocation.Size = new System.Drawing.Size(118, 13);
            this.bePlaceOfDeliveryLocation.TabIndex = 0;
            this.bePlaceOfDeliveryLocation.Text = "Location";
            // 
            // lblPlaceOfDeliveryCountry
            // 
            this.lblPlaceOfDeliveryCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceOfDeliveryCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlaceOfDeliveryCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPlaceOfDeliveryCountry.Location = new System.Drawing.Point(200, 34);
            this.lblPlaceOfDeliveryCountry.Name = "lblPlaceOfDeliveryCountry";
            this.lblPlaceOfDeliveryCountry.Size = new System.Drawing.Size(109, 13);
            this.lblPlaceOfDeliveryCountry.TabIndex = 4;
            this.lblPlaceOfDeliveryCountry.Text = "Country";
            // 
            // txtPlaceOfDeliveryLocation
            // 
            this.txtPlaceOfDeliveryLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.txtPlaceOfDeliveryLocation, 3);
            this.txtPlaceOfDeliveryLocation.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtPlaceOfDeliveryLocation.Location = new System.Drawing.Point(127, 3);
            this.txtPlaceOfDeliveryLocation.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPlaceOfDeliveryLocation.Name = "txtPlaceOfDeliveryLocation";
            this.txtPlaceOfDeliveryLocation.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{0,35}";
            this.txtPlaceOfDeliveryLocation.Properties.Mask.IgnoreMaskBlank = false;
            this.txtPlaceOfDeliveryLocation.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPlaceOfDeliveryLocation.Properties.Mask.ShowPlaceHolders = false;
            this.txtPlaceOfDeliveryLocation.SelectAllOnEnter = true;
            this.txtPlaceOfDeliveryLocation.ShowPlaceHolders = false;
            this.txtPlaceOfDeliveryLocation.Size = new System.Drawing.Size(254, 20);
            this.txtPlaceOfDeliveryLocation.TabIndex = 1;
            this.txtPlaceOfDeliveryLocation.Tag = "7/9";
            this.txtPlaceOfDeliveryLocation.TextBehavior.CueBannerText = null;
            this.txtPlaceOfDeliveryLocation.TextBehavior.SelectAllOnEnter = true;
            this.txtPlaceOfDeliveryLocation.UseMaskAsDisplayFormat = false;
            // 
            // bePlaceOfDeliveryCountry
            // 
            this.bePlaceOfDeliveryCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePlaceOfDeliveryCountry.Location = new System.Drawing.Point(315, 30);
            this.bePlaceOfDeliveryCountry.Name = "bePlaceOfDeliveryCountry";
            this.bePlaceOfDeliveryCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePlaceOfDeliveryCountry.Properties.Mask.EditMask = "[A-Z]{2}";
            this.bePlaceOfDeliveryCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePlaceOfDeliveryCountry.Properties.Mask.ShowPlaceHolders = false;
            this.bePlaceOfDeliveryCountry.Size = new System.Drawing.Size(66, 20);
            this.bePlaceOfDeliveryCountry.TabIndex = 5;
            this.bePlaceOfDeliveryCountry.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/cusCode";
            // 
            // bePlaceOfDeliveryUnLocode
            // 
            this.bePlaceOfDeliveryUnLocode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bePlaceOfDeliveryUnLocode.Location = new System.Drawing.Point(127, 30);
            this.bePlaceOfDeliveryUnLocode.Name = "bePlaceOfDeliveryUnLocode";
            this.bePlaceOfDeliveryUnLocode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePlaceOfDeliveryUnLocode.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)/\'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{1,17}";
            this.bePlaceOfDeliveryUnLocode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePlaceOfDeliveryUnLocode.Properties.Mask.ShowPlaceHolders = false;
            this.bePlaceOfDeliveryUnLocode.Size = new System.Drawing.Size(67, 20);
            this.bePlaceOfDeliveryUnLocode.TabIndex = 3;
            this.bePlaceOfDeliveryUnLocode.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/cusCode";
            // 
            // tlpPartyHeader
            // 
            this.tlpPartyHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPartyHeader.ColumnCount = 2;
            this.tlpPartyHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            this.tlpPartyHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPartyHeader.Controls.Add(this.lblPartyId, 0, 0);
            this.tlpPartyHeader.Controls.Add(this.lblPartyName, 1, 0);
            this.tlpPartyHeader.Location = new System.Drawing.Point(601, 64);
            this.tlpPartyHeader.Name = "tlpPartyHeader";
            this.tlpPartyHeader.RowCount = 1;
            this.tlpPartyHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpPartyHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpPartyHeader.Size = new System.Drawing.Size(339, 18);
            this.tlpPartyHeader.TabIndex = 5;
            // 
            // lblPartyId
            // 
            this.lblPartyId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyId.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lblPartyId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPartyId.Location = new System.Drawing.Point(3, 4);
            this.lblPartyId.Name = "lblPartyId";
            this.lblPartyId.Size = new System.Drawing.Size(135, 11);
            this.lblPartyId.TabIndex = 0;
            this.lblPartyId.Text = "ID";
            // 
            // lblPartyName
            // 
            this.lblPartyName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPartyName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.lblPartyName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPartyName.Location = new System.Drawing.Point(144, 4);
            this.lblPartyName.Name = "lblPartyName";
            this.lblPartyName.Size = new System.Drawing.Size(192, 11);
            this.lblPartyName.TabIndex = 1;
            this.lblPartyName.Text = "Name";
            // 
            // edcBuyer
            // 
            this.edcBuyer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edcBuyer.BackColor = System.Drawing.Color.Transparent;
            this.edcBuyer.CollapsedHeight = 27;
            this.edcBuyer.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Down;
            this.edcBuyer.ExpandedHeight = 113;
            this.edcBuyer.Location = new System.Drawing.Point(513, 82);
            this.edcBuyer.Name = "edcBuyer";
            this.edcBuyer.Size = new System.Drawing.Size(473, 27);
            this.edcBuyer.TabIndex = 6;
            this.edcBuyer.Tag = "3/1";
            // 
            // eucSeller
            // 
            this.eucSeller.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.eucSeller.BackColor = System.Drawing.Color.Transparent;
            this.eucSeller.CollapsedHeight = 27;
            this.eucSeller.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Down;
            this.eucSeller.ExpandedHeight = 113;
            this.eucSeller.Location = new System.Drawing.Point(513, 109);
            this.eucSeller.Name = "eucSeller";
            this.eucSeller.Size = new System.Drawing.Size(473, 27);
            this.eucSeller.TabIndex = 7;
            this.eucSeller.Tag = "3/1";
            // 
            // pnlHouseRoutingCountriesPlaceHolder
            // 
            this.pnlHouseRoutingCountriesPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHouseRoutingCountriesPlaceHolder.Location = new System.Drawing.Point(557, 255);
            this.pnlHouseRoutingCountriesPlaceHolder.Name = "pnlHouseRoutingCountriesPlaceHolder";
            this.pnlHouseRoutingCountriesPlaceHolder.Size = new System.Drawing.Size(418, 27);
            this.pnlHouseRoutingCountriesPlaceHolder.TabIndex = 13;
            this.pnlHouseRoutingCountriesPlaceHolder.Tag = "";
            this.pnlHouseRoutingCountriesPlaceHolder.Visible = false;
            // 
            // pnlHouseTransportEquipmentPlaceHolder
            // 
            this.pnlHouseTransportEquipmentPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHouseTransportEquipmentPlaceHolder.Location = new System.Drawing.Point(557, 311);
            this.pnlHouseTransportEquipmentPlaceHolder.Name = "pnlHouseTransportEquipmentPlaceHolder";
            this.pnlHouseTransportEquipmentPlaceHolder.Size = new System.Drawing.Size(418, 27);
            this.pnlHouseTransportEquipmentPlaceHolder.TabIndex = 15;
            this.pnlHouseTransportEquipmentPlaceHolder.Tag = "";
            this.pnlHouseTransportEquipmentPlaceHolder.Visible = false;
            // 
            // pnlHouseAdditionalSupplyChainActorsPlaceHolder
            // 
            this.pnlHouseAdditionalSupplyChainActorsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHouseAdditionalSupplyChainActorsPlaceHolder.Location = new System.Drawing.Point(557, 227);
            this.pnlHouseAdditionalSupplyChainActorsPlaceHolder.Name = "pnlHouseAdditionalSupplyChainActorsPlaceHolder";
            this.pnlHouseAdditionalSupplyChainActorsPlaceHolder.Size = new System.Drawing.Size(418, 27);
            this.pnlHouseAdditionalSupplyChainActorsPlaceHolder.TabIndex = 12;
            this.pnlHouseAdditionalSupplyChainActorsPlaceHolder.Tag = "";
            this.pnlHouseAdditionalSupplyChainActorsPlaceHolder.Visible = false;
            // 
            // pnlHousePassiveBorderTransportMeansPlaceHolder
            // 
            this.pnlHousePassiveBorderTransportMeansPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHousePassiveBorderTransportMeansPlaceHolder.Location = new System.Drawing.Point(557, 283);
            this.pnlHousePassiveBorderTransportMeansPlaceHolder.Name = "pnlHousePassiveBorderTransportMeansPlaceHolder";
            this.pnlHousePassiveBorderTransportMeansPlaceHolder.Size = new System.Drawing.Size(418, 27);
            this.pnlHousePassiveBorderTransportMeansPlaceHolder.TabIndex = 14;
            this.pnlHousePassiveBorderTransportMeansPlaceHolder.Tag = "";
            this.pnlHousePassiveBorderTransportMeansPlaceHolder.Visible = false;
            // 
            // pnlHouseAdditionalInformationPlaceHolder
            // 
            this.pnlHouseAdditionalInformationPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHouseAdditionalInformationPlaceHolder.Location = new System.Drawing.Point(557, 199);
            this.pnlHouseAdditionalInformationPlaceHolder.Name = "pnlHouseAdditionalInformationPlaceHolder";
            this.pnlHouseAdditionalInformationPlaceHolder.Size = new System.Drawing.Size(418, 27);
            this.pnlHouseAdditionalInformationPlaceHolder.TabIndex = 11;
            this.pnlHouseAdditionalInformationPlaceHolder.Tag = "";
            this.pnlHouseAdditionalInformationPlaceHolder.Visible = false;
            // 
            // pnlHouseSupportingDocumentsPlaceHolder
            // 
            this.pnlHouseSupportingDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHouseSupportingDocumentsPlaceHolder.Location = new System.Drawing.Point(557, 171);
            this.pnlHouseSupportingDocumentsPlaceHolder.Name = "pnlHouseSupportingDocumentsPlaceHolder";
            this.pnlHouseSupportingDocumentsPlaceHolder.Size = new System.Drawing.Size(418, 27);
            this.pnlHouseSupportingDocumentsPlaceHolder.TabIndex = 10;
            this.pnlHouseSupportingDocumentsPlaceHolder.Tag = "";
            this.pnlHouseSupportingDocumentsPlaceHolder.Visible = false;
            // 
            // tlpItemCommodity
            // 
            this.tlpItemCommodity.ColumnCount = 3;
            this.tlpItemCommodity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpItemCommodity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.tlpItemCommodity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpItemCommodity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemCommodity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemCommodity.Controls.Add(this.lblItemGrossMass, 0, 1);
            this.tlpItemCommodity.Controls.Add(this.lblCommodityCode, 0, 0);
            this.tlpItemCommodity.Controls.Add(this.txtItemGrossMass, 1, 1);
            this.tlpItemCommodity.Controls.Add(this.beItemCommodityCode, 1, 0);
            this.tlpItemCommodity.Location = new System.Drawing.Point(8, 375);
            this.tlpItemCommodity.Name = "tlpItemCommodity";
            this.tlpItemCommodity.RowCount = 2;
            this.tlpItemCommodity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpItemCommodity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpItemCommodity.Size = new System.Drawing.Size(273, 54);
            this.tlpItemCommodity.TabIndex = 20;
            // 
            // lblItemGrossMass
            // 
            this.lblItemGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemGrossMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemGrossMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblItemGrossMass.Location = new System.Drawing.Point(3, 34);
            this.lblItemGrossMass.Name = "lblItemGrossMass";
            this.lblItemGrossMass.Size = new System.Drawing.Size(124, 13);
            this.lblItemGrossMass.TabIndex = 2;
            this.lblItemGrossMass.Text = "Gross Mass";
            // 
            // lblCommodityCode
            // 
            this.lblCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCommodityCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCommodityCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCommodityCode.Location = new System.Drawing.Point(3, 7);
            this.lblCommodityCode.Name = "lblCommodityCode";
            this.lblCommodityCode.Size = new System.Drawing.Size(124, 13);
            this.lblCommodityCode.TabIndex = 0;
            this.lblCommodityCode.Text = "Commodity Code";
            // 
            // txtItemGrossMass
            // 
            this.txtItemGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemCommodity.SetColumnSpan(this.txtItemGrossMass, 2);
            this.txtItemGrossMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|" +
    "[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|" +
    "[0-9]{0,10}\\.[0-9]{6}";
            this.txtItemGrossMass.Location = new System.Drawing.Point(133, 30);
            this.txtItemGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemGrossMass.Name = "txtItemGrossMass";
            this.txtItemGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtItemGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtItemGrossMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9" +
    "]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtItemGrossMass.Properties.Mask.IgnoreMaskBlank = false;
            this.txtItemGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemGrossMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemGrossMass.SelectAllOnEnter = true;
            this.txtItemGrossMass.ShowPlaceHolders = false;
            this.txtItemGrossMass.Size = new System.Drawing.Size(137, 20);
            this.txtItemGrossMass.TabIndex = 3;
            this.txtItemGrossMass.Tag = "7/9";
            this.txtItemGrossMass.TextBehavior.CueBannerText = null;
            this.txtItemGrossMass.TextBehavior.SelectAllOnEnter = true;
            this.txtItemGrossMass.UseMaskAsDisplayFormat = false;
            // 
            // beItemCommodityCode
            // 
            this.beItemCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beItemCommodityCode.Location = new System.Drawing.Point(133, 3);
            this.beItemCommodityCode.Name = "beItemCommodityCode";
            this.beItemCommodityCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beItemCommodityCode.Properties.Mask.EditMask = "[A-Z0-9]{6}|[A-Z0-9]{8}|.{0}";
            this.beItemCommodityCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beItemCommodityCode.Properties.Mask.ShowPlaceHolders = false;
            this.beItemCommodityCode.Size = new System.Drawing.Size(106, 20);
            this.beItemCommodityCode.TabIndex = 1;
            this.beItemCommodityCode.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/cusCode";
            // 
            // meGoodsDescription
            // 
            this.meGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemGoods.SetColumnSpan(this.meGoodsDescription, 2);
            this.meGoodsDescription.Location = new System.Drawing.Point(96, 3);
            this.meGoodsDescription.Name = "meGoodsDescription";
            this.meGoodsDescription.Properties.MaxLength = 512;
            this.meGoodsDescription.Size = new System.Drawing.Size(362, 104);
            this.meGoodsDescription.TabIndex = 1;
            this.meGoodsDescription.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/descriptionOfGoods";
            this.meGoodsDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnGoodsDescriptionKeyPress);
            // 
            // tlpItemGoods
            // 
            this.tlpItemGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpItemGoods.ColumnCount = 3;
            this.tlpItemGoods.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tlpItemGoods.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpItemGoods.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpItemGoods.Controls.Add(this.lblItemCusCode, 0, 1);
            this.tlpItemGoods.Controls.Add(this.lblGoodsDescription, 0, 0);
            this.tlpItemGoods.Controls.Add(this.meGoodsDescription, 1, 0);
            this.tlpItemGoods.Controls.Add(this.txtItemCusCode, 1, 1);
            this.tlpItemGoods.Location = new System.Drawing.Point(517, 375);
            this.tlpItemGoods.Name = "tlpItemGoods";
            this.tlpItemGoods.RowCount = 2;
            this.tlpItemGoods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpItemGoods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpItemGoods.Size = new System.Drawing.Size(461, 137);
            this.tlpItemGoods.TabIndex = 21;
            // 
            // lblItemCusCode
            // 
            this.lblItemCusCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemCusCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemCusCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblItemCusCode.Location = new System.Drawing.Point(3, 117);
            this.lblItemCusCode.Name = "lblItemCusCode";
            this.lblItemCusCode.Size = new System.Drawing.Size(87, 13);
            this.lblItemCusCode.TabIndex = 2;
            this.lblItemCusCode.Text = "CUS code";
            // 
            // lblGoodsDescription
            // 
            this.lblGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGoodsDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGoodsDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblGoodsDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblGoodsDescription.Location = new System.Drawing.Point(3, 3);
            this.lblGoodsDescription.Name = "lblGoodsDescription";
            this.lblGoodsDescription.Size = new System.Drawing.Size(87, 13);
            this.lblGoodsDescription.TabIndex = 0;
            this.lblGoodsDescription.Text = "Goods description";
            // 
            // txtItemCusCode
            // 
            this.txtItemCusCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtItemCusCode.EditMask = "[A-Z0-9]{9}";
            this.txtItemCusCode.Location = new System.Drawing.Point(96, 113);
            this.txtItemCusCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemCusCode.Name = "txtItemCusCode";
            this.txtItemCusCode.Properties.Mask.EditMask = "[A-Z0-9]{9}";
            this.txtItemCusCode.Properties.Mask.IgnoreMaskBlank = false;
            this.txtItemCusCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemCusCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemCusCode.SelectAllOnEnter = true;
            this.txtItemCusCode.ShowPlaceHolders = false;
            this.txtItemCusCode.Size = new System.Drawing.Size(134, 20);
            this.txtItemCusCode.TabIndex = 3;
            this.txtItemCusCode.Tag = "7/9";
            this.txtItemCusCode.TextBehavior.CueBannerText = null;
            this.txtItemCusCode.TextBehavior.SelectAllOnEnter = true;
            this.txtItemCusCode.UseMaskAsDisplayFormat = false;
            // 
            // pnlItemPassiveBorderTransportMeansPlaceHolder
            // 
            this.pnlItemPassiveBorderTransportMeansPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlItemPassiveBorderTransportMeansPlaceHolder.Location = new System.Drawing.Point(557, 542);
            this.pnlItemPassiveBorderTransportMeansPlaceHolder.Name = "pnlItemPassiveBorderTransportMeansPlaceHolder";
            this.pnlItemPassiveBorderTransportMeansPlaceHolder.Size = new System.Drawing.Size(418, 27);
            this.pnlItemPassiveBorderTransportMeansPlaceHolder.TabIndex = 28;
            this.pnlItemPassiveBorderTransportMeansPlaceHolder.Tag = "";
            this.pnlItemPassiveBorderTransportMeansPlaceHolder.Visible = false;
            // 
            // pnlItemDangerousGoodsPlaceHolder
            // 
            this.pnlItemDangerousGoodsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlItemDangerousGoodsPlaceHolder.Location = new System.Drawing.Point(557, 514);
            this.pnlItemDangerousGoodsPlaceHolder.Name = "pnlItemDangerousGoodsPlaceHolder";
            this.pnlItemDangerousGoodsPlaceHolder.Size = new System.Drawing.Size(418, 27);
            this.pnlItemDangerousGoodsPlaceHolder.TabIndex = 27;
            this.pnlItemDangerousGoodsPlaceHolder.Tag = "";
            this.pnlItemDangerousGoodsPlaceHolder.Visible = false;
            // 
            // pnlItemAdditionalInformationPlaceHolder
            // 
            this.pnlItemAdditionalInformationPlaceHolder.Location = new System.Drawing.Point(8, 515);
            this.pnlItemAdditionalInformationPlaceHolder.Name = "pnlItemAdditionalInformationPlaceHolder";
            this.pnlItemAdditionalInformationPlaceHolder.Size = new System.Drawing.Size(387, 27);
            this.pnlItemAdditionalInformationPlaceHolder.TabIndex = 25;
            this.pnlItemAdditionalInformationPlaceHolder.Tag = "";
            this.pnlItemAdditionalInformationPlaceHolder.Visible = false;
            // 
            // pnlItemTransportEquipmentPlaceHolder
            // 
            this.pnlItemTransportEquipmentPlaceHolder.Location = new System.Drawing.Point(8, 487);
            this.pnlItemTransportEquipmentPlaceHolder.Name = "pnlItemTransportEquipmentPlaceHolder";
            this.pnlItemTransportEquipmentPlaceHolder.Size = new System.Drawing.Size(387, 27);
            this.pnlItemTransportEquipmentPlaceHolder.TabIndex = 24;
            this.pnlItemTransportEquipmentPlaceHolder.Tag = "";
            this.pnlItemTransportEquipmentPlaceHolder.Visible = false;
            // 
            // pnlItemAdditionalSupplyChainActorsPlaceHolder
            // 
            this.pnlItemAdditionalSupplyChainActorsPlaceHolder.Location = new System.Drawing.Point(8, 543);
            this.pnlItemAdditionalSupplyChainActorsPlaceHolder.Name = "pnlItemAdditionalSupplyChainActorsPlaceHolder";
            this.pnlItemAdditionalSupplyChainActorsPlaceHolder.Size = new System.Drawing.Size(387, 27);
            this.pnlItemAdditionalSupplyChainActorsPlaceHolder.TabIndex = 26;
            this.pnlItemAdditionalSupplyChainActorsPlaceHolder.Tag = "";
            this.pnlItemAdditionalSupplyChainActorsPlaceHolder.Visible = false;
            // 
            // pnlItemSupportingDocumentsPlaceHolder
            // 
            this.pnlItemSupportingDocumentsPlaceHolder.Location = new System.Drawing.Point(8, 459);
            this.pnlItemSupportingDocumentsPlaceHolder.Name = "pnlItemSupportingDocumentsPlaceHolder";
            this.pnlItemSupportingDocumentsPlaceHolder.Size = new System.Drawing.Size(387, 27);
            this.pnlItemSupportingDocumentsPlaceHolder.TabIndex = 23;
            this.pnlItemSupportingDocumentsPlaceHolder.Tag = "";
            this.pnlItemSupportingDocumentsPlaceHolder.Visible = false;
            // 
            // pnlItemPackagesPlaceHolder
            // 
            this.pnlItemPackagesPlaceHolder.Location = new System.Drawing.Point(8, 431);
            this.pnlItemPackagesPlaceHolder.Name = "pnlItemPackagesPlaceHolder";
            this.pnlItemPackagesPlaceHolder.Size = new System.Drawing.Size(387, 27);
            this.pnlItemPackagesPlaceHolder.TabIndex = 22;
            this.pnlItemPackagesPlaceHolder.Tag = "";
            this.pnlItemPackagesPlaceHolder.Visible = false;
            // 
            // IcsDeclarationItemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlItemAdditionalInformationPlaceHolder);
            this.Controls.Add(this.pnlItemTransportEquipmentPlaceHolder);
            this.Controls.Add(this.pnlItemAdditionalSupplyChainActorsPlaceHolder);
            this.Controls.Add(this.pnlItemSupportingDocumentsPlaceHolder);
            this.Controls.Add(this.pnlItemPackagesPlaceHolder);
            this.Controls.Add(this.pnlItemPassiveBorderTransportMeansPlaceHolder);
            this.Controls.Add(this.pnlItemDangerousGoodsPlaceHolder);
            this.Controls.Add(this.tlpItemGoods);
            this.Controls.Add(this.tlpItemCommodity);
            this.Controls.Add(this.pnlHouseRoutingCountriesPlaceHolder);
            this.Controls.Add(this.pnlHouseTransportEquipmentPlaceHolder);
            this.Controls.Add(this.pnlHouseAdditionalSupplyChainActorsPlaceHolder);
            this.Controls.Add(this.pnlHousePassiveBorderTransportMeansPlaceHolder);
            this.Controls.Add(this.pnlHouseAdditionalInformationPlaceHolder);
            this.Controls.Add(this.pnlHouseSupportingDocumentsPlaceHolder);
            this.Controls.Add(this.eucSeller);
            this.Controls.Add(this.edcBuyer);
            this.Controls.Add(this.tlpPartyHeader);
            this.Controls.Add(this.grpPlaceOfDelivery);
            this.Controls.Add(this.grpPlaceOfAcceptance);
            this.Controls.Add(this.tlpTransportInformation);
            this.Controls.Add(this.tlpReference);
            this.Controls.Add(this.txtHouseItemNumber);
            this.Controls.Add(this.navHouseItemConsignmentNavigator);
            this.Controls.Add(this.pnlHouseItemSummaryGridPanel);
            this.Controls.Add(this.pnlHouseSummaryGridPanel);
            this.Controls.Add(this.txtHouseNumber);
            this.Controls.Add(this.navHouseConsignmentNavigator);
            this.Controls.Add(this.pnlItems);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.DoubleBuffered = true;
            this.Name = "IcsDeclarationItemView";
            this.Size = new System.Drawing.Size(986, 576);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHouseSummaryGridPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouseNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmHouseConsignments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmHouseConsignmentItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouseItemNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHouseItemSummaryGridPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlItems)).EndInit();
            this.pnlItems.ResumeLayout(false);
            this.tlpReference.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtUniqueConsignmentReference.Properties)).EndInit();
            this.tlpTransportInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportDocumentReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportDocumentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportChargesMethodOfPayment.Properties)).EndInit();
            this.grpPlaceOfAcceptance.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfAcceptanceLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfAcceptanceCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfAcceptanceUnLocode.Properties)).EndInit();
            this.grpPlaceOfDelivery.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPlaceOfDeliveryLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfDeliveryCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePlaceOfDeliveryUnLocode.Properties)).EndInit();
            this.tlpPartyHeader.ResumeLayout(false);
            this.tlpItemCommodity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtItemGrossMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beItemCommodityCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meGoodsDescription.Properties)).EndInit();
            this.tlpItemGoods.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCusCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
