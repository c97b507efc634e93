/*
 * WinForms view for the badge settings tab, built by its presenter and handed that presenter.
 * DefaultControls points both the field binding manager and the chief-role grid at the presenter's
 * BindingSource, so picking a grid row changes which BadgeConfiguration the text boxes edit.
 * Button clicks, saves and error checks are forwarded to the presenter; the error check then adds
 * a password-match test, since the verify box has no binding and only this class can compare the
 * two boxes.
 */
namespace CYRETIX.Sequoia.Gateways.Drabenix.Mmc.MmcGatewaySnapIn.BadgeSettings
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Forms;
    using CYRETIX.Common.Logging;
    using FensaFen.UI;
    using FensaFen.UI.WinForms;
    using FensaFen.UI.WinForms.DotnetControls;
    using Sequoia.Configuration.GatewaysCommon;
    using Sequoia.Configuration.PanelHost;
    using Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration;
    using Sequoia.MmcFramework;
    using DrabenixProperties = Sequoia.Gateways.Drabenix.Common.Properties.Resources;

    public partial class BadgeSettingsUserControl : UserControl, IBadgeSettingsUserControl, IPropertiesUserControl, IMmcHostedView
    {
        protected IBadgeSettingsPresenter Presenter { get; private set; }

        #region IMmcHostedView Members

        IMmcHostedPresenter IMmcHostedView.Presenter
        {
            get { return Presenter; }
        }

        #endregion

        public BadgeSettingsUserControl(IBadgeSettingsPresenter presenter)
        {
            Presenter = presenter;

            InitializeComponent();

            // Hides the grid's blank new-row line, so badges can only be created through the Add
            // button and its six-character prompt.
            grdChiefRoles.AllowUserToAddRows = false;
            grdChiefRoles.Columns[0].DefaultCellStyle.BackColor = System.Drawing.Color.White;
        }

        #region IPropertiesUserControl Members

        public void DefaultControls(ScopeNode parentNode)
        {
            // Sharing one BindingSource between the binding manager and the grid keeps the text
            // boxes on the grid's selected row.
            cbmBadgeSettings.BindingSource = Presenter.BindingSource;
            grdChiefRoles.DataSource = Presenter.BindingSource;
        }

        public bool SaveData()
        {
            return Presenter.Save();
        }

        public void UpdateParentNode()
        {
        }

        #endregion

        public void SetPasswordVerification(string password)
        {
            txtVerifyPassword.Text = password;
        }

        public void SetBadgeFieldsEnabled(bool enabled)
        {
            // Editability is applied through each control's binding converter rather than the
            // control's Enabled flag.
            Editability editability = enabled ? Editability.Allow : Editability.NoEdit;

            SetEditability(txtCompanyName, editability);
            SetEditability(txtLoginName, editability);
            SetEditability(txtPassword, editability);

            // The Verify Password box is NOT managed by the two-way binding.
            txtVerifyPassword.Enabled = (editability == Editability.Allow);

            SetEditability(txtResponseQueue, editability);
        }

        private void SetEditability(Control control, Editability editability)
        {
            // Looks up the descriptor registered for this control in InitializeComponent; it works
            // only for controls given a descriptor there.
            ControlBindingDescriptor controlBindingDescriptor = cbmBadgeSettings.Descriptors.Get(control);
            controlBindingDescriptor.DataConverter.Editability = editability;
        }

        #region IBadgeSettingsUserControl Members

        public Collection<string> GetErrorList()
        {
            Collection<string> errors = Presenter.GetErrorList();

            // Ordinal text comparison: a password "abc" with a verify entry "abd" adds the
            // mismatch message to the presenter's errors.
            if (txtVerifyPassword.Text != txtPassword.Text)
            {
                errors.Add(DrabenixProperties.BadgeSettingsPresenterPasswordsDoNotMatchErrorsMessage);
            }

            return errors;
        }

        #endregion

        public void SetUpBlankRecord(ScopeNode parentNode)
        {
        }

        private void OnBadgeAdd(object sender, EventArgs e)
        {
            Presenter.AddNewChiefRole();
        }

        private void OnBadgeRemove(object sender, EventArgs e)
        {
            Presenter.RemoveCurrentChiefRole();
        }
    }
}
