using CYRETIX.Sequoia.Client.Ctc.Properties;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Items
{
    public partial class CtcUnloadingRemarksHouseItemView {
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.barMain = new DevExpress.XtraBars.Bar();
			this.navHouseConsignmentNavigator = new DevExpress.XtraEditors.DataNavigator();
			this.txtHouseNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.tlpHouseExpected = new System.Windows.Forms.TableLayoutPanel();
			this.lblHouseUcr = new DevExpress.XtraEditors.LabelControl();
			this.lblGrossWeight = new DevExpress.XtraEditors.LabelControl();
			this.lblExpected = new DevExpress.XtraEditors.LabelControl();
			this.txtExpectedGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtExpectedUcr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.lblActual = new DevExpress.XtraEditors.LabelControl();
			this.lblActualGrossWeight = new DevExpress.XtraEditors.LabelControl();
			this.txtActualGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.pnlHouseSummaryGridPanel = new DevExpress.XtraEditors.PanelControl();
			this.navHouseItemConsignmentNavigator = new DevExpress.XtraEditors.DataNavigator();
			this.txtHouseItemNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.pnlHouseItemSummaryGridPanel = new DevExpress.XtraEditors.PanelControl();
			this.pnlExpectedTransportDocumentsPlaceHolder = new System.Windows.Forms.Panel();
			this.pnlExpectedSupportingDocumentsPlaceHolder = new System.Windows.Forms.Panel();
			this.pnlExpectedDepartureTransportMeansPlaceHolder = new System.Windows.Forms.Panel();
			this.pnlExpectedAdditionalReferencesPlaceHolder = new System.Windows.Forms.Panel();
			this.tlpHouseItemExpected = new System.Windows.Forms.TableLayoutPanel();
			this.lblUcr = new DevExpress.XtraEditors.LabelControl();
			this.txtExpectedItemCusCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.lblNetMass = new DevExpress.XtraEditors.LabelControl();
			this.txtExpectedItemNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtExpectedItemCommodityCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.lblItemCommodityCode = new DevExpress.XtraEditors.LabelControl();
			this.lblItemGoodsDescription = new DevExpress.XtraEditors.LabelControl();
			this.lblItemCusCode = new DevExpress.XtraEditors.LabelControl();
			this.lblItemExpected = new DevExpress.XtraEditors.LabelControl();
			this.meExpectedGoodsDescription = new DevExpress.XtraEditors.MemoEdit();
			this.lblItemGrossMass = new DevExpress.XtraEditors.LabelControl();
			this.txtExpectedItemGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.txtExpectedItemUcr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.lblActualItemGoodsDescription = new DevExpress.XtraEditors.LabelControl();
			this.lblActualItemCusCode = new DevExpress.XtraEditors.LabelControl();
			this.lblActualNetMass = new DevExpress.XtraEditors.LabelControl();
			this.txtActualItemCommodityCode = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.meActualGoodsDescription = new DevExpress.XtraEditors.MemoEdit();
			this.beActualItemCusCode = new DevExpress.XtraEditors.ButtonEdit();
			this.txtActualItemNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.lblActualItemGrossMass = new DevExpress.XtraEditors.LabelControl();
			this.txtActualItemGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.lblItemActual = new DevExpress.XtraEditors.LabelControl();
			this.lblActualItemCommodityCode = new DevExpress.XtraEditors.LabelControl();
			this.pnlExpectedItemTransportDocumentsPlaceHolder = new System.Windows.Forms.Panel();
			this.pnlExpectedItemAdditionalReferencesPlaceHolder = new System.Windows.Forms.Panel();
			this.pnlExpectedItemSupportingDocumentsPlaceHolder = new System.Windows.Forms.Panel();
			this.pnlExpectedItemPackagesPlaceHolder = new System.Windows.Forms.Panel();
			this.grpHouse = new System.Windows.Forms.GroupBox();
			this.btnShowHouseSummaries = new DevExpress.XtraEditors.SimpleButton();
			this.tlpHouseActual = new System.Windows.Forms.TableLayoutPanel();
			this.txtActualUcr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.lblActualUcr = new DevExpress.XtraEditors.LabelControl();
			this.pnlActualAdditionalReferencesPlaceHolder = new System.Windows.Forms.Panel();
			this.pnlActualDepartureTransportMeansPlaceHolder = new System.Windows.Forms.Panel();
			this.pnlActualTransportDocumentsPlaceHolder = new System.Windows.Forms.Panel();
			this.pnlActualSupportingDocumentsPlaceHolder = new System.Windows.Forms.Panel();
			this.grpItem = new System.Windows.Forms.GroupBox();
			this.btnShowHouseItemSummaries = new DevExpress.XtraEditors.SimpleButton();
			this.tlpHouseItemActual = new System.Windows.Forms.TableLayoutPanel();
			this.lblActualItemUcr = new DevExpress.XtraEditors.LabelControl();
			this.txtActualItemUcr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.pnlActualDeleted = new System.Windows.Forms.Panel();
			this.lblActualDeleted = new System.Windows.Forms.Label();
			this.pnlActualItemPackagesPlaceHolder = new System.Windows.Forms.Panel();
			this.pnlActualItemTransportDocumentsPlaceHolder = new System.Windows.Forms.Panel();
			this.pnlActualItemSupportingDocumentsPlaceHolder = new System.Windows.Forms.Panel();
			this.pnlActualItemAdditionalReferencesPlaceHolder = new System.Windows.Forms.Panel();
			this.tlpItemGrids = new System.Windows.Forms.TableLayoutPanel();
			this.tlpHouseGrids = new System.Windows.Forms.TableLayoutPanel();
			this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
			this.bmHouseConsignmentItems = new DevExpress.XtraBars.BarManager(this.components);
			this.barHouseItems = new DevExpress.XtraBars.Bar();
			this.btnAddHouseItem = new DevExpress.XtraBars.BarButtonItem();
			this.btnDeleteHouseItem = new DevExpress.XtraBars.BarButtonItem();
			this.btnToggleHouseConsignmentItems = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.txtHouseNumber.Properties)).BeginInit();
			this.tlpHouseExpected.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtExpectedGrossMass.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExpectedUcr.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtActualGrossMass.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlHouseSummaryGridPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHouseItemNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlHouseItemSummaryGridPanel)).BeginInit();
			this.tlpHouseItemExpected.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtExpectedItemCusCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExpectedItemNetMass.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExpectedItemCommodityCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.meExpectedGoodsDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExpectedItemGrossMass.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExpectedItemUcr.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtActualItemCommodityCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.meActualGoodsDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.beActualItemCusCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtActualItemNetMass.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtActualItemGrossMass.Properties)).BeginInit();
			this.grpHouse.SuspendLayout();
			this.tlpHouseActual.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtActualUcr.Properties)).BeginInit();
			this.grpItem.SuspendLayout();
			this.tlpHouseItemActual.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtActualItemUcr.Properties)).BeginInit();
			this.pnlActualDeleted.SuspendLayout();
			this.tlpItemGrids.SuspendLayout();
			this.tlpHouseGrids.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bmHouseConsignmentItems)).BeginInit();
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
			this.navHouseConsignmentNavigator.Location = new System.Drawing.Point(648, 11);
			this.navHouseConsignmentNavigator.Name = "navHouseConsignmentNavigator";
			this.navHouseConsignmentNavigator.Size = new System.Drawing.Size(307, 24);
			this.navHouseConsignmentNavigator.TabIndex = 0;
			this.navHouseConsignmentNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.Center;
			this.navHouseConsignmentNavigator.TextStringFormat = "House consignment number             of {1}";
			// 
			// txtHouseNumber
			// 
			this.txtHouseNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtHouseNumber.EditMask = "[0-9]{1,3}";
			this.txtHouseNumber.Location = new System.Drawing.Point(788, 13);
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
			// tlpHouseExpected
			// 
			this.tlpHouseExpected.ColumnCount = 3;
			this.tlpHouseExpected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tlpHouseExpected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tlpHouseExpected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
			this.tlpHouseExpected.Controls.Add(this.lblHouseUcr, 0, 2);
			this.tlpHouseExpected.Controls.Add(this.lblGrossWeight, 0, 1);
			this.tlpHouseExpected.Controls.Add(this.lblExpected, 0, 0);
			this.tlpHouseExpected.Controls.Add(this.txtExpectedGrossMass, 1, 1);
			this.tlpHouseExpected.Controls.Add(this.txtExpectedUcr, 1, 2);
			this.tlpHouseExpected.Location = new System.Drawing.Point(8, 12);
			this.tlpHouseExpected.Name = "tlpHouseExpected";
			this.tlpHouseExpected.RowCount = 4;
			this.tlpHouseExpected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpHouseExpected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpHouseExpected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpHouseExpected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpHouseExpected.Size = new System.Drawing.Size(238, 79);
			this.tlpHouseExpected.TabIndex = 3;
			// 
			// lblHouseUcr
			// 
			this.lblHouseUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblHouseUcr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblHouseUcr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblHouseUcr.Location = new System.Drawing.Point(3, 60);
			this.lblHouseUcr.Name = "lblHouseUcr";
			this.lblHouseUcr.Size = new System.Drawing.Size(54, 13);
			this.lblHouseUcr.TabIndex = 5;
			this.lblHouseUcr.Text = "UCR";
			// 
			// lblGrossWeight
			// 
			this.lblGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblGrossWeight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblGrossWeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblGrossWeight.Location = new System.Drawing.Point(3, 34);
			this.lblGrossWeight.Name = "lblGrossWeight";
			this.lblGrossWeight.Size = new System.Drawing.Size(54, 13);
			this.lblGrossWeight.TabIndex = 1;
			this.lblGrossWeight.Text = "Gross Mass";
			// 
			// lblExpected
			// 
			this.lblExpected.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblExpected.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblExpected.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.lblExpected.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.tlpHouseExpected.SetColumnSpan(this.lblExpected, 2);
			this.lblExpected.Location = new System.Drawing.Point(3, 3);
			this.lblExpected.Name = "lblExpected";
			this.lblExpected.Size = new System.Drawing.Size(87, 21);
			this.lblExpected.TabIndex = 0;
			this.lblExpected.Text = "Expected";
			// 
			// txtExpectedGrossMass
			// 
			this.txtExpectedGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtExpectedGrossMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]" +
    "{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
			this.txtExpectedGrossMass.Location = new System.Drawing.Point(63, 31);
			this.txtExpectedGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtExpectedGrossMass.Name = "txtExpectedGrossMass";
			this.txtExpectedGrossMass.Properties.Appearance.Options.UseTextOptions = true;
			this.txtExpectedGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtExpectedGrossMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]" +
    "{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
			this.txtExpectedGrossMass.Properties.Mask.IgnoreMaskBlank = false;
			this.txtExpectedGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtExpectedGrossMass.Properties.Mask.ShowPlaceHolders = false;
			this.txtExpectedGrossMass.SelectAllOnEnter = true;
			this.txtExpectedGrossMass.ShowPlaceHolders = false;
			this.txtExpectedGrossMass.Size = new System.Drawing.Size(134, 20);
			this.txtExpectedGrossMass.TabIndex = 2;
			this.txtExpectedGrossMass.TabStop = false;
			this.txtExpectedGrossMass.Tag = "7/9";
			this.txtExpectedGrossMass.TextBehavior.CueBannerText = null;
			this.txtExpectedGrossMass.TextBehavior.SelectAllOnEnter = true;
			this.txtExpectedGrossMass.UseMaskAsDisplayFormat = false;
			// 
			// txtExpectedUcr
			// 
			this.txtExpectedUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpHouseExpected.SetColumnSpan(this.txtExpectedUcr, 2);
			this.txtExpectedUcr.EditMask = "[A-Z0-9-]{0,22}";
			this.txtExpectedUcr.Location = new System.Drawing.Point(63, 57);
			this.txtExpectedUcr.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtExpectedUcr.Name = "txtExpectedUcr";
			this.txtExpectedUcr.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtExpectedUcr.Properties.Mask.EditMask = "[A-Z0-9-]{0,22}";
			this.txtExpectedUcr.Properties.Mask.IgnoreMaskBlank = false;
			this.txtExpectedUcr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtExpectedUcr.Properties.Mask.ShowPlaceHolders = false;
			this.txtExpectedUcr.Properties.MaxLength = 22;
			this.txtExpectedUcr.SelectAllOnEnter = true;
			this.txtExpectedUcr.ShowPlaceHolders = false;
			this.txtExpectedUcr.Size = new System.Drawing.Size(172, 20);
			this.txtExpectedUcr.TabIndex = 5;
			this.txtExpectedUcr.TabStop = false;
			this.txtExpectedUcr.Tag = "Consignment/HouseConsignment/UCR";
			this.txtExpectedUcr.TextBehavior.CueBannerText = null;
			this.txtExpectedUcr.TextBehavior.SelectAllOnEnter = true;
			this.txtExpectedUcr.UseMaskAsDisplayFormat = false;
			// 
			// lblActual
			// 
			this.lblActual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblActual.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblActual.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.lblActual.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblActual.Location = new System.Drawing.Point(3, 3);
			this.lblActual.Name = "lblActual";
			this.lblActual.Size = new System.Drawing.Size(54, 21);
			this.lblActual.TabIndex = 0;
			this.lblActual.Text = "Actual";
			// 
			// lblActualGrossWeight
			// 
			this.lblActualGrossWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblActualGrossWeight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblActualGrossWeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblActualGrossWeight.Location = new System.Drawing.Point(3, 34);
			this.lblActualGrossWeight.Name = "lblActualGrossWeight";
			this.lblActualGrossWeight.Size = new System.Drawing.Size(54, 13);
			this.lblActualGrossWeight.TabIndex = 1;
			this.lblActualGrossWeight.Text = "Gross Mass";
			// 
			// txtActualGrossMass
			// 
			this.txtActualGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtActualGrossMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]" +
    "{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
			this.txtActualGrossMass.Location = new System.Drawing.Point(63, 31);
			this.txtActualGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtActualGrossMass.Name = "txtActualGrossMass";
			this.txtActualGrossMass.Properties.Appearance.Options.UseTextOptions = true;
			this.txtActualGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtActualGrossMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]" +
    "{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
			this.txtActualGrossMass.Properties.Mask.IgnoreMaskBlank = false;
			this.txtActualGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtActualGrossMass.Properties.Mask.ShowPlaceHolders = false;
			this.txtActualGrossMass.SelectAllOnEnter = true;
			this.txtActualGrossMass.ShowPlaceHolders = false;
			this.txtActualGrossMass.Size = new System.Drawing.Size(134, 20);
			this.txtActualGrossMass.TabIndex = 2;
			this.txtActualGrossMass.Tag = "7/9";
			this.txtActualGrossMass.TextBehavior.CueBannerText = null;
			this.txtActualGrossMass.TextBehavior.SelectAllOnEnter = true;
			this.txtActualGrossMass.UseMaskAsDisplayFormat = false;
			// 
			// pnlHouseSummaryGridPanel
			// 
			this.pnlHouseSummaryGridPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlHouseSummaryGridPanel.Location = new System.Drawing.Point(923, 42);
			this.pnlHouseSummaryGridPanel.Name = "pnlHouseSummaryGridPanel";
			this.pnlHouseSummaryGridPanel.Size = new System.Drawing.Size(28, 10);
			this.pnlHouseSummaryGridPanel.TabIndex = 0;
			this.pnlHouseSummaryGridPanel.Visible = false;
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
			this.navHouseItemConsignmentNavigator.Location = new System.Drawing.Point(617, 14);
			this.navHouseItemConsignmentNavigator.Name = "navHouseItemConsignmentNavigator";
			this.navHouseItemConsignmentNavigator.Size = new System.Drawing.Size(336, 24);
			this.navHouseItemConsignmentNavigator.TabIndex = 0;
			this.navHouseItemConsignmentNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.Center;
			this.navHouseItemConsignmentNavigator.TextStringFormat = "House consignment item number             of {1}";
			// 
			// txtHouseItemNumber
			// 
			this.txtHouseItemNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtHouseItemNumber.EditMask = "[0-9]{1,3}";
			this.txtHouseItemNumber.Location = new System.Drawing.Point(779, 16);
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
			this.pnlHouseItemSummaryGridPanel.Location = new System.Drawing.Point(923, 249);
			this.pnlHouseItemSummaryGridPanel.Name = "pnlHouseItemSummaryGridPanel";
			this.pnlHouseItemSummaryGridPanel.Size = new System.Drawing.Size(28, 10);
			this.pnlHouseItemSummaryGridPanel.TabIndex = 14;
			this.pnlHouseItemSummaryGridPanel.Visible = false;
			// 
			// pnlExpectedTransportDocumentsPlaceHolder
			// 
			this.pnlExpectedTransportDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlExpectedTransportDocumentsPlaceHolder.Location = new System.Drawing.Point(0, 56);
			this.pnlExpectedTransportDocumentsPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlExpectedTransportDocumentsPlaceHolder.Name = "pnlExpectedTransportDocumentsPlaceHolder";
			this.pnlExpectedTransportDocumentsPlaceHolder.Size = new System.Drawing.Size(463, 27);
			this.pnlExpectedTransportDocumentsPlaceHolder.TabIndex = 4;
			this.pnlExpectedTransportDocumentsPlaceHolder.Tag = "";
			// 
			// pnlExpectedSupportingDocumentsPlaceHolder
			// 
			this.pnlExpectedSupportingDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlExpectedSupportingDocumentsPlaceHolder.Location = new System.Drawing.Point(0, 28);
			this.pnlExpectedSupportingDocumentsPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlExpectedSupportingDocumentsPlaceHolder.Name = "pnlExpectedSupportingDocumentsPlaceHolder";
			this.pnlExpectedSupportingDocumentsPlaceHolder.Size = new System.Drawing.Size(463, 27);
			this.pnlExpectedSupportingDocumentsPlaceHolder.TabIndex = 2;
			this.pnlExpectedSupportingDocumentsPlaceHolder.Tag = "";
			// 
			// pnlExpectedDepartureTransportMeansPlaceHolder
			// 
			this.pnlExpectedDepartureTransportMeansPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlExpectedDepartureTransportMeansPlaceHolder.Location = new System.Drawing.Point(0, 0);
			this.pnlExpectedDepartureTransportMeansPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlExpectedDepartureTransportMeansPlaceHolder.Name = "pnlExpectedDepartureTransportMeansPlaceHolder";
			this.pnlExpectedDepartureTransportMeansPlaceHolder.Size = new System.Drawing.Size(463, 27);
			this.pnlExpectedDepartureTransportMeansPlaceHolder.TabIndex = 0;
			this.pnlExpectedDepartureTransportMeansPlaceHolder.Tag = "";
			// 
			// pnlExpectedAdditionalReferencesPlaceHolder
			// 
			this.pnlExpectedAdditionalReferencesPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlExpectedAdditionalReferencesPlaceHolder.Location = new System.Drawing.Point(0, 84);
			this.pnlExpectedAdditionalReferencesPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlExpectedAdditionalReferencesPlaceHolder.Name = "pnlExpectedAdditionalReferencesPlaceHolder";
			this.pnlExpectedAdditionalReferencesPlaceHolder.Size = new System.Drawing.Size(463, 27);
			this.pnlExpectedAdditionalReferencesPlaceHolder.TabIndex = 6;
			this.pnlExpectedAdditionalReferencesPlaceHolder.Tag = "";
			// 
			// tlpHouseItemExpected
			// 
			this.tlpHouseItemExpected.ColumnCount = 5;
			this.tlpHouseItemExpected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tlpHouseItemExpected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
			this.tlpHouseItemExpected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tlpHouseItemExpected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
			this.tlpHouseItemExpected.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 212F));
			this.tlpHouseItemExpected.Controls.Add(this.lblUcr, 0, 5);
			this.tlpHouseItemExpected.Controls.Add(this.txtExpectedItemCusCode, 1, 4);
			this.tlpHouseItemExpected.Controls.Add(this.lblNetMass, 0, 6);
			this.tlpHouseItemExpected.Controls.Add(this.txtExpectedItemNetMass, 1, 6);
			this.tlpHouseItemExpected.Controls.Add(this.txtExpectedItemCommodityCode, 1, 1);
			this.tlpHouseItemExpected.Controls.Add(this.lblItemCommodityCode, 0, 1);
			this.tlpHouseItemExpected.Controls.Add(this.lblItemGoodsDescription, 0, 2);
			this.tlpHouseItemExpected.Controls.Add(this.lblItemCusCode, 0, 4);
			this.tlpHouseItemExpected.Controls.Add(this.lblItemExpected, 0, 0);
			this.tlpHouseItemExpected.Controls.Add(this.meExpectedGoodsDescription, 1, 2);
			this.tlpHouseItemExpected.Controls.Add(this.lblItemGrossMass, 3, 6);
			this.tlpHouseItemExpected.Controls.Add(this.txtExpectedItemGrossMass, 4, 6);
			this.tlpHouseItemExpected.Controls.Add(this.txtExpectedItemUcr, 1, 5);
			this.tlpHouseItemExpected.Location = new System.Drawing.Point(6, 48);
			this.tlpHouseItemExpected.Name = "tlpHouseItemExpected";
			this.tlpHouseItemExpected.RowCount = 7;
			this.tlpHouseItemExpected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpHouseItemExpected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpHouseItemExpected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tlpHouseItemExpected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
			this.tlpHouseItemExpected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpHouseItemExpected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpHouseItemExpected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpHouseItemExpected.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.tlpHouseItemExpected.Size = new System.Drawing.Size(455, 188);
			this.tlpHouseItemExpected.TabIndex = 3;
			// 
			// lblUcr
			// 
			this.lblUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUcr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblUcr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblUcr.Location = new System.Drawing.Point(3, 142);
			this.lblUcr.Name = "lblUcr";
			this.lblUcr.Size = new System.Drawing.Size(54, 13);
			this.lblUcr.TabIndex = 11;
			this.lblUcr.Text = "UCR";
			// 
			// txtExpectedItemCusCode
			// 
			this.txtExpectedItemCusCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpHouseItemExpected.SetColumnSpan(this.txtExpectedItemCusCode, 2);
			this.txtExpectedItemCusCode.EditMask = "[a-zA-Z0-9]{6}|[a-zA-Z0-9]{8}|.{0}";
			this.txtExpectedItemCusCode.Location = new System.Drawing.Point(63, 111);
			this.txtExpectedItemCusCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtExpectedItemCusCode.Name = "txtExpectedItemCusCode";
			this.txtExpectedItemCusCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtExpectedItemCusCode.Properties.Mask.EditMask = "[a-zA-Z0-9]{6}|[a-zA-Z0-9]{8}|.{0}";
			this.txtExpectedItemCusCode.Properties.Mask.IgnoreMaskBlank = false;
			this.txtExpectedItemCusCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtExpectedItemCusCode.Properties.Mask.ShowPlaceHolders = false;
			this.txtExpectedItemCusCode.Properties.MaxLength = 22;
			this.txtExpectedItemCusCode.SelectAllOnEnter = true;
			this.txtExpectedItemCusCode.ShowPlaceHolders = false;
			this.txtExpectedItemCusCode.Size = new System.Drawing.Size(116, 20);
			this.txtExpectedItemCusCode.TabIndex = 6;
			this.txtExpectedItemCusCode.TabStop = false;
			this.txtExpectedItemCusCode.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/cusCode";
			this.txtExpectedItemCusCode.TextBehavior.CueBannerText = null;
			this.txtExpectedItemCusCode.TextBehavior.SelectAllOnEnter = true;
			this.txtExpectedItemCusCode.UseMaskAsDisplayFormat = false;
			// 
			// lblNetMass
			// 
			this.lblNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblNetMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblNetMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblNetMass.Location = new System.Drawing.Point(3, 169);
			this.lblNetMass.Name = "lblNetMass";
			this.lblNetMass.Size = new System.Drawing.Size(54, 13);
			this.lblNetMass.TabIndex = 7;
			this.lblNetMass.Text = "Net mass";
			// 
			// txtExpectedItemNetMass
			// 
			this.txtExpectedItemNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpHouseItemExpected.SetColumnSpan(this.txtExpectedItemNetMass, 2);
			this.txtExpectedItemNetMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9" +
    "]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
			this.txtExpectedItemNetMass.Location = new System.Drawing.Point(63, 165);
			this.txtExpectedItemNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtExpectedItemNetMass.Name = "txtExpectedItemNetMass";
			this.txtExpectedItemNetMass.Properties.Appearance.Options.UseTextOptions = true;
			this.txtExpectedItemNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtExpectedItemNetMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9" +
    "]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
			this.txtExpectedItemNetMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtExpectedItemNetMass.Properties.Mask.ShowPlaceHolders = false;
			this.txtExpectedItemNetMass.SelectAllOnEnter = true;
			this.txtExpectedItemNetMass.ShowPlaceHolders = false;
			this.txtExpectedItemNetMass.Size = new System.Drawing.Size(116, 20);
			this.txtExpectedItemNetMass.TabIndex = 10;
			this.txtExpectedItemNetMass.TabStop = false;
			this.txtExpectedItemNetMass.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/GoodsMeasure/netMass";
			this.txtExpectedItemNetMass.TextBehavior.CueBannerText = null;
			this.txtExpectedItemNetMass.TextBehavior.SelectAllOnEnter = true;
			this.txtExpectedItemNetMass.UseMaskAsDisplayFormat = false;
			this.txtExpectedItemNetMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
			// 
			// txtExpectedItemCommodityCode
			// 
			this.txtExpectedItemCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpHouseItemExpected.SetColumnSpan(this.txtExpectedItemCommodityCode, 2);
			this.txtExpectedItemCommodityCode.EditMask = "[a-zA-Z0-9]{6}|[a-zA-Z0-9]{8}|.{0}";
			this.txtExpectedItemCommodityCode.Location = new System.Drawing.Point(63, 30);
			this.txtExpectedItemCommodityCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtExpectedItemCommodityCode.Name = "txtExpectedItemCommodityCode";
			this.txtExpectedItemCommodityCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtExpectedItemCommodityCode.Properties.Mask.EditMask = "[a-zA-Z0-9]{6}|[a-zA-Z0-9]{8}|.{0}";
			this.txtExpectedItemCommodityCode.Properties.Mask.IgnoreMaskBlank = false;
			this.txtExpectedItemCommodityCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtExpectedItemCommodityCode.Properties.Mask.ShowPlaceHolders = false;
			this.txtExpectedItemCommodityCode.Properties.MaxLength = 22;
			this.txtExpectedItemCommodityCode.SelectAllOnEnter = true;
			this.txtExpectedItemCommodityCode.ShowPlaceHolders = false;
			this.txtExpectedItemCommodityCode.Size = new System.Drawing.Size(116, 20);
			this.txtExpectedItemCommodityCode.TabIndex = 2;
			this.txtExpectedItemCommodityCode.TabStop = false;
			this.txtExpectedItemCommodityCode.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/CommodityCode";
			this.txtExpectedItemCommodityCode.TextBehavior.CueBannerText = null;
			this.txtExpectedItemCommodityCode.TextBehavior.SelectAllOnEnter = true;
			this.txtExpectedItemCommodityCode.UseMaskAsDisplayFormat = false;
			this.txtExpectedItemCommodityCode.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
			// 
			// lblItemCommodityCode
			// 
			this.lblItemCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblItemCommodityCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblItemCommodityCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblItemCommodityCode.Location = new System.Drawing.Point(3, 34);
			this.lblItemCommodityCode.Name = "lblItemCommodityCode";
			this.lblItemCommodityCode.Size = new System.Drawing.Size(54, 13);
			this.lblItemCommodityCode.TabIndex = 1;
			this.lblItemCommodityCode.Text = "Commodity";
			// 
			// lblItemGoodsDescription
			// 
			this.lblItemGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblItemGoodsDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblItemGoodsDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.lblItemGoodsDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.lblItemGoodsDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblItemGoodsDescription.Location = new System.Drawing.Point(3, 57);
			this.lblItemGoodsDescription.Name = "lblItemGoodsDescription";
			this.tlpHouseItemExpected.SetRowSpan(this.lblItemGoodsDescription, 2);
			this.lblItemGoodsDescription.Size = new System.Drawing.Size(54, 44);
			this.lblItemGoodsDescription.TabIndex = 3;
			this.lblItemGoodsDescription.Text = "Goods description";
			// 
			// lblItemCusCode
			// 
			this.lblItemCusCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblItemCusCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblItemCusCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblItemCusCode.Location = new System.Drawing.Point(3, 115);
			this.lblItemCusCode.Name = "lblItemCusCode";
			this.lblItemCusCode.Size = new System.Drawing.Size(54, 13);
			this.lblItemCusCode.TabIndex = 5;
			this.lblItemCusCode.Text = "CUS code";
			// 
			// lblItemExpected
			// 
			this.lblItemExpected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblItemExpected.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblItemExpected.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.lblItemExpected.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.tlpHouseItemExpected.SetColumnSpan(this.lblItemExpected, 2);
			this.lblItemExpected.Location = new System.Drawing.Point(3, 3);
			this.lblItemExpected.Name = "lblItemExpected";
			this.lblItemExpected.Size = new System.Drawing.Size(126, 20);
			this.lblItemExpected.TabIndex = 0;
			this.lblItemExpected.Text = "Expected";
			// 
			// meExpectedGoodsDescription
			// 
			this.meExpectedGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpHouseItemExpected.SetColumnSpan(this.meExpectedGoodsDescription, 4);
			this.meExpectedGoodsDescription.Location = new System.Drawing.Point(63, 57);
			this.meExpectedGoodsDescription.Name = "meExpectedGoodsDescription";
			this.meExpectedGoodsDescription.Properties.MaxLength = 512;
			this.tlpHouseItemExpected.SetRowSpan(this.meExpectedGoodsDescription, 2);
			this.meExpectedGoodsDescription.Size = new System.Drawing.Size(389, 48);
			this.meExpectedGoodsDescription.TabIndex = 4;
			this.meExpectedGoodsDescription.TabStop = false;
			this.meExpectedGoodsDescription.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/descriptionOfGoods";
			// 
			// lblItemGrossMass
			// 
			this.lblItemGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblItemGrossMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblItemGrossMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblItemGrossMass.Location = new System.Drawing.Point(185, 169);
			this.lblItemGrossMass.Name = "lblItemGrossMass";
			this.lblItemGrossMass.Size = new System.Drawing.Size(55, 13);
			this.lblItemGrossMass.TabIndex = 9;
			this.lblItemGrossMass.Text = "Gross mass";
			// 
			// txtExpectedItemGrossMass
			// 
			this.txtExpectedItemGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtExpectedItemGrossMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9" +
    "]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
			this.txtExpectedItemGrossMass.Location = new System.Drawing.Point(246, 165);
			this.txtExpectedItemGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtExpectedItemGrossMass.Name = "txtExpectedItemGrossMass";
			this.txtExpectedItemGrossMass.Properties.Appearance.Options.UseTextOptions = true;
			this.txtExpectedItemGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtExpectedItemGrossMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9" +
    "]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
			this.txtExpectedItemGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtExpectedItemGrossMass.Properties.Mask.ShowPlaceHolders = false;
			this.txtExpectedItemGrossMass.SelectAllOnEnter = true;
			this.txtExpectedItemGrossMass.ShowPlaceHolders = false;
			this.txtExpectedItemGrossMass.Size = new System.Drawing.Size(206, 20);
			this.txtExpectedItemGrossMass.TabIndex = 11;
			this.txtExpectedItemGrossMass.TabStop = false;
			this.txtExpectedItemGrossMass.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/GoodsMeasure/grossMass";
			this.txtExpectedItemGrossMass.TextBehavior.CueBannerText = null;
			this.txtExpectedItemGrossMass.TextBehavior.SelectAllOnEnter = true;
			this.txtExpectedItemGrossMass.UseMaskAsDisplayFormat = false;
			this.txtExpectedItemGrossMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
			// 
			// txtExpectedItemUcr
			// 
			this.txtExpectedItemUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpHouseItemExpected.SetColumnSpan(this.txtExpectedItemUcr, 3);
			this.txtExpectedItemUcr.EditMask = "[A-Z0-9-]{0,22}";
			this.txtExpectedItemUcr.Location = new System.Drawing.Point(63, 138);
			this.txtExpectedItemUcr.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtExpectedItemUcr.Name = "txtExpectedItemUcr";
			this.txtExpectedItemUcr.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtExpectedItemUcr.Properties.Mask.EditMask = "[A-Z0-9-]{0,22}";
			this.txtExpectedItemUcr.Properties.Mask.IgnoreMaskBlank = false;
			this.txtExpectedItemUcr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtExpectedItemUcr.Properties.Mask.ShowPlaceHolders = false;
			this.txtExpectedItemUcr.Properties.MaxLength = 22;
			this.txtExpectedItemUcr.SelectAllOnEnter = true;
			this.txtExpectedItemUcr.ShowPlaceHolders = false;
			this.txtExpectedItemUcr.Size = new System.Drawing.Size(177, 20);
			this.txtExpectedItemUcr.TabIndex = 8;
			this.txtExpectedItemUcr.TabStop = false;
			this.txtExpectedItemUcr.Tag = "Consignment/HouseConsignment/ConsignmentItem/UCR";
			this.txtExpectedItemUcr.TextBehavior.CueBannerText = null;
			this.txtExpectedItemUcr.TextBehavior.SelectAllOnEnter = true;
			this.txtExpectedItemUcr.UseMaskAsDisplayFormat = false;
			// 
			// lblActualItemGoodsDescription
			// 
			this.lblActualItemGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblActualItemGoodsDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblActualItemGoodsDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.lblActualItemGoodsDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.lblActualItemGoodsDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblActualItemGoodsDescription.Location = new System.Drawing.Point(4, 57);
			this.lblActualItemGoodsDescription.Name = "lblActualItemGoodsDescription";
			this.tlpHouseItemActual.SetRowSpan(this.lblActualItemGoodsDescription, 2);
			this.lblActualItemGoodsDescription.Size = new System.Drawing.Size(53, 44);
			this.lblActualItemGoodsDescription.TabIndex = 3;
			this.lblActualItemGoodsDescription.Text = "Goods description";
			// 
			// lblActualItemCusCode
			// 
			this.lblActualItemCusCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblActualItemCusCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblActualItemCusCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblActualItemCusCode.Location = new System.Drawing.Point(3, 115);
			this.lblActualItemCusCode.Name = "lblActualItemCusCode";
			this.lblActualItemCusCode.Size = new System.Drawing.Size(54, 13);
			this.lblActualItemCusCode.TabIndex = 5;
			this.lblActualItemCusCode.Text = "CUS code";
			// 
			// lblActualNetMass
			// 
			this.lblActualNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblActualNetMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblActualNetMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblActualNetMass.Location = new System.Drawing.Point(3, 169);
			this.lblActualNetMass.Name = "lblActualNetMass";
			this.lblActualNetMass.Size = new System.Drawing.Size(54, 13);
			this.lblActualNetMass.TabIndex = 7;
			this.lblActualNetMass.Text = "Net mass";
			// 
			// txtActualItemCommodityCode
			// 
			this.txtActualItemCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpHouseItemActual.SetColumnSpan(this.txtActualItemCommodityCode, 2);
			this.txtActualItemCommodityCode.EditMask = "[a-zA-Z0-9]{6}|[a-zA-Z0-9]{8}|.{0}";
			this.txtActualItemCommodityCode.Location = new System.Drawing.Point(63, 30);
			this.txtActualItemCommodityCode.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtActualItemCommodityCode.Name = "txtActualItemCommodityCode";
			this.txtActualItemCommodityCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtActualItemCommodityCode.Properties.Mask.EditMask = "[a-zA-Z0-9]{6}|[a-zA-Z0-9]{8}|.{0}";
			this.txtActualItemCommodityCode.Properties.Mask.IgnoreMaskBlank = false;
			this.txtActualItemCommodityCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtActualItemCommodityCode.Properties.Mask.ShowPlaceHolders = false;
			this.txtActualItemCommodityCode.Properties.MaxLength = 22;
			this.txtActualItemCommodityCode.SelectAllOnEnter = true;
			this.txtActualItemCommodityCode.ShowPlaceHolders = false;
			this.txtActualItemCommodityCode.Size = new System.Drawing.Size(116, 20);
			this.txtActualItemCommodityCode.TabIndex = 3;
			this.txtActualItemCommodityCode.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/CommodityCode";
			this.txtActualItemCommodityCode.TextBehavior.CueBannerText = null;
			this.txtActualItemCommodityCode.TextBehavior.SelectAllOnEnter = true;
			this.txtActualItemCommodityCode.UseMaskAsDisplayFormat = false;
			// 
			// meActualGoodsDescription
			// 
			this.meActualGoodsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpHouseItemActual.SetColumnSpan(this.meActualGoodsDescription, 4);
			this.meActualGoodsDescription.Location = new System.Drawing.Point(63, 57);
			this.meActualGoodsDescription.Name = "meActualGoodsDescription";
			this.meActualGoodsDescription.Properties.MaxLength = 512;
			this.tlpHouseItemActual.SetRowSpan(this.meActualGoodsDescription, 2);
			this.meActualGoodsDescription.Size = new System.Drawing.Size(389, 48);
			this.meActualGoodsDescription.TabIndex = 5;
			this.meActualGoodsDescription.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/descriptionOfGoods";
			this.meActualGoodsDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnGoodsDescriptionKeyPress);
			// 
			// beActualItemCusCode
			// 
			this.beActualItemCusCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpHouseItemActual.SetColumnSpan(this.beActualItemCusCode, 2);
			this.beActualItemCusCode.Location = new System.Drawing.Point(63, 111);
			this.beActualItemCusCode.Name = "beActualItemCusCode";
			this.beActualItemCusCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.beActualItemCusCode.Properties.Mask.EditMask = "[a-zA-Z0-9]{9}";
			this.beActualItemCusCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.beActualItemCusCode.Properties.Mask.ShowPlaceHolders = false;
			this.beActualItemCusCode.Size = new System.Drawing.Size(116, 20);
			this.beActualItemCusCode.TabIndex = 7;
			this.beActualItemCusCode.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/cusCode";
			// 
			// txtActualItemNetMass
			// 
			this.txtActualItemNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpHouseItemActual.SetColumnSpan(this.txtActualItemNetMass, 2);
			this.txtActualItemNetMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9" +
    "]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
			this.txtActualItemNetMass.Location = new System.Drawing.Point(63, 165);
			this.txtActualItemNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtActualItemNetMass.Name = "txtActualItemNetMass";
			this.txtActualItemNetMass.Properties.Appearance.Options.UseTextOptions = true;
			this.txtActualItemNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtActualItemNetMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9" +
    "]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
			this.txtActualItemNetMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtActualItemNetMass.Properties.Mask.ShowPlaceHolders = false;
			this.txtActualItemNetMass.SelectAllOnEnter = true;
			this.txtActualItemNetMass.ShowPlaceHolders = false;
			this.txtActualItemNetMass.Size = new System.Drawing.Size(116, 20);
			this.txtActualItemNetMass.TabIndex = 12;
			this.txtActualItemNetMass.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/GoodsMeasure/netMass";
			this.txtActualItemNetMass.TextBehavior.CueBannerText = null;
			this.txtActualItemNetMass.TextBehavior.SelectAllOnEnter = true;
			this.txtActualItemNetMass.UseMaskAsDisplayFormat = false;
			this.txtActualItemNetMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
			// 
			// lblActualItemGrossMass
			// 
			this.lblActualItemGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblActualItemGrossMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblActualItemGrossMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblActualItemGrossMass.Location = new System.Drawing.Point(185, 169);
			this.lblActualItemGrossMass.Name = "lblActualItemGrossMass";
			this.lblActualItemGrossMass.Size = new System.Drawing.Size(55, 13);
			this.lblActualItemGrossMass.TabIndex = 9;
			this.lblActualItemGrossMass.Text = "Gross mass";
			// 
			// txtActualItemGrossMass
			// 
			this.txtActualItemGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtActualItemGrossMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9" +
    "]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
			this.txtActualItemGrossMass.Location = new System.Drawing.Point(246, 165);
			this.txtActualItemGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtActualItemGrossMass.Name = "txtActualItemGrossMass";
			this.txtActualItemGrossMass.Properties.Appearance.Options.UseTextOptions = true;
			this.txtActualItemGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtActualItemGrossMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9" +
    "]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
			this.txtActualItemGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtActualItemGrossMass.Properties.Mask.ShowPlaceHolders = false;
			this.txtActualItemGrossMass.SelectAllOnEnter = true;
			this.txtActualItemGrossMass.ShowPlaceHolders = false;
			this.txtActualItemGrossMass.Size = new System.Drawing.Size(206, 20);
			this.txtActualItemGrossMass.TabIndex = 13;
			this.txtActualItemGrossMass.Tag = "Consignment/HouseConsignment/ConsignmentItem/Commodity/GoodsMeasure/grossMass";
			this.txtActualItemGrossMass.TextBehavior.CueBannerText = null;
			this.txtActualItemGrossMass.TextBehavior.SelectAllOnEnter = true;
			this.txtActualItemGrossMass.UseMaskAsDisplayFormat = false;
			// 
			// lblItemActual
			// 
			this.lblItemActual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblItemActual.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblItemActual.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.lblItemActual.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblItemActual.Location = new System.Drawing.Point(3, 3);
			this.lblItemActual.Name = "lblItemActual";
			this.lblItemActual.Size = new System.Drawing.Size(54, 20);
			this.lblItemActual.TabIndex = 0;
			this.lblItemActual.Text = "Actual";
			// 
			// lblActualItemCommodityCode
			// 
			this.lblActualItemCommodityCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblActualItemCommodityCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblActualItemCommodityCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblActualItemCommodityCode.Location = new System.Drawing.Point(3, 34);
			this.lblActualItemCommodityCode.Name = "lblActualItemCommodityCode";
			this.lblActualItemCommodityCode.Size = new System.Drawing.Size(54, 13);
			this.lblActualItemCommodityCode.TabIndex = 1;
			this.lblActualItemCommodityCode.Text = "Commodity";
			// 
			// pnlExpectedItemTransportDocumentsPlaceHolder
			// 
			this.pnlExpectedItemTransportDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlExpectedItemTransportDocumentsPlaceHolder.Location = new System.Drawing.Point(0, 56);
			this.pnlExpectedItemTransportDocumentsPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlExpectedItemTransportDocumentsPlaceHolder.Name = "pnlExpectedItemTransportDocumentsPlaceHolder";
			this.pnlExpectedItemTransportDocumentsPlaceHolder.Size = new System.Drawing.Size(464, 27);
			this.pnlExpectedItemTransportDocumentsPlaceHolder.TabIndex = 4;
			this.pnlExpectedItemTransportDocumentsPlaceHolder.Tag = "";
			// 
			// pnlExpectedItemAdditionalReferencesPlaceHolder
			// 
			this.pnlExpectedItemAdditionalReferencesPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlExpectedItemAdditionalReferencesPlaceHolder.Location = new System.Drawing.Point(0, 84);
			this.pnlExpectedItemAdditionalReferencesPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlExpectedItemAdditionalReferencesPlaceHolder.Name = "pnlExpectedItemAdditionalReferencesPlaceHolder";
			this.pnlExpectedItemAdditionalReferencesPlaceHolder.Size = new System.Drawing.Size(464, 27);
			this.pnlExpectedItemAdditionalReferencesPlaceHolder.TabIndex = 6;
			this.pnlExpectedItemAdditionalReferencesPlaceHolder.Tag = "";
			// 
			// pnlExpectedItemSupportingDocumentsPlaceHolder
			// 
			this.pnlExpectedItemSupportingDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlExpectedItemSupportingDocumentsPlaceHolder.Location = new System.Drawing.Point(0, 28);
			this.pnlExpectedItemSupportingDocumentsPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlExpectedItemSupportingDocumentsPlaceHolder.Name = "pnlExpectedItemSupportingDocumentsPlaceHolder";
			this.pnlExpectedItemSupportingDocumentsPlaceHolder.Size = new System.Drawing.Size(464, 27);
			this.pnlExpectedItemSupportingDocumentsPlaceHolder.TabIndex = 2;
			this.pnlExpectedItemSupportingDocumentsPlaceHolder.Tag = "";
			// 
			// pnlExpectedItemPackagesPlaceHolder
			// 
			this.pnlExpectedItemPackagesPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlExpectedItemPackagesPlaceHolder.BackColor = System.Drawing.SystemColors.Control;
			this.pnlExpectedItemPackagesPlaceHolder.Location = new System.Drawing.Point(0, 0);
			this.pnlExpectedItemPackagesPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlExpectedItemPackagesPlaceHolder.Name = "pnlExpectedItemPackagesPlaceHolder";
			this.pnlExpectedItemPackagesPlaceHolder.Size = new System.Drawing.Size(464, 27);
			this.pnlExpectedItemPackagesPlaceHolder.TabIndex = 0;
			this.pnlExpectedItemPackagesPlaceHolder.Tag = "";
			// 
			// grpHouse
			// 
			this.grpHouse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpHouse.Controls.Add(this.btnShowHouseSummaries);
			this.grpHouse.Controls.Add(this.txtHouseNumber);
			this.grpHouse.Controls.Add(this.navHouseConsignmentNavigator);
			this.grpHouse.Controls.Add(this.tlpHouseExpected);
			this.grpHouse.Controls.Add(this.tlpHouseActual);
			this.grpHouse.Location = new System.Drawing.Point(8, 8);
			this.grpHouse.Name = "grpHouse";
			this.grpHouse.Size = new System.Drawing.Size(947, 204);
			this.grpHouse.TabIndex = 1;
			this.grpHouse.TabStop = false;
			this.grpHouse.Text = "House Consignment";
			// 
			// btnShowHouseSummaries
			// 
			this.btnShowHouseSummaries.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnShowHouseSummaries.Image = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Items;
			this.btnShowHouseSummaries.Location = new System.Drawing.Point(923, 11);
			this.btnShowHouseSummaries.Name = "btnShowHouseSummaries";
			this.btnShowHouseSummaries.Size = new System.Drawing.Size(24, 23);
			this.btnShowHouseSummaries.TabIndex = 2;
			this.btnShowHouseSummaries.Click += new System.EventHandler(this.OnShowHouseConsignmentSummariesClick);
			// 
			// tlpHouseActual
			// 
			this.tlpHouseActual.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tlpHouseActual.ColumnCount = 3;
			this.tlpHouseActual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tlpHouseActual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tlpHouseActual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
			this.tlpHouseActual.Controls.Add(this.txtActualUcr, 1, 2);
			this.tlpHouseActual.Controls.Add(this.lblActualUcr, 0, 2);
			this.tlpHouseActual.Controls.Add(this.lblActual, 0, 0);
			this.tlpHouseActual.Controls.Add(this.lblActualGrossWeight, 0, 1);
			this.tlpHouseActual.Controls.Add(this.txtActualGrossMass, 1, 1);
			this.tlpHouseActual.Location = new System.Drawing.Point(479, 12);
			this.tlpHouseActual.Name = "tlpHouseActual";
			this.tlpHouseActual.RowCount = 3;
			this.tlpHouseActual.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlpHouseActual.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpHouseActual.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tlpHouseActual.Size = new System.Drawing.Size(238, 79);
			this.tlpHouseActual.TabIndex = 4;
			// 
			// txtActualUcr
			// 
			this.txtActualUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpHouseActual.SetColumnSpan(this.txtActualUcr, 2);
			this.txtActualUcr.EditMask = "[A-Z0-9-]{0,22}";
			this.txtActualUcr.Location = new System.Drawing.Point(63, 57);
			this.txtActualUcr.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtActualUcr.Name = "txtActualUcr";
			this.txtActualUcr.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtActualUcr.Properties.Mask.EditMask = "[A-Z0-9-]{0,22}";
			this.txtActualUcr.Properties.Mask.IgnoreMaskBlank = false;
			this.txtActualUcr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtActualUcr.Properties.Mask.ShowPlaceHolders = false;
			this.txtActualUcr.Properties.MaxLength = 22;
			this.txtActualUcr.SelectAllOnEnter = true;
			this.txtActualUcr.ShowPlaceHolders = false;
			this.txtActualUcr.Size = new System.Drawing.Size(172, 20);
			this.txtActualUcr.TabIndex = 6;
			this.txtActualUcr.Tag = "Consignment/HouseConsignment/UCR";
			this.txtActualUcr.TextBehavior.CueBannerText = null;
			this.txtActualUcr.TextBehavior.SelectAllOnEnter = true;
			this.txtActualUcr.UseMaskAsDisplayFormat = false;
			// 
			// lblActualUcr
			// 
			this.lblActualUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblActualUcr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblActualUcr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblActualUcr.Location = new System.Drawing.Point(3, 60);
			this.lblActualUcr.Name = "lblActualUcr";
			this.lblActualUcr.Size = new System.Drawing.Size(54, 13);
			this.lblActualUcr.TabIndex = 6;
			this.lblActualUcr.Text = "UCR";
			// 
			// pnlActualAdditionalReferencesPlaceHolder
			// 
			this.pnlActualAdditionalReferencesPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlActualAdditionalReferencesPlaceHolder.Location = new System.Drawing.Point(472, 84);
			this.pnlActualAdditionalReferencesPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlActualAdditionalReferencesPlaceHolder.Name = "pnlActualAdditionalReferencesPlaceHolder";
			this.pnlActualAdditionalReferencesPlaceHolder.Size = new System.Drawing.Size(463, 27);
			this.pnlActualAdditionalReferencesPlaceHolder.TabIndex = 7;
			this.pnlActualAdditionalReferencesPlaceHolder.Tag = "";
			// 
			// pnlActualDepartureTransportMeansPlaceHolder
			// 
			this.pnlActualDepartureTransportMeansPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlActualDepartureTransportMeansPlaceHolder.Location = new System.Drawing.Point(472, 0);
			this.pnlActualDepartureTransportMeansPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlActualDepartureTransportMeansPlaceHolder.Name = "pnlActualDepartureTransportMeansPlaceHolder";
			this.pnlActualDepartureTransportMeansPlaceHolder.Size = new System.Drawing.Size(463, 27);
			this.pnlActualDepartureTransportMeansPlaceHolder.TabIndex = 1;
			this.pnlActualDepartureTransportMeansPlaceHolder.Tag = "";
			// 
			// pnlActualTransportDocumentsPlaceHolder
			// 
			this.pnlActualTransportDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlActualTransportDocumentsPlaceHolder.Location = new System.Drawing.Point(472, 56);
			this.pnlActualTransportDocumentsPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlActualTransportDocumentsPlaceHolder.Name = "pnlActualTransportDocumentsPlaceHolder";
			this.pnlActualTransportDocumentsPlaceHolder.Size = new System.Drawing.Size(463, 27);
			this.pnlActualTransportDocumentsPlaceHolder.TabIndex = 5;
			this.pnlActualTransportDocumentsPlaceHolder.Tag = "";
			// 
			// pnlActualSupportingDocumentsPlaceHolder
			// 
			this.pnlActualSupportingDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlActualSupportingDocumentsPlaceHolder.Location = new System.Drawing.Point(472, 28);
			this.pnlActualSupportingDocumentsPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlActualSupportingDocumentsPlaceHolder.Name = "pnlActualSupportingDocumentsPlaceHolder";
			this.pnlActualSupportingDocumentsPlaceHolder.Size = new System.Drawing.Size(463, 27);
			this.pnlActualSupportingDocumentsPlaceHolder.TabIndex = 3;
			this.pnlActualSupportingDocumentsPlaceHolder.Tag = "";
			// 
			// grpItem
			// 
			this.grpItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpItem.Controls.Add(this.btnShowHouseItemSummaries);
			this.grpItem.Controls.Add(this.txtHouseItemNumber);
			this.grpItem.Controls.Add(this.tlpHouseItemExpected);
			this.grpItem.Controls.Add(this.navHouseItemConsignmentNavigator);
			this.grpItem.Controls.Add(this.tlpHouseItemActual);
			this.grpItem.Controls.Add(this.standaloneBarDockControl1);
			this.grpItem.Controls.Add(this.pnlActualDeleted);
			this.grpItem.Location = new System.Drawing.Point(8, 219);
			this.grpItem.Name = "grpItem";
			this.grpItem.Size = new System.Drawing.Size(947, 356);
			this.grpItem.TabIndex = 15;
			this.grpItem.TabStop = false;
			this.grpItem.Text = "House Item Consignment";
			// 
			// btnShowHouseItemSummaries
			// 
			this.btnShowHouseItemSummaries.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnShowHouseItemSummaries.Image = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Items;
			this.btnShowHouseItemSummaries.Location = new System.Drawing.Point(920, 14);
			this.btnShowHouseItemSummaries.Name = "btnShowHouseItemSummaries";
			this.btnShowHouseItemSummaries.Size = new System.Drawing.Size(24, 23);
			this.btnShowHouseItemSummaries.TabIndex = 2;
			this.btnShowHouseItemSummaries.Click += new System.EventHandler(this.OnShowHouseItemConsignmentSummariesClick);
			// 
			// tlpHouseItemActual
			// 
			this.tlpHouseItemActual.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.tlpHouseItemActual.ColumnCount = 5;
			this.tlpHouseItemActual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tlpHouseItemActual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
			this.tlpHouseItemActual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tlpHouseItemActual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
			this.tlpHouseItemActual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 212F));
			this.tlpHouseItemActual.Controls.Add(this.lblActualItemUcr, 0, 5);
			this.tlpHouseItemActual.Controls.Add(this.lblActualItemGoodsDescription, 0, 2);
			this.tlpHouseItemActual.Controls.Add(this.lblItemActual, 0, 0);
			this.tlpHouseItemActual.Controls.Add(this.lblActualItemCommodityCode, 0, 1);
			this.tlpHouseItemActual.Controls.Add(this.txtActualItemCommodityCode, 1, 1);
			this.tlpHouseItemActual.Controls.Add(this.meActualGoodsDescription, 1, 2);
			this.tlpHouseItemActual.Controls.Add(this.lblActualNetMass, 0, 6);
			this.tlpHouseItemActual.Controls.Add(this.txtActualItemNetMass, 1, 6);
			this.tlpHouseItemActual.Controls.Add(this.lblActualItemGrossMass, 3, 6);
			this.tlpHouseItemActual.Controls.Add(this.txtActualItemGrossMass, 4, 6);
			this.tlpHouseItemActual.Controls.Add(this.lblActualItemCusCode, 0, 4);
			this.tlpHouseItemActual.Controls.Add(this.beActualItemCusCode, 1, 4);
			this.tlpHouseItemActual.Controls.Add(this.txtActualItemUcr, 1, 5);
			this.tlpHouseItemActual.Location = new System.Drawing.Point(478, 48);
			this.tlpHouseItemActual.Name = "tlpHouseItemActual";
			this.tlpHouseItemActual.RowCount = 7;
			this.tlpHouseItemActual.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpHouseItemActual.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpHouseItemActual.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpHouseItemActual.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpHouseItemActual.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpHouseItemActual.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpHouseItemActual.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpHouseItemActual.Size = new System.Drawing.Size(455, 188);
			this.tlpHouseItemActual.TabIndex = 4;
			// 
			// lblActualItemUcr
			// 
			this.lblActualItemUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblActualItemUcr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblActualItemUcr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblActualItemUcr.Location = new System.Drawing.Point(3, 142);
			this.lblActualItemUcr.Name = "lblActualItemUcr";
			this.lblActualItemUcr.Size = new System.Drawing.Size(54, 13);
			this.lblActualItemUcr.TabIndex = 20;
			this.lblActualItemUcr.Text = "UCR";
			// 
			// txtActualItemUcr
			// 
			this.txtActualItemUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpHouseItemActual.SetColumnSpan(this.txtActualItemUcr, 3);
			this.txtActualItemUcr.EditMask = "[A-Z0-9-]{0,22}";
			this.txtActualItemUcr.Location = new System.Drawing.Point(63, 138);
			this.txtActualItemUcr.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtActualItemUcr.Name = "txtActualItemUcr";
			this.txtActualItemUcr.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtActualItemUcr.Properties.Mask.EditMask = "[A-Z0-9-]{0,22}";
			this.txtActualItemUcr.Properties.Mask.IgnoreMaskBlank = false;
			this.txtActualItemUcr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtActualItemUcr.Properties.Mask.ShowPlaceHolders = false;
			this.txtActualItemUcr.Properties.MaxLength = 22;
			this.txtActualItemUcr.SelectAllOnEnter = true;
			this.txtActualItemUcr.ShowPlaceHolders = false;
			this.txtActualItemUcr.Size = new System.Drawing.Size(177, 20);
			this.txtActualItemUcr.TabIndex = 9;
			this.txtActualItemUcr.Tag = "Consignment/HouseConsignment/ConsignmentItem/UCR";
			this.txtActualItemUcr.TextBehavior.CueBannerText = null;
			this.txtActualItemUcr.TextBehavior.SelectAllOnEnter = true;
			this.txtActualItemUcr.UseMaskAsDisplayFormat = false;
			// 
			// standaloneBarDockControl1
			// 
			this.standaloneBarDockControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.standaloneBarDockControl1.CausesValidation = false;
			this.standaloneBarDockControl1.Location = new System.Drawing.Point(6, 14);
			this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
			this.standaloneBarDockControl1.Size = new System.Drawing.Size(932, 24);
			this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
			// 
			// pnlActualDeleted
			// 
			this.pnlActualDeleted.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.pnlActualDeleted.Controls.Add(this.lblActualDeleted);
			this.pnlActualDeleted.Location = new System.Drawing.Point(479, 75);
			this.pnlActualDeleted.Name = "pnlActualDeleted";
			this.pnlActualDeleted.Size = new System.Drawing.Size(460, 251);
			this.pnlActualDeleted.TabIndex = 6;
			// 
			// lblActualDeleted
			// 
			this.lblActualDeleted.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblActualDeleted.AutoSize = true;
			this.lblActualDeleted.Location = new System.Drawing.Point(3, 9);
			this.lblActualDeleted.Name = "lblActualDeleted";
			this.lblActualDeleted.Size = new System.Drawing.Size(150, 13);
			this.lblActualDeleted.TabIndex = 0;
			this.lblActualDeleted.Text = "Item to be reported as missing.";
			// 
			// pnlActualItemPackagesPlaceHolder
			// 
			this.pnlActualItemPackagesPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlActualItemPackagesPlaceHolder.Location = new System.Drawing.Point(473, 0);
			this.pnlActualItemPackagesPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlActualItemPackagesPlaceHolder.Name = "pnlActualItemPackagesPlaceHolder";
			this.pnlActualItemPackagesPlaceHolder.Size = new System.Drawing.Size(464, 27);
			this.pnlActualItemPackagesPlaceHolder.TabIndex = 1;
			this.pnlActualItemPackagesPlaceHolder.Tag = "";
			// 
			// pnlActualItemTransportDocumentsPlaceHolder
			// 
			this.pnlActualItemTransportDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlActualItemTransportDocumentsPlaceHolder.Location = new System.Drawing.Point(473, 56);
			this.pnlActualItemTransportDocumentsPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlActualItemTransportDocumentsPlaceHolder.Name = "pnlActualItemTransportDocumentsPlaceHolder";
			this.pnlActualItemTransportDocumentsPlaceHolder.Size = new System.Drawing.Size(464, 27);
			this.pnlActualItemTransportDocumentsPlaceHolder.TabIndex = 5;
			this.pnlActualItemTransportDocumentsPlaceHolder.Tag = "";
			// 
			// pnlActualItemSupportingDocumentsPlaceHolder
			// 
			this.pnlActualItemSupportingDocumentsPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlActualItemSupportingDocumentsPlaceHolder.Location = new System.Drawing.Point(473, 28);
			this.pnlActualItemSupportingDocumentsPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlActualItemSupportingDocumentsPlaceHolder.Name = "pnlActualItemSupportingDocumentsPlaceHolder";
			this.pnlActualItemSupportingDocumentsPlaceHolder.Size = new System.Drawing.Size(464, 27);
			this.pnlActualItemSupportingDocumentsPlaceHolder.TabIndex = 3;
			this.pnlActualItemSupportingDocumentsPlaceHolder.Tag = "";
			// 
			// pnlActualItemAdditionalReferencesPlaceHolder
			// 
			this.pnlActualItemAdditionalReferencesPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlActualItemAdditionalReferencesPlaceHolder.Location = new System.Drawing.Point(473, 84);
			this.pnlActualItemAdditionalReferencesPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
			this.pnlActualItemAdditionalReferencesPlaceHolder.Name = "pnlActualItemAdditionalReferencesPlaceHolder";
			this.pnlActualItemAdditionalReferencesPlaceHolder.Size = new System.Drawing.Size(464, 27);
			this.pnlActualItemAdditionalReferencesPlaceHolder.TabIndex = 7;
			this.pnlActualItemAdditionalReferencesPlaceHolder.Tag = "";
			// 
			// tlpItemGrids
			// 
			this.tlpItemGrids.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpItemGrids.ColumnCount = 3;
			this.tlpItemGrids.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpItemGrids.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
			this.tlpItemGrids.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpItemGrids.Controls.Add(this.pnlActualItemTransportDocumentsPlaceHolder, 2, 4);
			this.tlpItemGrids.Controls.Add(this.pnlActualItemAdditionalReferencesPlaceHolder, 2, 6);
			this.tlpItemGrids.Controls.Add(this.pnlActualItemPackagesPlaceHolder, 2, 0);
			this.tlpItemGrids.Controls.Add(this.pnlExpectedItemPackagesPlaceHolder, 0, 0);
			this.tlpItemGrids.Controls.Add(this.pnlActualItemSupportingDocumentsPlaceHolder, 2, 2);
			this.tlpItemGrids.Controls.Add(this.pnlExpectedItemSupportingDocumentsPlaceHolder, 0, 2);
			this.tlpItemGrids.Controls.Add(this.pnlExpectedItemAdditionalReferencesPlaceHolder, 0, 6);
			this.tlpItemGrids.Controls.Add(this.pnlExpectedItemTransportDocumentsPlaceHolder, 0, 4);
			this.tlpItemGrids.Location = new System.Drawing.Point(14, 457);
			this.tlpItemGrids.Name = "tlpItemGrids";
			this.tlpItemGrids.RowCount = 7;
			this.tlpItemGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpItemGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.tlpItemGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpItemGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.tlpItemGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpItemGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.tlpItemGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpItemGrids.Size = new System.Drawing.Size(937, 111);
			this.tlpItemGrids.TabIndex = 5;
			// 
			// tlpHouseGrids
			// 
			this.tlpHouseGrids.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tlpHouseGrids.ColumnCount = 3;
			this.tlpHouseGrids.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpHouseGrids.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
			this.tlpHouseGrids.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpHouseGrids.Controls.Add(this.pnlActualAdditionalReferencesPlaceHolder, 2, 6);
			this.tlpHouseGrids.Controls.Add(this.pnlActualSupportingDocumentsPlaceHolder, 2, 2);
			this.tlpHouseGrids.Controls.Add(this.pnlActualTransportDocumentsPlaceHolder, 2, 4);
			this.tlpHouseGrids.Controls.Add(this.pnlExpectedDepartureTransportMeansPlaceHolder, 0, 0);
			this.tlpHouseGrids.Controls.Add(this.pnlActualDepartureTransportMeansPlaceHolder, 2, 0);
			this.tlpHouseGrids.Controls.Add(this.pnlExpectedSupportingDocumentsPlaceHolder, 0, 2);
			this.tlpHouseGrids.Controls.Add(this.pnlExpectedTransportDocumentsPlaceHolder, 0, 4);
			this.tlpHouseGrids.Controls.Add(this.pnlExpectedAdditionalReferencesPlaceHolder, 0, 6);
			this.tlpHouseGrids.Location = new System.Drawing.Point(16, 101);
			this.tlpHouseGrids.Name = "tlpHouseGrids";
			this.tlpHouseGrids.RowCount = 7;
			this.tlpHouseGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpHouseGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.tlpHouseGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpHouseGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.tlpHouseGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpHouseGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.tlpHouseGrids.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpHouseGrids.Size = new System.Drawing.Size(935, 111);
			this.tlpHouseGrids.TabIndex = 2;
			// 
			// barAndDockingController1
			// 
			this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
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
			this.barHouseItems.FloatSize = new System.Drawing.Size(217, 31);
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
			// 
			// barDockControl1
			// 
			this.barDockControl1.CausesValidation = false;
			this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControl1.Location = new System.Drawing.Point(0, 0);
			this.barDockControl1.Size = new System.Drawing.Size(958, 0);
			// 
			// barDockControl2
			// 
			this.barDockControl2.CausesValidation = false;
			this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControl2.Location = new System.Drawing.Point(0, 582);
			this.barDockControl2.Size = new System.Drawing.Size(958, 0);
			// 
			// barDockControl3
			// 
			this.barDockControl3.CausesValidation = false;
			this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControl3.Location = new System.Drawing.Point(0, 0);
			this.barDockControl3.Size = new System.Drawing.Size(0, 582);
			// 
			// barDockControl4
			// 
			this.barDockControl4.CausesValidation = false;
			this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControl4.Location = new System.Drawing.Point(958, 0);
			this.barDockControl4.Size = new System.Drawing.Size(0, 582);
			// 
			// CtcUnloadingRemarksHouseItemView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlHouseItemSummaryGridPanel);
			this.Controls.Add(this.pnlHouseSummaryGridPanel);
			this.Controls.Add(this.tlpHouseGrids);
			this.Controls.Add(this.tlpItemGrids);
			this.Controls.Add(this.grpItem);
			this.Controls.Add(this.grpHouse);
			this.Controls.Add(this.barDockControl3);
			this.Controls.Add(this.barDockControl4);
			this.Controls.Add(this.barDockControl2);
			this.Controls.Add(this.barDockControl1);
			this.DoubleBuffered = true;
			this.Name = "CtcUnloadingRemarksHouseItemView";
			this.Size = new System.Drawing.Size(958, 582);
			((System.ComponentModel.ISupportInitialize)(this.txtHouseNumber.Properties)).EndInit();
			this.tlpHouseExpected.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtExpectedGrossMass.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExpectedUcr.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtActualGrossMass.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlHouseSummaryGridPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHouseItemNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlHouseItemSummaryGridPanel)).EndInit();
			this.tlpHouseItemExpected.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtExpectedItemCusCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExpectedItemNetMass.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExpectedItemCommodityCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.meExpectedGoodsDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExpectedItemGrossMass.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExpectedItemUcr.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtActualItemCommodityCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.meActualGoodsDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beActualItemCusCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtActualItemNetMass.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtActualItemGrossMass.Properties)).EndInit();
			this.grpHouse.ResumeLayout(false);
			this.tlpHouseActual.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtActualUcr.Properties)).EndInit();
			this.grpItem.ResumeLayout(false);
			this.tlpHouseItemActual.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtActualItemUcr.Properties)).EndInit();
			this.pnlActualDeleted.ResumeLayout(false);
			this.pnlActualDeleted.PerformLayout();
			this.tlpItemGrids.ResumeLayout(false);
			this.tlpHouseGrids.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bmHouseConsignmentItems)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
    }
}
