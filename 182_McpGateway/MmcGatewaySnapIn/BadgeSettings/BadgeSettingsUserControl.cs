/*
 * Shows the chief-role grid and the badge detail fields. Both are bound to the presenter's
 * BindingSource, so selecting a grid row changes the badge shown in the fields. Fields are locked
 * or unlocked through editability converters rather than by disabling them, except the unbound
 * verify box. Button clicks are passed straight to the presenter. GetErrorList adds a
 * password-match check on top of the presenter's validation.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Gateways.Mcp.Common.Properties;
using CYRETIX.Sequoia.MmcFramework;
using Editability = FensaFen.UI.Editability;

namespace CYRETIX.Sequoia.Gateways.Mcp.Mmc.MmcGatewaySnapIn.BadgeSettings
{
    public partial class BadgeSettingsUserControl : UserControl, IBadgeSettingsUserControl, IPropertiesUserControl, IMmcHostedView
    {
        protected IBadgeSettingsPresenter Presenter { get; private set; }
        IMmcHostedPresenter IMmcHostedView.Presenter { get { return Presenter; } }

        public BadgeSettingsUserControl(IBadgeSettingsPresenter presenter)
        {
            Presenter = presenter;
            InitializeComponent();
            // With the blank new-row line turned off, rows can only come from the Add button
            // through the presenter.
            grdChiefRoles.AllowUserToAddRows = false;
            grdChiefRoles.Columns[0].DefaultCellStyle.BackColor = System.Drawing.Color.White;    
        }

        public void DefaultControls(ScopeNode parentNode)
        {
            // Both the binding manager and the grid use the same BindingSource, so they share one
            // current item.
            cbmBadgeSettings.BindingSource = Presenter.BindingSource;
            grdChiefRoles.DataSource = Presenter.BindingSource;
        }

        public bool SaveData()
        {
            return Presenter.Save();
        }

        public void UpdateParentNode(){}
        
        public void SetPasswordVerification(string password)
        {
            txtVerifyPassword.Text = password;
        }

        public void SetBadgeFieldsEnabled(bool enabled)
        {
            var editability = enabled? Editability.Default : Editability.None;
            SetEditability(txtCompanyName, editability);
            SetEditability(txtLoginName, editability);
            SetEditability(txtPassword, editability);
            // The verify box has no descriptor in cbmBadgeSettings, so its Enabled property is set
            // directly instead of through an editability converter.
            txtVerifyPassword.Enabled = editability == Editability.Default;
            SetEditability(txtResponseQueue, editability);
            SetEditability(txtInterrogationCode, editability);
            SetEditability(chkProcessChiefPrints, editability);
        }

        private void SetEditability(Control control, Editability editability)
        {
            // This only works for controls registered in cbmBadgeSettings.Descriptors in
            // InitializeComponent.
            cbmBadgeSettings.Descriptors.Get(control).DataConverter.Editability = editability;
        }

        public Collection<string> GetErrorList()
        {
            Collection<string> errorList = Presenter.GetErrorList();

            // The raw text of the two boxes is compared. A mismatch error is added after the
            // presenter's errors.
            if (txtVerifyPassword.Text != txtPassword.Text)
            {
                errorList.Add(Resources.BadgeSettingsPresenterPasswordsDoNotMatchErrorsMessage);
            }

            return errorList;
        }

        public void SetUpBlankRecord(ScopeNode parentNode){}

        private void OnBadgeAdd(object sender, System.EventArgs e)
        {
            Presenter.AddNewChiefRole();
        }

        private void OnBadgeRemove(object sender, System.EventArgs e)
        {
            Presenter.RemoveCurrentChiefRole();
        }
    }
}
