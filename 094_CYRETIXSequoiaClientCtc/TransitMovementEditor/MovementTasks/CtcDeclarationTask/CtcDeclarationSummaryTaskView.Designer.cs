namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks.CtcDeclarationTask
{
    partial class CtcDeclarationSummaryTaskView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.TableLayoutPanel tlpDeclarationSummary;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl lblType;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblType;
        private DevExpress.XtraEditors.LabelControl lblReferenceAmount;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblReferenceAmount;
        private DevExpress.XtraEditors.LabelControl lblGuaranteeReference;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblMovementReferenceNumber;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDeclarationState;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblLocalReferenceNumber;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblLocalReferenceNumber;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblGuaranteeReference;
        private DevExpress.XtraEditors.GroupControl grcTask;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.PopupMenu mnuContextMenu;
        private DevExpress.XtraBars.BarButtonItem btnOpenDeclaration;
        private DevExpress.XtraBars.BarManager bmContextMenu;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;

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
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tlpDeclarationSummary = new System.Windows.Forms.TableLayoutPanel();
            this.lblReferenceAmount = new DevExpress.XtraEditors.LabelControl();
            this.dblReferenceAmount = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblMovementReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.dblDeclarationState = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.dblType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblGuaranteeReference = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblLocalReferenceNumber = new DevExpress.XtraEditors.LabelControl();
            this.dblLocalReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblGuaranteeReference = new DevExpress.XtraEditors.LabelControl();
            this.grcTask = new DevExpress.XtraEditors.GroupControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.mnuContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnOpenDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.bmContextMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.btnArriveConsingment = new DevExpress.XtraBars.BarButtonItem();
            this.tlpDeclarationSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblReferenceAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMovementReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDeclarationState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblGuaranteeReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocalReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mnuContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmContextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(822, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 112);
            this.barDockControlBottom.Size = new System.Drawing.Size(822, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 112);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(822, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 112);
            // 
            // tlpDeclarationSummary
            // 
            this.tlpDeclarationSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.ColumnCount = 6;
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.55555F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.77778F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.Controls.Add(this.lblReferenceAmount, 4, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblReferenceAmount, 5, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblMovementReferenceNumber, 1, 0);
            this.tlpDeclarationSummary.Controls.Add(this.labelControl3, 0, 0);
            this.tlpDeclarationSummary.Controls.Add(this.lblStatus, 0, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblDeclarationState, 1, 1);
            this.tlpDeclarationSummary.Controls.Add(this.lblType, 0, 2);
            this.tlpDeclarationSummary.Controls.Add(this.dblType, 1, 2);
            this.tlpDeclarationSummary.Controls.Add(this.dblGuaranteeReference, 3, 1);
            this.tlpDeclarationSummary.Controls.Add(this.lblLocalReferenceNumber, 2, 0);
            this.tlpDeclarationSummary.Controls.Add(this.dblLocalReferenceNumber, 3, 0);
            this.tlpDeclarationSummary.Controls.Add(this.lblGuaranteeReference, 2, 1);
            this.tlpDeclarationSummary.Location = new System.Drawing.Point(2, 24);
            this.tlpDeclarationSummary.Name = "tlpDeclarationSummary";
            this.tlpDeclarationSummary.RowCount = 3;
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationSummary.Size = new System.Drawing.Size(819, 84);
            this.tlpDeclarationSummary.TabIndex = 8;
            this.tlpDeclarationSummary.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblReferenceAmount
            // 
            this.lblReferenceAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReferenceAmount.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblReferenceAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblReferenceAmount.Location = new System.Drawing.Point(617, 37);
            this.lblReferenceAmount.Name = "lblReferenceAmount";
            this.lblReferenceAmount.Size = new System.Drawing.Size(93, 13);
            this.lblReferenceAmount.TabIndex = 48;
            this.lblReferenceAmount.Text = "Reference amount:";
            this.lblReferenceAmount.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblReferenceAmount
            // 
            this.dblReferenceAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblReferenceAmount.Location = new System.Drawing.Point(713, 36);
            this.dblReferenceAmount.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.dblReferenceAmount.Name = "dblReferenceAmount";
            this.dblReferenceAmount.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.dblReferenceAmount.Properties.Appearance.Options.UseBackColor = true;
            this.dblReferenceAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.dblReferenceAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dblReferenceAmount.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblReferenceAmount.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblReferenceAmount.Properties.ReadOnly = true;
            this.dblReferenceAmount.Size = new System.Drawing.Size(106, 18);
            this.dblReferenceAmount.TabIndex = 52;
            this.dblReferenceAmount.TabStop = false;
            this.dblReferenceAmount.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblMovementReferenceNumber
            // 
            this.dblMovementReferenceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dblMovementReferenceNumber.Location = new System.Drawing.Point(47, 0);
            this.dblMovementReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.dblMovementReferenceNumber.Name = "dblMovementReferenceNumber";
            this.dblMovementReferenceNumber.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.dblMovementReferenceNumber.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.dblMovementReferenceNumber.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.dblMovementReferenceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.dblMovementReferenceNumber.Properties.Appearance.Options.UseFont = true;
            this.dblMovementReferenceNumber.Properties.Appearance.Options.UseForeColor = true;
            this.dblMovementReferenceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMovementReferenceNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMovementReferenceNumber.Properties.ReadOnly = true;
            this.dblMovementReferenceNumber.Size = new System.Drawing.Size(351, 28);
            this.dblMovementReferenceNumber.TabIndex = 45;
            this.dblMovementReferenceNumber.TabStop = false;
            this.dblMovementReferenceNumber.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl3.Location = new System.Drawing.Point(18, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(26, 13);
            this.labelControl3.TabIndex = 62;
            this.labelControl3.Text = "MRN:";
            this.labelControl3.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblStatus.Location = new System.Drawing.Point(9, 37);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 56;
            this.lblStatus.Text = "Status:";
            this.lblStatus.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblDeclarationState
            // 
            this.dblDeclarationState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblDeclarationState.Location = new System.Drawing.Point(47, 36);
            this.dblDeclarationState.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.dblDeclarationState.Name = "dblDeclarationState";
            this.dblDeclarationState.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.dblDeclarationState.Properties.Appearance.Options.UseBackColor = true;
            this.dblDeclarationState.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDeclarationState.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDeclarationState.Properties.ReadOnly = true;
            this.dblDeclarationState.Size = new System.Drawing.Size(351, 18);
            this.dblDeclarationState.TabIndex = 57;
            this.dblDeclarationState.TabStop = false;
            this.dblDeclarationState.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblType.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblType.Location = new System.Drawing.Point(16, 64);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(28, 13);
            this.lblType.TabIndex = 42;
            this.lblType.Text = "Type:";
            this.lblType.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblType
            // 
            this.dblType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblType.Location = new System.Drawing.Point(47, 63);
            this.dblType.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.dblType.Name = "dblType";
            this.dblType.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.dblType.Properties.Appearance.Options.UseBackColor = true;
            this.dblType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblType.Properties.ReadOnly = true;
            this.dblType.Size = new System.Drawing.Size(351, 18);
            this.dblType.TabIndex = 43;
            this.dblType.TabStop = false;
            this.dblType.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblGuaranteeReference
            // 
            this.dblGuaranteeReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblGuaranteeReference.Location = new System.Drawing.Point(433, 36);
            this.dblGuaranteeReference.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.dblGuaranteeReference.Name = "dblGuaranteeReference";
            this.dblGuaranteeReference.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.dblGuaranteeReference.Properties.Appearance.Options.UseBackColor = true;
            this.dblGuaranteeReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblGuaranteeReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblGuaranteeReference.Properties.ReadOnly = true;
            this.dblGuaranteeReference.Size = new System.Drawing.Size(175, 18);
            this.dblGuaranteeReference.TabIndex = 55;
            this.dblGuaranteeReference.TabStop = false;
            this.dblGuaranteeReference.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblLocalReferenceNumber
            // 
            this.lblLocalReferenceNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLocalReferenceNumber.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblLocalReferenceNumber.Location = new System.Drawing.Point(407, 8);
            this.lblLocalReferenceNumber.Name = "lblLocalReferenceNumber";
            this.lblLocalReferenceNumber.Size = new System.Drawing.Size(23, 13);
            this.lblLocalReferenceNumber.TabIndex = 63;
            this.lblLocalReferenceNumber.Text = "LRN:";
            this.lblLocalReferenceNumber.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblLocalReferenceNumber
            // 
            this.dblLocalReferenceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.SetColumnSpan(this.dblLocalReferenceNumber, 3);
            this.dblLocalReferenceNumber.Location = new System.Drawing.Point(433, 0);
            this.dblLocalReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.dblLocalReferenceNumber.Name = "dblLocalReferenceNumber";
            this.dblLocalReferenceNumber.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.dblLocalReferenceNumber.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.dblLocalReferenceNumber.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.dblLocalReferenceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.dblLocalReferenceNumber.Properties.Appearance.Options.UseFont = true;
            this.dblLocalReferenceNumber.Properties.Appearance.Options.UseForeColor = true;
            this.dblLocalReferenceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblLocalReferenceNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblLocalReferenceNumber.Properties.ReadOnly = true;
            this.dblLocalReferenceNumber.Size = new System.Drawing.Size(386, 28);
            this.dblLocalReferenceNumber.TabIndex = 64;
            this.dblLocalReferenceNumber.TabStop = false;
            this.dblLocalReferenceNumber.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblGuaranteeReference
            // 
            this.lblGuaranteeReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblGuaranteeReference.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblGuaranteeReference.Location = new System.Drawing.Point(405, 37);
            this.lblGuaranteeReference.Name = "lblGuaranteeReference";
            this.lblGuaranteeReference.Size = new System.Drawing.Size(25, 13);
            this.lblGuaranteeReference.TabIndex = 54;
            this.lblGuaranteeReference.Text = "GRN:";
            this.lblGuaranteeReference.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // grcTask
            // 
            this.grcTask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grcTask.Location = new System.Drawing.Point(0, 0);
            this.grcTask.Name = "grcTask";
            this.grcTask.Size = new System.Drawing.Size(824, 22);
            this.grcTask.TabIndex = 13;
            this.grcTask.Text = "Customs departure";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.grcTask);
            this.panelControl1.Controls.Add(this.tlpDeclarationSummary);
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(824, 113);
            this.panelControl1.TabIndex = 22;
            // 
            // mnuContextMenu
            // 
            this.mnuContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenDeclaration),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnArriveConsingment)});
            this.mnuContextMenu.Manager = this.bmContextMenu;
            this.mnuContextMenu.Name = "mnuContextMenu";
            // 
            // btnOpenDeclaration
            // 
            this.btnOpenDeclaration.Caption = "Open Declaration";
            this.btnOpenDeclaration.Id = 1;
            this.btnOpenDeclaration.Name = "btnOpenDeclaration";
            // 
            // bmContextMenu
            // 
            this.bmContextMenu.DockControls.Add(this.barDockControl1);
            this.bmContextMenu.DockControls.Add(this.barDockControl2);
            this.bmContextMenu.DockControls.Add(this.barDockControl3);
            this.bmContextMenu.DockControls.Add(this.barDockControl4);
            this.bmContextMenu.Form = this;
            this.bmContextMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnOpenDeclaration,
            this.btnArriveConsingment});
            this.bmContextMenu.MaxItemId = 12;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(822, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 112);
            this.barDockControl2.Size = new System.Drawing.Size(822, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new System.Drawing.Size(0, 112);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(822, 0);
            this.barDockControl4.Size = new System.Drawing.Size(0, 112);
            // 
            // btnArriveConsingment
            // 
            this.btnArriveConsingment.Caption = "Arrive consignment";
            this.btnArriveConsingment.Id = 10;
            this.btnArriveConsingment.Name = "btnArriveConsingment";
            // 
            // CtcDeclarationSummaryTaskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "CtcDeclarationSummaryTaskView";
            this.Size = new System.Drawing.Size(822, 112);
            this.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            this.tlpDeclarationSummary.ResumeLayout(false);
            this.tlpDeclarationSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblReferenceAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMovementReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDeclarationState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblGuaranteeReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocalReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mnuContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmContextMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraBars.BarButtonItem btnArriveConsingment;
    }
}
