namespace CYRETIX.Sequoia.Client.Erts.DeliverySummary
{
    partial class DeliverySummaryView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components;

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
            this.components = new global::System.ComponentModel.Container();
            this.bmDeliverySummary = new global::DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new global::DevExpress.XtraBars.Bar();
            this.btnOpen = new global::DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new global::DevExpress.XtraBars.BarDockControl();

            ((global::System.ComponentModel.ISupportInitialize)(this.bmDeliverySummary)).BeginInit();
            this.SuspendLayout();

            this.bmDeliverySummary.AllowCustomization = false;
            this.bmDeliverySummary.AllowQuickCustomization = false;
            this.bmDeliverySummary.AllowShowToolbarsPopup = false;
            this.bmDeliverySummary.Bars.AddRange(new global::DevExpress.XtraBars.Bar[] { this.bar2 });
            this.bmDeliverySummary.DockControls.Add(this.barDockControlTop);
            this.bmDeliverySummary.DockControls.Add(this.barDockControlBottom);
            this.bmDeliverySummary.DockControls.Add(this.barDockControlLeft);
            this.bmDeliverySummary.DockControls.Add(this.barDockControlRight);
            this.bmDeliverySummary.Form = this;

            this.bmDeliverySummary.Items.AddRange(new global::DevExpress.XtraBars.BarItem[] { this.btnOpen});
            this.bmDeliverySummary.MaxItemId = 1;

            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
                new global::DevExpress.XtraBars.LinkPersistInfo(this.btnOpen)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.RotateWhenVertical = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";

            this.btnOpen.Caption = "Open";
            this.btnOpen.Glyph = global::CYRETIX.Sequoia.Client.Erts.Properties.Resources.OpenImage;
            this.btnOpen.Id = 0;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DeliverySummaryView";
            this.Size = new System.Drawing.Size(604, 295);
            ((global::System.ComponentModel.ISupportInitialize)(this.bmDeliverySummary)).EndInit();
            this.ResumeLayout(false);
        }       

        private global::DevExpress.XtraBars.BarManager bmDeliverySummary;
        private global::DevExpress.XtraBars.Bar bar2;
        private global::DevExpress.XtraBars.BarButtonItem btnOpen;
        private global::DevExpress.XtraBars.BarDockControl barDockControlTop;
        private global::DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private global::DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private global::DevExpress.XtraBars.BarDockControl barDockControlRight;
        #endregion Component Designer generated code        
    }
}
