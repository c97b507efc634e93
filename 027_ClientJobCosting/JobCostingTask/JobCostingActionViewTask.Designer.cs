namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingTask
{
    partial class JobCostingActionViewTask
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobCostingActionViewTask));
            this.btnCreateJobCosting = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTaskComplete
            // 
            this.pbTaskComplete.Location = new System.Drawing.Point(554, 23);
            // 
            // imlCompletedTaskImageList
            // 
            this.imlCompletedTaskImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlCompletedTaskImageList.ImageStream")));
            this.imlCompletedTaskImageList.Images.SetKeyName(0, "");
            this.imlCompletedTaskImageList.Images.SetKeyName(1, "");
            // 
            // btnCreateJobCosting
            // 
            this.btnCreateJobCosting.Image = global::CYRETIX.Sequoia.Client.JobCosting.Properties.Resources.Document2New;
            this.btnCreateJobCosting.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCreateJobCosting.Location = new System.Drawing.Point(16, 23);
            this.btnCreateJobCosting.Name = "btnCreateJobCosting";
            this.btnCreateJobCosting.Size = new System.Drawing.Size(145, 50);
            this.btnCreateJobCosting.TabIndex = 2;
            this.btnCreateJobCosting.Text = "Create Job Costing";
            // 
            // JobCostingActionViewTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnCreateJobCosting);
            this.Name = "JobCostingActionViewTask";
            this.Size = new System.Drawing.Size(609, 77);
            this.CloseButtonClicked += new System.EventHandler(this.OnCloseButtonClicked);
            this.Controls.SetChildIndex(this.pbTaskComplete, 0);
            this.Controls.SetChildIndex(this.btnCreateJobCosting, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCreateJobCosting;
    }
}
