namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    partial class ErtsSubordinatesControlView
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
            this.bmrSubordinates = new DevExpress.XtraBars.BarManager(this.components);
            this.tbrSubordinateEditor = new DevExpress.XtraBars.Bar();
            this.btnNewHouse = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteHouse = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewSplit = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteSplit = new DevExpress.XtraBars.BarButtonItem();
            this.btnCopyHouse = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlSubordinates = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.bmrSubordinates)).BeginInit();
            this.SuspendLayout();
            // 
            // bmrSubordinates
            // 
            this.bmrSubordinates.AllowQuickCustomization = false;
            this.bmrSubordinates.AllowShowToolbarsPopup = false;
            this.bmrSubordinates.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.tbrSubordinateEditor});
            this.bmrSubordinates.DockControls.Add(this.barDockControlTop);
            this.bmrSubordinates.DockControls.Add(this.barDockControlBottom);
            this.bmrSubordinates.DockControls.Add(this.barDockControlLeft);
            this.bmrSubordinates.DockControls.Add(this.barDockControlRight);
            this.bmrSubordinates.Form = this;
            this.bmrSubordinates.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNewHouse,
            this.btnNewSplit,
            this.btnCopyHouse,
            this.btnOpen,
            this.btnDeleteHouse,
            this.btnDeleteSplit});
            this.bmrSubordinates.MaxItemId = 14;
            // 
            // tbrSubordinateEditor
            // 
            this.tbrSubordinateEditor.BarName = "tbrSubordinateEditor";
            this.tbrSubordinateEditor.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.tbrSubordinateEditor.DockCol = 0;
            this.tbrSubordinateEditor.DockRow = 0;
            this.tbrSubordinateEditor.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.tbrSubordinateEditor.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnNewHouse, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDeleteHouse, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnNewSplit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDeleteSplit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCopyHouse, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnOpen, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.tbrSubordinateEditor.OptionsBar.AllowQuickCustomization = false;
            this.tbrSubordinateEditor.OptionsBar.DrawDragBorder = false;
            this.tbrSubordinateEditor.OptionsBar.RotateWhenVertical = false;
            this.tbrSubordinateEditor.OptionsBar.UseWholeRow = true;
            this.tbrSubordinateEditor.Text = "tbrSubordinateEditor";
            // 
            // btnNewHouse
            // 
            this.btnNewHouse.Caption = "New House";
            this.btnNewHouse.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.NewIcon;
            this.btnNewHouse.Id = 8;
            this.btnNewHouse.Name = "btnNewHouse";
            // 
            // btnDeleteHouse
            // 
            this.btnDeleteHouse.Caption = "Delete House";
            this.btnDeleteHouse.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.DeleteImage;
            this.btnDeleteHouse.Id = 12;
            this.btnDeleteHouse.Name = "btnDeleteHouse";
            // 
            // btnNewSplit
            // 
            this.btnNewSplit.Caption = "New Split";
            this.btnNewSplit.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.NewIcon;
            this.btnNewSplit.Id = 9;
            this.btnNewSplit.Name = "btnNewSplit";
            // 
            // btnDeleteSplit
            // 
            this.btnDeleteSplit.Caption = "Delete Split";
            this.btnDeleteSplit.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.DeleteImage;
            this.btnDeleteSplit.Id = 13;
            this.btnDeleteSplit.Name = "btnDeleteSplit";
            // 
            // btnCopyHouse
            // 
            this.btnCopyHouse.Caption = "Copy House";
            this.btnCopyHouse.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.CopyImage;
            this.btnCopyHouse.Id = 10;
            this.btnCopyHouse.Name = "btnCopyHouse";
            // 
            // btnOpen
            // 
            this.btnOpen.Caption = "Open";
            this.btnOpen.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.OpenImage;
            this.btnOpen.Id = 11;
            this.btnOpen.Name = "btnOpen";
            // 
            // pnlSubordinates
            // 
            this.pnlSubordinates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubordinates.Location = new System.Drawing.Point(0, 26);
            this.pnlSubordinates.Name = "pnlSubordinates";
            this.pnlSubordinates.Size = new System.Drawing.Size(572, 124);
            this.pnlSubordinates.TabIndex = 4;
            // 
            // ErtsSubordinatesControlView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSubordinates);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ErtsSubordinatesControlView";
            this.Size = new System.Drawing.Size(572, 150);
            ((System.ComponentModel.ISupportInitialize)(this.bmrSubordinates)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager bmrSubordinates;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar tbrSubordinateEditor;
        private DevExpress.XtraBars.BarButtonItem btnNewHouse;
        private DevExpress.XtraBars.BarButtonItem btnNewSplit;
        private DevExpress.XtraBars.BarButtonItem btnCopyHouse;
        private DevExpress.XtraBars.BarButtonItem btnOpen;
        private DevExpress.XtraBars.BarButtonItem btnDeleteHouse;
        private System.Windows.Forms.Panel pnlSubordinates;
        private DevExpress.XtraBars.BarButtonItem btnDeleteSplit;
    }
}
