/*
 * Shows the single create-declaration button under the presenter's title and routes its clicks to
 * the presenter's CreateCtcDeclarationCommand. SetPresenter wires the button, and HostClosed,
 * called from the presenter's TearDown, unwires it.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using DevExpress.XtraEditors;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks.CtcDeclarationTask
{
    public partial class CtcDeclarationTaskView : UserControl, ICtcDeclarationTaskView
    {
        private ICtcDeclarationTaskHostPresenter m_Presenter;

        public CtcDeclarationTaskView()
        {
            InitializeComponent();
        }

        private void UnbindControls()
        {
            SimpleButtonClickCommandBinder.Unbind(btnCreateCtcDeclaration);
        }

        private void BindButtonEdits()
        {
            SimpleButtonClickCommandBinder.Bind(m_Presenter.CreateCtcDeclarationCommand, btnCreateCtcDeclaration);
        }

        public void SetPresenter(ICtcDeclarationTaskHostPresenter presenter)
        {
            m_Presenter = presenter;

            grcTask.Text = m_Presenter.Title;
            // Unbinding first clears any binding from an earlier SetPresenter call before the new
            // presenter's command is bound.
            UnbindControls();

            BindButtonEdits();
        }

        /// <summary>
        /// This view has no add-arrival control, so there is nothing to hide.
        /// </summary>
        public void HideAddArrival()
        {
        }

        /// <summary>
        /// Releases the button's command binding when the presenter tears down.
        /// </summary>
        public void HostClosed()
        {
            UnbindControls();
        }

    }
}
