namespace CYRETIX.Sequoia.Gateways.Drabenix.Mmc.MmcGatewaySnapIn.ApplicationSettings {
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using FensaFen.UI.WinForms;
  using FensaFen.UI;

  public partial class ApplicationSettingsUserControl {

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private ControlBindingManager cbmApplicationSettings;
    private TextBox txtListeningQueue;
    private NumericUpDown nudPollInterval;
    private CheckBox chkUseProxy;
    private TextBox txtProxyServerName;
    private TextBox txtProxyLoginName;
    private TextBox txtProxyPassword;
    private Label lblListeningQueue;
    private Label lblPollInterval;
    private Label lblProxyServer;
    private Label lblProxyPort;
    private Label lblProxyLogin;
    private Label lblProxyPassword;
    private Label lblMinutes;
    private Panel pnlGatewayControl;
    private NumericUpDown nudProxyPort;
    private TextBox txtVerifyPassword;
    private Label lblConfirmPassword;
    private Label lblServiceName;
    private CheckBox chkPassiveMode;

    /// <summary>
    /// The presenter.
    /// </summary>
    protected IApplicationSettingsPresenter Presenter { get; private set; }

    /// <summary>
    /// The presenter.
    /// </summary>
    Configuration.PanelHost.IMmcHostedPresenter Configuration.PanelHost.IMmcHostedView.Presenter {
      get { return Presenter; }
    }
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="presenter">The presenter for this user control.</param>
    public ApplicationSettingsUserControl(IApplicationSettingsPresenter presenter) {
      Presenter = presenter;
      InitializeComponent();
    }
    /// <summary>
    /// Defaults the control with the data it should display when it first loads.
    /// </summary>
    public void DefaultControls(MmcFramework.ScopeNode parentNode) {
      cbmApplicationSettings.BindingSource = Presenter.BindingSource;
      OnUseProxyCheckBoxCheckedChanged(null, null);
    }
    /// <summary>
    /// Implementing the interface that provides a mechanism for the property sheet to check for validation before
    /// the tasks are performed.
    /// </summary>
    /// <returns>Indicating true for stop and false for continue.
    /// </returns>
    public bool SaveData() {
      return Presenter.Save();
    }
    /// <summary>
    /// Implementing the interface that provides a mechanism for the property sheet to request this object to
    /// update its parent node.
    /// </summary>
    public void UpdateParentNode() {
    }
    /// <summary>
    /// Return a list of error messages.  If none, this is a valid request.
    /// </summary>
    public System.Collections.ObjectModel.Collection<string> GetErrorList() {
      var errorList = Presenter.GetErrorList();
      if (chkUseProxy.Checked && txtVerifyPassword.Text != txtProxyPassword.Text) {
        errorList.Add(Common.Properties.Resources.DrabenixGatewaySettingsApplicationProxyPasswordsDoNotMatchMessage);
      }
      return errorList;
    }
    /// <summary>
    /// The SetUpBlankRecord method handles object instantiation.
    /// </summary>
    public void SetUpBlankRecord(MmcFramework.ScopeNode parentNode) { }

