namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration.OfflineExportDeclarationData
{
    partial class CdsOfflineExportDeclarationDataEditorHostView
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
            this.bmToolbarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barCdsDeclarationButtons = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnWorksheet = new DevExpress.XtraBars.BarSubItem();
            this.btnImportWorksheet = new DevExpress.XtraBars.BarButtonItem();
            this.btnViewTransitionalData = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlHeaderBackground = new System.Windows.Forms.Panel();
            this.tlpHeaderTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dblMrn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblMrn = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.dblStatus = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.tabCdsDeclarationDetail = new DevExpress.XtraTab.XtraTabControl();
            this.tpgCdsDeclarationHeader = new DevExpress.XtraTab.XtraTabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tpgCdsDeclarationItem = new DevExpress.XtraTab.XtraTabPage();
            this.expMessagesAndState = new System.Windows.Forms.Panel();
            this.lblDataElements = new DevExpress.XtraEditors.LabelControl();
            this.btnDataElements = new DevExpress.XtraEditors.SimpleButton();
            this.tlpDeclarationRegime = new System.Windows.Forms.TableLayoutPanel();

			((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.pnlHeaderBackground.SuspendLayout();
            this.tlpHeaderTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCdsDeclarationDetail)).BeginInit();
            this.tabCdsDeclarationDetail.SuspendLayout();
            this.tpgCdsDeclarationHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // bmToolbarManager
            // 
            this.bmToolbarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barCdsDeclarationButtons});
            this.bmToolbarManager.Controller = this.barAndDockingController1;
            this.bmToolbarManager.DockControls.Add(this.barDockControlTop);
            this.bmToolbarManager.DockControls.Add(this.barDockControlBottom);
            this.bmToolbarManager.DockControls.Add(this.barDockControlLeft);
            this.bmToolbarManager.DockControls.Add(this.barDockControlRight);
            this.bmToolbarManager.Form = this;
            this.bmToolbarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnDelete,
            this.btnWorksheet,
            this.btnImportWorksheet,
            this.btnViewTransitionalData});
            this.bmToolbarManager.MaxItemId = 55;
            this.bmToolbarManager.EditorKeyDown += new System.Windows.Forms.KeyEventHandler(this.OnBarManagerKeyDown);
            // 
            // barCdsDeclarationButtons
            // 
            this.barCdsDeclarationButtons.BarName = "Main menu";
            this.barCdsDeclarationButtons.DockCol = 0;
            this.barCdsDeclarationButtons.DockRow = 0;
            this.barCdsDeclarationButtons.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barCdsDeclarationButtons.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnWorksheet, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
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
            // btnWorksheet
            // 
            this.btnWorksheet.Caption = "Worksheet";
            this.btnWorksheet.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Worksheet1;
            this.btnWorksheet.Id = 34;
            this.btnWorksheet.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnImportWorksheet),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnViewTransitionalData)});
            this.btnWorksheet.Name = "btnWorksheet";
            this.btnWorksheet.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnWorksheet.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnImportWorksheet
            // 
            this.btnImportWorksheet.Caption = "Import Items from Worksheet";
            this.btnImportWorksheet.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Settings;
            this.btnImportWorksheet.Id = 35;
            this.btnImportWorksheet.Name = "btnImportWorksheet";
            // 
            // btnViewTransitionalData
            // 
            this.btnViewTransitionalData.Caption = "View Transitional Data";
            this.btnViewTransitionalData.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Screen;
            this.btnViewTransitionalData.Id = 36;
            this.btnViewTransitionalData.Name = "btnViewTransitionalData";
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
            this.barDockControlTop.Size = new System.Drawing.Size(1020, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 704);
            this.barDockControlBottom.Size = new System.Drawing.Size(1020, 0);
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
            this.barDockControlRight.Location = new System.Drawing.Point(1020, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 673);
            // 
            // pnlHeaderBackground
            // 
            this.pnlHeaderBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeaderBackground.BackColor = System.Drawing.Color.White;
            this.pnlHeaderBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeaderBackground.Controls.Add(this.tlpHeaderTableLayoutPanel);
            this.pnlHeaderBackground.Location = new System.Drawing.Point(9, 32);
            this.pnlHeaderBackground.Name = "pnlHeaderBackground";
            this.pnlHeaderBackground.Size = new System.Drawing.Size(1000, 40);
            this.pnlHeaderBackground.TabIndex = 4;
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
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblMrn, 1, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblMrn, 0, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblStatus, 2, 0);
            this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblStatus, 3, 0);
            this.tlpHeaderTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpHeaderTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tlpHeaderTableLayoutPanel.Name = "tlpHeaderTableLayoutPanel";
            this.tlpHeaderTableLayoutPanel.RowCount = 1;
            this.tlpHeaderTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpHeaderTableLayoutPanel.Size = new System.Drawing.Size(998, 38);
            this.tlpHeaderTableLayoutPanel.TabIndex = 0;
            // 
            // dblMrn
            // 
            this.dblMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right)));
            this.dblMrn.EditValue = "";
            this.dblMrn.Location = new System.Drawing.Point(45, 10);
            this.dblMrn.Margin = new System.Windows.Forms.Padding(0);
            this.dblMrn.Name = "dblMrn";
            this.dblMrn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblMrn.Properties.Appearance.Options.UseBackColor = true;
            this.dblMrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMrn.Properties.ReadOnly = true;
            this.dblMrn.Size = new System.Drawing.Size(229, 18);
            this.dblMrn.TabIndex = 11;
            this.dblMrn.TabStop = false;
            this.dblMrn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDataBoundLabelMouseUp);
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMrn.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMrn.Location = new System.Drawing.Point(16, 12);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(26, 13);
            this.lblMrn.TabIndex = 4;
            this.lblMrn.Text = "MRN:";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatus.Location = new System.Drawing.Point(281, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 20;
            this.lblStatus.Text = "Status:";
            // 
            // dblStatus
            // 
            this.dblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblStatus.Location = new System.Drawing.Point(319, 10);
            this.dblStatus.Margin = new System.Windows.Forms.Padding(0);
            this.dblStatus.Name = "dblStatus";
            this.dblStatus.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblStatus.Properties.Appearance.Options.UseBackColor = true;
            this.dblStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.dblStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dblStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblStatus.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblStatus.Properties.ReadOnly = true;
            this.dblStatus.Size = new System.Drawing.Size(156, 18);
            this.dblStatus.TabIndex = 21;
            this.dblStatus.TabStop = false;
            // 
            // tabCdsDeclarationDetail
            // 
            this.tabCdsDeclarationDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCdsDeclarationDetail.Location = new System.Drawing.Point(8, 79);
            this.tabCdsDeclarationDetail.Name = "tabCdsDeclarationDetail";
            this.tabCdsDeclarationDetail.SelectedTabPage = this.tpgCdsDeclarationHeader;
            this.tabCdsDeclarationDetail.Size = new System.Drawing.Size(1004, 618);
            this.tabCdsDeclarationDetail.TabIndex = 5;
            this.tabCdsDeclarationDetail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpgCdsDeclarationHeader,
            this.tpgCdsDeclarationItem});
            this.tabCdsDeclarationDetail.TabStop = false;
            // 
            // tpgCdsDeclarationHeader
            // 
            this.tpgCdsDeclarationHeader.Controls.Add(this.panel1);
            this.tpgCdsDeclarationHeader.Name = "tpgCdsDeclarationHeader";
            this.tpgCdsDeclarationHeader.Size = new System.Drawing.Size(998, 592);
            this.tpgCdsDeclarationHeader.Text = "Header";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(998, 592);
            this.panel1.TabIndex = 0;
            // 
            // tpgCdsDeclarationItem
            // 
            this.tpgCdsDeclarationItem.Name = "tpgCdsDeclarationItem";
            this.tpgCdsDeclarationItem.Size = new System.Drawing.Size(998, 592);
            this.tpgCdsDeclarationItem.Text = "Items";
            // 
            // expMessagesAndState
            // 
            this.expMessagesAndState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expMessagesAndState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.expMessagesAndState.Location = new System.Drawing.Point(214, 31);
            this.expMessagesAndState.Name = "expMessagesAndState";
            this.expMessagesAndState.Size = new System.Drawing.Size(807, 450);
            this.expMessagesAndState.TabIndex = 1;
            this.expMessagesAndState.Visible = false;
            // 
            // lblDataElements
            // 
            this.lblDataElements.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDataElements.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblDataElements.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDataElements.Location = new System.Drawing.Point(904, 79);
            this.lblDataElements.Name = "lblDataElements";
            this.lblDataElements.Size = new System.Drawing.Size(104, 13);
            this.lblDataElements.TabIndex = 1;
            this.lblDataElements.Text = "Show Data Elements";
            // 
            // btnDataElements
            // 
            this.btnDataElements.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDataElements.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btnDataElements.Image = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.DataElement;
            this.btnDataElements.Location = new System.Drawing.Point(873, 75);
            this.btnDataElements.Name = "btnDataElements";
            this.btnDataElements.Size = new System.Drawing.Size(25, 21);
            this.btnDataElements.TabIndex = 0;
            this.btnDataElements.Text = "simpleButton1";
            this.btnDataElements.Click += new System.EventHandler(this.OnDataElementsButtonClick);
            // 
            // tlpDeclarationRegime
            // 
            this.tlpDeclarationRegime.ColumnCount = 3;
            this.tlpDeclarationRegime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpDeclarationRegime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 201F));
            this.tlpDeclarationRegime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpDeclarationRegime.Location = new System.Drawing.Point(265, 72);
            this.tlpDeclarationRegime.Name = "tlpDeclarationRegime";
            this.tlpDeclarationRegime.RowCount = 1;
            this.tlpDeclarationRegime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeclarationRegime.Size = new System.Drawing.Size(352, 27);
            this.tlpDeclarationRegime.TabIndex = 10;
            // 
            // CdsOfflineExportDeclarationDataEditorHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpDeclarationRegime);
            this.Controls.Add(this.lblDataElements);
            this.Controls.Add(this.btnDataElements);
            this.Controls.Add(this.pnlHeaderBackground);
            this.Controls.Add(this.tabCdsDeclarationDetail);
            this.Controls.Add(this.expMessagesAndState);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "CdsOfflineExportDeclarationDataEditorHostView";
            this.Size = new System.Drawing.Size(1020, 704);
            ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.pnlHeaderBackground.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblMrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCdsDeclarationDetail)).EndInit();
            this.tabCdsDeclarationDetail.ResumeLayout(false);
            this.tpgCdsDeclarationHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        bool CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts.ICdsOfflineExportDeclarationDataEditorHostView.Validate()
        {
            return base.Validate();
        }

        private DevExpress.XtraBars.BarManager bmToolbarManager;
        private DevExpress.XtraBars.Bar barCdsDeclarationButtons;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.Panel pnlHeaderBackground;
        private System.Windows.Forms.TableLayoutPanel tlpHeaderTableLayoutPanel;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblMrn;
        private DevExpress.XtraEditors.LabelControl lblMrn;
        private DevExpress.XtraTab.XtraTabControl tabCdsDeclarationDetail;
        private DevExpress.XtraTab.XtraTabPage tpgCdsDeclarationHeader;
        private DevExpress.XtraTab.XtraTabPage tpgCdsDeclarationItem;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblStatus;
        private System.Windows.Forms.Panel expMessagesAndState;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btnDataElements;
        private DevExpress.XtraEditors.LabelControl lblDataElements;
        private System.Windows.Forms.TableLayoutPanel tlpDeclarationRegime;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarSubItem btnWorksheet;
        private DevExpress.XtraBars.BarButtonItem btnImportWorksheet;
        private DevExpress.XtraBars.BarButtonItem btnViewTransitionalData;
    }
}
