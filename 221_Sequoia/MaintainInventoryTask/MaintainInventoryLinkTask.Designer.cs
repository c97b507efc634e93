using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Job.Properties;

namespace CYRETIX.Sequoia.Client.Job.MaintainInventoryTask
{
    public partial class MaintainInventoryLinkTask
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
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
            btnLinkToInventory = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(pbTaskComplete)).BeginInit();
            SuspendLayout();
            // 
            // pbTaskComplete
            // 
            pbTaskComplete.Location = new System.Drawing.Point(554, 23);
            // 
            // btnLinkToInventory
            // 
            btnLinkToInventory.Image = Resources.link_to_inventory;
            btnLinkToInventory.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnLinkToInventory.Location = new System.Drawing.Point(16, 23);
            btnLinkToInventory.Name = "btnLinkToInventory";
            btnLinkToInventory.Size = new System.Drawing.Size(145, 50);
            btnLinkToInventory.TabIndex = 2;
            btnLinkToInventory.Text = "Link to Inventory";
            btnLinkToInventory.Click += LinkToInventoryClick;
            // 
            // MaintainInventoryLinkTask
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Controls.Add(btnLinkToInventory);
            Name = "MaintainInventoryLinkTask";
            Size = new System.Drawing.Size(609, 77);
            CloseButtonClicked += MaintainInventoryTaskViewCloseButtonClicked;
            Controls.SetChildIndex(pbTaskComplete, 0);
            Controls.SetChildIndex(btnLinkToInventory, 0);
            ((System.ComponentModel.ISupportInitialize)(pbTaskComplete)).EndInit();
            ResumeLayout(false);

        }


        private DevExpress.XtraEditors.SimpleButton btnLinkToInventory;

        #endregion
    }
}
