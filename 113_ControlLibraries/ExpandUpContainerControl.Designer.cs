namespace CYRETIX.Sequoia.Controls.WinForms
{
  partial class ExpandUpContainerControl
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.pnlControl = new System.Windows.Forms.Panel();
      this.btnToggle = new DevExpress.XtraEditors.SimpleButton();
      this.imlImages = new System.Windows.Forms.ImageList();
      this.pnlControl.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlControl
      // 
      this.pnlControl.BackColor = System.Drawing.SystemColors.Control;
      this.pnlControl.Controls.Add(this.btnToggle);
      this.pnlControl.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlControl.Location = new System.Drawing.Point(0, 90);
      this.pnlControl.Name = "pnlControl";
      this.pnlControl.Size = new System.Drawing.Size(254, 60);
      this.pnlControl.TabIndex = 4;
      // 
      // btnToggle
      // 
      this.btnToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnToggle.ImageIndex = 1;
      this.btnToggle.ImageList = this.imlImages;
      this.btnToggle.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.btnToggle.Location = new System.Drawing.Point(230, 35);
      this.btnToggle.Name = "btnToggle";
      this.btnToggle.Size = new System.Drawing.Size(21, 23);
      this.btnToggle.TabIndex = 0;
      this.btnToggle.Click += new System.EventHandler(this.btnToggle_Click);
      // 
      // imlImages
      // 
      this.imlImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.imlImages.ImageSize = new System.Drawing.Size(16, 16);
      this.imlImages.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // ExpandUpContainerControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlControl);
      this.Name = "ExpandUpContainerControl";
      this.Size = new System.Drawing.Size(254, 150);
      this.Load += new System.EventHandler(this.ExpandUpControl_Load);
      this.pnlControl.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Panel pnlControl;
    private DevExpress.XtraEditors.SimpleButton btnToggle;
    private System.Windows.Forms.ImageList imlImages;
  }
}
