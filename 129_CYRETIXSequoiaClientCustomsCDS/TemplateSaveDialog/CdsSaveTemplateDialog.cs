/*
 * A WinForms view for saving a template with a name, an account and a description. SetPresenter
 * links the Save button and the account editor's key press and button click to presenter commands,
 * and SetBindingSource binds four editors two-way to a view object. Leaving the account editor
 * with a changed code also triggers the account lookup. Closing goes through the presenter, and
 * HostClosed removes the bindings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateSaveDialog
{
    public partial class CdsSaveTemplateDialog : UserControl, ICdsSaveTemplateDialog
    {
        private ICdsSaveTemplateDialogPresenter m_Presenter;
        private CdsSaveTemplateDialogViewObject m_ViewObject;

        public CdsSaveTemplateDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Requested, maximum and minimum sizes are all 566x269 and both window boxes are hidden,
        /// so the host shows a fixed-size dialog.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://viewTypeName", "CdsDeclarationTemplateSaveDialog");
            viewInfo.Add("info://caption", Resources.SaveCdsDeclarationTemplateViewCaption);
            viewInfo.Add("info://requestedSize", new Size(566, 269));
            viewInfo.Add("info://maximumSize", new Size(566, 269));
            viewInfo.Add("info://minimumSize", new Size(566, 269));
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);
            return viewInfo;
        }

        /// <summary>
        /// Existing bindings are cleared first because WinForms rejects a second binding to the
        /// same EditValue property.
        /// </summary>
        public void SetBindingSource(CdsSaveTemplateDialogViewObject viewObject)
        {
            //if already bound - reset bindings
            if (m_ViewObject != null)
            {
                UnbindControls();
            }
            m_ViewObject = viewObject;
            BindControls();
        }

        public void SetPresenter(ICdsSaveTemplateDialogPresenter presenter)
        {
            m_Presenter = presenter;
            // HostClosing and OnValidated use m_Presenter, so this must be called before the
            // dialog can close or the account field can be validated.
            SimpleButtonClickCommandBinder.Bind(m_Presenter.AcceptChangesCommand, btnSave);
            ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupAccountCommand, 
                                                       beAccountShortCode, 
                                                       x => new LookupAccountArgs(beAccountShortCode.EditValue as string, true));
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupAccountCommand,
                                                      beAccountShortCode,
                                                      x => new LookupAccountArgs(beAccountShortCode.EditValue as string, true));
        }

        public void HostClosing(ref bool cancel)
        {
            m_Presenter.HostClosing(ref cancel);
        }

        private void BindControls()
        {
            // OnPropertyChanged pushes each edit into the view object at once. Only the two
            // account bindings turn formatting on.
            txtName.DataBindings.Add("EditValue", m_ViewObject, "Name", false, DataSourceUpdateMode.OnPropertyChanged);
            memDescription.DataBindings.Add("EditValue", m_ViewObject, "TemplateDescription", false, DataSourceUpdateMode.OnPropertyChanged);
            beAccountShortCode.DataBindings.Add("EditValue", m_ViewObject, "AccountDisplayShortCode", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAccountName.DataBindings.Add("EditValue", m_ViewObject, "AccountDisplayName", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void UnbindControls()
        {
            txtName.DataBindings.Clear();
            txtAccountName.DataBindings.Clear();
            memDescription.DataBindings.Clear();
            beAccountShortCode.DataBindings.Clear();
            txtAccountName.DataBindings.Clear();
        }

        /// <summary>
        /// Runs when focus leaves the account code editor, and needs both the presenter and the
        /// view object to be set. If the bound code is "ABC" and the user types "ABD", it runs the
        /// lookup with "ABD" and false. Unchanged text does nothing.
        /// </summary>
        private void OnValidated(object sender, EventArgs e)
        {
            if (beAccountShortCode.Text == m_ViewObject.AccountDisplayShortCode)
            {
                return;
            }
            string deBrokerShortCode = beAccountShortCode.Text;
            m_Presenter.LookupAccountCommand.Execute(new LookupAccountArgs(deBrokerShortCode, false));
        }

        public void HostClosed()
        {
            UnbindControls();
        }
    }
}
