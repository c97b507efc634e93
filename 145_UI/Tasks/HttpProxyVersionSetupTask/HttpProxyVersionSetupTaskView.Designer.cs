namespace CYRETIX.Sequoia.Server.Installer.Tasks.HttpProxyVersionSetupTask
{
    partial class HttpProxyVersionSetupTaskView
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
            this.btnUpdateProxySettings = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixSimpleButton();
            this.SuspendLayout();
            // 
            // btnUpdateProxySettings
            // 
            this.btnUpdateProxySettings.Location = new System.Drawing.Point(22, 28);
            this.btnUpdateProxySettings.Name = "btnUpdateProxySettings";
            this.btnUpdateProxySettings.Size = new System.Drawing.Size(264, 23);
            this.btnUpdateProxySettings.TabIndex = 0;
            this.btnUpdateProxySettings.Text = "Update Proxy Settings";
            this.btnUpdateProxySettings.Click += new System.EventHandler(this.btnUpdateProxySettings_Click);
            // 
            // HttpProxyVersionSetupTaskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnUpdateProxySettings);
            this.Name = "HttpProxyVersionSetupTaskView";
            this.Size = new System.Drawing.Size(549, 150);
            this.ResumeLayout(false);
        }

        private CYRETIX.Sequoia.Server.Installer.Controls.CyretixSimpleButton btnUpdateProxySettings;
    }
}
