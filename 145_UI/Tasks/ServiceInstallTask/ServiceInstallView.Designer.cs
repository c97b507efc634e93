namespace CYRETIX.Sequoia.Server.Installer.Tasks.ServiceInstallTask
{
    partial class ServiceInstallView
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
            this.flpServices = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSetAllServiceAccounts = new Controls.CyretixSimpleButton();
            this.btnMakeAllFirewallExceptions = new Controls.CyretixSimpleButton();
            this.SuspendLayout();
            // 
            // flpServices
            // 
            this.flpServices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpServices.AutoScroll = true;
            this.flpServices.AutoScrollMinSize = new System.Drawing.Size(535, 496);
            this.flpServices.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpServices.Location = new System.Drawing.Point(3, 3);
            this.flpServices.Name = "flpServices";
            this.flpServices.Size = new System.Drawing.Size(624, 496);
            this.flpServices.TabIndex = 0;
            this.flpServices.WrapContents = false;
            // 
            // btnSetAllServiceAccounts
            // 
            this.btnSetAllServiceAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetAllServiceAccounts.Image = global::CYRETIX.Sequoia.Server.Installer.Properties.Resources.Execute;
            this.btnSetAllServiceAccounts.Location = new System.Drawing.Point(3, 505);
            this.btnSetAllServiceAccounts.Name = "btnSetAllServiceAccounts";
            this.btnSetAllServiceAccounts.Size = new System.Drawing.Size(138, 52);
            this.btnSetAllServiceAccounts.TabIndex = 2;
            this.btnSetAllServiceAccounts.Text = "Set all Service \r\nAccounts";
            this.btnSetAllServiceAccounts.Click += new System.EventHandler(this.OnSetAllServiceAccountsClick);
            // 
            // btnMakeAllFirewallExceptions
            // 
            this.btnMakeAllFirewallExceptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMakeAllFirewallExceptions.Image = global::CYRETIX.Sequoia.Server.Installer.Properties.Resources.Execute;
            this.btnMakeAllFirewallExceptions.Location = new System.Drawing.Point(147, 505);
            this.btnMakeAllFirewallExceptions.Name = "btnMakeAllFirewallExceptions";
            this.btnMakeAllFirewallExceptions.Size = new System.Drawing.Size(138, 52);
            this.btnMakeAllFirewallExceptions.TabIndex = 3;
            this.btnMakeAllFirewallExceptions.Text = "Make all Firewall \r\nExceptions";
            this.btnMakeAllFirewallExceptions.Click += new System.EventHandler(this.OnMakeAllFirewallExceptionsClick);
            // 
            // ServiceInstallView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnMakeAllFirewallExceptions);
            this.Controls.Add(this.btnSetAllServiceAccounts);
            this.Controls.Add(this.flpServices);
            this.Name = "ServiceInstallView";
            this.Size = new System.Drawing.Size(630, 561);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpServices;
        private Controls.CyretixSimpleButton btnSetAllServiceAccounts;
        private Controls.CyretixSimpleButton btnMakeAllFirewallExceptions;
    }
}
