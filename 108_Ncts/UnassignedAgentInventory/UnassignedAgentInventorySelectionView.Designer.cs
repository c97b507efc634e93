namespace CYRETIX.Sequoia.Client.Ncts.UnassignedAgentInventory
{
    partial class UnassignedAgentInventorySelectionView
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dlgTitleAndDesciption = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.pnlHost = new System.Windows.Forms.Panel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // dlgTitleAndDesciption
            // 
            this.dlgTitleAndDesciption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dlgTitleAndDesciption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dlgTitleAndDesciption.Description = "Select one or more Inventory records to add to the NCTS Movement";
            this.dlgTitleAndDesciption.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.dlgTitleAndDesciption.Location = new System.Drawing.Point(0, 0);
            this.dlgTitleAndDesciption.Margin = new System.Windows.Forms.Padding(4);
            this.dlgTitleAndDesciption.Name = "dlgTitleAndDesciption";
            this.dlgTitleAndDesciption.Size = new System.Drawing.Size(400, 50);
            this.dlgTitleAndDesciption.TabIndex = 0;
            this.dlgTitleAndDesciption.Title = "Add Inventory to NCTS Movement";
            // 
            // pnlHost
            // 
            this.pnlHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHost.Location = new System.Drawing.Point(6, 57);
            this.pnlHost.Name = "pnlHost";
            this.pnlHost.Size = new System.Drawing.Size(388, 202);
            this.pnlHost.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(316, 265);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(235, 265);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            // 
            // UnassignedAgentInventorySelectionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlHost);
            this.Controls.Add(this.dlgTitleAndDesciption);
            this.Name = "UnassignedAgentInventorySelectionView";
            this.Size = new System.Drawing.Size(400, 294);
            this.ResumeLayout(false);

        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dlgTitleAndDesciption;
        private System.Windows.Forms.Panel pnlHost;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
    }
}
