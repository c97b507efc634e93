namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor
{
    partial class CtcUnloadingRemarksEditorHostView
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlHeaderBackground = new System.Windows.Forms.Panel();
            this.tlpHeaderTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dblMrn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblMrn = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.dblLatestStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabCtcUnloadingRemarksDetail = new DevExpress.XtraTab.XtraTabControl();
            this.tpgCtcUnloadingInformation = new DevExpress.XtraTab.XtraTabPage();
            this.tpgCtcHouseItemData = new DevExpress.XtraTab.XtraTabPage();
            this.expMessages = new System.Windows.Forms.Panel();
            this.btnValidate = new DevExpress.XtraBars.BarButtonItem();
            this.toolsSubItem = new DevExpress.XtraBars.BarSubItem();
            this.btnCopyToTemplate = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnDebug = new DevExpress.XtraBars.BarButtonItem();
            this.copySubItem = new DevExpress.XtraBars.BarSubItem();
            this.btnReports = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.bmToolbarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnSend = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnErrors = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowMessages = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.pnlHeaderBackground.SuspendLayout();
            this.tlpHeaderTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblLatestStatus.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtcUnloadingRemarksDetail)).BeginInit();
            this.tabCtcUnloadingRemarksDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeaderBackground
            // 
            this.pnlHeaderBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pnlHeaderBackground.BackColor = System.Drawing.Color.White;
            this.pnlHeaderBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeaderBackground.Controls.Add(this.tlpHeaderTableLayoutPanel);
            this.pnlHeaderBackground.Location = new System.Drawing.Point(9, 32);
            this.pnlHeaderBackground.Name = "pnlHeaderBackground";
            this.pnlHeaderBackground.Size = new System.Drawing.Size(994, 40);
            this.pnlHeaderBackground.TabIndex = 9;
            // 
            // tlpHeaderTableLayoutPanel
            // 
            this.tlpHeaderTableLayoutPanel.ColumnCount = 8;
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.33981F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.63107F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.68932F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.33981F));
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblMrn, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblMrn, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblStatus, 3, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblLatestStatus, 4, 0);
            this.tlpHeaderTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHeaderTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tlpHeaderTableLayoutPanel.Name = "tlpHeaderTableLayoutPanel";
            this.tlpHeaderTableLayoutPanel.RowCount = 1;
            this.tlpHeaderTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpHeaderTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpHeaderTableLayoutPanel.Size = new System.Drawing.Size(992, 38);
            this.tlpHeaderTableLayoutPanel.TabIndex = 1;
            // 
            // dblMrn
            // 
            this.dblMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblMrn.Location = new System.Drawing.Point(45, 10);
            this.dblMrn.Margin = new System.Windows.Forms.Padding(0);
            this.dblMrn.Name = "dblMrn";
            this.dblMrn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblMrn.Properties.Appearance.Options.UseBackColor = true;
            this.dblMrn.Properties.Appearance.Options.UseTextOptions = true;
            this.dblMrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMrn.Properties.ReadOnly = true;
            this.dblMrn.Size = new System.Drawing.Size(228, 18);
            this.dblMrn.TabIndex = 19;
            this.dblMrn.TabStop = false;
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMrn.Location = new System.Drawing.Point(16, 12);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(26, 13);
            this.lblMrn.TabIndex = 18;
            this.lblMrn.Text = "MRN:";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatus.Location = new System.Drawing.Point(402, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(68, 13);
            this.lblStatus.TabIndex = 20;
            this.lblStatus.Text = "Latest Status:";
            // 
            // dblLatestStatus
            // 
            this.dblLatestStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderTableLayoutPanel.SetColumnSpan(this.dblLatestStatus, 3);
            this.dblLatestStatus.Location = new System.Drawing.Point(473, 10);
            this.dblLatestStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblLatestStatus.Name = "dblLatestStatus";
            this.dblLatestStatus.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblLatestStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblLatestStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblLatestStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblLatestStatus.Properties.ReadOnly = true;
            this.dblLatestStatus.Size = new System.Drawing.Size(290, 18);
            this.dblLatestStatus.TabIndex = 14;
            this.dblLatestStatus.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.tabCtcUnloadingRemarksDetail);
            this.panel1.Location = new System.Drawing.Point(0, 77);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1014, 594);
            this.panel1.TabIndex = 14;
            // 
            // tabCtcUnloadingRemarksDetail
            // 
            this.tabCtcUnloadingRemarksDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtcUnloadingRemarksDetail.Location = new System.Drawing.Point(8, 3);
            this.tabCtcUnloadingRemarksDetail.Name = "tabCtcUnloadingRemarksDetail";
            this.tabCtcUnloadingRemarksDetail.SelectedTabPage = this.tpgCtcUnloadingInformation;
            this.tabCtcUnloadingRemarksDetail.Size = new System.Drawing.Size(998, 588);
            this.tabCtcUnloadingRemarksDetail.TabIndex = 6;
            this.tabCtcUnloadingRemarksDetail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpgCtcUnloadingInformation,
            this.tpgCtcHouseItemData});
            this.tabCtcUnloadingRemarksDetail.TabStop = false;
            // 
            // tpgCtcUnloadingInformation
            // 
            this.tpgCtcUnloadingInformation.Name = "tpgCtcUnloadingInformation";
            this.tpgCtcUnloadingInformation.Size = new System.Drawing.Size(992, 562);
            this.tpgCtcUnloadingInformation.Text = "Unloading Information";
            // 
            // tpgCtcHouseItemData
            // 
            this.tpgCtcHouseItemData.Name = "tpgCtcHouseItemData";
            this.tpgCtcHouseItemData.Size = new System.Drawing.Size(992, 562);
            this.tpgCtcHouseItemData.Text = "House / Item data";
            // 
            // expMessages
            // 
            this.expMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.expMessages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.expMessages.Location = new System.Drawing.Point(217, 25);
            this.expMessages.Name = "expMessages";
            this.expMessages.Size = new System.Drawing.Size(797, 450);
            this.expMessages.TabIndex = 0;
            this.expMessages.Visible = false;
            // 
            // btnValidate
            // 
            this.btnValidate.Caption = "Validate";
            this.btnValidate.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.List_Check;
            this.btnValidate.Id = 14;
            this.btnValidate.Name = "btnValidate";
            // 
            // toolsSubItem
            // 
            this.toolsSubItem.Caption = "Tools";
            this.toolsSubItem.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Tools;
            this.toolsSubItem.Id = 8;
            this.toolsSubItem.Name = "toolsSubItem";
            // 
            // btnCopyToTemplate
            // 
            this.btnCopyToTemplate.Caption = "Copy to Template";
            this.btnCopyToTemplate.Id = 17;
            this.btnCopyToTemplate.Name = "btnCopyToTemplate";
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1014, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 640);
            // 
            // btnDebug
            // 
            this.btnDebug.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnDebug.Caption = "Debug";
            this.btnDebug.Id = 15;
            this.btnDebug.Name = "btnDebug";
            this.btnDebug.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // copySubItem
            // 
            this.copySubItem.Caption = "Copy";
            this.copySubItem.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Copy;
            this.copySubItem.Id = 9;
            this.copySubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyToTemplate)});
            this.copySubItem.Name = "copySubItem";
            // 
            // btnReports
            // 
            this.btnReports.Caption = "Reports";
            this.btnReports.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Reports;
            this.btnReports.Id = 11;
            this.btnReports.Name = "btnReports";
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl1.Location = new System.Drawing.Point(1014, 31);
            this.barDockControl1.Size = new System.Drawing.Size(0, 640);
            // 
            // bmToolbarManager
            // 
            this.bmToolbarManager.AllowCustomization = false;
            this.bmToolbarManager.AllowQuickCustomization = false;
            this.bmToolbarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmToolbarManager.Controller = this.barAndDockingController1;
            this.bmToolbarManager.DockControls.Add(this.barDockControlTop);
            this.bmToolbarManager.DockControls.Add(this.barDockControlBottom);
            this.bmToolbarManager.DockControls.Add(this.barDockControlLeft);
            this.bmToolbarManager.DockControls.Add(this.barDockControl2);
            this.bmToolbarManager.Form = this;
            this.bmToolbarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnSend,
            this.btnDelete,
            this.btnErrors,
            this.btnShowMessages,
            });
            this.bmToolbarManager.MaxItemId = 21;
            // 
            // bar1
            // 
            this.bar1.BarName = "Main menu";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSend, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnErrors),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnShowMessages)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Main menu";
            // 
            // btnSave
            // 
            this.btnSave.Caption = "&Save && Close";
            this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Save_and_Close;
            this.btnSave.Id = 0;
            this.btnSave.Name = "btnSave";
            // 
            // btnSend
            // 
            this.btnSend.Caption = "S&end";
            this.btnSend.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Send11;
            this.btnSend.Id = 3;
            this.btnSend.Name = "btnSend";
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.Delete_Record;
            this.btnDelete.Id = 4;
            this.btnDelete.Name = "btnDelete";
            // 
            // btnErrors
            // 
            this.btnErrors.Caption = "Errors";
            this.btnErrors.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ErrorNew1;
            this.btnErrors.Id = 18;
            this.btnErrors.Name = "btnErrors";
            this.btnErrors.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnShowMessages
            // 
            this.btnShowMessages.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnShowMessages.Caption = "Show Messages";
            this.btnShowMessages.Glyph = global::CYRETIX.Sequoia.Client.Ctc.Properties.Resources.ViewMessages;
            this.btnShowMessages.Id = 20;
            this.btnShowMessages.Name = "btnShowMessages";
            this.btnShowMessages.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnShowMessages.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnShowMessages.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnShowMessagesButtonClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1014, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 671);
            this.barDockControlBottom.Size = new System.Drawing.Size(1014, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 640);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl2.Location = new System.Drawing.Point(1014, 31);
            this.barDockControl2.Size = new System.Drawing.Size(0, 640);
            // 
            // CtcUnloadingRemarksEditorHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlHeaderBackground);
            this.Controls.Add(this.expMessages);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CtcUnloadingRemarksEditorHostView";
            this.Size = new System.Drawing.Size(1014, 671);
            this.pnlHeaderBackground.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblLatestStatus.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabCtcUnloadingRemarksDetail)).EndInit();
            this.tabCtcUnloadingRemarksDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlHeaderBackground;
        private System.Windows.Forms.TableLayoutPanel tlpHeaderTableLayoutPanel;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblMrn;
        private DevExpress.XtraEditors.LabelControl lblMrn;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblLatestStatus;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraTab.XtraTabControl tabCtcUnloadingRemarksDetail;
        private DevExpress.XtraTab.XtraTabPage tpgCtcUnloadingInformation;
        private DevExpress.XtraTab.XtraTabPage tpgCtcHouseItemData;
        private System.Windows.Forms.Panel expMessages;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraBars.BarButtonItem btnValidate;
        private DevExpress.XtraBars.BarSubItem toolsSubItem;
        private DevExpress.XtraBars.BarButtonItem btnCopyToTemplate;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnDebug;
        private DevExpress.XtraBars.BarSubItem copySubItem;
        private DevExpress.XtraBars.BarButtonItem btnReports;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarManager bmToolbarManager;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnSend;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarButtonItem btnErrors;
        private DevExpress.XtraBars.BarButtonItem btnShowMessages;
    }
}
