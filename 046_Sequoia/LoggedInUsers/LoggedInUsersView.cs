/*
 * User control for the logged-in users dialog. The presenter registers itself through
 * SetPresenter, then places its grid control in pnlGrid via SetLoggedInUsersGrid and the summary
 * values via SetBindingSource. The OK button and host closing are forwarded to the presenter's
 * AcceptCommand and TearDown. SetPresenter must therefore run before either can happen.
 * GetViewInfo gives the hosting window its caption and sizes.
 */
using CYRETIX.Sequoia.Client.Core.Constants;
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Core.Properties;

namespace CYRETIX.Sequoia.Client.Core.LoggedInUsers
{
    public partial class LoggedInUsersView : BaseAsynchronousDataView, ILoggedInUsersView
    {
        #region Public Methods

        public LoggedInUsersView(IUnityContainer  unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        #endregion

        #region Implementation of ISequoiaView

        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "Logged In Users");
            // Requested and minimum sizes are both 466 by 343, with maximise and minimise turned
            // off.
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(466, 343));
            viewInfo.Add("info://minimumSize", new System.Drawing.Size(466, 343));
            viewInfo.Add("info://viewTypeName", "LoggedInUsers");
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showInTaskBar", false);
            return viewInfo;
        }

        #endregion

        #region Implementation of ILoggedInUserView

        public void SetPresenter(ILoggedInUsersPresenter presenter)
        {
            // Stored twice: once as the base class's host presenter, and once as a typed field
            // used for AcceptCommand and TearDown.
            BaseHostPresenter = presenter;
            m_Presenter = presenter;
        }

        public void SetLoggedInUsersGrid(object controlToHost)
        {
            SuspendLayout();
            // Cleared first, so a retried fetch replaces the earlier grid instead of adding a
            // second one.
            pnlGrid.Controls.Clear();
            // Throws InvalidCastException if anything other than a Control is passed in.
            var controlToBeHosted = (Control)controlToHost;
            pnlGrid.Controls.Add(controlToBeHosted);
            controlToBeHosted.Dock = DockStyle.Fill;
            ResumeLayout();
        }

        public void SetBindingSource(LoggedInUsersViewObject viewObject)
        {
            m_ViewObject = viewObject;
            // Existing bindings are cleared, but BindControls then sets Text directly. Later
            // changes to the view object therefore show only after another SetBindingSource call.
            UnbindControls();
            BindControls();
        }

        private void UnbindControls()
        {
            lblNoOfLicensedUsers.DataBindings.Clear();
            txtCurrentDateTime.DataBindings.Clear();
            lblNoOfLoggedUsersLoggedIn.DataBindings.Clear();
        }

        private void BindControls()
        {
            lblNoOfLicensedUsers.Text = m_ViewObject.MaxConcurrentUsers.ToString();
            // Puts "as of " in front of the presenter's time-then-date text.
            txtCurrentDateTime.Text = "as of " + m_ViewObject.CurrentDate;
            lblNoOfLoggedUsersLoggedIn.Text = m_ViewObject.NumberOfLoggedInUsers.ToString();
        }
        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Throws if the presenter's AcceptCommand was never set.
            m_Presenter.AcceptCommand.Execute(null);
        }

        #region Implementation of INotifyWindowClosed

        public void HostClosed()
        {
            // TearDown passes the close on to the grid presenter through HostClosed.
            m_Presenter.TearDown();
        }

        #endregion

        private ILoggedInUsersPresenter m_Presenter;
        private LoggedInUsersViewObject m_ViewObject;

    }
}
