/*
 * WinForms view for the gateway application settings page, driven entirely by its presenter. The
 * presenter builds this control and pushes the binding source, the initial password verification
 * text and the gateway service control into it. Save and validation calls go back to the
 * presenter, with one extra check made here: the two password boxes must match.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Dormelio.Common;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Gateways.Dormelio.Mmc.MmcGatewaySnapIn.ApplicationSettings
{
    [System.CLSCompliant(false)]
    public partial class ApplicationSettingsUserControl : UserControl, IApplicationSettingsUserControl, IPropertiesUserControl, IMmcHostedView
    {
        protected IApplicationSettingsPresenter Presenter { get; private set; }

        /// <summary>
        /// The MMC hosting interface sees the same presenter through this explicit implementation.
        /// </summary>
        IMmcHostedPresenter IMmcHostedView.Presenter
        {
            get { return Presenter; }
        }

        public ApplicationSettingsUserControl(IApplicationSettingsPresenter presenter)
        {
            Presenter = presenter;

            InitializeComponent();
        }

        #region IPropertiesUserControl Members

        /// <summary>
        /// Binding happens here, not in the constructor, because the presenter sets up its
        /// BindingSource only after creating this control.
        /// </summary>
        public void DefaultControls(ScopeNode parentNode)
        {
            // Attach the binding source to the binding manager
            cbmApplicationSettings.BindingSource = Presenter.BindingSource;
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
            var errorList = Presenter.GetErrorList();

            // The verify box is not bound to the settings, so this match check is made here, after
            // the presenter's validation errors.
            if (txtVerifyPassword.Text != txtLoginPassword.Text)
            {
                errorList.Add(Common.Properties.Resources.DormelioGatewaySettingsApplicationPasswordsDoNotMatchMessage);
            }

            return errorList;
        }

        public void SetUpBlankRecord(ScopeNode parentNode)
        {
        }

        #endregion

        #region IApplicationSettingsUserControl Members

        /// <summary>
        /// Prefilling the verify box with the stored password lets an unchanged password pass the
        /// match check.
        /// </summary>
        public void SetPasswordVerification(string password)
        {
            txtVerifyPassword.Text = password;
        }

        public void SetGatewayServiceManagementControl(Control control)
        {
            // A null control is ignored and the panel is left as it is.
            if (control == null) { return; }

            // Layout is suspended while the control is added and docked, so the panel lays out
            // once.
            SuspendLayout();
            pnlGatewayControl.Controls.Add(control);
            control.Dock = DockStyle.Fill;
            ResumeLayout();
        }

        #endregion
    }
}
