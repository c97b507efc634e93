namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    partial class StockDetailsView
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
            this.pnlStockDetails = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlStockDetails
            // 
            this.pnlStockDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStockDetails.Location = new System.Drawing.Point(0, 0);
            this.pnlStockDetails.Name = "pnlStockDetails";
            this.pnlStockDetails.Size = new System.Drawing.Size(750, 420);
            this.pnlStockDetails.TabIndex = 0;
            // 
            // StockDetailsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlStockDetails);
            this.Name = "StockDetailsView";
            this.Size = new System.Drawing.Size(750, 420);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlStockDetails;
    }
}
