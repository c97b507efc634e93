namespace CYRETIX.Sequoia.Client.Erts.ReceiptsSummary
{
	partial class ReceiptSummaryView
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
			this.bmReceiptSummary = new DevExpress.XtraBars.BarManager(this.components);
			this.tbrReceiptSummary = new DevExpress.XtraBars.Bar();
			this.btnNew = new DevExpress.XtraBars.BarButtonItem();
			this.btnAmendReceipt = new DevExpress.XtraBars.BarButtonItem();
			this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
			this.btnPreview = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.bmReceiptSummary)).BeginInit();
			this.SuspendLayout();
			// 
			// bmReceiptSummary
			// 
			this.bmReceiptSummary.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.tbrReceiptSummary});
			this.bmReceiptSummary.DockControls.Add(this.barDockControlTop);
			this.bmReceiptSummary.DockControls.Add(this.barDockControlBottom);
			this.bmReceiptSummary.DockControls.Add(this.barDockControlLeft);
			this.bmReceiptSummary.DockControls.Add(this.barDockControlRight);
			this.bmReceiptSummary.Form = this;
			this.bmReceiptSummary.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnPrint,
            this.btnPreview,
            this.btnNew,
            this.btnAmendReceipt});
			this.bmReceiptSummary.MaxItemId = 7;
			// 
			// tbrReceiptSummary
			// 
			this.tbrReceiptSummary.BarName = "Main menu";
			this.tbrReceiptSummary.DockCol = 0;
			this.tbrReceiptSummary.DockRow = 0;
			this.tbrReceiptSummary.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.tbrReceiptSummary.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAmendReceipt),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPreview)});
			this.tbrReceiptSummary.OptionsBar.AllowQuickCustomization = false;
			this.tbrReceiptSummary.OptionsBar.DrawDragBorder = false;
			this.tbrReceiptSummary.OptionsBar.RotateWhenVertical = false;
			this.tbrReceiptSummary.OptionsBar.UseWholeRow = true;
			this.tbrReceiptSummary.Text = "Main menu";
			// 
			// btnNew
			// 
			this.btnNew.Caption = "Goods In";
			this.btnNew.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.NewIcon;
			this.btnNew.Id = 4;
			this.btnNew.Name = "btnNew";
			this.btnNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// btnAmendReceipt
			// 
			this.btnAmendReceipt.Caption = "Amend Goods In";
			this.btnAmendReceipt.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.OpenImage;
			this.btnAmendReceipt.Id = 6;
			this.btnAmendReceipt.Name = "btnAmendReceipt";
			this.btnAmendReceipt.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// btnPrint
			// 
			this.btnPrint.Caption = "Print";
			this.btnPrint.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.PrintImage;
			this.btnPrint.Id = 2;
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// btnPreview
			// 
			this.btnPreview.Caption = "Preview";
			this.btnPreview.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.PrintPreviewImage;
			this.btnPreview.Id = 3;
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// ReceiptSummaryView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "ReceiptSummaryView";
			this.Size = new System.Drawing.Size(720, 298);
			((System.ComponentModel.ISupportInitialize)(this.bmReceiptSummary)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraBars.BarManager bmReceiptSummary;
		private DevExpress.XtraBars.Bar tbrReceiptSummary;
		private DevExpress.XtraBars.BarButtonItem btnPrint;
		private DevExpress.XtraBars.BarButtonItem btnPreview;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem btnNew;
		private DevExpress.XtraBars.BarButtonItem btnAmendReceipt;
	}
}
