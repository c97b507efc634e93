/*
 * A Windows Forms control with one button that hands its work to a presenter, which is injected
 * through SetUpPresenter after construction. The presenter reports back through ShowMessage and
 * DisableControls, which route their UI changes through SafeInvokeAsync.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.WorksheetTranslator
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Winforms;

    public partial class WorkSheetTranlatorView : UserControl, IWorkSheetTranlatorView
    {
        private bool m_IsBusy;
        private IWorksheetTranlatorPresenter m_Presenter;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public WorkSheetTranlatorView()
        {
            InitializeComponent();
        }

        public void SetUpPresenter(IWorksheetTranlatorPresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void ShowMessage(string caption, string message)
        {
            Logger.Debug(x => x.Message("About to invoke Message box to show message: [{0}]", message));
            this.SafeInvokeAsync(() => MessageBox.Show(this, message, caption, MessageBoxButtons.OK));
        }

        public void DisableControls(bool isDisabled)
        {
            // Setting Enabled on the control itself also disables its child button.
            this.SafeInvokeAsync(() => Enabled = !isDisabled);
        }

        /// <summary>
        /// The presenter's update runs synchronously on the UI thread between the two calls.
        /// SetUpPresenter must have been called first, or m_Presenter is null here.
        /// </summary>
        private void BtnUpdateTranslatorClick(object sender, EventArgs e)
        {
            DisableControls(true);
            m_Presenter.UpdateConfiguration();
            DisableControls(false);
        }
    }
}