    /// <summary>
    /// Set a password.
    /// </summary>
    public void SetPasswordVerification(string password) {
      txtVerifyPassword.Text = password;
    }
    /// <summary>
    /// Use proxy checkbox has changed.  Enable/disable the fields accordingly.
    /// </summary>
    private void OnUseProxyCheckBoxCheckedChanged(object sender, EventArgs e) {
      var editability = chkUseProxy.Checked ? Editability.ReadWrite : Editability.Disabled;
      SetEditability(txtProxyServerName, editability);
      SetEditability(nudProxyPort, editability);
      SetEditability(txtProxyLoginName, editability);
      SetEditability(txtProxyPassword, editability);
      // Verify possword shouldnt be bound so needs to be manipulated here.
      txtVerifyPassword.Enabled = editability == Editability.ReadWrite;
    }
    /// <summary>
    /// Sets the editablilty of a bound control.
    /// </summary>
    /// <param name="control">The control.</param>
    /// <param name="editability">The editability.</param>
    private void SetEditability(Control control, Editability editability) {
      cbmApplicationSettings.Descriptors.Get(control).DataConverter.Editability = editability;
    }
    /// <summary>
    /// Puts the parms of the windows gateway state within the form.
    /// </summary>
    /// <param name="control">control containing service management parms</param>
    public void SetGatewayServiceManagementControl(Control control) {
      SuspendLayout();
      pnlGatewayControl.Controls.Add(control);
      control.Dock = DockStyle.Fill;
      ResumeLayout();
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.cbmApplicationSettings = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
      this.txtListeningQueue = new System.Windows.Forms.TextBox();
      this.nudPollInterval = new System.Windows.Forms.NumericUpDown();
      this.chkUseProxy = new System.Windows.Forms.CheckBox();
      this.txtProxyServerName = new System.Windows.Forms.TextBox();
      this.txtProxyLoginName = new System.Windows.Forms.TextBox();
      this.txtProxyPassword = new System.Windows.Forms.TextBox();
      this.nudProxyPort = new System.Windows.Forms.NumericUpDown();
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
      this.chkPassiveMode = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.cbmApplicationSettings)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPollInterval)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudProxyPort)).BeginInit();
      this.SuspendLayout();
      // 
      // cbmApplicationSettings
      // 
      this.cbmApplicationSettings.BoundType = typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.DrabenixGatewaySettings);
      NumericRangeConverter pollIntervalValueConverter = new FensaFen.UI.NumericRangeConverter(typeof(int), Editability.ReadWrite);
      pollIntervalValueConverter.MaxValue = 240;
      pollIntervalValueConverter.MinValue = 0;
      NumericRangeConverter proxyPortValueConverter = new FensaFen.UI.NumericRangeConverter(typeof(int), Editability.ReadWrite);
      proxyPortValueConverter.MaxValue = 65535;
      proxyPortValueConverter.MinValue = 0;
      this.cbmApplicationSettings.Descriptors.Add(new ControlBindingDescriptor(this.txtListeningQueue, typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.DrabenixGatewaySettings), "OrchestrationEngineQueueName"));
      this.cbmApplicationSettings.Descriptors.Add(new ControlBindingDescriptor(this.nudPollInterval, typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.DrabenixGatewaySettings), "PollInterval", pollIntervalValueConverter));
      this.cbmApplicationSettings.Descriptors.Add(new ControlBindingDescriptor(this.chkUseProxy, typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.DrabenixGatewaySettings), "UseProxy"));
      this.cbmApplicationSettings.Descriptors.Add(new ControlBindingDescriptor(this.txtProxyServerName, typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.DrabenixGatewaySettings), "ProxyServer"));
      this.cbmApplicationSettings.Descriptors.Add(new ControlBindingDescriptor(this.txtProxyLoginName, typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.DrabenixGatewaySettings), "ProxyLoginName"));
      this.cbmApplicationSettings.Descriptors.Add(new ControlBindingDescriptor(this.txtProxyPassword, typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.DrabenixGatewaySettings), "ProxyPassword"));
      this.cbmApplicationSettings.Descriptors.Add(new ControlBindingDescriptor(this.nudProxyPort, typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.DrabenixGatewaySettings), "ProxyPort", proxyPortValueConverter));
      this.cbmApplicationSettings.Descriptors.Add(new ControlBindingDescriptor(this.chkPassiveMode, typeof(CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration.DrabenixGatewaySettings), "FtpPassiveMode"));
      // 
      // txtListeningQueue
      // 
      this.txtListeningQueue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtListeningQueue.Location = new System.Drawing.Point(112, 76);
      this.txtListeningQueue.Name = "txtListeningQueue";
      this.txtListeningQueue.Size = new System.Drawing.Size(245, 20);
      this.txtListeningQueue.TabIndex = 4;
      // 
      // nudPollInterval
      // 
      this.nudPollInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.nudPollInterval.Location = new System.Drawing.Point(112, 102);
      this.nudPollInterval.Name = "nudPollInterval";
      this.nudPollInterval.Size = new System.Drawing.Size(86, 20);
      this.nudPollInterval.TabIndex = 6;
      // 
      // chkUseProxy
      // 
      this.chkUseProxy.Location = new System.Drawing.Point(112, 136);
      this.chkUseProxy.Name = "chkUseProxy";
      this.chkUseProxy.Size = new System.Drawing.Size(86, 24);
      this.chkUseProxy.TabIndex = 8;
      this.chkUseProxy.Text = "Use proxy";
      this.chkUseProxy.CheckedChanged += new System.EventHandler(this.OnUseProxyCheckBoxCheckedChanged);
      // 
      // txtProxyServerName
      // 
      this.txtProxyServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtProxyServerName.Location = new System.Drawing.Point(112, 166);
      this.txtProxyServerName.Name = "txtProxyServerName";
      this.txtProxyServerName.Size = new System.Drawing.Size(245, 20);
      this.txtProxyServerName.TabIndex = 10;
      // 
      // txtProxyLoginName
      // 
      this.txtProxyLoginName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtProxyLoginName.Location = new System.Drawing.Point(112, 218);
      this.txtProxyLoginName.Name = "txtProxyLoginName";
      this.txtProxyLoginName.Size = new System.Drawing.Size(245, 20);
      this.txtProxyLoginName.TabIndex = 14;
      // 
      // txtProxyPassword
      // 
      this.txtProxyPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtProxyPassword.Location = new System.Drawing.Point(112, 244);
      this.txtProxyPassword.Name = "txtProxyPassword";
      this.txtProxyPassword.PasswordChar = '*';
      this.txtProxyPassword.Size = new System.Drawing.Size(245, 20);
      this.txtProxyPassword.TabIndex = 16;
      // 
      // nudProxyPort
      // 
      this.nudProxyPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.nudProxyPort.Location = new System.Drawing.Point(112, 192);
      this.nudProxyPort.Name = "nudProxyPort";
      this.nudProxyPort.Size = new System.Drawing.Size(86, 20);
      this.nudProxyPort.TabIndex = 12;
      // 
      // lblListeningQueue
      // 
      this.lblListeningQueue.Location = new System.Drawing.Point(8, 76);
      this.lblListeningQueue.Name = "lblListeningQueue";
      this.lblListeningQueue.Size = new System.Drawing.Size(100, 20);
      this.lblListeningQueue.TabIndex = 3;
      this.lblListeningQueue.Text = "Listening queue";
      this.lblListeningQueue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblPollInterval
      // 
      this.lblPollInterval.Location = new System.Drawing.Point(8, 102);
      this.lblPollInterval.Name = "lblPollInterval";
      this.lblPollInterval.Size = new System.Drawing.Size(100, 20);
      this.lblPollInterval.TabIndex = 5;
      this.lblPollInterval.Text = "Poll interval";
      this.lblPollInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblProxyServer
      // 
      this.lblProxyServer.Location = new System.Drawing.Point(8, 166);
      this.lblProxyServer.Name = "lblProxyServer";
      this.lblProxyServer.Size = new System.Drawing.Size(100, 20);
      this.lblProxyServer.TabIndex = 9;
      this.lblProxyServer.Text = "Proxy server";
      this.lblProxyServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblProxyPort
      // 
      this.lblProxyPort.Location = new System.Drawing.Point(8, 192);
      this.lblProxyPort.Name = "lblProxyPort";
      this.lblProxyPort.Size = new System.Drawing.Size(100, 20);
      this.lblProxyPort.TabIndex = 11;
      this.lblProxyPort.Text = "Proxy port";
      this.lblProxyPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblProxyLogin
      // 
      this.lblProxyLogin.Location = new System.Drawing.Point(8, 218);
      this.lblProxyLogin.Name = "lblProxyLogin";
      this.lblProxyLogin.Size = new System.Drawing.Size(100, 20);
      this.lblProxyLogin.TabIndex = 13;
      this.lblProxyLogin.Text = "Proxy login name";
      this.lblProxyLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblProxyPassword
      // 
      this.lblProxyPassword.Location = new System.Drawing.Point(8, 244);
      this.lblProxyPassword.Name = "lblProxyPassword";
      this.lblProxyPassword.Size = new System.Drawing.Size(100, 20);
      this.lblProxyPassword.TabIndex = 15;
      this.lblProxyPassword.Text = "Proxy password";
      this.lblProxyPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblMinutes
      // 
      this.lblMinutes.Location = new System.Drawing.Point(204, 102);
      this.lblMinutes.Name = "lblMinutes";
      this.lblMinutes.Size = new System.Drawing.Size(100, 20);
      this.lblMinutes.TabIndex = 7;
      this.lblMinutes.Text = "(minutes)";
      this.lblMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // pnlGatewayControl
      // 
      this.pnlGatewayControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlGatewayControl.Location = new System.Drawing.Point(112, 8);
      this.pnlGatewayControl.Name = "pnlGatewayControl";
      this.pnlGatewayControl.Size = new System.Drawing.Size(245, 52);
      this.pnlGatewayControl.TabIndex = 0;
      // 
      // txtVerifyPassword
      // 
      this.txtVerifyPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtVerifyPassword.Location = new System.Drawing.Point(112, 270);
      this.txtVerifyPassword.Name = "txtVerifyPassword";
      this.txtVerifyPassword.PasswordChar = '*';
      this.txtVerifyPassword.Size = new System.Drawing.Size(245, 20);
      this.txtVerifyPassword.TabIndex = 18;
      // 
      // lblConfirmPassword
      // 
      this.lblConfirmPassword.Location = new System.Drawing.Point(8, 270);
      this.lblConfirmPassword.Name = "lblConfirmPassword";
      this.lblConfirmPassword.Size = new System.Drawing.Size(100, 20);
      this.lblConfirmPassword.TabIndex = 17;
      this.lblConfirmPassword.Text = "Verify password";
      this.lblConfirmPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblServiceName
      // 
      this.lblServiceName.Location = new System.Drawing.Point(8, 10);
      this.lblServiceName.Name = "lblServiceName";
      this.lblServiceName.Size = new System.Drawing.Size(100, 20);
      this.lblServiceName.TabIndex = 19;
      this.lblServiceName.Text = "Drabenix Gateway";
      this.lblServiceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // chkPassiveMode
      // 
      this.chkPassiveMode.Location = new System.Drawing.Point(207, 136);
      this.chkPassiveMode.Name = "chkPassiveMode";
      this.chkPassiveMode.Size = new System.Drawing.Size(110, 24);
      this.chkPassiveMode.TabIndex = 20;
      this.chkPassiveMode.Text = "Passive Mode";
      // 
      // ApplicationSettingsUserControl
      // 
      this.Controls.Add(this.chkPassiveMode);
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
      this.Name = "ApplicationSettingsUserControl";
      this.Size = new System.Drawing.Size(361, 304);
      this.Tag = "Application Settings";
      ((System.ComponentModel.ISupportInitialize)(this.cbmApplicationSettings)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPollInterval)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudProxyPort)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
