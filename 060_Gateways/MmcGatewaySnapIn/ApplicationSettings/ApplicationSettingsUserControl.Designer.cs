namespace CYRETIX.Sequoia.Gateways.Dormelio.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
    public partial class ApplicationSettingsUserControl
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
            FensaFen.UI.NumericRangeConverter numericRangeConverter1 = new FensaFen.UI.NumericRangeConverter(typeof(int), FensaFen.UI.Editability.None);
            FensaFen.UI.NumericRangeConverter numericRangeConverter2 = new FensaFen.UI.NumericRangeConverter(typeof(int), FensaFen.UI.Editability.None);
            FensaFen.UI.NumericRangeConverter numericRangeConverter3 = new FensaFen.UI.NumericRangeConverter(typeof(int), FensaFen.UI.Editability.None);
            FensaFen.UI.NumericRangeConverter numericRangeConverter4 = new FensaFen.UI.NumericRangeConverter(typeof(int), FensaFen.UI.Editability.None);
            this.txtCcsukHostIpAddress = new System.Windows.Forms.TextBox();
            this.nudCcsukPort = new System.Windows.Forms.NumericUpDown();
            this.txtParticipentIpAddress = new System.Windows.Forms.TextBox();
            this.nudParticipentPort = new System.Windows.Forms.NumericUpDown();
            this.nudPollInterval = new System.Windows.Forms.NumericUpDown();
            this.nudRetryInterval = new System.Windows.Forms.NumericUpDown();
            this.txtLoginName = new System.Windows.Forms.TextBox();
            this.txtLoginPassword = new System.Windows.Forms.TextBox();
            this.txtInboundQueue = new System.Windows.Forms.TextBox();
            this.txtOutboundQueue = new System.Windows.Forms.TextBox();
            this.lblCcsukHostIpAddress = new System.Windows.Forms.Label();
            this.lblParticipentIpAddress = new System.Windows.Forms.Label();
            this.lblRetryInterval = new System.Windows.Forms.Label();
            this.lblLoginName = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblRetryUom = new System.Windows.Forms.Label();
            this.pnlGatewayControl = new System.Windows.Forms.Panel();
            this.txtVerifyPassword = new System.Windows.Forms.TextBox();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.lblCcsukHostPort = new System.Windows.Forms.Label();
            this.lblHostPort = new System.Windows.Forms.Label();
            this.lblPollUom = new System.Windows.Forms.Label();
            this.lblPollInterval = new System.Windows.Forms.Label();
            this.lblOutboundQueueName = new System.Windows.Forms.Label();
            this.lblInboundQueueName = new System.Windows.Forms.Label();
            this.lblServiceName = new System.Windows.Forms.Label();
            this.cbmApplicationSettings = new FensaFen.UI.WinForms.ControlBindingManager();
            ((System.ComponentModel.ISupportInitialize)(this.nudCcsukPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudParticipentPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRetryInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmApplicationSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // txtCcsukHostIpAddress
            // 
            this.txtCcsukHostIpAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCcsukHostIpAddress.Location = new System.Drawing.Point(112, 65);
            this.txtCcsukHostIpAddress.Name = "txtCcsukHostIpAddress";
            this.txtCcsukHostIpAddress.Size = new System.Drawing.Size(112, 20);
            this.txtCcsukHostIpAddress.TabIndex = 2;
            // 
            // nudCcsukPort
            // 
            this.nudCcsukPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudCcsukPort.Location = new System.Drawing.Point(296, 65);
            this.nudCcsukPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudCcsukPort.Name = "nudCcsukPort";
            this.nudCcsukPort.Size = new System.Drawing.Size(61, 20);
            this.nudCcsukPort.TabIndex = 4;
            // 
            // txtParticipentIpAddress
            // 
            this.txtParticipentIpAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtParticipentIpAddress.Location = new System.Drawing.Point(112, 91);
            this.txtParticipentIpAddress.Name = "txtParticipentIpAddress";
            this.txtParticipentIpAddress.Size = new System.Drawing.Size(112, 20);
            this.txtParticipentIpAddress.TabIndex = 6;
            // 
            // nudParticipentPort
            // 
            this.nudParticipentPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudParticipentPort.Location = new System.Drawing.Point(296, 91);
            this.nudParticipentPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudParticipentPort.Name = "nudParticipentPort";
            this.nudParticipentPort.Size = new System.Drawing.Size(61, 20);
            this.nudParticipentPort.TabIndex = 8;
            // 
            // nudPollInterval
            // 
            this.nudPollInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudPollInterval.Location = new System.Drawing.Point(112, 117);
            this.nudPollInterval.Maximum = new decimal(new int[] {
            14400,
            0,
            0,
            0});
            this.nudPollInterval.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudPollInterval.Name = "nudPollInterval";
            this.nudPollInterval.Size = new System.Drawing.Size(86, 20);
            this.nudPollInterval.TabIndex = 10;
            this.nudPollInterval.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // nudRetryInterval
            // 
            this.nudRetryInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudRetryInterval.Location = new System.Drawing.Point(112, 143);
            this.nudRetryInterval.Maximum = new decimal(new int[] {
            14400,
            0,
            0,
            0});
            this.nudRetryInterval.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudRetryInterval.Name = "nudRetryInterval";
            this.nudRetryInterval.Size = new System.Drawing.Size(86, 20);
            this.nudRetryInterval.TabIndex = 13;
            this.nudRetryInterval.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // txtLoginName
            // 
            this.txtLoginName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLoginName.Location = new System.Drawing.Point(112, 170);
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.Size = new System.Drawing.Size(245, 20);
            this.txtLoginName.TabIndex = 16;
            // 
            // txtLoginPassword
            // 
            this.txtLoginPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLoginPassword.Location = new System.Drawing.Point(112, 196);
            this.txtLoginPassword.Name = "txtLoginPassword";
            this.txtLoginPassword.PasswordChar = '*';
            this.txtLoginPassword.Size = new System.Drawing.Size(245, 20);
            this.txtLoginPassword.TabIndex = 18;
            // 
            // txtInboundQueue
            // 
            this.txtInboundQueue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInboundQueue.Location = new System.Drawing.Point(112, 249);
            this.txtInboundQueue.Name = "txtInboundQueue";
            this.txtInboundQueue.Size = new System.Drawing.Size(245, 20);
            this.txtInboundQueue.TabIndex = 22;
            // 
            // txtOutboundQueue
            // 
            this.txtOutboundQueue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOutboundQueue.Location = new System.Drawing.Point(112, 275);
            this.txtOutboundQueue.Name = "txtOutboundQueue";
            this.txtOutboundQueue.Size = new System.Drawing.Size(245, 20);
            this.txtOutboundQueue.TabIndex = 24;
            // 
            // lblCcsukHostIpAddress
            // 
            this.lblCcsukHostIpAddress.AutoSize = true;
            this.lblCcsukHostIpAddress.Location = new System.Drawing.Point(8, 69);
            this.lblCcsukHostIpAddress.Name = "lblCcsukHostIpAddress";
            this.lblCcsukHostIpAddress.Size = new System.Drawing.Size(75, 13);
            this.lblCcsukHostIpAddress.TabIndex = 1;
            this.lblCcsukHostIpAddress.Text = "Ccsuk Host IP";
            this.lblCcsukHostIpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblParticipentIpAddress
            // 
            this.lblParticipentIpAddress.AutoSize = true;
            this.lblParticipentIpAddress.Location = new System.Drawing.Point(8, 95);
            this.lblParticipentIpAddress.Name = "lblParticipentIpAddress";
            this.lblParticipentIpAddress.Size = new System.Drawing.Size(70, 13);
            this.lblParticipentIpAddress.TabIndex = 5;
            this.lblParticipentIpAddress.Text = "Participant IP";
            this.lblParticipentIpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRetryInterval
            // 
            this.lblRetryInterval.AutoSize = true;
            this.lblRetryInterval.Location = new System.Drawing.Point(8, 147);
            this.lblRetryInterval.Name = "lblRetryInterval";
            this.lblRetryInterval.Size = new System.Drawing.Size(69, 13);
            this.lblRetryInterval.TabIndex = 12;
            this.lblRetryInterval.Text = "Retry interval";
            this.lblRetryInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoginName
            // 
            this.lblLoginName.AutoSize = true;
            this.lblLoginName.Location = new System.Drawing.Point(8, 174);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Size = new System.Drawing.Size(81, 13);
            this.lblLoginName.TabIndex = 15;
            this.lblLoginName.Text = "Host Mnemonic";
            this.lblLoginName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(8, 200);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 17;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRetryUom
            // 
            this.lblRetryUom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRetryUom.AutoSize = true;
            this.lblRetryUom.Location = new System.Drawing.Point(204, 147);
            this.lblRetryUom.Name = "lblRetryUom";
            this.lblRetryUom.Size = new System.Drawing.Size(53, 13);
            this.lblRetryUom.TabIndex = 14;
            this.lblRetryUom.Text = "(seconds)";
            this.lblRetryUom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlGatewayControl
            // 
            this.pnlGatewayControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGatewayControl.Location = new System.Drawing.Point(112, 7);
            this.pnlGatewayControl.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGatewayControl.Name = "pnlGatewayControl";
            this.pnlGatewayControl.Size = new System.Drawing.Size(245, 52);
            this.pnlGatewayControl.TabIndex = 0;
            // 
            // txtVerifyPassword
            // 
            this.txtVerifyPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVerifyPassword.Location = new System.Drawing.Point(112, 222);
            this.txtVerifyPassword.Name = "txtVerifyPassword";
            this.txtVerifyPassword.PasswordChar = '*';
            this.txtVerifyPassword.Size = new System.Drawing.Size(245, 20);
            this.txtVerifyPassword.TabIndex = 20;
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.AutoSize = true;
            this.lblConfirmPassword.Location = new System.Drawing.Point(8, 226);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(81, 13);
            this.lblConfirmPassword.TabIndex = 19;
            this.lblConfirmPassword.Text = "Verify password";
            this.lblConfirmPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCcsukHostPort
            // 
            this.lblCcsukHostPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCcsukHostPort.AutoSize = true;
            this.lblCcsukHostPort.Location = new System.Drawing.Point(230, 69);
            this.lblCcsukHostPort.Name = "lblCcsukHostPort";
            this.lblCcsukHostPort.Size = new System.Drawing.Size(55, 13);
            this.lblCcsukHostPort.TabIndex = 3;
            this.lblCcsukHostPort.Text = "Local Port";
            this.lblCcsukHostPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHostPort
            // 
            this.lblHostPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHostPort.AutoSize = true;
            this.lblHostPort.Location = new System.Drawing.Point(230, 95);
            this.lblHostPort.Name = "lblHostPort";
            this.lblHostPort.Size = new System.Drawing.Size(66, 13);
            this.lblHostPort.TabIndex = 7;
            this.lblHostPort.Text = "Remote Port";
            this.lblHostPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPollUom
            // 
            this.lblPollUom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPollUom.AutoSize = true;
            this.lblPollUom.Location = new System.Drawing.Point(204, 121);
            this.lblPollUom.Name = "lblPollUom";
            this.lblPollUom.Size = new System.Drawing.Size(53, 13);
            this.lblPollUom.TabIndex = 11;
            this.lblPollUom.Text = "(seconds)";
            this.lblPollUom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPollInterval
            // 
            this.lblPollInterval.AutoSize = true;
            this.lblPollInterval.Location = new System.Drawing.Point(8, 121);
            this.lblPollInterval.Name = "lblPollInterval";
            this.lblPollInterval.Size = new System.Drawing.Size(61, 13);
            this.lblPollInterval.TabIndex = 9;
            this.lblPollInterval.Text = "Poll interval";
            this.lblPollInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutboundQueueName
            // 
            this.lblOutboundQueueName.AutoSize = true;
            this.lblOutboundQueueName.Location = new System.Drawing.Point(8, 279);
            this.lblOutboundQueueName.Name = "lblOutboundQueueName";
            this.lblOutboundQueueName.Size = new System.Drawing.Size(89, 13);
            this.lblOutboundQueueName.TabIndex = 23;
            this.lblOutboundQueueName.Text = "Outbound Queue";
            this.lblOutboundQueueName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInboundQueueName
            // 
            this.lblInboundQueueName.AutoSize = true;
            this.lblInboundQueueName.Location = new System.Drawing.Point(8, 253);
            this.lblInboundQueueName.Name = "lblInboundQueueName";
            this.lblInboundQueueName.Size = new System.Drawing.Size(81, 13);
            this.lblInboundQueueName.TabIndex = 21;
            this.lblInboundQueueName.Text = "Inbound Queue";
            this.lblInboundQueueName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblServiceName
            // 
            this.lblServiceName.Location = new System.Drawing.Point(8, 9);
            this.lblServiceName.Name = "lblServiceName";
            this.lblServiceName.Size = new System.Drawing.Size(100, 20);
            this.lblServiceName.TabIndex = 25;
            this.lblServiceName.Text = "CCS-UK Gateway";
            this.lblServiceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbmApplicationSettings
            // 
            this.cbmApplicationSettings.BoundType = typeof(CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration.CcsukGatewaySettings);
            numericRangeConverter1.MaxValue = ((object)(65535));
            numericRangeConverter1.MinValue = ((object)(0));
            numericRangeConverter2.MaxValue = ((object)(65535));
            numericRangeConverter2.MinValue = ((object)(0));
            numericRangeConverter3.MaxValue = ((object)(14400));
            numericRangeConverter3.MinValue = ((object)(30));
            numericRangeConverter4.MaxValue = ((object)(14400));
            numericRangeConverter4.MinValue = ((object)(30));
            this.cbmApplicationSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCcsukHostIpAddress, typeof(CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration.CcsukGatewaySettings), "CcsukHostAddress"));
            this.cbmApplicationSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.nudCcsukPort, typeof(CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration.CcsukGatewaySettings), "CcsukPort", numericRangeConverter1));
            this.cbmApplicationSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtParticipentIpAddress, typeof(CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration.CcsukGatewaySettings), "ParticipantAddress"));
            this.cbmApplicationSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.nudParticipentPort, typeof(CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration.CcsukGatewaySettings), "LocalPort", numericRangeConverter2));
            this.cbmApplicationSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.nudPollInterval, typeof(CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration.CcsukGatewaySettings), "PollInterval", numericRangeConverter3));
            this.cbmApplicationSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.nudRetryInterval, typeof(CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration.CcsukGatewaySettings), "ConnectionRetryInterval", numericRangeConverter4));
            this.cbmApplicationSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtLoginName, typeof(CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration.CcsukGatewaySettings), "HostMnemonic"));
            this.cbmApplicationSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtLoginPassword, typeof(CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration.CcsukGatewaySettings), "Password"));
            this.cbmApplicationSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtInboundQueue, typeof(CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration.CcsukGatewaySettings), "ReceiveQueueName"));
            this.cbmApplicationSettings.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtOutboundQueue, typeof(CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration.CcsukGatewaySettings), "SendQueueName"));
            // 
            // ApplicationSettingsUserControl
            // 
            this.Controls.Add(this.nudParticipentPort);
            this.Controls.Add(this.nudCcsukPort);
            this.Controls.Add(this.lblServiceName);
            this.Controls.Add(this.txtOutboundQueue);
            this.Controls.Add(this.lblOutboundQueueName);
            this.Controls.Add(this.txtInboundQueue);
            this.Controls.Add(this.lblInboundQueueName);
            this.Controls.Add(this.lblPollUom);
            this.Controls.Add(this.nudPollInterval);
            this.Controls.Add(this.lblPollInterval);
            this.Controls.Add(this.lblHostPort);
            this.Controls.Add(this.lblCcsukHostPort);
            this.Controls.Add(this.txtVerifyPassword);
            this.Controls.Add(this.lblConfirmPassword);
            this.Controls.Add(this.pnlGatewayControl);
            this.Controls.Add(this.lblRetryUom);
            this.Controls.Add(this.txtLoginPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtLoginName);
            this.Controls.Add(this.lblLoginName);
            this.Controls.Add(this.nudRetryInterval);
            this.Controls.Add(this.lblRetryInterval);
            this.Controls.Add(this.txtParticipentIpAddress);
            this.Controls.Add(this.lblParticipentIpAddress);
            this.Controls.Add(this.txtCcsukHostIpAddress);
            this.Controls.Add(this.lblCcsukHostIpAddress);
            this.Name = "ApplicationSettingsUserControl";
            this.Size = new System.Drawing.Size(378, 298);
            this.Tag = "Application Settings";
            ((System.ComponentModel.ISupportInitialize)(this.nudCcsukPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudParticipentPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRetryInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmApplicationSettings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FensaFen.UI.WinForms.ControlBindingManager cbmApplicationSettings;
        private System.Windows.Forms.TextBox txtCcsukHostIpAddress;
        private System.Windows.Forms.TextBox txtParticipentIpAddress;
        private System.Windows.Forms.NumericUpDown nudRetryInterval;
        private System.Windows.Forms.TextBox txtLoginName;
        private System.Windows.Forms.TextBox txtLoginPassword;
        private System.Windows.Forms.Label lblCcsukHostIpAddress;
        private System.Windows.Forms.Label lblParticipentIpAddress;
        private System.Windows.Forms.Label lblRetryInterval;
        private System.Windows.Forms.Label lblLoginName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblRetryUom;
        private System.Windows.Forms.Panel pnlGatewayControl;
        private System.Windows.Forms.TextBox txtVerifyPassword;
        private System.Windows.Forms.Label lblConfirmPassword;
        private System.Windows.Forms.Label lblCcsukHostPort;
        private System.Windows.Forms.Label lblHostPort;
        private System.Windows.Forms.Label lblPollUom;
        private System.Windows.Forms.NumericUpDown nudPollInterval;
        private System.Windows.Forms.Label lblPollInterval;
        private System.Windows.Forms.TextBox txtOutboundQueue;
        private System.Windows.Forms.Label lblOutboundQueueName;
        private System.Windows.Forms.TextBox txtInboundQueue;
        private System.Windows.Forms.Label lblInboundQueueName;
        private System.Windows.Forms.NumericUpDown nudCcsukPort;
        private System.Windows.Forms.NumericUpDown nudParticipentPort;
        private System.Windows.Forms.Label lblServiceName;
    }
}
