namespace CYRETIX.Sequoia.Client.Customs.UK.OleEditor
{
    partial class OleDeclarationView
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
            FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Undefined);
            FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Undefined);
            this.cbmDeclaration = new FensaFen.UI.WinForms.ControlBindingManager();
            this.txtUcrToQuery = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtPartNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.bmOleDeclaration = new DevExpress.XtraBars.BarManager();
            this.barOleDeclaration = new DevExpress.XtraBars.Bar();
            this.btnSend = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.lueBadge = new DevExpress.XtraEditors.LookUpEdit();
            this.lblBadge = new DevExpress.XtraEditors.LabelControl();
            this.notificationManager = new CYRETIX.Sequoia.Controls.WinForms.Notification.NotificationManager();
            this.lblUcr = new DevExpress.XtraEditors.LabelControl();
            this.repMasks = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.lblPartNumber = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeclaration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUcrToQuery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmOleDeclaration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBadge.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbmDeclaration
            // 
            this.cbmDeclaration.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration);
            this.cbmDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtUcrToQuery, typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration), "OfflineEntry.ConsignmentReference", defaultConverter1));
            this.cbmDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtPartNumber, typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration), "OfflineEntry.PartNumber", defaultConverter2));
            //
            // txtUcrToQuery
            //
            this.txtUcrToQuery.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtUcrToQuery.EditMask = "[A-Z0-9\\-\\(\\)/:]{1,35}";
            this.txtUcrToQuery.Location = new System.Drawing.Point(112, 43);
            this.txtUcrToQuery.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUcrToQuery.Name = "txtUcrToQuery";
            this.txtUcrToQuery.Properties.Mask.EditMask = "[A-Z0-9\\-\\(\\)/:]{1,35}";
            this.txtUcrToQuery.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtUcrToQuery.Properties.Mask.ShowPlaceHolders = false;
            this.txtUcrToQuery.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMasks.SetRegExMask(this.txtUcrToQuery, "MasterUcrCharacters");
            this.txtUcrToQuery.SelectAllOnEnter = false;
            this.txtUcrToQuery.ShowPlaceHolders = false;
            this.txtUcrToQuery.Size = new System.Drawing.Size(249, 20);
            this.txtUcrToQuery.TabIndex = 1;
            this.txtUcrToQuery.TextBehavior.CueBannerText = null;
            this.txtUcrToQuery.UseMaskAsDisplayFormat = true;
            // 
            // txtPartNumber
            // 
            this.txtPartNumber.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPartNumber.EditMask = "[0-9]{1,3}?";
            this.txtPartNumber.Location = new System.Drawing.Point(112, 70);
            this.txtPartNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPartNumber.MenuManager = this.bmOleDeclaration;
            this.txtPartNumber.Name = "txtPartNumber";
            this.txtPartNumber.Properties.Mask.EditMask = "[0-9]{1,3}?";
            this.txtPartNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPartNumber.Properties.Mask.ShowPlaceHolders = false;
            this.txtPartNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.repMasks.SetRegExMask(this.txtPartNumber, "DeclarationUcrPartNumberWithoutCheckCharacter");
            this.txtPartNumber.SelectAllOnEnter = false;
            this.txtPartNumber.ShowPlaceHolders = false;
            this.txtPartNumber.Size = new System.Drawing.Size(60, 20);
            this.txtPartNumber.TabIndex = 3;
            this.txtPartNumber.TextBehavior.CueBannerText = null;
            this.txtPartNumber.UseMaskAsDisplayFormat = true;
            //
            // bmOleDeclaration
            // 
            this.bmOleDeclaration.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barOleDeclaration});
            this.bmOleDeclaration.DockControls.Add(this.barDockControlTop);
            this.bmOleDeclaration.DockControls.Add(this.barDockControlBottom);
            this.bmOleDeclaration.DockControls.Add(this.barDockControlLeft);
            this.bmOleDeclaration.DockControls.Add(this.barDockControlRight);
            this.bmOleDeclaration.Form = this;
            this.bmOleDeclaration.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSend,
            this.btnDelete});
            this.bmOleDeclaration.MaxItemId = 2;
            // 
            // barOleDeclaration
            // 
            this.barOleDeclaration.BarName = "Tools";
            this.barOleDeclaration.DockCol = 0;
            this.barOleDeclaration.DockRow = 0;
            this.barOleDeclaration.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barOleDeclaration.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.btnSend), new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete) });
            this.barOleDeclaration.OptionsBar.AllowQuickCustomization = false;
            this.barOleDeclaration.OptionsBar.DrawDragBorder = false;
            this.barOleDeclaration.OptionsBar.UseWholeRow = true;
            this.barOleDeclaration.Text = "Tools";
            // 
            // btnSend
            // 
            this.btnSend.Caption = "S&end";
            this.btnSend.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationSendImage;
            this.btnSend.Id = 0;
            this.btnSend.Name = "btnSend";
            this.btnSend.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnSend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBtnSendItemClick);
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationDeleteImage;
            this.btnDelete.Id = 1;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(378, 26);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 133);
            this.barDockControlBottom.Size = new System.Drawing.Size(378, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 107);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(378, 26);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 107);
            // 
            // lueBadge
            // 
            this.lueBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lueBadge.Location = new System.Drawing.Point(112, 96);
            this.lueBadge.Name = "lueBadge";
            this.lueBadge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueBadge.Properties.ShowFooter = false;
            this.lueBadge.Size = new System.Drawing.Size(110, 20);
            this.lueBadge.TabIndex = 5;
            // 
            // lblBadge
            // 
            this.lblBadge.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.lblBadge.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBadge.Location = new System.Drawing.Point(73, 99);
            this.lblBadge.Name = "lblBadge";
            this.lblBadge.Size = new System.Drawing.Size(34, 13);
            this.lblBadge.TabIndex = 4;
            this.lblBadge.Text = "Badge:";
            // 
            // notificationManager
            // 
            this.notificationManager.ContainerControl = this;
            this.notificationManager.TargetBar = this.barOleDeclaration;
            //
            // lblUcr
            //
            this.lblUcr.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.lblUcr.Location = new System.Drawing.Point(82, 47);
            this.lblUcr.Name = "lblUcr";
            this.lblUcr.Size = new System.Drawing.Size(25, 13);
            this.lblUcr.TabIndex = 0;
            this.lblUcr.Text = "UCR:";
            //
            // lblPartNumber
            //
            this.lblPartNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.lblPartNumber.Location = new System.Drawing.Point(19, 73);
            this.lblPartNumber.Name = "lblPartNumber";
            this.lblPartNumber.Size = new System.Drawing.Size(88, 13);
            this.lblPartNumber.TabIndex = 2;
            this.lblPartNumber.Text = "UCR Part Number:";
            // 
            // OleDeclarationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPartNumber);
            this.Controls.Add(this.txtPartNumber);
            this.Controls.Add(this.lblUcr);
            this.Controls.Add(this.txtUcrToQuery);
            this.Controls.Add(this.lueBadge);
            this.Controls.Add(this.lblBadge);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "OleDeclarationView";
            this.Size = new System.Drawing.Size(378, 133);
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeclaration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUcrToQuery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmOleDeclaration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBadge.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.Notification.NotificationManager notificationManager;
        private FensaFen.UI.WinForms.ControlBindingManager cbmDeclaration;
        private DevExpress.XtraEditors.LookUpEdit lueBadge;
        private DevExpress.XtraEditors.LabelControl lblBadge;
        private DevExpress.XtraEditors.LabelControl lblUcr;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtUcrToQuery;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager bmOleDeclaration;
        private DevExpress.XtraBars.Bar barOleDeclaration;
        private DevExpress.XtraBars.BarButtonItem btnSend;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider repMasks;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPartNumber;
        private DevExpress.XtraEditors.LabelControl lblPartNumber;
    }
}
