namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor
{
    partial class SafetyAndSecurityDeclarationEditorHostView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.pnlHeaderBackground = new System.Windows.Forms.Panel();
            this.tlpHeaderTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dblLocalReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblLrn = new DevExpress.XtraEditors.LabelControl();
            this.dblAcceptance = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblAcceptance = new DevExpress.XtraEditors.LabelControl();
            this.dblMovementReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblMrn = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.dblStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.tabCdsDeclarationTemplateDetail = new DevExpress.XtraTab.XtraTabControl();
            this.tpgDeclarationHeader = new DevExpress.XtraTab.XtraTabPage();
            this.pnlTabHost = new System.Windows.Forms.Panel();
            this.tpgDeclarationItem = new DevExpress.XtraTab.XtraTabPage();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bmToolbarMandger = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnSend = new DevExpress.XtraBars.BarButtonItem();
            this.btnValidateDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnError = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnDebug = new System.Windows.Forms.Button();
            this.btnReports = new DevExpress.XtraBars.BarButtonItem();
            this.pnlHeaderBackground.SuspendLayout();
            this.tlpHeaderTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocalReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblAcceptance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMovementReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCdsDeclarationTemplateDetail)).BeginInit();
            this.tabCdsDeclarationTemplateDetail.SuspendLayout();
            this.tpgDeclarationHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeaderBackground
            // 
            this.pnlHeaderBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.tlpHeaderTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderTableLayoutPanel.ColumnCount = 9;
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblLocalReferenceNumber, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblLrn, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblAcceptance, 5, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblAcceptance, 4, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblMovementReferenceNumber, 3, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblMrn, 2, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblStatus, 6, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblStatus, 7, 0);
            this.tlpHeaderTableLayoutPanel.Location = new System.Drawing.Point(8, 9);
            this.tlpHeaderTableLayoutPanel.Name = "tlpHeaderTableLayoutPanel";
            this.tlpHeaderTableLayoutPanel.RowCount = 1;
            this.tlpHeaderTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpHeaderTableLayoutPanel.Size = new System.Drawing.Size(971, 20);
            this.tlpHeaderTableLayoutPanel.TabIndex = 0;
            // 
            // dblLocalReferenceNumber
            // 
            this.dblLocalReferenceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblLocalReferenceNumber.Location = new System.Drawing.Point(40, 1);
            this.dblLocalReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.dblLocalReferenceNumber.Name = "dblLocalReferenceNumber";
            this.dblLocalReferenceNumber.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblLocalReferenceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.dblLocalReferenceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblLocalReferenceNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblLocalReferenceNumber.Properties.ReadOnly = true;
            this.dblLocalReferenceNumber.Size = new System.Drawing.Size(185, 18);
            this.dblLocalReferenceNumber.TabIndex = 19;
            this.dblLocalReferenceNumber.TabStop = false;
            // 
            // lblLrn
            // 
            this.lblLrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblLrn.Location = new System.Drawing.Point(14, 3);
            this.lblLrn.Name = "lblLrn";
            this.lblLrn.Size = new System.Drawing.Size(23, 13);
            this.lblLrn.TabIndex = 18;
            this.lblLrn.Text = "LRN:";
            // 
            // dblAcceptance
            // 
            this.dblAcceptance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblAcceptance.Location = new System.Drawing.Point(525, 1);
            this.dblAcceptance.Margin = new System.Windows.Forms.Padding(0);
            this.dblAcceptance.Name = "dblAcceptance";
            this.dblAcceptance.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblAcceptance.Properties.Appearance.Options.UseBackColor = true;
            this.dblAcceptance.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblAcceptance.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblAcceptance.Properties.ReadOnly = true;
            this.dblAcceptance.Size = new System.Drawing.Size(148, 18);
            this.dblAcceptance.TabIndex = 14;
            this.dblAcceptance.TabStop = false;
            // 
            // lblAcceptance
            // 
            this.lblAcceptance.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAcceptance.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblAcceptance.Location = new System.Drawing.Point(463, 3);
            this.lblAcceptance.Name = "lblAcceptance";
            this.lblAcceptance.Size = new System.Drawing.Size(60, 13);
            this.lblAcceptance.TabIndex = 3;
            this.lblAcceptance.Text = "Acceptance:";
            // 
            // dblMovementReferenceNumber
            // 
            this.dblMovementReferenceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblMovementReferenceNumber.Location = new System.Drawing.Point(275, 1);
            this.dblMovementReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.dblMovementReferenceNumber.Name = "dblMovementReferenceNumber";
            this.dblMovementReferenceNumber.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblMovementReferenceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.dblMovementReferenceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMovementReferenceNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMovementReferenceNumber.Properties.ReadOnly = true;
            this.dblMovementReferenceNumber.Size = new System.Drawing.Size(185, 18);
            this.dblMovementReferenceNumber.TabIndex = 11;
            this.dblMovementReferenceNumber.TabStop = false;
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMrn.Location = new System.Drawing.Point(246, 3);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(26, 13);
            this.lblMrn.TabIndex = 4;
            this.lblMrn.Text = "MRN:";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatus.Location = new System.Drawing.Point(682, 3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 20;
            this.lblStatus.Text = "Status:";
            // 
            // dblStatus
            // 
            this.dblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblStatus.Location = new System.Drawing.Point(720, 1);
            this.dblStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblStatus.Name = "dblStatus";
            this.dblStatus.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblStatus.Properties.ReadOnly = true;
            this.dblStatus.Size = new System.Drawing.Size(222, 18);
            this.dblStatus.TabIndex = 21;
            this.dblStatus.TabStop = false;
            // 
            // tabCdsDeclarationTemplateDetail
            // 
            this.tabCdsDeclarationTemplateDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCdsDeclarationTemplateDetail.Location = new System.Drawing.Point(8, 79);
            this.tabCdsDeclarationTemplateDetail.Name = "tabCdsDeclarationTemplateDetail";
            this.tabCdsDeclarationTemplateDetail.SelectedTabPage = this.tpgDeclarationHeader;
            this.tabCdsDeclarationTemplateDetail.Size = new System.Drawing.Size(998, 620);
            this.tabCdsDeclarationTemplateDetail.TabIndex = 6;
            this.tabCdsDeclarationTemplateDetail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpgDeclarationHeader,
            this.tpgDeclarationItem});
            this.tabCdsDeclarationTemplateDetail.TabStop = false;
            // 
            // tpgDeclarationHeader
            // 
            this.tpgDeclarationHeader.Controls.Add(this.pnlTabHost);
            this.tpgDeclarationHeader.Name = "tpgDeclarationHeader";
            this.tpgDeclarationHeader.Size = new System.Drawing.Size(992, 594);
            this.tpgDeclarationHeader.Text = "Header";
            // 
            // pnlTabHost
            // 
            this.pnlTabHost.Location = new System.Drawing.Point(0, 0);
            this.pnlTabHost.Name = "pnlTabHost";
            this.pnlTabHost.Size = new System.Drawing.Size(992, 594);
            this.pnlTabHost.TabIndex = 0;
            // 
            // tpgDeclarationItem
            // 
            this.tpgDeclarationItem.Name = "tpgDeclarationItem";
            this.tpgDeclarationItem.Size = new System.Drawing.Size(992, 594);
            this.tpgDeclarationItem.Text = "Items";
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
            this.btnDelete,
            this.btnSend,
            this.btnError,
            this.btnValidateDeclaration,
            this.btnReports});
            this.barManager1.MaxItemId = 7;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSend),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnValidateDeclaration, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnError, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReports)});
            this.bmToolbarMandger.OptionsBar.AllowQuickCustomization = false;
            this.bmToolbarMandger.OptionsBar.DrawDragBorder = false;
            this.bmToolbarMandger.OptionsBar.UseWholeRow = true;
            this.bmToolbarMandger.Text = "Tools";
            // 
            // btnSave
            // 
            this.btnSave.Caption = "&Save && Close";
            this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Save_and_Close;
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            // 
            // btnSend
            // 
            this.btnSend.Caption = "S&end";
            this.btnSend.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.SendSafetyAndSecurity;
            this.btnSend.Id = 4;
            this.btnSend.Name = "btnSend";
            this.btnSend.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnValidateDeclaration
            // 
            this.btnValidateDeclaration.Caption = "Validate";
            this.btnValidateDeclaration.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.List_Check;
            this.btnValidateDeclaration.Id = 5;
            this.btnValidateDeclaration.Name = "btnValidateDeclaration";
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.clear;
            this.btnDelete.Id = 2;
            this.btnDelete.Name = "btnDelete";
            // 
            // btnError
            // 
            this.btnError.Caption = "Errors";
            this.btnError.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.ErrorNew1;
            this.btnError.Id = 5;
            this.btnError.Name = "btnError";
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
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "&Save";
            this.barButtonItem1.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Save_and_Close;
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // btnDebug
            // 
            this.btnDebug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDebug.Location = new System.Drawing.Point(929, 75);
            this.btnDebug.Name = "btnDebug";
            this.btnDebug.Size = new System.Drawing.Size(71, 22);
            this.btnDebug.TabIndex = 11;
            this.btnDebug.Text = "Debug";
            this.btnDebug.UseVisualStyleBackColor = true;
            this.btnDebug.Visible = false;
            this.btnDebug.Click += new System.EventHandler(this.btnDebug_Click);
            // 
            // btnReports
            // 
            this.btnReports.Caption = "Reports";
            this.btnReports.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Reports;
            this.btnReports.Id = 6;
            this.btnReports.Name = "btnReports";
            this.btnReports.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // SafetyAndSecurityDeclarationEditorHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDebug);
            this.Controls.Add(this.tabCdsDeclarationTemplateDetail);
            this.Controls.Add(this.pnlHeaderBackground);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SafetyAndSecurityDeclarationEditorHostView";
            this.Size = new System.Drawing.Size(1010, 704);
            this.pnlHeaderBackground.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocalReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblAcceptance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMovementReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCdsDeclarationTemplateDetail)).EndInit();
            this.tabCdsDeclarationTemplateDetail.ResumeLayout(false);
            this.tpgDeclarationHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHeaderBackground;
        private System.Windows.Forms.TableLayoutPanel tlpHeaderTableLayoutPanel;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblLocalReferenceNumber;
        private DevExpress.XtraEditors.LabelControl lblLrn;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblAcceptance;
        private DevExpress.XtraEditors.LabelControl lblAcceptance;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblMovementReferenceNumber;
        private DevExpress.XtraEditors.LabelControl lblMrn;
        private DevExpress.XtraTab.XtraTabControl tabCdsDeclarationTemplateDetail;
        private DevExpress.XtraTab.XtraTabPage tpgDeclarationHeader;
        private System.Windows.Forms.Panel pnlTabHost;
        private DevExpress.XtraTab.XtraTabPage tpgDeclarationItem;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bmToolbarMandger;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.BarButtonItem btnSend;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private System.Windows.Forms.Button btnDebug;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblStatus;
        private DevExpress.XtraBars.BarButtonItem btnError;
        private DevExpress.XtraBars.BarButtonItem btnValidateDeclaration;
        private DevExpress.XtraBars.BarButtonItem btnReports;
    }
}
