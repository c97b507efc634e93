/*
 * A user control that shows one child view at a time inside its fill-docked panel and keeps the
 * presenter it is given as its host presenter.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountAiStatementList
{
    public partial class AccountSpecificAiStatementListView : BaseAsynchronousDataView, IAccountSpecificAiStatementListView
    {
        public AccountSpecificAiStatementListView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        public void SetView(object view)
        {
            // The cast throws if the view is not a Control; clearing first leaves the new view as
            // the panel's only child.
            Control control = (Control)view;
            pnlListView.Controls.Clear();
            pnlListView.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }


        public void SetPresenter(IBaseAsynchronousDataViewPresenter presenter)
        {
            // Stored on the base view class for its own use.
            BaseHostPresenter = presenter;
        }
    }
}
