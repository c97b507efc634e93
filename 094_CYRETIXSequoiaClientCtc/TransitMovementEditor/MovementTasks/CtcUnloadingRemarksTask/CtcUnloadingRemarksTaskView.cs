using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks.CtcUnloadingRemarksTask
{
    /// <summary>
    /// An implementation of the <see cref="ICtcUnloadingRemarksTaskView"/> interface.
    /// </summary>
    public partial class CtcUnloadingRemarksTaskView : UserControl, ICtcUnloadingRemarksTaskView
    {
        private ICtcUnloadingRemarksTaskPresenter m_Presenter;

        /// <summary>
        /// Initializes a new instance of the <see cref="CtcUnloadingRemarksTaskView"/> class.
        /// </summary>
        public CtcUnloadingRemarksTaskView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        public void SetPresenter(ICtcUnloadingRemarksTaskPresenter presenter)
        {
            m_Presenter = presenter;
            grcTask.Text = presenter.Title;
            UnbindButtonEdits();
            BindButtonEdits();
        }

        /// <summary>
        /// Hosts the closed.
        /// </summary>
        public void HostClosed()
        {
            UnbindButtonEdits();
        }

        /// <summary>
        /// Binds the button edits.
        /// </summary>
        private void BindButtonEdits()
        {
            SimpleButtonClickCommandBinder.Bind(m_Presenter.CreateCtcUnloadingRemarksCommand, btnCreateCtcUnloadingRemarks);
        }

        /// <summary>
        /// Unbinds the button edits.
        /// </summary>
        private void UnbindButtonEdits()
        {
            SimpleButtonClickCommandBinder.Unbind(btnCreateCtcUnloadingRemarks);
        }
    }
}
