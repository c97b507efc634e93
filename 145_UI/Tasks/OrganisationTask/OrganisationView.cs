/*
 * A WinForms user control that edits organisation details held on an installation metadata object
 * supplied by a presenter. SetPresenter must be called first: it stores the presenter, takes its
 * ViewObject and binds nine text editors to that object, so typed values go straight into it. The
 * Update button disables the control, asks the presenter to update the organisation, then enables
 * it again.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;

using CYRETIX.Common.Logging;
using static CYRETIX.Common.Utilities;
using CYRETIX.Common.Winforms;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.OrganisationTask
{
    public partial class OrganisationView : UserControl, IOrganisationView
    {
        private readonly static ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private IOrganisationPresenter m_Presenter;
        private IInstallationMetaData m_ViewObject;

        public OrganisationView()
        {
            InitializeComponent();
        }

        public void SetPresenter(IOrganisationPresenter presenter)
        {
            m_Presenter = presenter;
            // The cast throws if ViewObject is not an IInstallationMetaData, and it must happen
            // before BindToControls because every binding uses m_ViewObject as its data source.
            m_ViewObject = (IInstallationMetaData)m_Presenter.ViewObject;

            BindToControls();
        }

        private void BindToControls()
        {
            this.SafeInvokeAsync(() =>
            {
                // Each call adds new bindings, so a second SetPresenter would try to bind the same
                // EditValue property twice.
                this.AddDataBinding(this.txtOrganisationName, x => x.EditValue, x => x.OrganisationName);
                this.AddDataBinding(this.txtStreet1, x => x.EditValue, x => x.OrganisationStreet1);
                this.AddDataBinding(this.txtStreet2, x => x.EditValue, x => x.OrganisationStreet2);
                this.AddDataBinding(this.txtCity, x => x.EditValue, x => x.OrganisationCity);
                this.AddDataBinding(this.txtCounty, x => x.EditValue, x => x.OrganisationCounty);
                this.AddDataBinding(this.txtPostCode, x => x.EditValue, x => x.OrganisationPostCode);
                this.AddDataBinding(this.txtEori, x => x.EditValue, x => x.OrganisationEori);
                this.AddDataBinding(this.txtPhone, x => x.EditValue, x => x.OrganisationPhone);
                this.AddDataBinding(this.txtFax, x => x.EditValue, x => x.OrganisationFax);
            });
        }

        private void AddDataBinding<T>(T control, Expression<Func<T, object>> bindToControlProperty, Expression<Func<IInstallationMetaData, object>> bindToProperty) where T : Control
        {
            // Both property names are read from the lambdas by GetMemberName; OnPropertyChanged
            // writes each edit to the object as it is made, not when focus leaves the editor.
            control.DataBindings.Add(GetMemberName(bindToControlProperty), m_ViewObject, GetMemberName(bindToProperty), false,
                                     DataSourceUpdateMode.OnPropertyChanged);
        }

        public void ShowMessage(string caption, string message)
        {
            Logger.Debug(x=> x.Message("About to invoke Message Box to Show Message"));
            this.SafeInvokeAsync(() => MessageBox.Show(this, message, caption, MessageBoxButtons.OK));
        }

        public void DisableControls(bool isDisabled)
        {
            this.SafeInvokeAsync(() => this.Enabled = !isDisabled);
        }

        private void OnUpdateOrganisationClick(object sender, EventArgs e)
        {
            // If UpdateOrganisation throws, the next line is skipped and the control stays
            // disabled.
            DisableControls(true);
            m_Presenter.UpdateOrganisation();
            DisableControls(false);
        }
    }
}
