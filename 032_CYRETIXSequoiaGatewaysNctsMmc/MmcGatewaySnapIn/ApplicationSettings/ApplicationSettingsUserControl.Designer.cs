// Written for the build: the NCTS snap-in's application settings page, which its NctsGatewayNode hosts and no file of the first commit
// holds; the CNS snap-in's page (104, ApplicationSettingsUserControl.Designer.cs) for the same settings of the NCTS gateway (069), without the mailbox URI.
namespace CYRETIX.Sequoia.Gateways.Ncts.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
	partial class ApplicationSettingsUserControl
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
			this.components = new System.ComponentModel.Container();
			FensaFen.UI.NumericRangeConverter numericRangeConverter1 = new FensaFen.UI.NumericRangeConverter(typeof(int), FensaFen.UI.Editability.ReadWrite);
			FensaFen.UI.NumericRangeConverter numericRangeConverter2 = new FensaFen.UI.NumericRangeConverter(typeof(int), FensaFen.UI.Editability.ReadWrite);
			this.cbmApplicationSettings = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			this.txtChiefWebServiceUri = new System.Windows.Forms.TextBox();
			this.txtListeningQueue = new System.Windows.Forms.TextBox();
			this.nudPollInterval = new System.Windows.Forms.NumericUpDown();
			this.chkUseProxy = new System.Windows.Forms.CheckBox();
			this.txtProxyServerName = new System.Windows.Forms.TextBox();
			this.txtProxyLoginName = new System.Windows.Forms.TextBox();
			this.txtProxyPassword = new System.Windows.Forms.TextBox();
			this.nudProxyPort = new System.Windows.Forms.NumericUpDown();
			this.lblWebServiceUri = new System.Windows.Forms.Label();
			this.lblListeningQueue = new System.Windows.Forms.Label();
			this.lblPollInterval = new System.Windows.Forms.Label();
			this.lblProxyServer = new System.Windows.Forms.Label();
			this.lblProxyPort = new System.Windows.Forms.Label();
			this.lblProxyLogin = new System.Windows.Forms.Label();
			this.lblProxyPassword = new System.Windows.Forms.Label();
			this.lblMinutes = new System.Windows.Forms.Label();
			this.pnlGatewayControl = new System.Windows.Forms.Panel();
			this.txtVerifyPassword = new System.Windows.Forms.TextBox();
			this.lblConfirmPassword = new System.Windows.Forms.Label();
			this.lblServiceName = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.cbmApplicationSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPollInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudProxyPort)).BeginInit();
			this.SuspendLayout();
			// 
			// cbmApplicationSettings
			// 
			this.cbmApplicationSettings.BoundType = typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.NctsGatewaySettings);
			numericRangeConverter1.MaxValue = 240;
			numericRangeConverter1.MinValue = 0;
			numericRangeConverter2.MaxValue = 65535;
			numericRangeConverter2.MinValue = 0;
			this.cbmApplicationSettings.Descriptors.AddRange(new FensaFen.UI.WinForms.ControlBindingDescriptor[] {
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtChiefWebServiceUri, typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.NctsGatewaySettings), "ChiefEdiWebServiceUri", null),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtListeningQueue, typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.NctsGatewaySettings), "OrchestrationEngineQueueName", null),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.nudPollInterval, typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.NctsGatewaySettings), "PollInterval", numericRangeConverter1),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.chkUseProxy, typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.NctsGatewaySettings), "UseProxy", null),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtProxyServerName, typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.NctsGatewaySettings), "ProxyServer", null),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtProxyLoginName, typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.NctsGatewaySettings), "ProxyLoginName", null),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtProxyPassword, typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.NctsGatewaySettings), "ProxyPassword", null),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.nudProxyPort, typeof(CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration.NctsGatewaySettings), "ProxyPort", numericRangeConverter2)});
			// 
			// txtChiefWebServiceUri
			// 
			this.txtChiefWebServiceUri.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtChiefWebServiceUri.Location = new System.Drawing.Point(112, 69);
			this.txtChiefWebServiceUri.Name = "txtChiefWebServiceUri";
			this.txtChiefWebServiceUri.Size = new System.Drawing.Size(245, 20);
			this.txtChiefWebServiceUri.TabIndex = 2;
			// 
			// txtListeningQueue
			// 
			this.txtListeningQueue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtListeningQueue.Location = new System.Drawing.Point(112, 121);
			this.txtListeningQueue.Name = "txtListeningQueue";
			this.txtListeningQueue.Size = new System.Drawing.Size(245, 20);
			this.txtListeningQueue.TabIndex = 6;
			// 
			// nudPollInterval
			// 
			this.nudPollInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.nudPollInterval.Location = new System.Drawing.Point(112, 147);
			this.nudPollInterval.Name = "nudPollInterval";
			this.nudPollInterval.Size = new System.Drawing.Size(86, 20);
			this.nudPollInterval.TabIndex = 8;
			// 
			// chkUseProxy
			// 
			this.chkUseProxy.Location = new System.Drawing.Point(112, 180);
			this.chkUseProxy.Name = "chkUseProxy";
			this.chkUseProxy.Size = new System.Drawing.Size(150, 24);
			this.chkUseProxy.TabIndex = 10;
			this.chkUseProxy.Text = "Use proxy";
			this.chkUseProxy.CheckedChanged += new System.EventHandler(this.OnUseProxyCheckBoxCheckedChanged);
			// 
			// txtProxyServerName
			// 
			this.txtProxyServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtProxyServerName.Location = new System.Drawing.Point(112, 210);
			this.txtProxyServerName.Name = "txtProxyServerName";
			this.txtProxyServerName.Size = new System.Drawing.Size(245, 20);
			this.txtProxyServerName.TabIndex = 12;
			// 
			// txtProxyLoginName
			// 
			this.txtProxyLoginName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtProxyLoginName.Location = new System.Drawing.Point(112, 262);
			this.txtProxyLoginName.Name = "txtProxyLoginName";
			this.txtProxyLoginName.Size = new System.Drawing.Size(245, 20);
			this.txtProxyLoginName.TabIndex = 16;
			// 
			// txtProxyPassword
			// 
			this.txtProxyPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtProxyPassword.Location = new System.Drawing.Point(112, 288);
			this.txtProxyPassword.Name = "txtProxyPassword";
			this.txtProxyPassword.PasswordChar = '*';
			this.txtProxyPassword.Size = new System.Drawing.Size(245, 20);
			this.txtProxyPassword.TabIndex = 18;
			// 
			// nudProxyPort
			// 
			this.nudProxyPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.nudProxyPort.Location = new System.Drawing.Point(112, 236);
			this.nudProxyPort.Name = "nudProxyPort";
			this.nudProxyPort.Size = new System.Drawing.Size(86, 20);
			this.nudProxyPort.TabIndex = 14;
			// 
			// lblWebServiceUri
			// 
			this.lblWebServiceUri.Location = new System.Drawing.Point(8, 69);
			this.lblWebServiceUri.Name = "lblWebServiceUri";
			this.lblWebServiceUri.Size = new System.Drawing.Size(100, 20);
			this.lblWebServiceUri.TabIndex = 1;
			this.lblWebServiceUri.Text = "Web service URI";
			this.lblWebServiceUri.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// 
			// 
			// lblListeningQueue
			// 
			this.lblListeningQueue.Location = new System.Drawing.Point(8, 121);
			this.lblListeningQueue.Name = "lblListeningQueue";
			this.lblListeningQueue.Size = new System.Drawing.Size(100, 20);
			this.lblListeningQueue.TabIndex = 5;
			this.lblListeningQueue.Text = "Listening queue";
			this.lblListeningQueue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPollInterval
			// 
			this.lblPollInterval.Location = new System.Drawing.Point(8, 147);
			this.lblPollInterval.Name = "lblPollInterval";
			this.lblPollInterval.Size = new System.Drawing.Size(100, 20);
			this.lblPollInterval.TabIndex = 7;
			this.lblPollInterval.Text = "Poll interval";
			this.lblPollInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblProxyServer
			// 
			this.lblProxyServer.Location = new System.Drawing.Point(8, 210);
			this.lblProxyServer.Name = "lblProxyServer";
			this.lblProxyServer.Size = new System.Drawing.Size(100, 20);
			this.lblProxyServer.TabIndex = 11;
			this.lblProxyServer.Text = "Proxy server";
			this.lblProxyServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblProxyPort
			// 
			this.lblProxyPort.Location = new System.Drawing.Point(8, 236);
			this.lblProxyPort.Name = "lblProxyPort";
			this.lblProxyPort.Size = new System.Drawing.Size(100, 20);
			this.lblProxyPort.TabIndex = 13;
			this.lblProxyPort.Text = "Proxy port";
			this.lblProxyPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblProxyLogin
			// 
			this.lblProxyLogin.Location = new System.Drawing.Point(8, 262);
			this.lblProxyLogin.Name = "lblProxyLogin";
			this.lblProxyLogin.Size = new System.Drawing.Size(100, 20);
			this.lblProxyLogin.TabIndex = 15;
			this.lblProxyLogin.Text = "Proxy login name";
			this.lblProxyLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblProxyPassword
			// 
			this.lblProxyPassword.Location = new System.Drawing.Point(8, 288);
			this.lblProxyPassword.Name = "lblProxyPassword";
			this.lblProxyPassword.Size = new System.Drawing.Size(100, 20);
			this.lblProxyPassword.TabIndex = 17;
			this.lblProxyPassword.Text = "Proxy password";
			this.lblProxyPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMinutes
			// 
			this.lblMinutes.Location = new System.Drawing.Point(204, 147);
			this.lblMinutes.Name = "lblMinutes";
			this.lblMinutes.Size = new System.Drawing.Size(100, 20);
			this.lblMinutes.TabIndex = 9;
			this.lblMinutes.Text = "(minutes)";
			this.lblMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlGatewayControl
			// 
			this.pnlGatewayControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlGatewayControl.Location = new System.Drawing.Point(112, 8);
			this.pnlGatewayControl.Margin = new System.Windows.Forms.Padding(0);
			this.pnlGatewayControl.Name = "pnlGatewayControl";
			this.pnlGatewayControl.Size = new System.Drawing.Size(245, 52);
			this.pnlGatewayControl.TabIndex = 0;
			// 
			// txtVerifyPassword
			// 
			this.txtVerifyPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtVerifyPassword.Location = new System.Drawing.Point(112, 314);
			this.txtVerifyPassword.Name = "txtVerifyPassword";
			this.txtVerifyPassword.PasswordChar = '*';
			this.txtVerifyPassword.Size = new System.Drawing.Size(245, 20);
			this.txtVerifyPassword.TabIndex = 20;
			// 
			// lblConfirmPassword
			// 
			this.lblConfirmPassword.Location = new System.Drawing.Point(8, 314);
			this.lblConfirmPassword.Name = "lblConfirmPassword";
			this.lblConfirmPassword.Size = new System.Drawing.Size(100, 20);
			this.lblConfirmPassword.TabIndex = 19;
			this.lblConfirmPassword.Text = "Verify password";
			this.lblConfirmPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblServiceName
			// 
			this.lblServiceName.Location = new System.Drawing.Point(8, 10);
			this.lblServiceName.Name = "lblServiceName";
			this.lblServiceName.Size = new System.Drawing.Size(100, 20);
			this.lblServiceName.TabIndex = 21;
			this.lblServiceName.Text = "NCTS Gateway";
			this.lblServiceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ApplicationSettingsUserControl
			// 
			this.Controls.Add(this.lblServiceName);
			this.Controls.Add(this.txtVerifyPassword);
			this.Controls.Add(this.lblConfirmPassword);
			this.Controls.Add(this.nudProxyPort);
			this.Controls.Add(this.pnlGatewayControl);
			this.Controls.Add(this.lblMinutes);
			this.Controls.Add(this.txtProxyPassword);
			this.Controls.Add(this.lblProxyPassword);
			this.Controls.Add(this.txtProxyLoginName);
			this.Controls.Add(this.lblProxyLogin);
			this.Controls.Add(this.lblProxyPort);
			this.Controls.Add(this.txtProxyServerName);
			this.Controls.Add(this.lblProxyServer);
			this.Controls.Add(this.chkUseProxy);
			this.Controls.Add(this.nudPollInterval);
			this.Controls.Add(this.lblPollInterval);
			this.Controls.Add(this.txtListeningQueue);
			this.Controls.Add(this.lblListeningQueue);
			this.Controls.Add(this.txtChiefWebServiceUri);
			this.Controls.Add(this.lblWebServiceUri);
			this.Name = "ApplicationSettingsUserControl";
			this.Size = new System.Drawing.Size(361, 342);
			this.Tag = "Application Settings";
			((System.ComponentModel.ISupportInitialize)(this.cbmApplicationSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPollInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudProxyPort)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private FensaFen.UI.WinForms.ControlBindingManager cbmApplicationSettings;
		private System.Windows.Forms.TextBox txtChiefWebServiceUri;
		private System.Windows.Forms.TextBox txtListeningQueue;
		private System.Windows.Forms.NumericUpDown nudPollInterval;
		private System.Windows.Forms.CheckBox chkUseProxy;
		private System.Windows.Forms.TextBox txtProxyServerName;
		private System.Windows.Forms.TextBox txtProxyLoginName;
		private System.Windows.Forms.TextBox txtProxyPassword;
		private System.Windows.Forms.Label lblWebServiceUri;
		private System.Windows.Forms.Label lblListeningQueue;
		private System.Windows.Forms.Label lblPollInterval;
		private System.Windows.Forms.Label lblProxyServer;
		private System.Windows.Forms.Label lblProxyPort;
		private System.Windows.Forms.Label lblProxyLogin;
		private System.Windows.Forms.Label lblProxyPassword;
		private System.Windows.Forms.Label lblMinutes;
		private System.Windows.Forms.Panel pnlGatewayControl;
		private System.Windows.Forms.NumericUpDown nudProxyPort;
		private System.Windows.Forms.TextBox txtVerifyPassword;
		private System.Windows.Forms.Label lblConfirmPassword;
		private System.Windows.Forms.Label lblServiceName;
	}
}
