namespace CYRETIX.Sequoia.Client.Job.JobPagePresenter {
    partial class ExternalReferenceHostView {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.pnlJobReference = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlJobReference
            // 
            this.pnlJobReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlJobReference.Location = new System.Drawing.Point(0, 0);
            this.pnlJobReference.Name = "pnlJobReference";
            this.pnlJobReference.Size = new System.Drawing.Size(150, 150);
            this.pnlJobReference.TabIndex = 1;
            // 
            // ExternalReferenceHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlJobReference);
            this.Name = "ExternalReferenceHostView";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlJobReference;
    }
}
