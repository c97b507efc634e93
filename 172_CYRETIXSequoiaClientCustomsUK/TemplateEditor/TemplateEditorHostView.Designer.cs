namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor
{
    partial class TemplateEditorHostView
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
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly);
            this.cbmTemplateHostView = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.dblAccount = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblName = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblDescription = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblTemplateType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.bmrTemplate = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnNewTemplate = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreateDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.pnlHeaderBackground = new System.Windows.Forms.Panel();
            this.tlpHeaderTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.lblTemplateType = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblAccount = new DevExpress.XtraEditors.LabelControl();
            this.tabTemplateDetail = new DevExpress.XtraTab.XtraTabControl();
            this.tpgTemplateHeader = new DevExpress.XtraTab.XtraTabPage();
            this.tpgTemplateItem = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.cbmTemplateHostView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTemplateType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrTemplate)).BeginInit();
            this.pnlHeaderBackground.SuspendLayout();
            this.tlpHeaderTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabTemplateDetail)).BeginInit();
            this.tabTemplateDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbmTemplateHostView
            // 
            this.cbmTemplateHostView.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Template);
            defaultConverter1.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter2.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter3.Editability = FensaFen.UI.Editability.ReadOnly;
            defaultConverter4.Editability = FensaFen.UI.Editability.ReadOnly;
            this.cbmTemplateHostView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblAccount, typeof(CYRETIX.Sequoia.BusinessObjectModel.Template), "Account.Name", defaultConverter1));
            this.cbmTemplateHostView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblName, typeof(CYRETIX.Sequoia.BusinessObjectModel.Template), "Name", defaultConverter2));
            this.cbmTemplateHostView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblDescription, typeof(CYRETIX.Sequoia.BusinessObjectModel.Template), "Description", defaultConverter3));
            this.cbmTemplateHostView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblTemplateType, typeof(CYRETIX.Sequoia.BusinessObjectModel.Template), "TemplateType.Description", defaultConverter4));
            // 
            // dblAccount
            // 
            this.dblAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblAccount.Location = new System.Drawing.Point(256, 1);
            this.dblAccount.Margin = new System.Windows.Forms.Padding(0);
            this.dblAccount.Name = "dblAccount";
            this.dblAccount.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblAccount.Properties.Appearance.Options.UseBackColor = true;
            this.dblAccount.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblAccount.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblAccount.Size = new System.Drawing.Size(166, 18);
            this.dblAccount.TabIndex = 11;
            this.dblAccount.TabStop = false;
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
            this.dblName.Size = new System.Drawing.Size(166, 18);
            this.dblName.TabIndex = 19;
            this.dblName.TabStop = false;
            // 
            // dblDescription
            // 
            this.dblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblDescription.Location = new System.Drawing.Point(487, 1);
            this.dblDescription.Margin = new System.Windows.Forms.Padding(0);
            this.dblDescription.Name = "dblDescription";
            this.dblDescription.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblDescription.Properties.Appearance.Options.UseBackColor = true;
            this.dblDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDescription.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDescription.Size = new System.Drawing.Size(166, 18);
            this.dblDescription.TabIndex = 14;
            this.dblDescription.TabStop = false;
            // 
            // dblTemplateType
            // 
            this.dblTemplateType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblTemplateType.Location = new System.Drawing.Point(738, 1);
            this.dblTemplateType.Margin = new System.Windows.Forms.Padding(0);
            this.dblTemplateType.Name = "dblTemplateType";
            this.dblTemplateType.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblTemplateType.Properties.Appearance.Options.UseBackColor = true;
            this.dblTemplateType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblTemplateType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblTemplateType.Size = new System.Drawing.Size(62, 18);
            this.dblTemplateType.TabIndex = 17;
            this.dblTemplateType.TabStop = false;
            // 
            // bmrTemplate
            // 
            this.bmrTemplate.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.bmrTemplate.DockControls.Add(this.barDockControlTop);
            this.bmrTemplate.DockControls.Add(this.barDockControlBottom);
            this.bmrTemplate.DockControls.Add(this.barDockControlLeft);
            this.bmrTemplate.DockControls.Add(this.barDockControlRight);
            this.bmrTemplate.Form = this;
            this.bmrTemplate.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNewTemplate,
            this.btnSave,
            this.btnSaveAs,
            this.btnCreateDeclaration,
            this.barButtonItem5,
            this.barButtonItem6,
            this.btnDelete});
            this.bmrTemplate.MaxItemId = 7;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewTemplate),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCreateDeclaration)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // btnNewTemplate
            // 
            this.btnNewTemplate.Caption = "New";
            this.btnNewTemplate.Glyph = CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationAddImage;
            this.btnNewTemplate.Id = 0;
            this.btnNewTemplate.Name = "btnNewTemplate";
            this.btnNewTemplate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "Delete";
            this.btnDelete.Glyph = CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationDeleteImage;
            this.btnDelete.Id = 6;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnSave
            // 
            this.btnSave.Caption = "Save";
            this.btnSave.Glyph = CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationSaveImage;
            this.btnSave.Id = 1;
            this.btnSave.Name = "btnSave";
            this.btnSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Caption = "Save As";
            this.btnSaveAs.Glyph = CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationSaveImage;
            this.btnSaveAs.Id = 2;
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnCreateDeclaration
            // 
            this.btnCreateDeclaration.Caption = "Create Declaration";
            this.btnCreateDeclaration.Glyph = CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationCreateFromImage;
            this.btnCreateDeclaration.Id = 3;
            this.btnCreateDeclaration.Name = "btnCreateDeclaration";
            this.btnCreateDeclaration.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Delete";
            this.barButtonItem5.Id = 4;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Delete";
            this.barButtonItem6.Id = 5;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // pnlHeaderBackground
            // 
            this.pnlHeaderBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeaderBackground.BackColor = System.Drawing.Color.White;
            this.pnlHeaderBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeaderBackground.Controls.Add(this.tlpHeaderTableLayoutPanel);
            this.pnlHeaderBackground.Location = new System.Drawing.Point(8, 32);
            this.pnlHeaderBackground.Name = "pnlHeaderBackground";
            this.pnlHeaderBackground.Size = new System.Drawing.Size(821, 40);
            this.pnlHeaderBackground.TabIndex = 4;
            // 
            // tlpHeaderTableLayoutPanel
            // 
            this.tlpHeaderTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHeaderTableLayoutPanel.ColumnCount = 8;
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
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
            this.tlpHeaderTableLayoutPanel.Size = new System.Drawing.Size(800, 20);
            this.tlpHeaderTableLayoutPanel.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblName.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblName.Appearance.Options.UseForeColor = true;
            this.lblName.Location = new System.Drawing.Point(6, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(31, 13);
            this.lblName.TabIndex = 18;
            this.lblName.Text = "Name:";
            // 
            // lblTemplateType
            // 
            this.lblTemplateType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTemplateType.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblTemplateType.Appearance.Options.UseForeColor = true;
            this.lblTemplateType.Location = new System.Drawing.Point(660, 3);
            this.lblTemplateType.Name = "lblTemplateType";
            this.lblTemplateType.Size = new System.Drawing.Size(75, 13);
            this.lblTemplateType.TabIndex = 5;
            this.lblTemplateType.Text = "Template Type:";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDescription.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblDescription.Appearance.Options.UseForeColor = true;
            this.lblDescription.Location = new System.Drawing.Point(427, 3);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(57, 13);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Description:";
            // 
            // lblAccount
            // 
            this.lblAccount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAccount.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblAccount.Appearance.Options.UseForeColor = true;
            this.lblAccount.Location = new System.Drawing.Point(210, 3);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(43, 13);
            this.lblAccount.TabIndex = 4;
            this.lblAccount.Text = "Account:";
            // 
            // tabTemplateDetail
            // 
            this.tabTemplateDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabTemplateDetail.Location = new System.Drawing.Point(8, 78);
            this.tabTemplateDetail.Name = "tabTemplateDetail";
            this.tabTemplateDetail.SelectedTabPage = this.tpgTemplateHeader;
            this.tabTemplateDetail.Size = new System.Drawing.Size(827, 505);
            this.tabTemplateDetail.TabIndex = 5;
            this.tabTemplateDetail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpgTemplateHeader,
            this.tpgTemplateItem});
            // 
            // tpgTemplateHeader
            // 
            this.tpgTemplateHeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tpgTemplateHeader.Name = "tpgTemplateHeader";
            this.tpgTemplateHeader.Size = new System.Drawing.Size(818, 474);
            this.tpgTemplateHeader.Text = "Header";
            // 
            // tpgTemplateItem
            // 
            this.tpgTemplateItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tpgTemplateItem.Name = "tpgTemplateItem";
            this.tpgTemplateItem.Size = new System.Drawing.Size(818, 474);
            this.tpgTemplateItem.Text = "Items";
            // 
            // TemplateEditorHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabTemplateDetail);
            this.Controls.Add(this.pnlHeaderBackground);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "TemplateEditorHostView";
            this.Size = new System.Drawing.Size(841, 588);
            ((System.ComponentModel.ISupportInitialize)(this.cbmTemplateHostView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTemplateType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmrTemplate)).EndInit();
            this.pnlHeaderBackground.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.ResumeLayout(false);
            this.tlpHeaderTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabTemplateDetail)).EndInit();
            this.tabTemplateDetail.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private FensaFen.UI.WinForms.ControlBindingManager cbmTemplateHostView;
        /// <summary>
        /// Bar manager control
        /// </summary>
        private DevExpress.XtraBars.BarManager bmrTemplate;
        /// <summary>
        /// Bar control
        /// </summary>
        private DevExpress.XtraBars.Bar bar2;
        /// <summary>
        /// Bar button control
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnNewTemplate;
        /// <summary>
        /// Bar button control
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        /// <summary>
        /// Bar button control
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnSave;
        /// <summary>
        /// Bar button control
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnSaveAs;
        /// <summary>
        /// Bar button control
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnCreateDeclaration;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        /// <summary>
        /// Label controls
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblAccount;
        /// <summary>
        /// Label controls
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblDescription;
        /// <summary>
        /// Label controls
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblTemplateType;
        /// <summary>
        /// Panel control
        /// </summary>
        private System.Windows.Forms.Panel pnlHeaderBackground;
        /// <summary>
        /// Label control
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblName;
        /// <summary>
        /// Table layout panel control
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpHeaderTableLayoutPanel;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblName;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblTemplateType;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDescription;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblAccount;
        private DevExpress.XtraTab.XtraTabControl tabTemplateDetail;
        private DevExpress.XtraTab.XtraTabPage tpgTemplateHeader;
        private DevExpress.XtraTab.XtraTabPage tpgTemplateItem;
    }
}
