using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementPages
{
    /// <summary>
    /// Defines the movement documents page view.
    /// </summary>
    public partial class MovementDocumentsPageView : BaseAsynchronousDataView, IMovementDocumentsPageView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MovementDocumentsPageView"/> class.
        /// </summary>
        public MovementDocumentsPageView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the host presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        public void SetPresenter(ICtcMovementEditorPagePresenter presenter)
        {
            BaseHostPresenter = (IBaseAsynchronousDataViewPresenter)presenter;
        }

        /// <summary>
        /// Sets the view.
        /// </summary>
        /// <param name="controlToShow">The control to show.</param>
        public void SetView(object controlToShow)
        {
            var control = (Control)controlToShow;

            SuspendLayout();

            pnlHost.Controls.Clear();
            pnlHost.Controls.Add(control);
            control.Dock = DockStyle.Fill;

            ResumeLayout();
        }
    }
}
