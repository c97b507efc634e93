namespace CYRETIX.Sequoia.Client.Erts.ReleaseNoteSummary
{
	partial class ReleaseNoteSummaryView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.BarManager bmReleaseNoteSummary;
        private DevExpress.XtraBars.Bar tbrReleaseNoteSummary;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnNew;
        private DevExpress.XtraBars.BarButtonItem btnOpen;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnDeliver;
        private DevExpress.XtraBars.BarButtonItem btnPrintPreview;
	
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
            this.bmReleaseNoteSummary = new DevExpress.XtraBars.BarManager(this.components);
            this.tbrReleaseNoteSummary = new DevExpress.XtraBars.Bar();
            this.btnNew = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpen = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeliver = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.bmReleaseNoteSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // bmReleaseNoteSummary
            // 
            this.bmReleaseNoteSummary.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.tbrReleaseNoteSummary});
            this.bmReleaseNoteSummary.DockControls.Add(this.barDockControlTop);
            this.bmReleaseNoteSummary.DockControls.Add(this.barDockControlBottom);
            this.bmReleaseNoteSummary.DockControls.Add(this.barDockControlLeft);
            this.bmReleaseNoteSummary.DockControls.Add(this.barDockControlRight);
            this.bmReleaseNoteSummary.Form = this;
            this.bmReleaseNoteSummary.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNew,
            this.btnOpen,
            this.btnDelete,
            this.btnPrint,
            this.btnDeliver,
            this.btnPrintPreview});
            this.bmReleaseNoteSummary.MaxItemId = 6;
            // 
            // tbrReleaseNoteSummary
            // 
            this.tbrReleaseNoteSummary.BarName = "Main menu";
            this.tbrReleaseNoteSummary.DockCol = 0;
            this.tbrReleaseNoteSummary.DockRow = 0;
            this.tbrReleaseNoteSummary.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.tbrReleaseNoteSummary.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeliver),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintPreview)});
            this.tbrReleaseNoteSummary.OptionsBar.AllowQuickCustomization = false;
            this.tbrReleaseNoteSummary.OptionsBar.DrawDragBorder = false;
            this.tbrReleaseNoteSummary.OptionsBar.RotateWhenVertical = false;
            this.tbrReleaseNoteSummary.OptionsBar.UseWholeRow = true;
            this.tbrReleaseNoteSummary.Text = "Main menu";
            // 
            // btnNew
            // 
            this.btnNew.Caption = "New";
            this.btnNew.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.NewIcon;
            this.btnNew.Id = 0;
            this.btnNew.Name = "btnNew";
            this.btnNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnOpen
            // 
            this.btnOpen.Caption = "Open";
            this.btnOpen.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.OpenImage;
            this.btnOpen.Id = 1;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "Delete";
            this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.DeleteImage;
            this.btnDelete.Id = 2;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDeliver
            // 
            this.btnDeliver.Caption = "Goods Out";
            this.btnDeliver.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.LorryImage;
            this.btnDeliver.Id = 3;
            this.btnDeliver.Name = "btnDeliver";
            this.btnDeliver.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "Print";
            this.btnPrint.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.PrintImage;
            this.btnPrint.Id = 4;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Caption = "Preview";
            this.btnPrintPreview.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.PrintPreviewImage;
            this.btnPrintPreview.Id = 5;
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ReleaseNoteSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ReleaseNoteSummaryView";
            this.Size = new System.Drawing.Size(640, 343);
            ((System.ComponentModel.ISupportInitialize)(this.bmReleaseNoteSummary)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
