/*
 * Windows Forms control for the Application Settings tab: a fixed label beside a panel that
 * receives the service management control supplied by the presenter. Saving is delegated to the
 * presenter. The remaining framework callbacks do nothing, and GetErrorList always returns an
 * empty collection.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Helios.Mmc.Constants;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Gateways.Helios.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
    [CLSCompliant(false)]
    public class ApplicationSettingsUserControl : UserControl, IApplicationSettingsUserControl, IMmcHostedView
    {
        private IContainer components;
        private Panel pnlGatewayControl;
        private Label lblServiceName;

        #region Constructor

        protected IApplicationSettingsPresenter Presenter { get; private set; }

        public ApplicationSettingsUserControl(IApplicationSettingsPresenter presenter)
        {
            Presenter = presenter;
            InitializeComponent();
        }

        #endregion

        public void DefaultControls(ScopeNode parentNode)
        {
        }

        public bool SaveData()
        {
            return Presenter.Save();
        }

        public void UpdateParentNode()
        {
        }

        public Collection<string> GetErrorList()
        {
            return new Collection<string>();
        }

        public void SetUpBlankRecord(ScopeNode parentNode)
        {

        }

        public void SetPasswordVerification(string password)
        {

        }

        #region IMmcHostedView Members

        /// <summary>
        /// Explicit implementation so the hosting framework reaches the same presenter the
        /// constructor stored.
        /// </summary>
        IMmcHostedPresenter IMmcHostedView.Presenter
        {
            get { return Presenter; }
        }

        #endregion

        /// <summary>
        /// A null control returns without changing the panel. Layout is suspended so the add and
        /// the docking are applied in one pass.
        /// </summary>
        public void SetGatewayServiceManagementControl(Control control)
        {
            if (control == null)
            {
                return;
            }

            SuspendLayout();
            pnlGatewayControl.Controls.Add(control);
            // Fill docking makes the embedded control take the whole 245 by 52 panel.
            control.Dock = DockStyle.Fill;
            ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pnlGatewayControl = new Panel();
            lblServiceName = new Label();
            SuspendLayout();

            pnlGatewayControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlGatewayControl.Location = new Point(112, 7);
            pnlGatewayControl.Margin = new Padding(0);
            pnlGatewayControl.Name = "pnlGatewayControl";
            pnlGatewayControl.Size = new Size(245, 52);
            pnlGatewayControl.TabIndex = 0;

            lblServiceName.Location = new Point(8, 9);
            lblServiceName.Name = "lblServiceName";
            lblServiceName.Size = new Size(100, 20);
            lblServiceName.TabIndex = 25;
            lblServiceName.Text = "Helios Gateway";
            lblServiceName.TextAlign = ContentAlignment.MiddleLeft;

            Controls.Add(lblServiceName);
            Controls.Add(pnlGatewayControl);
            Name = "ApplicationSettingsUserControl";
            Size = new Size(378, 65);
            Tag = "Application Settings";
            ResumeLayout(false);
        }
    }
}
