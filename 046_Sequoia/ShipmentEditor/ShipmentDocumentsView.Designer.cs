namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    partial class ShipmentDocumentsView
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

        private void InitializeComponent()
        {
            this.pnlHost = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlHost
            // 
            this.pnlHost.BackColor = System.Drawing.Color.Transparent;
            this.pnlHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHost.Location = new System.Drawing.Point(0, 0);
            this.pnlHost.Name = "pnlHost";
            this.pnlHost.Size = new System.Drawing.Size(150, 150);
            this.pnlHost.TabIndex = 1;
            // 
            // ShipmentDocumentsView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlHost);
            this.Name = "ShipmentDocumentsView";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlHost;
    }
}
