namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.LongRunningProcessHosting
{
    partial class DownloadStandingDataUserControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStartDownload = new System.Windows.Forms.Button();
            this.grpDownload = new System.Windows.Forms.GroupBox();
            this.grpDownload.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStartDownload
            // 
            this.btnStartDownload.ForeColor = System.Drawing.Color.Black;
            this.btnStartDownload.Location = new System.Drawing.Point(86, 27);
            this.btnStartDownload.Name = "btnStartDownload";
            this.btnStartDownload.Size = new System.Drawing.Size(145, 46);
            this.btnStartDownload.TabIndex = 1;
            this.btnStartDownload.Text = "Begin download...";
            this.btnStartDownload.UseVisualStyleBackColor = true;
            this.btnStartDownload.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // grpDownload
            // 
            this.grpDownload.Controls.Add(this.btnStartDownload);
            this.grpDownload.ForeColor = System.Drawing.Color.RoyalBlue;
            this.grpDownload.Location = new System.Drawing.Point(53, 73);
            this.grpDownload.Name = "grpDownload";
            this.grpDownload.Size = new System.Drawing.Size(317, 100);
            this.grpDownload.TabIndex = 2;
            this.grpDownload.TabStop = false;
            this.grpDownload.Text = "Download the latest Standing Data updates";
            // 
            // DownloadStandingDataUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDownload);
            this.Name = "DownloadStandingDataUserControl";
            this.Size = new System.Drawing.Size(422, 246);
            this.grpDownload.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnStartDownload;
        private System.Windows.Forms.GroupBox grpDownload;
    }
}
