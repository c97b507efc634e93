/*
 * User control for the account NCTS defaults page. Its ControlBindingManager maps the checkbox and
 * TIN textbox to the view object through the BindingSource the presenter supplies. Setting
 * Presenter fills the TIN caption, and HostClosed disposes the binding manager.
 */
using System;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ncts.CrmNctsDefaultEditor
{
    public partial class AccountSpecificNctsDefaultEditorView : UserControl,
        IAccountSpecificNctsDefaultEditorView
    {
        private IAccountSpecificNctsDefaultEditorPresenter m_Presenter;

        public IAccountSpecificNctsDefaultEditorPresenter Presenter
        {
            get
            {
                return m_Presenter;
            }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        public AccountSpecificNctsDefaultEditorView()
        {
            InitializeComponent();
        }

        public void SetBindingSource(BindingSource source)
        {
            cbmNctsCrmDefaults.BindingSource = source;
        }

        public void HostClosed()
        {
            cbmNctsCrmDefaults.Dispose();
        }

        private void OnPresenterSet()
        {
            // The caption joins two resource strings on separate lines, replacing the placeholder
            // text set in InitializeComponent.
            lblTin.Text = Properties.Resources.CrmNctsTinCaption + Environment.NewLine + Properties.Resources.CrmTinDifferentEoriText;
        }
    }
}
