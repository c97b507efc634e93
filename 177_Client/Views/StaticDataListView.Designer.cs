namespace CYRETIX.Sequoia.Client.Infrastructure.Views
{
    partial class StaticDataListView<TSequoiaEntity>
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.PanelControl panel1;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarButtonItem bbtnOpen;
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar cntDialogTitleBar;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barStaticDataListMenu;
        private DevExpress.XtraBars.BarButtonItem bbtnNew;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.standaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.bbtnOpen = new DevExpress.XtraBars.BarButtonItem();
            this.cntDialogTitleBar = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barStaticDataListMenu = new DevExpress.XtraBars.Bar();
            this.bbtnNew = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(8, 85);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(564, 303);
            this.panel1.TabIndex = 20;
            // 
            // standaloneBarDockControl
            // 
            this.standaloneBarDockControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneBarDockControl.AutoSizeInLayoutControl = false;
            this.standaloneBarDockControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.standaloneBarDockControl.CausesValidation = false;
            this.standaloneBarDockControl.Location = new System.Drawing.Point(0, 51);
            this.standaloneBarDockControl.Name = "standaloneBarDockControl";
            this.standaloneBarDockControl.Size = new System.Drawing.Size(579, 28);
            this.standaloneBarDockControl.Text = "standaloneBarDockControl1";
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 397);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 397);
            this.barDockControlBottom.Size = new System.Drawing.Size(579, 0);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(579, 0);
            // 
            // bbtnOpen
            // 
            this.bbtnOpen.Caption = "&Open";
            this.bbtnOpen.Glyph = global::CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources.application_edit;
            this.bbtnOpen.Id = 1;
            this.bbtnOpen.Name = "bbtnOpen";
            this.bbtnOpen.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // cntDialogTitleBar
            // 
            this.cntDialogTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.cntDialogTitleBar.Description = "[Description]";
            this.cntDialogTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.cntDialogTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cntDialogTitleBar.Location = new System.Drawing.Point(0, 0);
            this.cntDialogTitleBar.Margin = new System.Windows.Forms.Padding(4);
            this.cntDialogTitleBar.Name = "cntDialogTitleBar";
            this.cntDialogTitleBar.Size = new System.Drawing.Size(579, 50);
            this.cntDialogTitleBar.TabIndex = 19;
            this.cntDialogTitleBar.Title = "[Title]";
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barStaticDataListMenu});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.standaloneBarDockControl);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnNew,
            this.bbtnOpen});
            this.barManager.MaxItemId = 4;
            // 
            // barStaticDataListMenu
            // 
            this.barStaticDataListMenu.BarName = "Static Data List Menu";
            this.barStaticDataListMenu.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.barStaticDataListMenu.DockCol = 0;
            this.barStaticDataListMenu.DockRow = 0;
            this.barStaticDataListMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barStaticDataListMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnOpen)});
            this.barStaticDataListMenu.OptionsBar.AllowQuickCustomization = false;
            this.barStaticDataListMenu.OptionsBar.DisableClose = true;
            this.barStaticDataListMenu.OptionsBar.DisableCustomization = true;
            this.barStaticDataListMenu.OptionsBar.DrawDragBorder = false;
            this.barStaticDataListMenu.OptionsBar.MultiLine = true;
            this.barStaticDataListMenu.OptionsBar.UseWholeRow = true;
            this.barStaticDataListMenu.StandaloneBarDockControl = this.standaloneBarDockControl;
            this.barStaticDataListMenu.Text = "Static Data List Menu";
            // 
            // bbtnNew
            // 
            this.bbtnNew.Caption = "&New";
            this.bbtnNew.Glyph = global::CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources.add;
            this.bbtnNew.Id = 0;
            this.bbtnNew.Name = "bbtnNew";
            this.bbtnNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(579, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 397);
            // 
            // StaticDataListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.standaloneBarDockControl);
            this.Controls.Add(this.cntDialogTitleBar);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "StaticDataListView";
            this.Size = new System.Drawing.Size(579, 397);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
