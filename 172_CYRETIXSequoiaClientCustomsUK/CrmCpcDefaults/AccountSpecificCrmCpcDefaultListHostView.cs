/*
 * Shows a single list view inside this host: each call to DisplayList replaces whatever was shown
 * before, and the new view fills the host. SetPresenter stores the presenter as the base class's
 * host presenter.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmCpcDefaults
{
    public partial class AccountSpecificCrmCpcDefaultListHostView : BaseAsynchronousDataView, IAccountSpecificCrmCpcDefaultListHostView, IBaseAsynchronousDataView
    {
        public AccountSpecificCrmCpcDefaultListHostView()
        {
            InitializeComponent();
        }

        public AccountSpecificCrmCpcDefaultListHostView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        public void SetPresenter(AccountSpecificCrmCpcDefaultListPresenter presenter)
        {
            BaseHostPresenter = presenter;
        }

        public void DisplayList(object view)
        {
            SuspendLayout();
            // Clearing first keeps the host to one child, so Controls[0] is always the view just
            // added. The cast throws InvalidCastException if the argument is not a WinForms
            // Control.
            Controls.Clear();
            Controls.Add((System.Windows.Forms.Control)view);
            Controls[0].Dock = System.Windows.Forms.DockStyle.Fill;
            ResumeLayout();
        }
    }
}
