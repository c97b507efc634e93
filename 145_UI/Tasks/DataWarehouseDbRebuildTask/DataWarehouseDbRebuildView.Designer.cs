namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataWarehouseDbRebuildTask
{
    partial class DataWarehouseDbRebuildView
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
            this.pnlDataWareHouseService = new System.Windows.Forms.Panel();
            this.lblDataWarehouseServiceStatus = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixLabelControl();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.btnDeployData = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixSimpleButton();
            this.SuspendLayout();
            // 
            // pnlDataWareHouseService
            // 
            this.pnlDataWareHouseService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDataWareHouseService.Location = new System.Drawing.Point(168, 433);
            this.pnlDataWareHouseService.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDataWareHouseService.Name = "pnlDataWareHouseService";
            this.pnlDataWareHouseService.Size = new System.Drawing.Size(359, 52);
            this.pnlDataWareHouseService.TabIndex = 4;
            // 
            // lblDataWarehouseServiceStatus
            // 
            this.lblDataWarehouseServiceStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDataWarehouseServiceStatus.Location = new System.Drawing.Point(71, 433);
            this.lblDataWarehouseServiceStatus.Name = "lblDataWarehouseServiceStatus";
            this.lblDataWarehouseServiceStatus.Size = new System.Drawing.Size(81, 26);
            this.lblDataWarehouseServiceStatus.TabIndex = 0;
            this.lblDataWarehouseServiceStatus.Text = "Data Warehouse\r\nService Status";
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(0, 0);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(630, 409);
            this.checkedListBox1.TabIndex = 25;
            this.checkedListBox1.TabStop = false;
            this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.OnCheckedListBox1ItemCheck);
            // 
            // btnDeployData
            // 
            this.btnDeployData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeployData.Image = global::CYRETIX.Sequoia.Server.Installer.Properties.Resources.Execute;
            this.btnDeployData.Location = new System.Drawing.Point(3, 505);
            this.btnDeployData.Name = "btnDeployData";
            this.btnDeployData.Size = new System.Drawing.Size(132, 52);
            this.btnDeployData.TabIndex = 27;
            this.btnDeployData.Text = "Update Tables";
            this.btnDeployData.Click += new System.EventHandler(this.OnBtnDeployDataClick);
            // 
            // DataWarehouseDbRebuildView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDeployData);
            this.Controls.Add(this.checkedListBox1);
            this.Controls.Add(this.lblDataWarehouseServiceStatus);
            this.Controls.Add(this.pnlDataWareHouseService);
            this.Name = "DataWarehouseDbRebuildView";
            this.Size = new System.Drawing.Size(630, 561);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlDataWareHouseService;
        private CYRETIX.Sequoia.Server.Installer.Controls.CyretixLabelControl lblDataWarehouseServiceStatus;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private CYRETIX.Sequoia.Server.Installer.Controls.CyretixSimpleButton btnDeployData;
    }
}
