namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.CfspStartDateConfiguration
{
    partial class CfspStartDateConfigurationUserControl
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
            this.grpItemFavourites = new System.Windows.Forms.GroupBox();
            this.dteCfspStartDate = new System.Windows.Forms.DateTimePicker();
            this.btnSave = new System.Windows.Forms.Button();
            this.lbl = new System.Windows.Forms.Label();
            this.grpItemFavourites.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpItemFavourites
            // 
            this.grpItemFavourites.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.grpItemFavourites.Controls.Add(this.lbl);
            this.grpItemFavourites.Controls.Add(this.dteCfspStartDate);
            this.grpItemFavourites.ForeColor = System.Drawing.Color.RoyalBlue;
            this.grpItemFavourites.Location = new System.Drawing.Point(60, 40);
            this.grpItemFavourites.Name = "grpItemFavourites";
            this.grpItemFavourites.Size = new System.Drawing.Size(299, 99);
            this.grpItemFavourites.TabIndex = 1;
            this.grpItemFavourites.TabStop = false;
            this.grpItemFavourites.Text = "CFSP Start Date";
            // 
            // dteCfspStartDate
            // 
            this.dteCfspStartDate.Location = new System.Drawing.Point(74, 65);
            this.dteCfspStartDate.Name = "dteCfspStartDate";
            this.dteCfspStartDate.Size = new System.Drawing.Size(151, 20);
            this.dteCfspStartDate.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::CYRETIX.Sequoia.Configuration.Properties.Resources.imgSave;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(8, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(58, 26);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.SaveClickedHandler);
            // 
            // lbl
            // 
            this.lbl.AutoSize = true;
            this.lbl.Location = new System.Drawing.Point(47, 40);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(204, 13);
            this.lbl.TabIndex = 3;
            this.lbl.Text = "The date your CFSP management begins.";
            // 
            // CfspStartDateConfigurationUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpItemFavourites);
            this.Name = "CfspStartDateConfigurationUserControl";
            this.Size = new System.Drawing.Size(411, 169);
            this.grpItemFavourites.ResumeLayout(false);
            this.grpItemFavourites.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpItemFavourites;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DateTimePicker dteCfspStartDate;
        private System.Windows.Forms.Label lbl;
    }
}
