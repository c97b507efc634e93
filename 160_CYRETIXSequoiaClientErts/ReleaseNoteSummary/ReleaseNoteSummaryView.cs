using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Erts.ReleaseNoteSummary
{
    /// <summary>
    /// The View that displays the Release Note Summary UI
    /// </summary>
    public partial class ReleaseNoteSummaryView : UserControl, IReleaseNoteSummaryView
    {
        private IReleaseNoteSummaryPresenter m_Presenter;

		/// <summary>
		/// A reference to the presenter
		/// </summary>
		[Browsable(false)]
        public IReleaseNoteSummaryPresenter Presenter
		{
            get { return m_Presenter; }
			set 
			{ 
				m_Presenter = value;
				OnPresenterSet();
			}
		}

		/// <summary>
		/// Default constructor
		/// </summary>
        public ReleaseNoteSummaryView()
		{
			InitializeComponent();
		}

        public void SetDisplayView(Control control)
        {
            SuspendLayout();

            for(int index = Controls.Count; index > 0; index--)
            {
                if (!(this.Controls[index - 1] is DevExpress.XtraBars.BarDockControl))
                {
                    Controls.Remove(this.Controls[index - 1]);
                }
            }

            Controls.Add(control);
            control.Dock = DockStyle.Fill;

            ResumeLayout(true);
        }

        /// <summary>
        /// This function toggles the Create Record Button's visibilty.
        /// </summary>
        public void ToggleUnsupportedButtonVisibility(bool isVisible)
        {
			this.btnNew.Visibility = isVisible? DevExpress.XtraBars.BarItemVisibility.Always: DevExpress.XtraBars.BarItemVisibility.Never;
        }

		/// <summary>
		/// Binds commands and event handlers in the presenter when the presenter is set
		/// </summary>
		private void OnPresenterSet()
		{
			BarItemClickedCommandBinder.Bind(Presenter.NewReleaseNoteCommand, this.btnNew);
			BarItemClickedCommandBinder.Bind(Presenter.OpenReleaseNoteCommand, this.btnOpen, parm => Presenter.DisplayRecords);
			BarItemClickedCommandBinder.Bind(Presenter.DeleteReleaseNoteCommand, this.btnDelete, parm => Presenter.DisplayRecords);
			BarItemClickedCommandBinder.Bind(Presenter.PrintReleaseNoteCommand, this.btnPrint, parm => Presenter.DisplayRecords);
			BarItemClickedCommandBinder.Bind(Presenter.PrintPreviewReleaseNoteCommand, this.btnPrintPreview, parm => Presenter.DisplayRecords);
			BarItemClickedCommandBinder.Bind(Presenter.DeliverReleaseNoteCommand, this.btnDeliver, parm => Presenter.DisplayRecords);
		}

        public void RefreshControls()
        {
        }
    }
}
