namespace CYRETIX.Sequoia.Client.Customs.CDS.Job
{
    partial class CdsExportDeclarationSummaryView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CdsExportDeclarationSummaryView));
            this.dblDeclarationState = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.tlpDeclarationSummary = new System.Windows.Forms.TableLayoutPanel();
            this.dblLocalReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblMovementReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblLocalReferenceNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblDeclarationUcr = new DevExpress.XtraEditors.LabelControl();
            this.dblDeclarationUcr = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.mnuContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnRemoveLink = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddOleData = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreateDepTask = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowMessages = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowDeclarationState = new DevExpress.XtraBars.BarButtonItem();
            this.btnFileUpload = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewIcsDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewIcsDeclarationFromtemplate = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenIcsDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.bmContextMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDeclarationState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblType.Properties)).BeginInit();
            this.tlpDeclarationSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocalReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMovementReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDeclarationUcr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmContextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTaskComplete
            // 
            this.pbTaskComplete.Location = new System.Drawing.Point(538, 24);
            this.pbTaskComplete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbTaskComplete.Size = new System.Drawing.Size(58, 62);
            this.pbTaskComplete.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // imlCompletedTaskImageList
            // 
            this.imlCompletedTaskImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlCompletedTaskImageList.ImageStream")));
            this.imlCompletedTaskImageList.Images.SetKeyName(0, "");
            this.imlCompletedTaskImageList.Images.SetKeyName(1, "");
            // 
            // dblDeclarationState
            // 
            this.dblDeclarationState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblDeclarationState.Location = new System.Drawing.Point(51, 27);
            this.dblDeclarationState.Margin = new System.Windows.Forms.Padding(0);
            this.dblDeclarationState.Name = "dblDeclarationState";
            this.dblDeclarationState.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblDeclarationState.Properties.Appearance.Options.UseBackColor = true;
            this.dblDeclarationState.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDeclarationState.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDeclarationState.Properties.ReadOnly = true;
            this.dblDeclarationState.Size = new System.Drawing.Size(229, 18);
            this.dblDeclarationState.TabIndex = 57;
            this.dblDeclarationState.TabStop = false;
            this.dblDeclarationState.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblType
            // 
            this.dblType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblType.Location = new System.Drawing.Point(51, 67);
            this.dblType.Margin = new System.Windows.Forms.Padding(0);
            this.dblType.Name = "dblType";
            this.dblType.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblType.Properties.Appearance.Options.UseBackColor = true;
            this.dblType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblType.Properties.ReadOnly = true;
            this.dblType.Size = new System.Drawing.Size(229, 18);
            this.dblType.TabIndex = 43;
            this.dblType.TabStop = false;
            this.dblType.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblType.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblType.Location = new System.Drawing.Point(20, 69);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(28, 13);
            this.lblType.TabIndex = 42;
            this.lblType.Text = "Type:";
            this.lblType.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblStatus.Location = new System.Drawing.Point(13, 29);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 56;
            this.lblStatus.Text = "Status:";
            this.lblStatus.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // tlpDeclarationSummary
            // 
            this.tlpDeclarationSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.ColumnCount = 6;
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.22628F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.88686F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.88686F));
            this.tlpDeclarationSummary.Controls.Add(this.dblLocalReferenceNumber, 3, 0);
            this.tlpDeclarationSummary.Controls.Add(this.dblMovementReferenceNumber, 1, 0);
            this.tlpDeclarationSummary.Controls.Add(this.labelControl3, 0, 0);
            this.tlpDeclarationSummary.Controls.Add(this.lblLocalReferenceNumber, 2, 0);
            this.tlpDeclarationSummary.Controls.Add(this.lblStatus, 0, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblDeclarationState, 1, 1);
            this.tlpDeclarationSummary.Controls.Add(this.lblDeclarationUcr, 0, 2);
            this.tlpDeclarationSummary.Controls.Add(this.lblType, 0, 3);
            this.tlpDeclarationSummary.Controls.Add(this.dblType, 1, 3);
            this.tlpDeclarationSummary.Controls.Add(this.dblDeclarationUcr, 1, 2);
            this.tlpDeclarationSummary.Location = new System.Drawing.Point(4, 25);
            this.tlpDeclarationSummary.Name = "tlpDeclarationSummary";
            this.tlpDeclarationSummary.RowCount = 4;
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.Size = new System.Drawing.Size(528, 86);
            this.tlpDeclarationSummary.TabIndex = 3;
            this.tlpDeclarationSummary.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblLocalReferenceNumber
            // 
            this.tlpDeclarationSummary.SetColumnSpan(this.dblLocalReferenceNumber, 3);
            this.dblLocalReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dblLocalReferenceNumber.Location = new System.Drawing.Point(326, 0);
            this.dblLocalReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.dblLocalReferenceNumber.Name = "dblLocalReferenceNumber";
            this.dblLocalReferenceNumber.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblLocalReferenceNumber.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.dblLocalReferenceNumber.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.dblLocalReferenceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.dblLocalReferenceNumber.Properties.Appearance.Options.UseFont = true;
            this.dblLocalReferenceNumber.Properties.Appearance.Options.UseForeColor = true;
            this.dblLocalReferenceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblLocalReferenceNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblLocalReferenceNumber.Properties.ReadOnly = true;
            this.dblLocalReferenceNumber.Size = new System.Drawing.Size(202, 28);
            this.dblLocalReferenceNumber.TabIndex = 68;
            this.dblLocalReferenceNumber.TabStop = false;
            this.dblLocalReferenceNumber.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblMovementReferenceNumber
            // 
            this.dblMovementReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dblMovementReferenceNumber.Location = new System.Drawing.Point(51, 0);
            this.dblMovementReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.dblMovementReferenceNumber.Name = "dblMovementReferenceNumber";
            this.dblMovementReferenceNumber.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblMovementReferenceNumber.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.dblMovementReferenceNumber.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.dblMovementReferenceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.dblMovementReferenceNumber.Properties.Appearance.Options.UseFont = true;
            this.dblMovementReferenceNumber.Properties.Appearance.Options.UseForeColor = true;
            this.dblMovementReferenceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMovementReferenceNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMovementReferenceNumber.Properties.ReadOnly = true;
            this.dblMovementReferenceNumber.Size = new System.Drawing.Size(229, 28);
            this.dblMovementReferenceNumber.TabIndex = 65;
            this.dblMovementReferenceNumber.TabStop = false;
            this.dblMovementReferenceNumber.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl3.Location = new System.Drawing.Point(22, 6);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(26, 13);
            this.labelControl3.TabIndex = 63;
            this.labelControl3.Text = "MRN:";
            this.labelControl3.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblLocalReferenceNumber
            // 
            this.lblLocalReferenceNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLocalReferenceNumber.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblLocalReferenceNumber.Location = new System.Drawing.Point(300, 6);
            this.lblLocalReferenceNumber.Name = "lblLocalReferenceNumber";
            this.lblLocalReferenceNumber.Size = new System.Drawing.Size(23, 13);
            this.lblLocalReferenceNumber.TabIndex = 64;
            this.lblLocalReferenceNumber.Text = "LRN:";
            this.lblLocalReferenceNumber.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblDeclarationUcr
            // 
            this.lblDeclarationUcr.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeclarationUcr.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDeclarationUcr.Location = new System.Drawing.Point(16, 49);
            this.lblDeclarationUcr.Name = "lblDeclarationUcr";
            this.lblDeclarationUcr.Size = new System.Drawing.Size(32, 13);
            this.lblDeclarationUcr.TabIndex = 66;
            this.lblDeclarationUcr.Text = "DUCR:";
            this.lblDeclarationUcr.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblDeclarationUcr
            // 
            this.dblDeclarationUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblDeclarationUcr.Location = new System.Drawing.Point(51, 47);
            this.dblDeclarationUcr.Margin = new System.Windows.Forms.Padding(0);
            this.dblDeclarationUcr.Name = "dblDeclarationUcr";
            this.dblDeclarationUcr.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblDeclarationUcr.Properties.Appearance.Options.UseBackColor = true;
            this.dblDeclarationUcr.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDeclarationUcr.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDeclarationUcr.Properties.ReadOnly = true;
            this.dblDeclarationUcr.Size = new System.Drawing.Size(229, 18);
            this.dblDeclarationUcr.TabIndex = 69;
            this.dblDeclarationUcr.TabStop = false;
            this.dblDeclarationUcr.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // mnuContextMenu
            // 
            this.mnuContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemoveLink),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenDeclaration),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddOleData),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCreateDepTask),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnShowMessages, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnShowDeclarationState, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFileUpload),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewIcsDeclaration),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewIcsDeclarationFromtemplate),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenIcsDeclaration),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete)});
            this.mnuContextMenu.Manager = this.bmContextMenu;
            this.mnuContextMenu.Name = "mnuContextMenu";
            // 
            // btnRemoveLink
            // 
            this.btnRemoveLink.Caption = "Remove Link to Job";
            this.btnRemoveLink.Id = 0;
            this.btnRemoveLink.Name = "btnRemoveLink";
            // 
            // btnOpenDeclaration
            // 
            this.btnOpenDeclaration.Caption = "Open Declaration";
            this.btnOpenDeclaration.Id = 1;
            this.btnOpenDeclaration.Name = "btnOpenDeclaration";
            // 
            // btnAddOleData
            // 
            this.btnAddOleData.Caption = "Add/View Declaration Data";
            this.btnAddOleData.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.DeclarationData;
            this.btnAddOleData.Id = 9;
            this.btnAddOleData.Name = "btnAddOleData";
            // 
            // btnCreateDepTask
            // 
            this.btnCreateDepTask.Caption = "Create DEP Task from Declaration";
            this.btnCreateDepTask.Id = 2;
            this.btnCreateDepTask.Name = "btnCreateDepTask";
            // 
            // btnShowMessages
            // 
            this.btnShowMessages.Caption = "Show Messages";
            this.btnShowMessages.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.ViewMessages;
            this.btnShowMessages.Id = 4;
            this.btnShowMessages.Name = "btnShowMessages";
            this.btnShowMessages.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnShowMessagesButtonClicked);
            // 
            // btnShowDeclarationState
            // 
            this.btnShowDeclarationState.Caption = "Show State";
            this.btnShowDeclarationState.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.checkbox;
            this.btnShowDeclarationState.Id = 3;
            this.btnShowDeclarationState.Name = "btnShowDeclarationState";
            this.btnShowDeclarationState.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnShowDeclarationStateButtonClick);
            // 
            // btnFileUpload
            // 
            this.btnFileUpload.Caption = "File Upload";
            this.btnFileUpload.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.FileUpload_small;
            this.btnFileUpload.Id = 8;
            this.btnFileUpload.Name = "btnFileUpload";
            this.btnFileUpload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnFileUploadButtonClick);
            // 
            // btnNewIcsDeclaration
            // 
            this.btnNewIcsDeclaration.Caption = "New ICS2 ENS Declaration";
            this.btnNewIcsDeclaration.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.EnsDeclaration;
            this.btnNewIcsDeclaration.Id = 13;
            this.btnNewIcsDeclaration.Name = "btnNewIcsDeclaration";
            this.btnNewIcsDeclaration.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnNewIcsDeclarationFromtemplate
            // 
            this.btnNewIcsDeclarationFromtemplate.Caption = "New ICS2 ENS Declaration from Template";
            this.btnNewIcsDeclarationFromtemplate.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.EnsDeclaration;
            this.btnNewIcsDeclarationFromtemplate.Id = 14;
            this.btnNewIcsDeclarationFromtemplate.Name = "btnNewIcsDeclarationFromtemplate";
            this.btnNewIcsDeclarationFromtemplate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "Delete";
            this.btnDelete.Id = 5;
            this.btnDelete.Name = "btnDelete";
            // 
            // btnOpenIcsDeclaration
            // 
            this.btnOpenIcsDeclaration.Caption = "Open ICS2 ENS Declaration";
            this.btnOpenIcsDeclaration.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.EnsDeclaration;
            this.btnOpenIcsDeclaration.Id = 16;
            this.btnOpenIcsDeclaration.Name = "btnOpenIcsDeclaration";
            this.btnOpenIcsDeclaration.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bmContextMenu
            // 
            this.bmContextMenu.DockControls.Add(this.barDockControlTop);
            this.bmContextMenu.DockControls.Add(this.barDockControlBottom);
            this.bmContextMenu.DockControls.Add(this.barDockControlLeft);
            this.bmContextMenu.DockControls.Add(this.barDockControlRight);
            this.bmContextMenu.Form = this;
            this.bmContextMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnRemoveLink,
            this.btnOpenDeclaration,
            this.btnCreateDepTask,
            this.btnShowDeclarationState,
            this.btnNewIcsDeclaration,
            this.btnNewIcsDeclarationFromtemplate,
            this.btnOpenIcsDeclaration,
            this.btnDelete,
            this.btnShowMessages,
            this.btnFileUpload,
            this.btnAddOleData});
            this.bmContextMenu.MaxItemId = 17;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(593, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 119);
            this.barDockControlBottom.Size = new System.Drawing.Size(593, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 119);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(593, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 119);
            // 
            // CdsExportDeclarationSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tlpDeclarationSummary);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CdsExportDeclarationSummaryView";
            this.Size = new System.Drawing.Size(593, 119);
            this.CloseButtonClicked += new System.EventHandler(this.OnCloseButtonClicked);
            this.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.tlpDeclarationSummary, 0);
            this.Controls.SetChildIndex(this.pbTaskComplete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDeclarationState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblType.Properties)).EndInit();
            this.tlpDeclarationSummary.ResumeLayout(false);
            this.tlpDeclarationSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocalReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMovementReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDeclarationUcr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmContextMenu)).EndInit();
            this.ResumeLayout(false);
        }

        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDeclarationState;
        private System.Windows.Forms.TableLayoutPanel tlpDeclarationSummary;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl lblType;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblType;
        private DevExpress.XtraBars.PopupMenu mnuContextMenu;
        private DevExpress.XtraBars.BarManager bmContextMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnRemoveLink;
        private DevExpress.XtraBars.BarButtonItem btnOpenDeclaration;
        private DevExpress.XtraBars.BarButtonItem btnCreateDepTask;
        private DevExpress.XtraBars.BarButtonItem btnShowDeclarationState;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblLocalReferenceNumber;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblMovementReferenceNumber;
        private DevExpress.XtraEditors.LabelControl lblDeclarationUcr;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblLocalReferenceNumber;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDeclarationUcr;
        private DevExpress.XtraBars.BarButtonItem btnShowMessages;
        private DevExpress.XtraBars.BarButtonItem btnFileUpload;
        private DevExpress.XtraBars.BarButtonItem btnAddOleData;
        private DevExpress.XtraBars.BarButtonItem btnNewIcsDeclaration;
        private DevExpress.XtraBars.BarButtonItem btnNewIcsDeclarationFromtemplate;
        private DevExpress.XtraBars.BarButtonItem btnOpenIcsDeclaration;
    }
}
