namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Items
{
    partial class CtcDeclarationItemView
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.barMain = new DevExpress.XtraBars.Bar();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController();
            this.bmHouseConsignments = new DevExpress.XtraBars.BarManager();
            this.barHouseConsignments = new DevExpress.XtraBars.Bar();
            this.btnAddHouse = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteHouse = new DevExpress.XtraBars.BarButtonItem();
            this.btnToggleHouseConsignments = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.navHouseConsignmentNavigator = new DevExpress.XtraEditors.DataNavigator();
            this.txtHouseNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.edcConsignor = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.edcConsignee = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.tlpTopControls = new System.Windows.Forms.TableLayoutPanel();
            this.lblGrossWeight = new DevExpress.XtraEditors.LabelControl();
            this.lblTraderReference = new DevExpress.XtraEditors.LabelControl();
            this.lblDispatchCountry = new DevExpress.XtraEditors.LabelControl();
            this.txtTraderReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beDispatchCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.txtGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblTransportChargesMethodOfPayment = new DevExpress.XtraEditors.LabelControl();
            this.cboTransportChargesMethodOfPayment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.beDestinationCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlHouseSummaryGridPanel = new DevExpress.XtraEditors.PanelControl();
            this.bmHouseConsignmentItems = new DevExpress.XtraBars.BarManager();
            this.barHouseItems = new DevExpress.XtraBars.Bar();
            this.btnAddHouseItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteHouseItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnToggleHouseConsignmentItems = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.navHouseItemConsignmentNavigator = new DevExpress.XtraEditors.DataNavigator();
            this.txtHouseItemNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.pnlHouseItemSummaryGridPanel = new DevExpress.XtraEditors.PanelControl();
            this.pnlHouseItemsBar = new DevExpress.XtraEditors.PanelControl();
            this.pnlTransportDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlSupportingDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlPreviousDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlDepartureTransportMeansPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlAdditionalSupplyChainActorsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlAdditionalReferencesPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlAdditionalInformationPlaceHolder = new System.Windows.Forms.Panel();
            this.lblLine1 = new DevExpress.XtraEditors.LabelControl();
            this.lblLine2 = new DevExpress.XtraEditors.LabelControl();
            this.tlpHouseItem = new System.Windows.Forms.TableLayoutPanel();
            this.beItemCusCode = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDeclarationType = new DevExpress.XtraEditors.LabelControl();
            this.lblItemCommodityCode = new DevExpress.XtraEditors.LabelControl();
            this.lblItemTraderReference = new DevExpress.XtraEditors.LabelControl();
            this.lblItemValueInGbp = new DevExpress.XtraEditors.LabelControl();
            this.cboDeclarationType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtItemCommodityCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtItemTraderReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtItemValueInGbp = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.meGoodsDescription = new DevExpress.XtraEditors.MemoEdit();
            this.lblItemDispatchCountry = new DevExpress.XtraEditors.LabelControl();
            this.beItemDispatchCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.lblNetMass = new DevExpress.XtraEditors.LabelControl();
            this.txtItemNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblItemTransportChargesMethodOfPayment = new DevExpress.XtraEditors.LabelControl();
            this.cboItemTransportChargesMethodOfPayment = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblItemSupplementaryUnits = new DevExpress.XtraEditors.LabelControl();
            this.txtItemSupplementaryUnits = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtItemSupplementaryUnitType = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblItemPotGuaranteeAmount = new DevExpress.XtraEditors.LabelControl();
            this.txtItemPotGuaranteeAmount = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtItemPotentialDutyAmount = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblItemGoodsDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblItemCusCode = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtItemPotentialOtherAmount = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtItemPotentialVatAmount = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblItemDestinationCountry = new DevExpress.XtraEditors.LabelControl();
            this.beItemDestinationCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.lblItemGrossMass = new DevExpress.XtraEditors.LabelControl();
            this.txtItemGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.pnlItemAdditionalSupplyChainActorsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlItemTransportDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlItemAdditionalReferencesPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlItemSupportingDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlItemAdditionalInformationPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlItemPreviousDocumentsPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlItemPackagesPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlItemDangerousGoodsPlaceHolder = new System.Windows.Forms.Panel();
            this.edcItemConsignee = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmHouseConsignments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouseNumber.Properties)).BeginInit();
            this.tlpTopControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDispatchCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportChargesMethodOfPayment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHouseSummaryGridPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmHouseConsignmentItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouseItemNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHouseItemSummaryGridPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHouseItemsBar)).BeginInit();
            this.pnlHouseItemsBar.SuspendLayout();
            this.tlpHouseItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beItemCusCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDeclarationType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCommodityCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemTraderReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemValueInGbp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meGoodsDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beItemDispatchCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemNetMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboItemTransportChargesMethodOfPayment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSupplementaryUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSupplementaryUnitType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPotGuaranteeAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPotentialDutyAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPotentialOtherAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPotentialVatAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beItemDestinationCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemGrossMass.Properties)).BeginInit();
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
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // bmHouseConsignments
            // 
            this.bmHouseConsignments.AllowCustomization = false;
            this.bmHouseConsignments.AllowQuickCustomization = false;
            this.bmHouseConsignments.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barHouseConsignments});
            this.bmHouseConsignments.Controller = this.barAndDockingController1;
            this.bmHouseConsignments.DockControls.Add(this.barDockControlTop);
            this.bmHouseConsignments.DockControls.Add(this.barDockControlBottom);
            this.bmHouseConsignments.DockControls.Add(this.barDockControlLeft);
            this.bmHouseConsignments.DockControls.Add(this.barDockControlRight);
            this.bmHouseConsignments.Form = this;
            this.bmHouseConsignments.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnAddHouse,
            this.btnDeleteHouse,
            this.btnToggleHouseConsignments});
            this.bmHouseConsignments.MaxItemId = 3;
            // 
            // barHouseConsignments
            // 
            this.barHouseConsignments.BarName = "Tools";
            this.barHouseConsignments.DockCol = 0;
            this.barHouseConsignments.DockRow = 0;
            this.barHouseConsignments.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barHouseConsignments.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddHouse),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteHouse),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnToggleHouseConsignments)});
            this.barHouseConsignments.OptionsBar.AllowQuickCustomization = false;
            this.barHouseConsignments.OptionsBar.DisableClose = true;
            this.barHouseConsignments.OptionsBar.DisableCustomization = true;
            this.barHouseConsignments.OptionsBar.DrawDragBorder = false;
            this.barHouseConsignments.OptionsBar.RotateWhenVertical = false;
            this.barHouseConsignments.OptionsBar.UseWholeRow = true;
            this.barHouseConsignments.Text = "Tools";
            // 
            // btnAddHouse
            // 
            this.btnAddHouse.Caption = "Add house";
            this.btnAddHouse.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Add;
            this.btnAddHouse.Id = 0;
            this.btnAddHouse.Name = "btnAddHouse";
            this.btnAddHouse.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDeleteHouse
            // 
            this.btnDeleteHouse.Caption = "Delete house";
            this.btnDeleteHouse.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Delete;
            this.btnDeleteHouse.Id = 1;
            this.btnDeleteHouse.Name = "btnDeleteHouse";
            this.btnDeleteHouse.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnToggleHouseConsignments
            // 
            this.btnToggleHouseConsignments.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnToggleHouseConsignments.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Items;
            this.btnToggleHouseConsignments.Id = 2;
            this.btnToggleHouseConsignments.Name = "btnToggleHouseConsignments";
            this.btnToggleHouseConsignments.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnToggleHouseConsignmentsClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(975, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 609);
            this.barDockControlBottom.Size = new System.Drawing.Size(975, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 578);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(975, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 578);
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 1);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(975, 24);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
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
            this.navHouseConsignmentNavigator.Location = new System.Drawing.Point(681, 1);
            this.navHouseConsignmentNavigator.Name = "navHouseConsignmentNavigator";
            this.navHouseConsignmentNavigator.Size = new System.Drawing.Size(270, 24);
            this.navHouseConsignmentNavigator.TabIndex = 0;
            this.navHouseConsignmentNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.Begin;
            this.navHouseConsignmentNavigator.TextStringFormat = "House consignment number             of {1}";
            // 
            // txtHouseNumber
            // 
            this.txtHouseNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHouseNumber.EditMask = "[0-9]{1,3}";
            this.txtHouseNumber.Location = new System.Drawing.Point(821, 3);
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
            // edcConsignor
            // 
            this.edcConsignor.BackColor = System.Drawing.Color.Transparent;
            this.edcConsignor.CollapsedHeight = 27;
            this.edcConsignor.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Buttom;
            this.edcConsignor.ExpandedHeight = 113;
            this.edcConsignor.Location = new System.Drawing.Point(52, 64);
            this.edcConsignor.Name = "edcConsignor";
            this.edcConsignor.Size = new System.Drawing.Size(569, 27);
            this.edcConsignor.TabIndex = 3;
            this.edcConsignor.Tag = "3/1";
            // 
            // edcConsignee
            // 
            this.edcConsignee.BackColor = System.Drawing.Color.Transparent;
            this.edcConsignee.CollapsedHeight = 27;
            this.edcConsignee.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Buttom;
            this.edcConsignee.ExpandedHeight = 113;
            this.edcConsignee.Location = new System.Drawing.Point(52, 91);
            this.edcConsignee.Name = "edcConsignee";
            this.edcConsignee.Size = new System.Drawing.Size(569, 27);
            this.edcConsignee.TabIndex = 4;
            this.edcConsignee.Tag = "3/1";
            // 
            // tlpTopControls
            // 
            this.tlpTopControls.ColumnCount = 6;
            this.tlpTopControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tlpTopControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tlpTopControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpTopControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tlpTopControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpTopControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tlpTopControls.Controls.Add(this.lblGrossWeight, 0, 2);
            this.tlpTopControls.Controls.Add(this.lblTraderReference, 0, 0);
            this.tlpTopControls.Controls.Add(this.lblDispatchCountry, 0, 1);
            this.tlpTopControls.Controls.Add(this.txtTraderReference, 1, 0);
            this.tlpTopControls.Controls.Add(this.beDispatchCountry, 1, 1);
            this.tlpTopControls.Controls.Add(this.txtGrossMass, 1, 2);
            this.tlpTopControls.Controls.Add(this.lblTransportChargesMethodOfPayment, 3, 2);
            this.tlpTopControls.Controls.Add(this.cboTransportChargesMethodOfPayment, 5, 2);
            this.tlpTopControls.Controls.Add(this.beDestinationCountry, 5, 1);
            this.tlpTopControls.Controls.Add(this.labelControl1, 3, 1);
            this.tlpTopControls.Location = new System.Drawing.Point(50, 118);
            this.tlpTopControls.Name = "tlpTopControls";
            this.tlpTopControls.RowCount = 3;
            this.tlpTopControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpTopControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpTopControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpTopControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTopControls.Size = new System.Drawing.Size(460, 81);
            this.tlpTopControls.TabIndex = 5;
            // 
            // lblGrossWeight
            // 
            this.lblGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrossWeight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGrossWeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblGrossWeight.Location = new System.Drawing.Point(3, 61);
            this.lblGrossWeight.Name = "lblGrossWeight";
            this.lblGrossWeight.Size = new System.Drawing.Size(87, 13);
            this.lblGrossWeight.TabIndex = 6;
            this.lblGrossWeight.Text = "Gross Mass";
            // 
            // lblTraderReference
            // 
            this.lblTraderReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTraderReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTraderReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTraderReference.Location = new System.Drawing.Point(3, 7);
            this.lblTraderReference.Name = "lblTraderReference";
            this.lblTraderReference.Size = new System.Drawing.Size(87, 13);
            this.lblTraderReference.TabIndex = 0;
            this.lblTraderReference.Text = "Trader Ref/UCR";
            // 
            // lblDispatchCountry
            // 
            this.lblDispatchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDispatchCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDispatchCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDispatchCountry.Location = new System.Drawing.Point(3, 34);
            this.lblDispatchCountry.Name = "lblDispatchCountry";
            this.lblDispatchCountry.Size = new System.Drawing.Size(87, 13);
            this.lblDispatchCountry.TabIndex = 2;
            this.lblDispatchCountry.Text = "Dispatch Country";
            // 
            // txtTraderReference
            // 
            this.txtTraderReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTopControls.SetColumnSpan(this.txtTraderReference, 3);
            this.txtTraderReference.EditMask = "";
            this.txtTraderReference.Location = new System.Drawing.Point(96, 3);
            this.txtTraderReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtTraderReference.Name = "txtTraderReference";
            this.txtTraderReference.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTraderReference.Properties.Mask.IgnoreMaskBlank = false;
            this.txtTraderReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtTraderReference.Properties.MaxLength = 22;
            this.txtTraderReference.SelectAllOnEnter = true;
            this.txtTraderReference.ShowPlaceHolders = false;
            this.txtTraderReference.Size = new System.Drawing.Size(228, 20);
            this.txtTraderReference.TabIndex = 1;
            this.txtTraderReference.Tag = "Consignment/HouseConsignment/referenceNumberUCR";
            this.txtTraderReference.TextBehavior.CueBannerText = null;
            this.txtTraderReference.TextBehavior.SelectAllOnEnter = true;
            this.txtTraderReference.UseMaskAsDisplayFormat = false;
            this.txtTraderReference.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextBoxCoreValidating);
            // 
            // beDispatchCountry
            // 
            this.beDispatchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beDispatchCountry.Location = new System.Drawing.Point(96, 30);
            this.beDispatchCountry.Name = "beDispatchCountry";
            this.beDispatchCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDispatchCountry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beDispatchCountry.Properties.Mask.EditMask = "[A-Z]{2}?";
            this.beDispatchCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDispatchCountry.Properties.Mask.ShowPlaceHolders = false;
            this.beDispatchCountry.Size = new System.Drawing.Size(61, 20);
            this.beDispatchCountry.TabIndex = 3;
            this.beDispatchCountry.Tag = "Consignment/HouseConsignment/countryOfDispatch";
            // 
            // txtGrossMass
            // 
            this.txtGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTopControls.SetColumnSpan(this.txtGrossMass, 2);
            this.txtGrossMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{" +
                "0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtGrossMass.Location = new System.Drawing.Point(96, 57);
            this.txtGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Name = "txtGrossMass";
            this.txtGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGrossMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{" +
                "0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtGrossMass.Properties.Mask.IgnoreMaskBlank = false;
            this.txtGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtGrossMass.SelectAllOnEnter = true;
            this.txtGrossMass.ShowPlaceHolders = false;
            this.txtGrossMass.Size = new System.Drawing.Size(131, 20);
            this.txtGrossMass.TabIndex = 7;
            this.txtGrossMass.Tag = "7/9";
            this.txtGrossMass.TextBehavior.CueBannerText = null;
            this.txtGrossMass.TextBehavior.SelectAllOnEnter = true;
            this.txtGrossMass.UseMaskAsDisplayFormat = false;
            this.txtGrossMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // lblTransportChargesMethodOfPayment
            // 
            this.lblTransportChargesMethodOfPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransportChargesMethodOfPayment.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransportChargesMethodOfPayment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tlpTopControls.SetColumnSpan(this.lblTransportChargesMethodOfPayment, 2);
            this.lblTransportChargesMethodOfPayment.Location = new System.Drawing.Point(233, 61);
            this.lblTransportChargesMethodOfPayment.Name = "lblTransportChargesMethodOfPayment";
            this.lblTransportChargesMethodOfPayment.Size = new System.Drawing.Size(153, 13);
            this.lblTransportChargesMethodOfPayment.TabIndex = 8;
            this.lblTransportChargesMethodOfPayment.Text = "Trpt Chgs Method of Payment";
            // 
            // cboTransportChargesMethodOfPayment
            // 
            this.cboTransportChargesMethodOfPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTransportChargesMethodOfPayment.EditValue = "";
            this.cboTransportChargesMethodOfPayment.Location = new System.Drawing.Point(392, 57);
            this.cboTransportChargesMethodOfPayment.Name = "cboTransportChargesMethodOfPayment";
            this.cboTransportChargesMethodOfPayment.Properties.ActionButtonIndex = 1;
            this.cboTransportChargesMethodOfPayment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cboTransportChargesMethodOfPayment.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cboTransportChargesMethodOfPayment.Size = new System.Drawing.Size(65, 20);
            this.cboTransportChargesMethodOfPayment.TabIndex = 9;
            this.cboTransportChargesMethodOfPayment.Tag = "Consignment/HouseConsignment/TransportCharges/methodOfPayment";
            this.cboTransportChargesMethodOfPayment.SelectedValueChanged += new System.EventHandler(this.OnComboBoxChanged);
            this.cboTransportChargesMethodOfPayment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboTransportChargesMethodOfPayment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboTransportChargesMethodOfPayment.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboTransportChargesMethodOfPayment.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // beDestinationCountry
            // 
            this.beDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beDestinationCountry.Location = new System.Drawing.Point(392, 30);
            this.beDestinationCountry.Name = "beDestinationCountry";
            this.beDestinationCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beDestinationCountry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beDestinationCountry.Properties.Mask.EditMask = "[A-Z]{2}?";
            this.beDestinationCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beDestinationCountry.Properties.Mask.ShowPlaceHolders = false;
            this.beDestinationCountry.Size = new System.Drawing.Size(65, 20);
            this.beDestinationCountry.TabIndex = 5;
            this.beDestinationCountry.Tag = "Consignment/HouseConsignment/DestinationCountry";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tlpTopControls.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Location = new System.Drawing.Point(233, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(153, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Destination Country";
            // 
            // pnlHouseSummaryGridPanel
            // 
            this.pnlHouseSummaryGridPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHouseSummaryGridPanel.Location = new System.Drawing.Point(946, 25);
            this.pnlHouseSummaryGridPanel.Name = "pnlHouseSummaryGridPanel";
            this.pnlHouseSummaryGridPanel.Size = new System.Drawing.Size(28, 10);
            this.pnlHouseSummaryGridPanel.TabIndex = 2;
            this.pnlHouseSummaryGridPanel.Visible = false;
            // 
            // bmHouseConsignmentItems
            // 
            this.bmHouseConsignmentItems.AllowCustomization = false;
            this.bmHouseConsignmentItems.AllowQuickCustomization = false;
            this.bmHouseConsignmentItems.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barHouseItems});
            this.bmHouseConsignmentItems.Controller = this.barAndDockingController1;
            this.bmHouseConsignmentItems.DockControls.Add(this.barDockControl1);
            this.bmHouseConsignmentItems.DockControls.Add(this.barDockControl2);
            this.bmHouseConsignmentItems.DockControls.Add(this.barDockControl3);
            this.bmHouseConsignmentItems.DockControls.Add(this.barDockControl4);
            this.bmHouseConsignmentItems.DockControls.Add(this.standaloneBarDockControl1);
            this.bmHouseConsignmentItems.Form = this;
            this.bmHouseConsignmentItems.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnAddHouseItem,
            this.btnDeleteHouseItem,
            this.btnToggleHouseConsignmentItems});
            this.bmHouseConsignmentItems.MaxItemId = 3;
            // 
            // barHouseItems
            // 
            this.barHouseItems.BarName = "Tools";
            this.barHouseItems.DockCol = 0;
            this.barHouseItems.DockRow = 0;
            this.barHouseItems.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barHouseItems.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddHouseItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteHouseItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnToggleHouseConsignmentItems)});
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
            this.btnAddHouseItem.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Add;
            this.btnAddHouseItem.Id = 0;
            this.btnAddHouseItem.Name = "btnAddHouseItem";
            this.btnAddHouseItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDeleteHouseItem
            // 
            this.btnDeleteHouseItem.Caption = "Delete Item";
            this.btnDeleteHouseItem.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Delete;
            this.btnDeleteHouseItem.Id = 1;
            this.btnDeleteHouseItem.Name = "btnDeleteHouseItem";
            this.btnDeleteHouseItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnToggleHouseConsignmentItems
            // 
            this.btnToggleHouseConsignmentItems.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnToggleHouseConsignmentItems.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Items;
            this.btnToggleHouseConsignmentItems.Id = 2;
            this.btnToggleHouseConsignmentItems.Name = "btnToggleHouseConsignmentItems";
            this.btnToggleHouseConsignmentItems.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnToggleHouseConsignmentsItemsClick);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(975, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 609);
            this.barDockControl2.Size = new System.Drawing.Size(975, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new System.Drawing.Size(0, 609);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(975, 0);
            this.barDockControl4.Size = new System.Drawing.Size(0, 609);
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
            this.navHouseItemConsignmentNavigator.Location = new System.Drawing.Point(648, 1);
            this.navHouseItemConsignmentNavigator.Name = "navHouseItemConsignmentNavigator";
            this.navHouseItemConsignmentNavigator.Size = new System.Drawing.Size(303, 24);
            this.navHouseItemConsignmentNavigator.TabIndex = 0;
            this.navHouseItemConsignmentNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.Begin;
            this.navHouseItemConsignmentNavigator.TextStringFormat = "House consignment item number             of {1}";
            // 
            // txtHouseItemNumber
            // 
            this.txtHouseItemNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHouseItemNumber.EditMask = "[0-9]{1,3}";
            this.txtHouseItemNumber.Location = new System.Drawing.Point(810, 3);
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
            this.txtHouseItemNumber.TabIndex = 1;
            this.txtHouseItemNumber.TextBehavior.CueBannerText = null;
            this.txtHouseItemNumber.UseMaskAsDisplayFormat = false;
            // 
            // pnlHouseItemSummaryGridPanel
            // 
            this.pnlHouseItemSummaryGridPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHouseItemSummaryGridPanel.Location = new System.Drawing.Point(946, 289);
            this.pnlHouseItemSummaryGridPanel.Name = "pnlHouseItemSummaryGridPanel";
            this.pnlHouseItemSummaryGridPanel.Size = new System.Drawing.Size(28, 10);
            this.pnlHouseItemSummaryGridPanel.TabIndex = 15;
            this.pnlHouseItemSummaryGridPanel.Visible = false;
            // 
            // pnlHouseItemsBar
            // 
            this.pnlHouseItemsBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHouseItemsBar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlHouseItemsBar.Controls.Add(this.txtHouseItemNumber);
            this.pnlHouseItemsBar.Controls.Add(this.navHouseItemConsignmentNavigator);
            this.pnlHouseItemsBar.Controls.Add(this.standaloneBarDockControl1);
            this.pnlHouseItemsBar.Location = new System.Drawing.Point(0, 264);
            this.pnlHouseItemsBar.Name = "pnlHouseItemsBar";
            this.pnlHouseItemsBar.Size = new System.Drawing.Size(975, 26);
            this.pnlHouseItemsBar.TabIndex = 14;
            // 
            // pnlTransportDocumentsPlaceHolder
            // 
            this.pnlTransportDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTransportDocumentsPlaceHolder.Location = new System.Drawing.Point(648, 121);
            this.pnlTransportDocumentsPlaceHolder.Name = "pnlTransportDocumentsPlaceHolder";
            this.pnlTransportDocumentsPlaceHolder.Size = new System.Drawing.Size(319, 27);
            this.pnlTransportDocumentsPlaceHolder.TabIndex = 9;
            this.pnlTransportDocumentsPlaceHolder.Tag = "";
            this.pnlTransportDocumentsPlaceHolder.Visible = false;
            // 
            // pnlSupportingDocumentsPlaceHolder
            // 
            this.pnlSupportingDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSupportingDocumentsPlaceHolder.Location = new System.Drawing.Point(648, 93);
            this.pnlSupportingDocumentsPlaceHolder.Name = "pnlSupportingDocumentsPlaceHolder";
            this.pnlSupportingDocumentsPlaceHolder.Size = new System.Drawing.Size(319, 27);
            this.pnlSupportingDocumentsPlaceHolder.TabIndex = 8;
            this.pnlSupportingDocumentsPlaceHolder.Tag = "";
            this.pnlSupportingDocumentsPlaceHolder.Visible = false;
            // 
            // pnlPreviousDocumentsPlaceHolder
            // 
            this.pnlPreviousDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPreviousDocumentsPlaceHolder.Location = new System.Drawing.Point(648, 65);
            this.pnlPreviousDocumentsPlaceHolder.Name = "pnlPreviousDocumentsPlaceHolder";
            this.pnlPreviousDocumentsPlaceHolder.Size = new System.Drawing.Size(319, 27);
            this.pnlPreviousDocumentsPlaceHolder.TabIndex = 7;
            this.pnlPreviousDocumentsPlaceHolder.Tag = "";
            this.pnlPreviousDocumentsPlaceHolder.Visible = false;
            // 
            // pnlDepartureTransportMeansPlaceHolder
            // 
            this.pnlDepartureTransportMeansPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDepartureTransportMeansPlaceHolder.Location = new System.Drawing.Point(648, 37);
            this.pnlDepartureTransportMeansPlaceHolder.Name = "pnlDepartureTransportMeansPlaceHolder";
            this.pnlDepartureTransportMeansPlaceHolder.Size = new System.Drawing.Size(319, 27);
            this.pnlDepartureTransportMeansPlaceHolder.TabIndex = 6;
            this.pnlDepartureTransportMeansPlaceHolder.Tag = "";
            this.pnlDepartureTransportMeansPlaceHolder.Visible = false;
            // 
            // pnlAdditionalSupplyChainActorsPlaceHolder
            // 
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Location = new System.Drawing.Point(648, 205);
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Name = "pnlAdditionalSupplyChainActorsPlaceHolder";
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Size = new System.Drawing.Size(319, 27);
            this.pnlAdditionalSupplyChainActorsPlaceHolder.TabIndex = 12;
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Tag = "";
            this.pnlAdditionalSupplyChainActorsPlaceHolder.Visible = false;
            // 
            // pnlAdditionalReferencesPlaceHolder
            // 
            this.pnlAdditionalReferencesPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAdditionalReferencesPlaceHolder.Location = new System.Drawing.Point(648, 177);
            this.pnlAdditionalReferencesPlaceHolder.Name = "pnlAdditionalReferencesPlaceHolder";
            this.pnlAdditionalReferencesPlaceHolder.Size = new System.Drawing.Size(319, 27);
            this.pnlAdditionalReferencesPlaceHolder.TabIndex = 11;
            this.pnlAdditionalReferencesPlaceHolder.Tag = "";
            this.pnlAdditionalReferencesPlaceHolder.Visible = false;
            // 
            // pnlAdditionalInformationPlaceHolder
            // 
            this.pnlAdditionalInformationPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAdditionalInformationPlaceHolder.Location = new System.Drawing.Point(648, 149);
            this.pnlAdditionalInformationPlaceHolder.Name = "pnlAdditionalInformationPlaceHolder";
            this.pnlAdditionalInformationPlaceHolder.Size = new System.Drawing.Size(319, 27);
            this.pnlAdditionalInformationPlaceHolder.TabIndex = 10;
            this.pnlAdditionalInformationPlaceHolder.Tag = "";
            this.pnlAdditionalInformationPlaceHolder.Visible = false;
            // 
            // lblLine1
            // 
            this.lblLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLine1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLine1.LineColor = System.Drawing.Color.Black;
            this.lblLine1.LineLocation = DevExpress.XtraEditors.LineLocation.Top;
            this.lblLine1.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.lblLine1.LineVisible = true;
            this.lblLine1.Location = new System.Drawing.Point(11, 236);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(954, 18);
            this.lblLine1.TabIndex = 80;
            // 
            // lblLine2
            // 
            this.lblLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLine2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLine2.LineColor = System.Drawing.Color.Black;
            this.lblLine2.LineLocation = DevExpress.XtraEditors.LineLocation.Top;
            this.lblLine2.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.lblLine2.LineVisible = true;
            this.lblLine2.Location = new System.Drawing.Point(11, 235);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(954, 18);
            this.lblLine2.TabIndex = 13;
            // 
            // tlpHouseItem
            // 
            this.tlpHouseItem.ColumnCount = 11;
            this.tlpHouseItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpHouseItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpHouseItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpHouseItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpHouseItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpHouseItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpHouseItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tlpHouseItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpHouseItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tlpHouseItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tlpHouseItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tlpHouseItem.Controls.Add(this.beItemCusCode, 8, 5);
            this.tlpHouseItem.Controls.Add(this.lblDeclarationType, 0, 0);
            this.tlpHouseItem.Controls.Add(this.lblItemCommodityCode, 0, 1);
            this.tlpHouseItem.Controls.Add(this.lblItemTraderReference, 0, 2);
            this.tlpHouseItem.Controls.Add(this.lblItemValueInGbp, 0, 3);
            this.tlpHouseItem.Controls.Add(this.cboDeclarationType, 1, 0);
            this.tlpHouseItem.Controls.Add(this.txtItemCommodityCode, 1, 1);
            this.tlpHouseItem.Controls.Add(this.txtItemTraderReference, 1, 2);
            this.tlpHouseItem.Controls.Add(this.txtItemValueInGbp, 1, 3);
            this.tlpHouseItem.Controls.Add(this.meGoodsDescription, 8, 0);
            this.tlpHouseItem.Controls.Add(this.lblItemDispatchCountry, 0, 9);
            this.tlpHouseItem.Controls.Add(this.beItemDispatchCountry, 1, 9);
            this.tlpHouseItem.Controls.Add(this.lblNetMass, 0, 8);
            this.tlpHouseItem.Controls.Add(this.txtItemNetMass, 1, 8);
            this.tlpHouseItem.Controls.Add(this.lblItemTransportChargesMethodOfPayment, 9, 8);
            this.tlpHouseItem.Controls.Add(this.cboItemTransportChargesMethodOfPayment, 10, 8);
            this.tlpHouseItem.Controls.Add(this.lblItemSupplementaryUnits, 0, 7);
            this.tlpHouseItem.Controls.Add(this.txtItemSupplementaryUnits, 1, 7);
            this.tlpHouseItem.Controls.Add(this.txtItemSupplementaryUnitType, 5, 7);
            this.tlpHouseItem.Controls.Add(this.lblItemPotGuaranteeAmount, 0, 6);
            this.tlpHouseItem.Controls.Add(this.txtItemPotGuaranteeAmount, 1, 6);
            this.tlpHouseItem.Controls.Add(this.labelControl2, 0, 4);
            this.tlpHouseItem.Controls.Add(this.txtItemPotentialDutyAmount, 1, 4);
            this.tlpHouseItem.Controls.Add(this.labelControl3, 3, 4);
            this.tlpHouseItem.Controls.Add(this.lblItemGoodsDescription, 6, 0);
            this.tlpHouseItem.Controls.Add(this.lblItemCusCode, 6, 5);
            this.tlpHouseItem.Controls.Add(this.labelControl4, 0, 5);
            this.tlpHouseItem.Controls.Add(this.txtItemPotentialOtherAmount, 1, 5);
            this.tlpHouseItem.Controls.Add(this.txtItemPotentialVatAmount, 4, 4);
            this.tlpHouseItem.Controls.Add(this.lblItemDestinationCountry, 2, 9);
            this.tlpHouseItem.Controls.Add(this.beItemDestinationCountry, 5, 9);
            this.tlpHouseItem.Controls.Add(this.lblItemGrossMass, 5, 8);
            this.tlpHouseItem.Controls.Add(this.txtItemGrossMass, 7, 8);
            this.tlpHouseItem.Location = new System.Drawing.Point(7, 298);
            this.tlpHouseItem.Name = "tlpHouseItem";
            this.tlpHouseItem.RowCount = 10;
            this.tlpHouseItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHouseItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHouseItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHouseItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHouseItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHouseItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHouseItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHouseItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHouseItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHouseItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpHouseItem.Size = new System.Drawing.Size(625, 270);
            this.tlpHouseItem.TabIndex = 16;
            // 
            // beItemCusCode
            // 
            this.beItemCusCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beItemCusCode.Location = new System.Drawing.Point(394, 138);
            this.beItemCusCode.Name = "beItemCusCode";
            this.beItemCusCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beItemCusCode.Properties.Mask.EditMask = "[a-zA-Z0-9]{9}";
            this.beItemCusCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beItemCusCode.Properties.Mask.ShowPlaceHolders = false;
            this.beItemCusCode.Size = new System.Drawing.Size(88, 20);
            this.beItemCusCode.TabIndex = 7;
            this.beItemCusCode.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/cusCode";
            // 
            // lblDeclarationType
            // 
            this.lblDeclarationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeclarationType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDeclarationType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDeclarationType.Location = new System.Drawing.Point(3, 7);
            this.lblDeclarationType.Name = "lblDeclarationType";
            this.lblDeclarationType.Size = new System.Drawing.Size(129, 13);
            this.lblDeclarationType.TabIndex = 0;
            this.lblDeclarationType.Text = "Decln Type";
            // 
            // lblItemCommodityCode
            // 
            this.lblItemCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemCommodityCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemCommodityCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblItemCommodityCode.Location = new System.Drawing.Point(3, 34);
            this.lblItemCommodityCode.Name = "lblItemCommodityCode";
            this.lblItemCommodityCode.Size = new System.Drawing.Size(129, 13);
            this.lblItemCommodityCode.TabIndex = 2;
            this.lblItemCommodityCode.Text = "Commodity code";
            // 
            // lblItemTraderReference
            // 
            this.lblItemTraderReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemTraderReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemTraderReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblItemTraderReference.Location = new System.Drawing.Point(3, 61);
            this.lblItemTraderReference.Name = "lblItemTraderReference";
            this.lblItemTraderReference.Size = new System.Drawing.Size(129, 13);
            this.lblItemTraderReference.TabIndex = 8;
            this.lblItemTraderReference.Text = "Trader Ref/UCR";
            // 
            // lblItemValueInGbp
            // 
            this.lblItemValueInGbp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemValueInGbp.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemValueInGbp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblItemValueInGbp.Location = new System.Drawing.Point(3, 88);
            this.lblItemValueInGbp.Name = "lblItemValueInGbp";
            this.lblItemValueInGbp.Size = new System.Drawing.Size(129, 13);
            this.lblItemValueInGbp.TabIndex = 10;
            this.lblItemValueInGbp.Text = "Value (GBP)";
            // 
            // cboDeclarationType
            // 
            this.cboDeclarationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHouseItem.SetColumnSpan(this.cboDeclarationType, 2);
            this.cboDeclarationType.EditValue = "";
            this.cboDeclarationType.Location = new System.Drawing.Point(138, 3);
            this.cboDeclarationType.Name = "cboDeclarationType";
            this.cboDeclarationType.Properties.ActionButtonIndex = 1;
            this.cboDeclarationType.Properties.Appearance.Options.UseTextOptions = true;
            this.cboDeclarationType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboDeclarationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cboDeclarationType.Properties.PopupFormMinSize = new System.Drawing.Size(500, 50);
            this.cboDeclarationType.Properties.PopupFormSize = new System.Drawing.Size(500, 50);
            this.cboDeclarationType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboDeclarationType.Size = new System.Drawing.Size(80, 20);
            this.cboDeclarationType.TabIndex = 1;
            this.cboDeclarationType.Tag = "TransitOperation/declarationType";
            this.cboDeclarationType.SelectedValueChanged += new System.EventHandler(this.OnDeclarationTypeChanged);
            this.cboDeclarationType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            // 
            // txtItemCommodityCode
            // 
            this.txtItemCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHouseItem.SetColumnSpan(this.txtItemCommodityCode, 3);
            this.txtItemCommodityCode.EditMask = "[a-zA-Z0-9]{6}|[a-zA-Z0-9]{8}|.{0}";
            this.txtItemCommodityCode.Location = new System.Drawing.Point(138, 30);
            this.txtItemCommodityCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemCommodityCode.Name = "txtItemCommodityCode";
            this.txtItemCommodityCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtItemCommodityCode.Properties.Mask.EditMask = "[a-zA-Z0-9]{6}|[a-zA-Z0-9]{8}|.{0}";
            this.txtItemCommodityCode.Properties.Mask.IgnoreMaskBlank = false;
            this.txtItemCommodityCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemCommodityCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemCommodityCode.Properties.MaxLength = 22;
            this.txtItemCommodityCode.SelectAllOnEnter = true;
            this.txtItemCommodityCode.ShowPlaceHolders = false;
            this.txtItemCommodityCode.Size = new System.Drawing.Size(132, 20);
            this.txtItemCommodityCode.TabIndex = 3;
            this.txtItemCommodityCode.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/CommodityCode";
            this.txtItemCommodityCode.TextBehavior.CueBannerText = null;
            this.txtItemCommodityCode.TextBehavior.SelectAllOnEnter = true;
            this.txtItemCommodityCode.UseMaskAsDisplayFormat = false;
            this.txtItemCommodityCode.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtItemTraderReference
            // 
            this.txtItemTraderReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHouseItem.SetColumnSpan(this.txtItemTraderReference, 5);
            this.txtItemTraderReference.EditMask = "[a-zA-Z0-9]{1,35}";
            this.txtItemTraderReference.Location = new System.Drawing.Point(138, 57);
            this.txtItemTraderReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtItemTraderReference.Name = "txtItemTraderReference";
            this.txtItemTraderReference.Properties.Mask.EditMask = "[a-zA-Z0-9]{1,35}";
            this.txtItemTraderReference.Properties.Mask.IgnoreMaskBlank = false;
            this.txtItemTraderReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemTraderReference.Properties.MaxLength = 35;
            this.txtItemTraderReference.SelectAllOnEnter = true;
            this.txtItemTraderReference.ShowPlaceHolders = false;
            this.txtItemTraderReference.Size = new System.Drawing.Size(189, 20);
            this.txtItemTraderReference.TabIndex = 9;
            this.txtItemTraderReference.Tag = "Consignment/HouseConsignment/ConsignmentItem/referenceNumberUCR";
            this.txtItemTraderReference.TextBehavior.CueBannerText = null;
            this.txtItemTraderReference.TextBehavior.SelectAllOnEnter = true;
            this.txtItemTraderReference.UseMaskAsDisplayFormat = false;
            this.txtItemTraderReference.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextBoxCoreValidating);
            // 
            // txtItemValueInGbp
            // 
            this.txtItemValueInGbp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHouseItem.SetColumnSpan(this.txtItemValueInGbp, 5);
            this.txtItemValueInGbp.EditMask = "[0-9]{0,15}|[0-9]{0,14}\\.[0-9]|[0-9]{0,13}\\.[0-9]{2}";
            this.txtItemValueInGbp.Location = new System.Drawing.Point(138, 84);
            this.txtItemValueInGbp.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemValueInGbp.Name = "txtItemValueInGbp";
            this.txtItemValueInGbp.Properties.Appearance.Options.UseTextOptions = true;
            this.txtItemValueInGbp.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtItemValueInGbp.Properties.Mask.EditMask = "[0-9]{0,15}|[0-9]{0,14}\\.[0-9]|[0-9]{0,13}\\.[0-9]{2}";
            this.txtItemValueInGbp.Properties.Mask.IgnoreMaskBlank = false;
            this.txtItemValueInGbp.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemValueInGbp.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemValueInGbp.Properties.MaxLength = 22;
            this.txtItemValueInGbp.SelectAllOnEnter = true;
            this.txtItemValueInGbp.ShowPlaceHolders = false;
            this.txtItemValueInGbp.Size = new System.Drawing.Size(189, 20);
            this.txtItemValueInGbp.TabIndex = 11;
            this.txtItemValueInGbp.Tag = "7/9";
            this.txtItemValueInGbp.TextBehavior.CueBannerText = null;
            this.txtItemValueInGbp.TextBehavior.SelectAllOnEnter = true;
            this.txtItemValueInGbp.UseMaskAsDisplayFormat = false;
            this.txtItemValueInGbp.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // meGoodsDescription
            // 
            this.meGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHouseItem.SetColumnSpan(this.meGoodsDescription, 3);
            this.meGoodsDescription.Location = new System.Drawing.Point(394, 3);
            this.meGoodsDescription.Name = "meGoodsDescription";
            this.meGoodsDescription.Properties.MaxLength = 512;
            this.tlpHouseItem.SetRowSpan(this.meGoodsDescription, 5);
            this.meGoodsDescription.Size = new System.Drawing.Size(229, 129);
            this.meGoodsDescription.TabIndex = 5;
            this.meGoodsDescription.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/descriptionOfGoods";
            this.meGoodsDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnGoodsDescriptionKeyPress);
            // 
            // lblItemDispatchCountry
            // 
            this.lblItemDispatchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemDispatchCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemDispatchCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblItemDispatchCountry.Location = new System.Drawing.Point(3, 250);
            this.lblItemDispatchCountry.Name = "lblItemDispatchCountry";
            this.lblItemDispatchCountry.Size = new System.Drawing.Size(129, 13);
            this.lblItemDispatchCountry.TabIndex = 29;
            this.lblItemDispatchCountry.Text = "Dispatch Country";
            // 
            // beItemDispatchCountry
            // 
            this.beItemDispatchCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beItemDispatchCountry.Location = new System.Drawing.Point(138, 246);
            this.beItemDispatchCountry.Name = "beItemDispatchCountry";
            this.beItemDispatchCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beItemDispatchCountry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beItemDispatchCountry.Properties.Mask.EditMask = "[A-Z]{2}";
            this.beItemDispatchCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beItemDispatchCountry.Properties.Mask.ShowPlaceHolders = false;
            this.beItemDispatchCountry.Size = new System.Drawing.Size(56, 20);
            this.beItemDispatchCountry.TabIndex = 30;
            this.beItemDispatchCountry.Tag = "Consignment/HouseConsignment/ConsignmentItem/countryOfDispatch";
            // 
            // lblNetMass
            // 
            this.lblNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNetMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNetMass.Location = new System.Drawing.Point(3, 223);
            this.lblNetMass.Name = "lblNetMass";
            this.lblNetMass.Size = new System.Drawing.Size(129, 13);
            this.lblNetMass.TabIndex = 23;
            this.lblNetMass.Text = "Net mass";
            // 
            // txtItemNetMass
            // 
            this.txtItemNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHouseItem.SetColumnSpan(this.txtItemNetMass, 4);
            this.txtItemNetMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{" +
                "0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtItemNetMass.Location = new System.Drawing.Point(138, 219);
            this.txtItemNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemNetMass.Name = "txtItemNetMass";
            this.txtItemNetMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtItemNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtItemNetMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{" +
                "0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtItemNetMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemNetMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemNetMass.SelectAllOnEnter = true;
            this.txtItemNetMass.ShowPlaceHolders = false;
            this.txtItemNetMass.Size = new System.Drawing.Size(160, 20);
            this.txtItemNetMass.TabIndex = 24;
            this.txtItemNetMass.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/GoodsMeasure/netMass";
            this.txtItemNetMass.TextBehavior.CueBannerText = null;
            this.txtItemNetMass.TextBehavior.SelectAllOnEnter = true;
            this.txtItemNetMass.UseMaskAsDisplayFormat = false;
            this.txtItemNetMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // lblItemTransportChargesMethodOfPayment
            // 
            this.lblItemTransportChargesMethodOfPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemTransportChargesMethodOfPayment.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemTransportChargesMethodOfPayment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblItemTransportChargesMethodOfPayment.Location = new System.Drawing.Point(488, 223);
            this.lblItemTransportChargesMethodOfPayment.Name = "lblItemTransportChargesMethodOfPayment";
            this.lblItemTransportChargesMethodOfPayment.Size = new System.Drawing.Size(72, 13);
            this.lblItemTransportChargesMethodOfPayment.TabIndex = 27;
            this.lblItemTransportChargesMethodOfPayment.Text = "Trpt chgs MoP";
            // 
            // cboItemTransportChargesMethodOfPayment
            // 
            this.cboItemTransportChargesMethodOfPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboItemTransportChargesMethodOfPayment.EditValue = "";
            this.cboItemTransportChargesMethodOfPayment.Location = new System.Drawing.Point(566, 219);
            this.cboItemTransportChargesMethodOfPayment.Name = "cboItemTransportChargesMethodOfPayment";
            this.cboItemTransportChargesMethodOfPayment.Properties.ActionButtonIndex = 1;
            this.cboItemTransportChargesMethodOfPayment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cboItemTransportChargesMethodOfPayment.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cboItemTransportChargesMethodOfPayment.Size = new System.Drawing.Size(57, 20);
            this.cboItemTransportChargesMethodOfPayment.TabIndex = 28;
            this.cboItemTransportChargesMethodOfPayment.Tag = "Consignment/HouseConsignment/ConsignmentItem/TransportCharges/methodOfPayment";
            this.cboItemTransportChargesMethodOfPayment.SelectedValueChanged += new System.EventHandler(this.OnComboBoxChanged);
            this.cboItemTransportChargesMethodOfPayment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboItemTransportChargesMethodOfPayment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboItemTransportChargesMethodOfPayment.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboItemTransportChargesMethodOfPayment.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // lblItemSupplementaryUnits
            // 
            this.lblItemSupplementaryUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemSupplementaryUnits.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemSupplementaryUnits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblItemSupplementaryUnits.Location = new System.Drawing.Point(3, 196);
            this.lblItemSupplementaryUnits.Name = "lblItemSupplementaryUnits";
            this.lblItemSupplementaryUnits.Size = new System.Drawing.Size(129, 13);
            this.lblItemSupplementaryUnits.TabIndex = 20;
            this.lblItemSupplementaryUnits.Text = "Supplementary units";
            // 
            // txtItemSupplementaryUnits
            // 
            this.txtItemSupplementaryUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHouseItem.SetColumnSpan(this.txtItemSupplementaryUnits, 4);
            this.txtItemSupplementaryUnits.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{" +
                "0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtItemSupplementaryUnits.Location = new System.Drawing.Point(138, 192);
            this.txtItemSupplementaryUnits.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemSupplementaryUnits.Name = "txtItemSupplementaryUnits";
            this.txtItemSupplementaryUnits.Properties.Appearance.Options.UseTextOptions = true;
            this.txtItemSupplementaryUnits.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtItemSupplementaryUnits.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{" +
                "0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtItemSupplementaryUnits.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemSupplementaryUnits.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemSupplementaryUnits.SelectAllOnEnter = true;
            this.txtItemSupplementaryUnits.ShowPlaceHolders = false;
            this.txtItemSupplementaryUnits.Size = new System.Drawing.Size(160, 20);
            this.txtItemSupplementaryUnits.TabIndex = 21;
            this.txtItemSupplementaryUnits.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/GoodsMeasure/supplementaryU" +
                "nits";
            this.txtItemSupplementaryUnits.TextBehavior.CueBannerText = null;
            this.txtItemSupplementaryUnits.TextBehavior.SelectAllOnEnter = true;
            this.txtItemSupplementaryUnits.UseMaskAsDisplayFormat = false;
            this.txtItemSupplementaryUnits.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtItemSupplementaryUnitType
            // 
            this.txtItemSupplementaryUnitType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHouseItem.SetColumnSpan(this.txtItemSupplementaryUnitType, 4);
            this.txtItemSupplementaryUnitType.EditMask = "";
            this.txtItemSupplementaryUnitType.Location = new System.Drawing.Point(304, 192);
            this.txtItemSupplementaryUnitType.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtItemSupplementaryUnitType.Name = "txtItemSupplementaryUnitType";
            this.txtItemSupplementaryUnitType.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemSupplementaryUnitType.Properties.ReadOnly = true;
            this.txtItemSupplementaryUnitType.SelectAllOnEnter = true;
            this.txtItemSupplementaryUnitType.ShowPlaceHolders = false;
            this.txtItemSupplementaryUnitType.Size = new System.Drawing.Size(178, 20);
            this.txtItemSupplementaryUnitType.TabIndex = 22;
            this.txtItemSupplementaryUnitType.TabStop = false;
            this.txtItemSupplementaryUnitType.Tag = "";
            this.txtItemSupplementaryUnitType.TextBehavior.CueBannerText = null;
            this.txtItemSupplementaryUnitType.TextBehavior.SelectAllOnEnter = true;
            this.txtItemSupplementaryUnitType.UseMaskAsDisplayFormat = false;
            // 
            // lblItemPotGuaranteeAmount
            // 
            this.lblItemPotGuaranteeAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemPotGuaranteeAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemPotGuaranteeAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblItemPotGuaranteeAmount.Location = new System.Drawing.Point(3, 169);
            this.lblItemPotGuaranteeAmount.Name = "lblItemPotGuaranteeAmount";
            this.lblItemPotGuaranteeAmount.Size = new System.Drawing.Size(129, 13);
            this.lblItemPotGuaranteeAmount.TabIndex = 18;
            this.lblItemPotGuaranteeAmount.Text = "Pot. Guarantee Amount";
            // 
            // txtItemPotGuaranteeAmount
            // 
            this.txtItemPotGuaranteeAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHouseItem.SetColumnSpan(this.txtItemPotGuaranteeAmount, 2);
            this.txtItemPotGuaranteeAmount.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}";
            this.txtItemPotGuaranteeAmount.Location = new System.Drawing.Point(138, 165);
            this.txtItemPotGuaranteeAmount.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemPotGuaranteeAmount.Name = "txtItemPotGuaranteeAmount";
            this.txtItemPotGuaranteeAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtItemPotGuaranteeAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtItemPotGuaranteeAmount.Properties.DisplayFormat.FormatString = "F2";
            this.txtItemPotGuaranteeAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtItemPotGuaranteeAmount.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}";
            this.txtItemPotGuaranteeAmount.Properties.Mask.IgnoreMaskBlank = false;
            this.txtItemPotGuaranteeAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemPotGuaranteeAmount.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemPotGuaranteeAmount.Properties.MaxLength = 22;
            this.txtItemPotGuaranteeAmount.Properties.ReadOnly = true;
            this.txtItemPotGuaranteeAmount.SelectAllOnEnter = true;
            this.txtItemPotGuaranteeAmount.ShowPlaceHolders = false;
            this.txtItemPotGuaranteeAmount.Size = new System.Drawing.Size(80, 20);
            this.txtItemPotGuaranteeAmount.TabIndex = 19;
            this.txtItemPotGuaranteeAmount.TabStop = false;
            this.txtItemPotGuaranteeAmount.Tag = "7/9";
            this.txtItemPotGuaranteeAmount.TextBehavior.CueBannerText = null;
            this.txtItemPotGuaranteeAmount.TextBehavior.SelectAllOnEnter = true;
            this.txtItemPotGuaranteeAmount.UseMaskAsDisplayFormat = false;
            this.txtItemPotGuaranteeAmount.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(3, 115);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(129, 13);
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = "Pot. Duty";
            // 
            // txtItemPotentialDutyAmount
            // 
            this.txtItemPotentialDutyAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHouseItem.SetColumnSpan(this.txtItemPotentialDutyAmount, 2);
            this.txtItemPotentialDutyAmount.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}";
            this.txtItemPotentialDutyAmount.Location = new System.Drawing.Point(138, 111);
            this.txtItemPotentialDutyAmount.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemPotentialDutyAmount.Name = "txtItemPotentialDutyAmount";
            this.txtItemPotentialDutyAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtItemPotentialDutyAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtItemPotentialDutyAmount.Properties.DisplayFormat.FormatString = "F2";
            this.txtItemPotentialDutyAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtItemPotentialDutyAmount.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}";
            this.txtItemPotentialDutyAmount.Properties.Mask.IgnoreMaskBlank = false;
            this.txtItemPotentialDutyAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemPotentialDutyAmount.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemPotentialDutyAmount.Properties.MaxLength = 22;
            this.txtItemPotentialDutyAmount.SelectAllOnEnter = true;
            this.txtItemPotentialDutyAmount.ShowPlaceHolders = false;
            this.txtItemPotentialDutyAmount.Size = new System.Drawing.Size(80, 20);
            this.txtItemPotentialDutyAmount.TabIndex = 13;
            this.txtItemPotentialDutyAmount.Tag = "7/9";
            this.txtItemPotentialDutyAmount.TextBehavior.CueBannerText = null;
            this.txtItemPotentialDutyAmount.TextBehavior.SelectAllOnEnter = true;
            this.txtItemPotentialDutyAmount.UseMaskAsDisplayFormat = false;
            this.txtItemPotentialDutyAmount.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(224, 115);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(46, 13);
            this.labelControl3.TabIndex = 14;
            this.labelControl3.Text = "Pot. VAT";
            // 
            // lblItemGoodsDescription
            // 
            this.lblItemGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemGoodsDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemGoodsDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblItemGoodsDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblItemGoodsDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tlpHouseItem.SetColumnSpan(this.lblItemGoodsDescription, 2);
            this.lblItemGoodsDescription.Location = new System.Drawing.Point(333, 3);
            this.lblItemGoodsDescription.Name = "lblItemGoodsDescription";
            this.tlpHouseItem.SetRowSpan(this.lblItemGoodsDescription, 2);
            this.lblItemGoodsDescription.Size = new System.Drawing.Size(55, 44);
            this.lblItemGoodsDescription.TabIndex = 4;
            this.lblItemGoodsDescription.Text = "Goods description";
            // 
            // lblItemCusCode
            // 
            this.lblItemCusCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemCusCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemCusCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tlpHouseItem.SetColumnSpan(this.lblItemCusCode, 2);
            this.lblItemCusCode.Location = new System.Drawing.Point(333, 142);
            this.lblItemCusCode.Name = "lblItemCusCode";
            this.lblItemCusCode.Size = new System.Drawing.Size(55, 13);
            this.lblItemCusCode.TabIndex = 6;
            this.lblItemCusCode.Text = "CUS code";
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Location = new System.Drawing.Point(3, 142);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(129, 13);
            this.labelControl4.TabIndex = 16;
            this.labelControl4.Text = "Pot. Other";
            // 
            // txtItemPotentialOtherAmount
            // 
            this.txtItemPotentialOtherAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHouseItem.SetColumnSpan(this.txtItemPotentialOtherAmount, 2);
            this.txtItemPotentialOtherAmount.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}";
            this.txtItemPotentialOtherAmount.Location = new System.Drawing.Point(138, 138);
            this.txtItemPotentialOtherAmount.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemPotentialOtherAmount.Name = "txtItemPotentialOtherAmount";
            this.txtItemPotentialOtherAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtItemPotentialOtherAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtItemPotentialOtherAmount.Properties.DisplayFormat.FormatString = "F2";
            this.txtItemPotentialOtherAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtItemPotentialOtherAmount.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}";
            this.txtItemPotentialOtherAmount.Properties.Mask.IgnoreMaskBlank = false;
            this.txtItemPotentialOtherAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemPotentialOtherAmount.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemPotentialOtherAmount.Properties.MaxLength = 22;
            this.txtItemPotentialOtherAmount.SelectAllOnEnter = true;
            this.txtItemPotentialOtherAmount.ShowPlaceHolders = false;
            this.txtItemPotentialOtherAmount.Size = new System.Drawing.Size(80, 20);
            this.txtItemPotentialOtherAmount.TabIndex = 17;
            this.txtItemPotentialOtherAmount.Tag = "7/9";
            this.txtItemPotentialOtherAmount.TextBehavior.CueBannerText = null;
            this.txtItemPotentialOtherAmount.TextBehavior.SelectAllOnEnter = true;
            this.txtItemPotentialOtherAmount.UseMaskAsDisplayFormat = false;
            this.txtItemPotentialOtherAmount.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // txtItemPotentialVatAmount
            // 
            this.txtItemPotentialVatAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHouseItem.SetColumnSpan(this.txtItemPotentialVatAmount, 3);
            this.txtItemPotentialVatAmount.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}";
            this.txtItemPotentialVatAmount.Location = new System.Drawing.Point(276, 111);
            this.txtItemPotentialVatAmount.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemPotentialVatAmount.Name = "txtItemPotentialVatAmount";
            this.txtItemPotentialVatAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtItemPotentialVatAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtItemPotentialVatAmount.Properties.DisplayFormat.FormatString = "F2";
            this.txtItemPotentialVatAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtItemPotentialVatAmount.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}";
            this.txtItemPotentialVatAmount.Properties.Mask.IgnoreMaskBlank = false;
            this.txtItemPotentialVatAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemPotentialVatAmount.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemPotentialVatAmount.Properties.MaxLength = 22;
            this.txtItemPotentialVatAmount.SelectAllOnEnter = true;
            this.txtItemPotentialVatAmount.ShowPlaceHolders = false;
            this.txtItemPotentialVatAmount.Size = new System.Drawing.Size(88, 20);
            this.txtItemPotentialVatAmount.TabIndex = 15;
            this.txtItemPotentialVatAmount.Tag = "7/9";
            this.txtItemPotentialVatAmount.TextBehavior.CueBannerText = null;
            this.txtItemPotentialVatAmount.TextBehavior.SelectAllOnEnter = true;
            this.txtItemPotentialVatAmount.UseMaskAsDisplayFormat = false;
            this.txtItemPotentialVatAmount.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // lblItemDestinationCountry
            // 
            this.lblItemDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemDestinationCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemDestinationCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tlpHouseItem.SetColumnSpan(this.lblItemDestinationCountry, 3);
            this.lblItemDestinationCountry.Location = new System.Drawing.Point(200, 250);
            this.lblItemDestinationCountry.Name = "lblItemDestinationCountry";
            this.lblItemDestinationCountry.Size = new System.Drawing.Size(98, 13);
            this.lblItemDestinationCountry.TabIndex = 31;
            this.lblItemDestinationCountry.Text = "Destination Country";
            // 
            // beItemDestinationCountry
            // 
            this.beItemDestinationCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHouseItem.SetColumnSpan(this.beItemDestinationCountry, 2);
            this.beItemDestinationCountry.Location = new System.Drawing.Point(304, 246);
            this.beItemDestinationCountry.Name = "beItemDestinationCountry";
            this.beItemDestinationCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beItemDestinationCountry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beItemDestinationCountry.Properties.Mask.EditMask = "[A-Z]{2}";
            this.beItemDestinationCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beItemDestinationCountry.Properties.Mask.ShowPlaceHolders = false;
            this.beItemDestinationCountry.Size = new System.Drawing.Size(60, 20);
            this.beItemDestinationCountry.TabIndex = 32;
            this.beItemDestinationCountry.Tag = "Consignment/HouseConsignment/ConsignmentItem/countryOfDestination";
            // 
            // lblItemGrossMass
            // 
            this.lblItemGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemGrossMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemGrossMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tlpHouseItem.SetColumnSpan(this.lblItemGrossMass, 2);
            this.lblItemGrossMass.Location = new System.Drawing.Point(304, 223);
            this.lblItemGrossMass.Name = "lblItemGrossMass";
            this.lblItemGrossMass.Size = new System.Drawing.Size(60, 13);
            this.lblItemGrossMass.TabIndex = 25;
            this.lblItemGrossMass.Text = "Gross mass";
            // 
            // txtItemGrossMass
            // 
            this.txtItemGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHouseItem.SetColumnSpan(this.txtItemGrossMass, 2);
            this.txtItemGrossMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{" +
                "0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtItemGrossMass.Location = new System.Drawing.Point(370, 219);
            this.txtItemGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemGrossMass.Name = "txtItemGrossMass";
            this.txtItemGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtItemGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtItemGrossMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{" +
                "0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtItemGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtItemGrossMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtItemGrossMass.SelectAllOnEnter = true;
            this.txtItemGrossMass.ShowPlaceHolders = false;
            this.txtItemGrossMass.Size = new System.Drawing.Size(112, 20);
            this.txtItemGrossMass.TabIndex = 26;
            this.txtItemGrossMass.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/GoodsMeasure/grossMass";
            this.txtItemGrossMass.TextBehavior.CueBannerText = null;
            this.txtItemGrossMass.TextBehavior.SelectAllOnEnter = true;
            this.txtItemGrossMass.UseMaskAsDisplayFormat = false;
            this.txtItemGrossMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // pnlItemAdditionalSupplyChainActorsPlaceHolder
            // 
            this.pnlItemAdditionalSupplyChainActorsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlItemAdditionalSupplyChainActorsPlaceHolder.Location = new System.Drawing.Point(648, 515);
            this.pnlItemAdditionalSupplyChainActorsPlaceHolder.Name = "pnlItemAdditionalSupplyChainActorsPlaceHolder";
            this.pnlItemAdditionalSupplyChainActorsPlaceHolder.Size = new System.Drawing.Size(319, 27);
            this.pnlItemAdditionalSupplyChainActorsPlaceHolder.TabIndex = 24;
            this.pnlItemAdditionalSupplyChainActorsPlaceHolder.Tag = "";
            this.pnlItemAdditionalSupplyChainActorsPlaceHolder.Visible = false;
            // 
            // pnlItemTransportDocumentsPlaceHolder
            // 
            this.pnlItemTransportDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlItemTransportDocumentsPlaceHolder.Location = new System.Drawing.Point(648, 431);
            this.pnlItemTransportDocumentsPlaceHolder.Name = "pnlItemTransportDocumentsPlaceHolder";
            this.pnlItemTransportDocumentsPlaceHolder.Size = new System.Drawing.Size(319, 27);
            this.pnlItemTransportDocumentsPlaceHolder.TabIndex = 21;
            this.pnlItemTransportDocumentsPlaceHolder.Tag = "";
            this.pnlItemTransportDocumentsPlaceHolder.Visible = false;
            // 
            // pnlItemAdditionalReferencesPlaceHolder
            // 
            this.pnlItemAdditionalReferencesPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlItemAdditionalReferencesPlaceHolder.Location = new System.Drawing.Point(648, 487);
            this.pnlItemAdditionalReferencesPlaceHolder.Name = "pnlItemAdditionalReferencesPlaceHolder";
            this.pnlItemAdditionalReferencesPlaceHolder.Size = new System.Drawing.Size(319, 27);
            this.pnlItemAdditionalReferencesPlaceHolder.TabIndex = 23;
            this.pnlItemAdditionalReferencesPlaceHolder.Tag = "";
            this.pnlItemAdditionalReferencesPlaceHolder.Visible = false;
            // 
            // pnlItemSupportingDocumentsPlaceHolder
            // 
            this.pnlItemSupportingDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlItemSupportingDocumentsPlaceHolder.Location = new System.Drawing.Point(648, 403);
            this.pnlItemSupportingDocumentsPlaceHolder.Name = "pnlItemSupportingDocumentsPlaceHolder";
            this.pnlItemSupportingDocumentsPlaceHolder.Size = new System.Drawing.Size(319, 27);
            this.pnlItemSupportingDocumentsPlaceHolder.TabIndex = 20;
            this.pnlItemSupportingDocumentsPlaceHolder.Tag = "";
            this.pnlItemSupportingDocumentsPlaceHolder.Visible = false;
            // 
            // pnlItemAdditionalInformationPlaceHolder
            // 
            this.pnlItemAdditionalInformationPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlItemAdditionalInformationPlaceHolder.Location = new System.Drawing.Point(648, 459);
            this.pnlItemAdditionalInformationPlaceHolder.Name = "pnlItemAdditionalInformationPlaceHolder";
            this.pnlItemAdditionalInformationPlaceHolder.Size = new System.Drawing.Size(319, 27);
            this.pnlItemAdditionalInformationPlaceHolder.TabIndex = 22;
            this.pnlItemAdditionalInformationPlaceHolder.Tag = "";
            this.pnlItemAdditionalInformationPlaceHolder.Visible = false;
            // 
            // pnlItemPreviousDocumentsPlaceHolder
            // 
            this.pnlItemPreviousDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlItemPreviousDocumentsPlaceHolder.Location = new System.Drawing.Point(648, 375);
            this.pnlItemPreviousDocumentsPlaceHolder.Name = "pnlItemPreviousDocumentsPlaceHolder";
            this.pnlItemPreviousDocumentsPlaceHolder.Size = new System.Drawing.Size(319, 27);
            this.pnlItemPreviousDocumentsPlaceHolder.TabIndex = 19;
            this.pnlItemPreviousDocumentsPlaceHolder.Tag = "";
            this.pnlItemPreviousDocumentsPlaceHolder.Visible = false;
            // 
            // pnlItemPackagesPlaceHolder
            // 
            this.pnlItemPackagesPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlItemPackagesPlaceHolder.Location = new System.Drawing.Point(648, 347);
            this.pnlItemPackagesPlaceHolder.Name = "pnlItemPackagesPlaceHolder";
            this.pnlItemPackagesPlaceHolder.Size = new System.Drawing.Size(319, 27);
            this.pnlItemPackagesPlaceHolder.TabIndex = 18;
            this.pnlItemPackagesPlaceHolder.Tag = "";
            this.pnlItemPackagesPlaceHolder.Visible = false;
            // 
            // pnlItemDangerousGoodsPlaceHolder
            // 
            this.pnlItemDangerousGoodsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlItemDangerousGoodsPlaceHolder.Location = new System.Drawing.Point(648, 543);
            this.pnlItemDangerousGoodsPlaceHolder.Name = "pnlItemDangerousGoodsPlaceHolder";
            this.pnlItemDangerousGoodsPlaceHolder.Size = new System.Drawing.Size(319, 27);
            this.pnlItemDangerousGoodsPlaceHolder.TabIndex = 25;
            this.pnlItemDangerousGoodsPlaceHolder.Tag = "";
            this.pnlItemDangerousGoodsPlaceHolder.Visible = false;
            // 
            // edcItemConsignee
            // 
            this.edcItemConsignee.BackColor = System.Drawing.Color.Transparent;
            this.edcItemConsignee.CollapsedHeight = 27;
            this.edcItemConsignee.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Top;
            this.edcItemConsignee.ExpandedHeight = 113;
            this.edcItemConsignee.Location = new System.Drawing.Point(51, 568);
            this.edcItemConsignee.Name = "edcItemConsignee";
            this.edcItemConsignee.Size = new System.Drawing.Size(569, 27);
            this.edcItemConsignee.TabIndex = 17;
            this.edcItemConsignee.TabStop = false;
            this.edcItemConsignee.Tag = "3/1";
            // 
            // CtcDeclarationItemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.edcItemConsignee);
            this.Controls.Add(this.pnlItemDangerousGoodsPlaceHolder);
            this.Controls.Add(this.pnlItemAdditionalSupplyChainActorsPlaceHolder);
            this.Controls.Add(this.pnlItemTransportDocumentsPlaceHolder);
            this.Controls.Add(this.pnlItemAdditionalReferencesPlaceHolder);
            this.Controls.Add(this.pnlItemSupportingDocumentsPlaceHolder);
            this.Controls.Add(this.pnlItemAdditionalInformationPlaceHolder);
            this.Controls.Add(this.pnlItemPreviousDocumentsPlaceHolder);
            this.Controls.Add(this.pnlItemPackagesPlaceHolder);
            this.Controls.Add(this.tlpHouseItem);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.pnlAdditionalSupplyChainActorsPlaceHolder);
            this.Controls.Add(this.pnlTransportDocumentsPlaceHolder);
            this.Controls.Add(this.pnlAdditionalReferencesPlaceHolder);
            this.Controls.Add(this.pnlSupportingDocumentsPlaceHolder);
            this.Controls.Add(this.pnlAdditionalInformationPlaceHolder);
            this.Controls.Add(this.pnlPreviousDocumentsPlaceHolder);
            this.Controls.Add(this.pnlDepartureTransportMeansPlaceHolder);
            this.Controls.Add(this.pnlHouseItemSummaryGridPanel);
            this.Controls.Add(this.pnlHouseItemsBar);
            this.Controls.Add(this.pnlHouseSummaryGridPanel);
            this.Controls.Add(this.tlpTopControls);
            this.Controls.Add(this.edcConsignee);
            this.Controls.Add(this.edcConsignor);
            this.Controls.Add(this.txtHouseNumber);
            this.Controls.Add(this.navHouseConsignmentNavigator);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.DoubleBuffered = true;
            this.Name = "CtcDeclarationItemView";
            this.Size = new System.Drawing.Size(975, 609);
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmHouseConsignments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouseNumber.Properties)).EndInit();
            this.tlpTopControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDispatchCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportChargesMethodOfPayment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDestinationCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHouseSummaryGridPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmHouseConsignmentItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouseItemNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHouseItemSummaryGridPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHouseItemsBar)).EndInit();
            this.pnlHouseItemsBar.ResumeLayout(false);
            this.tlpHouseItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beItemCusCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDeclarationType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCommodityCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemTraderReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemValueInGbp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meGoodsDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beItemDispatchCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemNetMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboItemTransportChargesMethodOfPayment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSupplementaryUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSupplementaryUnitType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPotGuaranteeAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPotentialDutyAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPotentialOtherAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemPotentialVatAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beItemDestinationCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemGrossMass.Properties)).EndInit();
            this.ResumeLayout(false);
        }


        #endregion


    }
}
