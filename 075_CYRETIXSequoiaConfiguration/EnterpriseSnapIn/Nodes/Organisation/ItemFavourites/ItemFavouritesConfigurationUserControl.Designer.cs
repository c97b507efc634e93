namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.ItemFavourites
{
    partial class ItemFavouritesConfigurationUserControl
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
            this.clbItemFavourites = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.lblConfigurationInstructions = new System.Windows.Forms.Label();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.chkStoreFavourites = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpItemFavourites.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clbItemFavourites)).BeginInit();
            this.SuspendLayout();
            // 
            // grpItemFavourites
            // 
            this.grpItemFavourites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpItemFavourites.Controls.Add(this.clbItemFavourites);
            this.grpItemFavourites.Controls.Add(this.lblConfigurationInstructions);
            this.grpItemFavourites.Controls.Add(this.lblInstructions);
            this.grpItemFavourites.Controls.Add(this.chkStoreFavourites);
            this.grpItemFavourites.ForeColor = System.Drawing.Color.RoyalBlue;
            this.grpItemFavourites.Location = new System.Drawing.Point(8, 46);
            this.grpItemFavourites.Name = "grpItemFavourites";
            this.grpItemFavourites.Size = new System.Drawing.Size(490, 217);
            this.grpItemFavourites.TabIndex = 0;
            this.grpItemFavourites.TabStop = false;
            this.grpItemFavourites.Text = "Item Favourites Configuration";
            // 
            // clbItemFavourites
            // 
            this.clbItemFavourites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.clbItemFavourites.CheckOnClick = true;
            this.clbItemFavourites.Location = new System.Drawing.Point(24, 127);
            this.clbItemFavourites.Name = "clbItemFavourites";
            this.clbItemFavourites.Size = new System.Drawing.Size(442, 79);
            this.clbItemFavourites.TabIndex = 3;
            // 
            // lblConfigurationInstructions
            // 
            this.lblConfigurationInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConfigurationInstructions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConfigurationInstructions.Location = new System.Drawing.Point(6, 56);
            this.lblConfigurationInstructions.Name = "lblConfigurationInstructions";
            this.lblConfigurationInstructions.Size = new System.Drawing.Size(468, 34);
            this.lblConfigurationInstructions.TabIndex = 1;
            this.lblConfigurationInstructions.Text = "If enabled, Commodity Code and Goods Description details will always be stored.  Select any additional requirements and save changes.";
            // 
            // lblInstructions
            // 
            this.lblInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstructions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInstructions.Location = new System.Drawing.Point(6, 22);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(477, 34);
            this.lblInstructions.TabIndex = 0;
            this.lblInstructions.Text = "Enable Item Favourites to store regularly used declaration information for a Consignee (Import declarations) or Consignor (Export declarations). ";
            // 
            // chkStoreFavourites
            // 
            this.chkStoreFavourites.AutoSize = true;
            this.chkStoreFavourites.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkStoreFavourites.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkStoreFavourites.Location = new System.Drawing.Point(16, 104);
            this.chkStoreFavourites.Name = "chkStoreFavourites";
            this.chkStoreFavourites.Size = new System.Drawing.Size(190, 17);
            this.chkStoreFavourites.TabIndex = 2;
            this.chkStoreFavourites.Text = "Save Item Favourites automatically";
            this.chkStoreFavourites.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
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
            // ItemFavouritesConfigurationUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpItemFavourites);
            this.Name = "ItemFavouritesConfigurationUserControl";
            this.Size = new System.Drawing.Size(506, 271);
            this.grpItemFavourites.ResumeLayout(false);
            this.grpItemFavourites.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clbItemFavourites)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpItemFavourites;
        private System.Windows.Forms.CheckBox chkStoreFavourites;
        private System.Windows.Forms.Label lblConfigurationInstructions;
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.Button btnSave;
        private DevExpress.XtraEditors.CheckedListBoxControl clbItemFavourites;
    }
}
