/*
 * Hosts the save-template form as a user control. The presenter hands it a view object through
 * SetBindingSource, which two-way binds the name and description editors to it. The presenter then
 * calls SetPresenter, which wires the Save button to the presenter's accept command. GetViewInfo
 * tells the host how to frame the dialog, and the host's closing and closed callbacks either go to
 * the presenter or drop the bindings.
 */
using System.Windows.Forms;

using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

using CYRETIX.Sequoia.Composite.WinForms.Views;


namespace CYRETIX.Sequoia.Client.Ctc.TemplateSaveDialog
{
    public partial class CtcSaveTemplateDialog : UserControl, ICtcSaveTemplateDialog
    {
        private ICtcSaveTemplateDialogPresenter m_Presenter;
        private CtcSaveTemplateDialogViewObject m_ViewObject;

        public CtcSaveTemplateDialog()
        {
            InitializeComponent();
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();

            viewInfo.Add("info://viewTypeName", "CtcDeclarationTemplateSaveDialog");
            viewInfo.Add("info://caption", Properties.Resources.SaveCtcDeclarationTemplateViewCaption);
            // Requested, maximum and minimum sizes are all 510x260, the control's designed size,
            // so the host window cannot be resized.
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(510, 260));

            viewInfo.Add("info://maximumSize", new System.Drawing.Size(510, 260));
            viewInfo.Add("info://minimumSize", new System.Drawing.Size(510, 260));

            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);

            return viewInfo;
        }

        public void SetBindingSource(CtcSaveTemplateDialogViewObject viewObject)
        {
            m_ViewObject = viewObject;

            // Clearing first keeps a repeated call from binding an editor property that is already
            // bound, which WinForms rejects.
            UnbindControls();
            BindControls(); 
        }

        public void SetPresenter(ICtcSaveTemplateDialogPresenter presenter)
        {
            m_Presenter = presenter;

            SimpleButtonClickCommandBinder.Bind(m_Presenter.AcceptChangesCommand, btnSave);
        }

        public void HostClosing(ref bool cancel)
        {
            m_Presenter.HostClosing(ref cancel);
        }

        private void BindControls()
        {
            // OnPropertyChanged pushes each edit into the view object as it is typed, not only
            // when the editor loses focus.
            txtName.DataBindings.Add("EditValue", m_ViewObject, "Name", false, DataSourceUpdateMode.OnPropertyChanged);
            memDescription.DataBindings.Add("EditValue", m_ViewObject, "TemplateDescription", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void UnbindControls()
        {
            txtName.DataBindings.Clear();
            memDescription.DataBindings.Clear();
        }

        public void HostClosed()
        {
            UnbindControls();
        }
    }
}
