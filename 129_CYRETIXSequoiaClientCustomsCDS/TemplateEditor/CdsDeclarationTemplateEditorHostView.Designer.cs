namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor
{
    partial class CdsDeclarationTemplateEditorHostView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel pnlHeaderBackground;
        private System.Windows.Forms.TableLayoutPanel tlpHeaderTableLayoutPanel;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblName;
        private DevExpress.XtraEditors.LabelControl lblName;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblTemplateType;
        private DevExpress.XtraEditors.LabelControl lblTemplateType;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblAccount;
        private DevExpress.XtraEditors.LabelControl lblAccount;
        private DevExpress.XtraTab.XtraTabControl tabCdsDeclarationTemplateDetail;
        private DevExpress.XtraTab.XtraTabPage tpgCdsDeclarationTemplateHeader;
        private System.Windows.Forms.Panel pnlTabHost;
        private DevExpress.XtraTab.XtraTabPage tpgCdsDeclarationTemplateItem;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bmToolbarMandger;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnSaveAs;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarButtonItem btnCreateDeclaration;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private System.Windows.Forms.TableLayoutPanel tlpDeclarationRegime;
        private DevExpress.XtraEditors.LabelControl lblDeclarationCategory;
        private DevExpress.XtraEditors.SimpleButton btnDeclarationCategory;
        private DevExpress.XtraEditors.ComboBoxEdit cboDeclarationRegime;
        private DevExpress.XtraEditors.LabelControl lblDataElements;
        private DevExpress.XtraEditors.SimpleButton btnDataElements;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeaderBackground = new System.Windows.Forms.Panel();
            this.tlpHeaderTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dblName = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.dblTemplateType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblTemplateType = new DevExpress.XtraEditors.LabelControl();
            this.dblDescription = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.dblAccount = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblAccount = new DevExpress.XtraEditors.LabelControl();
            this.tabCdsDeclarationTemplateDetail = new DevExpress.XtraTab.XtraTabControl();
            this.tpgCdsDeclarationTemplateHeader = new DevExpress.XtraTab.XtraTabPage();
            this.pnlTabHost = new System.Windows.Forms.Panel();
            this.tpgCdsDeclarationTemplateItem = new DevExpress.XtraTab.XtraTabPage();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.bmToolbarMandger = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreateDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController();
            this.tlpDeclarationRegime = new System.Windows.Forms.TableLayoutPanel();
            this.lblDeclarationCategory = new DevExpress.XtraEditors.LabelControl();
            this.btnDeclarationCategory = new DevExpress.XtraEditors.SimpleButton();
            this.cboDeclarationRegime = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDataElements = new DevExpress.XtraEditors.LabelControl();
            this.btnDataElements = new DevExpress.XtraEditors.SimpleButton();
            this.pnlHeaderBackground.SuspendLayout();
            this.tlpHeaderTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTemplateType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCdsDeclarationTemplateDetail)).BeginInit();
            this.tabCdsDeclarationTemplateDetail.SuspendLayout();
            this.tpgCdsDeclarationTemplateHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.tlpDeclarationRegime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDeclarationRegime.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeaderBackground
            // 
            this.pnlHeaderBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeaderBackground.BackColor = System.Drawing.Color.White;
            this.pnlHeaderBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeaderBackground.Controls.Add(this.tlpHeaderTableLayoutPanel);
            this.pnlHeaderBackground.Location = new System.Drawing.Point(8, 30);
            this.pnlHeaderBackground.Name = "pnlHeaderBackground";
            this.pnlHeaderBackground.Size = new System.Drawing.Size(992, 40);
            this.pnlHeaderBackground.TabIndex = 5;
            // 
            // tlpHeaderTableLayoutPanel
            // 
            this.tlpHeaderTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderTableLayoutPanel.ColumnCount = 8;
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblName, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblName, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblTemplateType, 7, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblTemplateType, 6, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblDescription, 5, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblDescription, 4, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblAccount, 3, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblAccount, 2, 0);
            this.tlpHeaderTableLayoutPanel.Location = new System.Drawing.Point(8, 9);
            this.tlpHeaderTableLayoutPanel.Name = "tlpHeaderTableLayoutPanel";
            this.tlpHeaderTableLayoutPanel.RowCount = 1;
            this.tlpHeaderTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpHeaderTableLayoutPanel.Size = new System.Drawing.Size(971, 20);
            this.tlpHeaderTableLayoutPanel.TabIndex = 0;
            // 
            // dblName
            // 
            this.dblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblName.Location = new System.Drawing.Point(40, 1);
            this.dblName.Margin = new System.Windows.Forms.Padding(0);
            this.dblName.Name = "dblName";
            this.dblName.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblName.Properties.Appearance.Options.UseBackColor = true;
            this.dblName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblName.Properties.ReadOnly = true;
            this.dblName.Size = new System.Drawing.Size(223, 18);
            this.dblName.TabIndex = 19;
            this.dblName.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblName.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblName.Location = new System.Drawing.Point(6, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(31, 13);
            this.lblName.TabIndex = 18;
            this.lblName.Text = "Name:";
            // 
            // dblTemplateType
            // 
            this.dblTemplateType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblTemplateType.Location = new System.Drawing.Point(909, 1);
            this.dblTemplateType.Margin = new System.Windows.Forms.Padding(0);
            this.dblTemplateType.Name = "dblTemplateType";
            this.dblTemplateType.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblTemplateType.Properties.Appearance.Options.UseBackColor = true;
            this.dblTemplateType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblTemplateType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblTemplateType.Properties.ReadOnly = true;
            this.dblTemplateType.Size = new System.Drawing.Size(62, 18);
            this.dblTemplateType.TabIndex = 17;
            this.dblTemplateType.TabStop = false;
            // 
            // lblTemplateType
            // 
            this.lblTemplateType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTemplateType.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblTemplateType.Location = new System.Drawing.Point(831, 3);
            this.lblTemplateType.Name = "lblTemplateType";
            this.lblTemplateType.Size = new System.Drawing.Size(75, 13);
            this.lblTemplateType.TabIndex = 5;
            this.lblTemplateType.Text = "Template Type:";
            // 
            // dblDescription
            // 
            this.dblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblDescription.Location = new System.Drawing.Point(601, 1);
            this.dblDescription.Margin = new System.Windows.Forms.Padding(0);
            this.dblDescription.Name = "dblDescription";
            this.dblDescription.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblDescription.Properties.Appearance.Options.UseBackColor = true;
            this.dblDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDescription.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDescription.Properties.ReadOnly = true;
            this.dblDescription.Size = new System.Drawing.Size(223, 18);
            this.dblDescription.TabIndex = 14;
            this.dblDescription.TabStop = false;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDescription.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblDescription.Location = new System.Drawing.Point(541, 3);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description:";
            // 
            // dblAccount
            // 
            this.dblAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblAccount.Location = new System.Drawing.Point(313, 1);
            this.dblAccount.Margin = new System.Windows.Forms.Padding(0);
            this.dblAccount.Name = "dblAccount";
            this.dblAccount.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblAccount.Properties.Appearance.Options.UseBackColor = true;
            this.dblAccount.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblAccount.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblAccount.Properties.ReadOnly = true;
            this.dblAccount.Size = new System.Drawing.Size(223, 18);
            this.dblAccount.TabIndex = 11;
            this.dblAccount.TabStop = false;
            // 
            // lblAccount
            // 
            this.lblAccount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAccount.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblAccount.Location = new System.Drawing.Point(267, 3);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(43, 13);
            this.lblAccount.TabIndex = 4;
            this.lblAccount.Text = "Account:";
            // 
            // tabCdsDeclarationTemplateDetail
            // 
            this.tabCdsDeclarationTemplateDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCdsDeclarationTemplateDetail.Location = new System.Drawing.Point(8, 79);
            this.tabCdsDeclarationTemplateDetail.Name = "tabCdsDeclarationTemplateDetail";
            this.tabCdsDeclarationTemplateDetail.SelectedTabPage = this.tpgCdsDeclarationTemplateHeader;
            this.tabCdsDeclarationTemplateDetail.Size = new System.Drawing.Size(994, 618);
            this.tabCdsDeclarationTemplateDetail.TabIndex = 6;
            this.tabCdsDeclarationTemplateDetail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpgCdsDeclarationTemplateHeader,
            this.tpgCdsDeclarationTemplateItem});
            this.tabCdsDeclarationTemplateDetail.TabStop = false;
            // 
            // tpgCdsDeclarationTemplateHeader
            // 
            this.tpgCdsDeclarationTemplateHeader.Controls.Add(this.pnlTabHost);
            this.tpgCdsDeclarationTemplateHeader.Name = "tpgCdsDeclarationTemplateHeader";
            this.tpgCdsDeclarationTemplateHeader.Size = new System.Drawing.Size(988, 592);
            this.tpgCdsDeclarationTemplateHeader.Text = "Header";
            // 
            // pnlTabHost
            // 
            this.pnlTabHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabHost.Location = new System.Drawing.Point(0, 0);
            this.pnlTabHost.Name = "pnlTabHost";
            this.pnlTabHost.Size = new System.Drawing.Size(988, 592);
            this.pnlTabHost.TabIndex = 0;
            // 
            // tpgCdsDeclarationTemplateItem
            // 
            this.tpgCdsDeclarationTemplateItem.Name = "tpgCdsDeclarationTemplateItem";
            this.tpgCdsDeclarationTemplateItem.Size = new System.Drawing.Size(988, 592);
            this.tpgCdsDeclarationTemplateItem.Text = "Items";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bmToolbarMandger});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnSaveAs,
            this.btnDelete,
            this.btnCreateDeclaration});
            this.barManager1.MaxItemId = 4;
            this.barManager1.EditorKeyDown += new System.Windows.Forms.KeyEventHandler(this.OnBarManagerKeyDown);
            // 
            // bmToolbarMandger
            // 
            this.bmToolbarMandger.BarName = "Main menu";
            this.bmToolbarMandger.DockCol = 0;
            this.bmToolbarMandger.DockRow = 0;
            this.bmToolbarMandger.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bmToolbarMandger.FloatLocation = new System.Drawing.Point(2323, -85);
            this.bmToolbarMandger.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSaveAs, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCreateDeclaration, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bmToolbarMandger.OptionsBar.AllowQuickCustomization = false;
            this.bmToolbarMandger.OptionsBar.DrawDragBorder = false;
            this.bmToolbarMandger.OptionsBar.UseWholeRow = true;
            this.bmToolbarMandger.Text = "Tools";
            // 
            // btnSave
            // 
            this.btnSave.Caption = "&Save";
            this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Save_and_Close;
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Caption = "Sav&e As";
            this.btnSaveAs.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Save_and_Close;
            this.btnSaveAs.Id = 1;
            this.btnSaveAs.Name = "btnSaveAs";
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Delete_Record;
            this.btnDelete.Id = 2;
            this.btnDelete.Name = "btnDelete";
            // 
            // btnCreateDeclaration
            // 
            this.btnCreateDeclaration.Caption = "&Create Declaration";
            this.btnCreateDeclaration.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Create_From__small_;
            this.btnCreateDeclaration.Id = 3;
            this.btnCreateDeclaration.Name = "btnCreateDeclaration";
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
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 704);
            this.barDockControlBottom.Size = new System.Drawing.Size(1010, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 673);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1010, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 673);
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // tlpDeclarationRegime
            // 
            this.tlpDeclarationRegime.ColumnCount = 3;
            this.tlpDeclarationRegime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpDeclarationRegime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 201F));
            this.tlpDeclarationRegime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpDeclarationRegime.Controls.Add(this.lblDeclarationCategory, 0, 0);
            this.tlpDeclarationRegime.Controls.Add(this.btnDeclarationCategory, 2, 0);
            this.tlpDeclarationRegime.Controls.Add(this.cboDeclarationRegime, 1, 0);
            this.tlpDeclarationRegime.Location = new System.Drawing.Point(265, 72);
            this.tlpDeclarationRegime.Name = "tlpDeclarationRegime";
            this.tlpDeclarationRegime.RowCount = 1;
            this.tlpDeclarationRegime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeclarationRegime.Size = new System.Drawing.Size(352, 27);
            this.tlpDeclarationRegime.TabIndex = 11;
            // 
            // lblDeclarationCategory
            // 
            this.lblDeclarationCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeclarationCategory.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDeclarationCategory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDeclarationCategory.Location = new System.Drawing.Point(3, 7);
            this.lblDeclarationCategory.Name = "lblDeclarationCategory";
            this.lblDeclarationCategory.Size = new System.Drawing.Size(114, 13);
            this.lblDeclarationCategory.TabIndex = 13;
            this.lblDeclarationCategory.Text = "Declaration Category:";
            // 
            // btnDeclarationCategory
            // 
            this.btnDeclarationCategory.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnDeclarationCategory.Appearance.Options.UseBackColor = true;
            this.btnDeclarationCategory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDeclarationCategory.Image = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Info_black1;
            this.btnDeclarationCategory.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDeclarationCategory.Location = new System.Drawing.Point(324, 3);
            this.btnDeclarationCategory.Name = "btnDeclarationCategory";
            this.btnDeclarationCategory.Size = new System.Drawing.Size(25, 21);
            this.btnDeclarationCategory.TabIndex = 12;
            this.btnDeclarationCategory.Text = "simpleButton1";
            // 
            // cboDeclarationRegime
            // 
            this.cboDeclarationRegime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDeclarationRegime.EditValue = "";
            this.cboDeclarationRegime.Location = new System.Drawing.Point(123, 3);
            this.cboDeclarationRegime.Name = "cboDeclarationRegime";
            this.cboDeclarationRegime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDeclarationRegime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboDeclarationRegime.Size = new System.Drawing.Size(195, 20);
            this.cboDeclarationRegime.TabIndex = 11;
            this.cboDeclarationRegime.SelectedValueChanged += new System.EventHandler(this.OnComboBoxSelectedChanged);
            // 
            // lblDataElements
            // 
            this.lblDataElements.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDataElements.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblDataElements.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDataElements.Location = new System.Drawing.Point(894, 79);
            this.lblDataElements.Name = "lblDataElements";
            this.lblDataElements.Size = new System.Drawing.Size(104, 13);
            this.lblDataElements.TabIndex = 13;
            this.lblDataElements.Text = "Show Data Elements";
            // 
            // btnDataElements
            // 
            this.btnDataElements.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDataElements.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btnDataElements.Image = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.DataElement;
            this.btnDataElements.Location = new System.Drawing.Point(863, 75);
            this.btnDataElements.Name = "btnDataElements";
            this.btnDataElements.Size = new System.Drawing.Size(25, 21);
            this.btnDataElements.TabIndex = 12;
            this.btnDataElements.Text = "simpleButton1";
            // 
            // CdsDeclarationTemplateEditorHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDataElements);
            this.Controls.Add(this.btnDataElements);
            this.Controls.Add(this.tlpDeclarationRegime);
            this.Controls.Add(this.tabCdsDeclarationTemplateDetail);
            this.Controls.Add(this.pnlHeaderBackground);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CdsDeclarationTemplateEditorHostView";
            this.Size = new System.Drawing.Size(1010, 704);
            this.pnlHeaderBackground.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTemplateType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCdsDeclarationTemplateDetail)).EndInit();
            this.tabCdsDeclarationTemplateDetail.ResumeLayout(false);
            this.tpgCdsDeclarationTemplateHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.tlpDeclarationRegime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboDeclarationRegime.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
