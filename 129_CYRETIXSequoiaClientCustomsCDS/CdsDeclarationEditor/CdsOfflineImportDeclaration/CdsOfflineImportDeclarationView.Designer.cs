namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration
{
    partial class CdsOfflineImportDeclarationView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.BarManager bmToolbarManager;
        private DevExpress.XtraBars.Bar barCdsDeclarationButtons;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.ButtonEdit beAuthorisedTrader;
        private DevExpress.XtraEditors.LabelControl lblAgentBranch;
        private DevExpress.XtraEditors.LabelControl lblDeclarationType;
        private DevExpress.XtraEditors.ComboBoxEdit cboDeclarationType;
        private DevExpress.XtraEditors.LabelControl lblUcr;
        private DevExpress.XtraEditors.TextEdit txtUcr;
        private DevExpress.XtraEditors.TextEdit txtPartNumber;
        private DevExpress.XtraEditors.LabelControl lblPartNumber;
        private DevExpress.XtraEditors.LabelControl lblLrn;
        private DevExpress.XtraEditors.LabelControl lblMrn;
        private DevExpress.XtraEditors.TextEdit txtLrn;
        private DevExpress.XtraEditors.TextEdit txtMrn;
        private DevExpress.XtraEditors.LabelControl lblAcceptanceDate;
        private DevExpress.XtraEditors.DateEdit dptAcceptanceDateTime;
        private DevExpress.XtraEditors.LabelControl lblAuthorisedTrader;
        private DevExpress.XtraEditors.CheckEdit chkCfsp;
        private DevExpress.XtraEditors.LabelControl lblCpcCode;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.LabelControl lblSite;
        private DevExpress.XtraEditors.LookUpEdit lueSites;
        private DevExpress.XtraEditors.TextEdit txtCpcCode;
        private DevExpress.XtraEditors.ComboBoxEdit cboAgentBranch;
        private DevExpress.XtraEditors.ButtonEdit beWarehouse;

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
            this.bmToolbarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barCdsDeclarationButtons = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cboAgentBranch = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblAgentBranch = new DevExpress.XtraEditors.LabelControl();
            this.lblDeclarationType = new DevExpress.XtraEditors.LabelControl();
            this.cboDeclarationType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblUcr = new DevExpress.XtraEditors.LabelControl();
            this.txtUcr = new DevExpress.XtraEditors.TextEdit();
            this.txtPartNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblPartNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblLrn = new DevExpress.XtraEditors.LabelControl();
            this.lblMrn = new DevExpress.XtraEditors.LabelControl();
            this.txtLrn = new DevExpress.XtraEditors.TextEdit();
            this.txtMrn = new DevExpress.XtraEditors.TextEdit();
            this.lblAcceptanceDate = new DevExpress.XtraEditors.LabelControl();
            this.dptAcceptanceDateTime = new DevExpress.XtraEditors.DateEdit();
            this.lblAuthorisedTrader = new DevExpress.XtraEditors.LabelControl();
            this.lblCpcCode = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.lueSites = new DevExpress.XtraEditors.LookUpEdit();
            this.chkCfsp = new DevExpress.XtraEditors.CheckEdit();
            this.beAuthorisedTrader = new DevExpress.XtraEditors.ButtonEdit();
            this.lblSite = new DevExpress.XtraEditors.LabelControl();
            this.txtCpcCode = new DevExpress.XtraEditors.TextEdit();
            this.beWarehouse = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboAgentBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDeclarationType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUcr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dptAcceptanceDateTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dptAcceptanceDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSites.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCfsp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beAuthorisedTrader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCpcCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beWarehouse.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bmToolbarManager
            // 
            this.bmToolbarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barCdsDeclarationButtons});
            this.bmToolbarManager.DockControls.Add(this.barDockControlTop);
            this.bmToolbarManager.DockControls.Add(this.barDockControlBottom);
            this.bmToolbarManager.DockControls.Add(this.barDockControlLeft);
            this.bmToolbarManager.DockControls.Add(this.barDockControlRight);
            this.bmToolbarManager.Form = this;
            this.bmToolbarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnDelete});
            this.bmToolbarManager.MaxItemId = 46;
            // 
            // barCdsDeclarationButtons
            // 
            this.barCdsDeclarationButtons.BarName = "Main menu";
            this.barCdsDeclarationButtons.DockCol = 0;
            this.barCdsDeclarationButtons.DockRow = 0;
            this.barCdsDeclarationButtons.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barCdsDeclarationButtons.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barCdsDeclarationButtons.OptionsBar.AllowQuickCustomization = false;
            this.barCdsDeclarationButtons.OptionsBar.DisableCustomization = true;
            this.barCdsDeclarationButtons.OptionsBar.DrawDragBorder = false;
            this.barCdsDeclarationButtons.OptionsBar.UseWholeRow = true;
            this.barCdsDeclarationButtons.Text = "Main menu";
            // 
            // btnSave
            // 
            this.btnSave.Caption = "&Save && Close";
            this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Save_and_Close;
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Delete_Record;
            this.btnDelete.Id = 30;
            this.btnDelete.Name = "btnDelete";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(578, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 258);
            this.barDockControlBottom.Size = new System.Drawing.Size(578, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 227);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(578, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 227);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cboAgentBranch, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblAgentBranch, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblDeclarationType, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboDeclarationType, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblUcr, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtUcr, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPartNumber, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPartNumber, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblLrn, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblMrn, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtLrn, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtMrn, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblAcceptanceDate, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.dptAcceptanceDateTime, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblAuthorisedTrader, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblCpcCode, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblWarehouse, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lueSites, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.chkCfsp, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.beAuthorisedTrader, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblSite, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtCpcCode, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.beWarehouse, 1, 7);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(569, 221);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cboAgentBranch
            // 
            this.cboAgentBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboAgentBranch.EditValue = "";
            this.cboAgentBranch.Location = new System.Drawing.Point(472, 138);
            this.cboAgentBranch.Name = "cboAgentBranch";
            this.cboAgentBranch.Properties.ActionButtonIndex = 1;
            this.cboAgentBranch.Properties.Appearance.Options.UseTextOptions = true;
            this.cboAgentBranch.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboAgentBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cboAgentBranch.Properties.PopupFormMinSize = new System.Drawing.Size(100, 50);
            this.cboAgentBranch.Properties.PopupFormSize = new System.Drawing.Size(100, 50);
            this.cboAgentBranch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboAgentBranch.Size = new System.Drawing.Size(94, 20);
            this.cboAgentBranch.TabIndex = 15;
            this.cboAgentBranch.Tag = "1/1";
            this.cboAgentBranch.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            // 
            // lblAgentBranch
            // 
            this.lblAgentBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAgentBranch.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAgentBranch.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblAgentBranch.Location = new System.Drawing.Point(391, 142);
            this.lblAgentBranch.Name = "lblAgentBranch";
            this.lblAgentBranch.Size = new System.Drawing.Size(75, 13);
            this.lblAgentBranch.TabIndex = 14;
            this.lblAgentBranch.Text = "Agent/Branch";
            // 
            // lblDeclarationType
            // 
            this.lblDeclarationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeclarationType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDeclarationType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblDeclarationType.Location = new System.Drawing.Point(3, 7);
            this.lblDeclarationType.Name = "lblDeclarationType";
            this.lblDeclarationType.Size = new System.Drawing.Size(119, 13);
            this.lblDeclarationType.TabIndex = 0;
            this.lblDeclarationType.Tag = "Declaration-Type";
            this.lblDeclarationType.Text = "Decln Type [01]";
            // 
            // cboDeclarationType
            // 
            this.cboDeclarationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.cboDeclarationType, 5);
            this.cboDeclarationType.EditValue = "";
            this.cboDeclarationType.Location = new System.Drawing.Point(128, 3);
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
            this.cboDeclarationType.Size = new System.Drawing.Size(438, 20);
            this.cboDeclarationType.TabIndex = 1;
            this.cboDeclarationType.Tag = "1/1";
            this.cboDeclarationType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnDeclarationTypeButtonClick);
            // 
            // lblUcr
            // 
            this.lblUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUcr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblUcr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblUcr.Location = new System.Drawing.Point(3, 34);
            this.lblUcr.Name = "lblUcr";
            this.lblUcr.Size = new System.Drawing.Size(119, 13);
            this.lblUcr.TabIndex = 2;
            this.lblUcr.Tag = "UCR";
            this.lblUcr.Text = "UCR [44]";
            // 
            // txtUcr
            // 
            this.txtUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtUcr, 3);
            this.txtUcr.Location = new System.Drawing.Point(128, 30);
            this.txtUcr.Name = "txtUcr";
            this.txtUcr.Properties.Mask.EditMask = "[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}";
            this.txtUcr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUcr.Properties.Mask.ShowPlaceHolders = false;
            this.txtUcr.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtUcr.Size = new System.Drawing.Size(257, 20);
            this.txtUcr.TabIndex = 3;
            // 
            // txtPartNumber
            // 
            this.txtPartNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPartNumber.Location = new System.Drawing.Point(472, 30);
            this.txtPartNumber.Name = "txtPartNumber";
            this.txtPartNumber.Properties.Mask.EditMask = "[0-9]{3}";
            this.txtPartNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPartNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtPartNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPartNumber.Size = new System.Drawing.Size(94, 20);
            this.txtPartNumber.TabIndex = 5;
            // 
            // lblPartNumber
            // 
            this.lblPartNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPartNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblPartNumber.Location = new System.Drawing.Point(391, 34);
            this.lblPartNumber.Name = "lblPartNumber";
            this.lblPartNumber.Size = new System.Drawing.Size(75, 13);
            this.lblPartNumber.TabIndex = 4;
            this.lblPartNumber.Text = "Part Nr";
            // 
            // lblLrn
            // 
            this.lblLrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLrn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLrn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblLrn.Location = new System.Drawing.Point(3, 61);
            this.lblLrn.Name = "lblLrn";
            this.lblLrn.Size = new System.Drawing.Size(119, 13);
            this.lblLrn.TabIndex = 6;
            this.lblLrn.Text = "LRN";
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMrn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMrn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblMrn.Location = new System.Drawing.Point(3, 88);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(119, 13);
            this.lblMrn.TabIndex = 8;
            this.lblMrn.Text = "MRN";
            // 
            // txtLrn
            // 
            this.txtLrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtLrn, 3);
            this.txtLrn.Location = new System.Drawing.Point(128, 57);
            this.txtLrn.Name = "txtLrn";
            this.txtLrn.Properties.Mask.EditMask = "[A-Z0-9]{0,22}";
            this.txtLrn.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtLrn.Properties.Mask.ShowPlaceHolders = false;
            this.txtLrn.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtLrn.Size = new System.Drawing.Size(257, 20);
            this.txtLrn.TabIndex = 7;
            // 
            // txtMrn
            // 
            this.txtMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtMrn, 3);
            this.txtMrn.Location = new System.Drawing.Point(128, 84);
            this.txtMrn.Name = "txtMrn";
            this.txtMrn.Properties.Mask.EditMask = "[A-Z0-9]{0,22}";
            this.txtMrn.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMrn.Properties.Mask.ShowPlaceHolders = false;
            this.txtMrn.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMrn.Size = new System.Drawing.Size(257, 20);
            this.txtMrn.TabIndex = 9;
            // 
            // lblAcceptanceDate
            // 
            this.lblAcceptanceDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAcceptanceDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAcceptanceDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblAcceptanceDate.Location = new System.Drawing.Point(3, 115);
            this.lblAcceptanceDate.Name = "lblAcceptanceDate";
            this.lblAcceptanceDate.Size = new System.Drawing.Size(119, 13);
            this.lblAcceptanceDate.TabIndex = 10;
            this.lblAcceptanceDate.Text = "Acceptance Date";
            // 
            // dptAcceptanceDateTime
            // 
            this.dptAcceptanceDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.dptAcceptanceDateTime, 2);
            this.dptAcceptanceDateTime.EditValue = null;
            this.dptAcceptanceDateTime.Location = new System.Drawing.Point(128, 111);
            this.dptAcceptanceDateTime.Name = "dptAcceptanceDateTime";
            this.dptAcceptanceDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dptAcceptanceDateTime.Properties.DisplayFormat.FormatString = "g";
            this.dptAcceptanceDateTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dptAcceptanceDateTime.Properties.EditFormat.FormatString = "g";
            this.dptAcceptanceDateTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dptAcceptanceDateTime.Properties.Mask.EditMask = "g";
            this.dptAcceptanceDateTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dptAcceptanceDateTime.Size = new System.Drawing.Size(173, 20);
            this.dptAcceptanceDateTime.TabIndex = 11;
            // 
            // lblAuthorisedTrader
            // 
            this.lblAuthorisedTrader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAuthorisedTrader.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAuthorisedTrader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblAuthorisedTrader.Location = new System.Drawing.Point(3, 142);
            this.lblAuthorisedTrader.Name = "lblAuthorisedTrader";
            this.lblAuthorisedTrader.Size = new System.Drawing.Size(119, 13);
            this.lblAuthorisedTrader.TabIndex = 12;
            this.lblAuthorisedTrader.Text = "Auth Trader (CFSP)";
            // 
            // lblCpcCode
            // 
            this.lblCpcCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCpcCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCpcCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblCpcCode.Location = new System.Drawing.Point(3, 169);
            this.lblCpcCode.Name = "lblCpcCode";
            this.lblCpcCode.Size = new System.Drawing.Size(119, 13);
            this.lblCpcCode.TabIndex = 16;
            this.lblCpcCode.Tag = "Procedure-Code";
            this.lblCpcCode.Text = "Procedure Code [37]";
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWarehouse.Location = new System.Drawing.Point(30, 196);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(92, 13);
            this.lblWarehouse.TabIndex = 19;
            this.lblWarehouse.Tag = "Warehouse";
            this.lblWarehouse.Text = "Warehouse ID [49]";
            // 
            // lueSites
            // 
            this.lueSites.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lueSites.EditValue = "";
            this.lueSites.Location = new System.Drawing.Point(472, 192);
            this.lueSites.Name = "lueSites";
            this.lueSites.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lueSites.Properties.NullText = "";
            this.lueSites.Properties.ShowFooter = false;
            this.lueSites.Size = new System.Drawing.Size(94, 20);
            this.lueSites.TabIndex = 23;
            this.lueSites.Tag = "2/7";
            // 
            // chkCfsp
            // 
            this.chkCfsp.Location = new System.Drawing.Point(307, 165);
            this.chkCfsp.Name = "chkCfsp";
            this.chkCfsp.Properties.Caption = "CFSP";
            this.chkCfsp.Size = new System.Drawing.Size(46, 19);
            this.chkCfsp.TabIndex = 18;
            // 
            // beAuthorisedTrader
            // 
            this.beAuthorisedTrader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.beAuthorisedTrader, 3);
            this.beAuthorisedTrader.Location = new System.Drawing.Point(128, 138);
            this.beAuthorisedTrader.Name = "beAuthorisedTrader";
            this.beAuthorisedTrader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beAuthorisedTrader.Size = new System.Drawing.Size(257, 20);
            this.beAuthorisedTrader.TabIndex = 13;
            this.beAuthorisedTrader.Validated += new System.EventHandler(this.OnValidated);
            // 
            // lblSite
            // 
            this.lblSite.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.lblSite, 2);
            this.lblSite.Location = new System.Drawing.Point(390, 196);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(76, 13);
            this.lblSite.TabIndex = 21;
            this.lblSite.Text = "Warehouse Site";
            // 
            // txtCpcCode
            // 
            this.txtCpcCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtCpcCode, 2);
            this.txtCpcCode.Location = new System.Drawing.Point(128, 165);
            this.txtCpcCode.Name = "txtCpcCode";
            this.txtCpcCode.Properties.Mask.EditMask = "[A-Z0-9]{4}|[A-Z0-9]{7}";
            this.txtCpcCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtCpcCode.Properties.Mask.ShowPlaceHolders = false;
            this.txtCpcCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCpcCode.Size = new System.Drawing.Size(173, 20);
            this.txtCpcCode.TabIndex = 17;
            // 
            // beWarehouse
            // 
            this.beWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.beWarehouse, 2);
            this.beWarehouse.Location = new System.Drawing.Point(128, 192);
            this.beWarehouse.Name = "beWarehouse";
            this.beWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beWarehouse.Properties.Mask.EditMask = "[A-Z][A-Z0-9]{1,34}";
            this.beWarehouse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beWarehouse.Properties.Mask.ShowPlaceHolders = false;
            this.beWarehouse.Size = new System.Drawing.Size(173, 20);
            this.beWarehouse.TabIndex = 22;
            this.beWarehouse.Tag = "5/27";
            // 
            // CdsOfflineImportDeclarationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "CdsOfflineImportDeclarationView";
            this.Size = new System.Drawing.Size(578, 258);
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboAgentBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDeclarationType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUcr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dptAcceptanceDateTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dptAcceptanceDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSites.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCfsp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beAuthorisedTrader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCpcCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beWarehouse.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
