/*
 * Hosts a declaration response editor: a read-only MRN label is bound to a view object, the
 * Reports and Close toolbar buttons are bound to presenter commands, and the Header and Items tab
 * pages show controls handed in from outside. SetPresenter must run before SetBindingSource,
 * because binding the buttons reads the presenter's commands. Each rebind clears the old bindings
 * first, and HostClosed unbinds everything before passing the close on to the presenter.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationResponseEditor
{
    using Contracts;
    using DeclarationEditor.ViewObjects;
    using Infrastructure.DevForce.Views;
    using Interface.Views;
    using Microsoft.Practices.Unity;

    public partial class CtcDeclarationResponseEditorHostView : BaseAsynchronousDataView, ICtcDeclarationResponseEditorHostView
    {
        public CtcDeclarationResponseEditorHostView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        public IViewInfo GetViewInfo()
        {
            ViewInfo viewInfo = new ViewInfo();
            // Requested and minimum size get the same 1010 by 720 value.
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(1010, 720));
            viewInfo.Add("info://minimumSize", new System.Drawing.Size(1010, 720));
            viewInfo.Add("info://caption", "NCTS Transit Declaration");
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://ctc/arrivedDeclarationEditorView/");
            return viewInfo;
        }

        private ICtcDeclarationResponseEditorHostPresenter m_Presenter;
        private CtcDeclarationViewObject m_ViewObject;

        public void SetPresenter(ICtcDeclarationResponseEditorHostPresenter hostPresenter)
        {
            m_Presenter = hostPresenter;
            BaseHostPresenter = hostPresenter;
        }

        public void SetBindingSource(CtcDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            // Unbinding first lets this run more than once; WinForms throws an ArgumentException
            // if a second binding is added to the same EditValue property.
            this.UnbindControls();
            this.UnbindCommandButtons();
            this.BindControls();
            this.BindCommandButtons();
        }

        public void SetHeaderPage(object controlToDisplay)
        {
            // The cast throws InvalidCastException if the argument is not a WinForms Control;
            // Controls.Clear removes the previous page content without disposing it.
            var displayControl = (System.Windows.Forms.Control)controlToDisplay;
            this.tpgCtcDeclarationHeader.Controls.Clear();
            this.tpgCtcDeclarationHeader.Controls.Add(displayControl);
            displayControl.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        public void SetItemPage(object controlToDisplay)
        {
            var displayControl = (System.Windows.Forms.Control)controlToDisplay;
            this.tpgCtcDeclarationItem.Controls.Clear();
            this.tpgCtcDeclarationItem.Controls.Add(displayControl);
            displayControl.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        #region Form Binding

        private void UnbindControls()
        {
            dblMrn.DataBindings.Clear();
        }

        private void BindControls()
        {
            // The label shows the view object's MovementReferenceNumber property through its
            // EditValue.
            dblMrn.DataBindings.Add("EditValue", m_ViewObject, "MovementReferenceNumber");
        }

        private void BindCommandButtons()
        {
            // Throws NullReferenceException if SetPresenter has not been called yet.
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.BarItemClickedCommandBinder.Bind(m_Presenter.DisplayReportsCommand, btnReports);
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.BarItemClickedCommandBinder.Bind(m_Presenter.CloseCommand, btnClose);
        }

        private void UnbindCommandButtons()
        {
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.BarItemClickedCommandBinder.Unbind(btnReports);
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.BarItemClickedCommandBinder.Unbind(btnClose);
        }
        #endregion 

        #region Host Notifications

        public void HostClosed()
        {
            // Bindings are released before the presenter is told, so the view no longer reacts to
            // the view object or the commands.
            UnbindControls();
            UnbindCommandButtons();
            m_Presenter.HostClosed();
        }

        public void HostClosing(ref bool cancel)
        {
            // The presenter decides the value of cancel.
            m_Presenter.HostClosing(ref cancel);
        }
        #endregion
    }
}
