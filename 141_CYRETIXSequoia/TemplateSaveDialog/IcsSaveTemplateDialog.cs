using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ics.TemplateSaveDialog
{
    /// <summary>
    /// Dialog for saving an <see cref="Common.Domain.Entities.Ics.IIcsDeclarationTemplate"/>.
    /// </summary>
    public partial class IcsSaveTemplateDialog : UserControl,
        IIcsSaveTemplateDialog
    {
        private IIcsSaveTemplateDialogPresenter m_Presenter;
        private IcsSaveTemplateDialogViewObject m_ViewObject;

        #region Constructors & Destructors

        public IcsSaveTemplateDialog()
        {
            InitializeComponent();
        }

        #endregion Constructors & Destructors

        #region IViewInfoProvider

        /// <summary>
        /// Returns a <see cref="IViewInfo"/> object that contains meta data about
        /// this view.
        /// </summary>
        /// <returns></returns>
        public IViewInfo GetViewInfo()
        {
            return new ViewInfo
                    {
                        {"info://viewTypeName", "IcsDeclarationTemplateSaveDialog"},
                        {"info://caption", "Save Template"},
                        { "info://requestedSize", new Size(510, 260) },
                        { "info://maximumSize", new Size(510, 260) },
                        { "info://minimumSize", new Size(510, 260) },
                        { "info://showMaximiseBox", false },
                        { "info://showMinimiseBox", false }
                    };
        }

        #endregion IViewInfoProvider
        
        #region IIcsSaveTemplateDialog

        /// <summary>
        /// Sets the binding source for this view.
        /// </summary>
        /// <param name="viewObject">The view object that contains the data to bind.</param>
        public void SetBindingSource(IcsSaveTemplateDialogViewObject viewObject)
        {
            m_ViewObject = viewObject;

            UnbindControls();
            BindControls();
        }

        /// <summary>
        /// Sets the presenter for this view.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        public void SetPresenter(IIcsSaveTemplateDialogPresenter presenter)
        {
            m_Presenter = presenter;

            //Bind Action Commands
            SimpleButtonClickCommandBinder.Bind(m_Presenter.AcceptChangesCommand, btnSave);
        }

        #endregion IIcsSaveTemplateDialog

        #region INotifyWindowClosing

        /// <summary>
        /// Indicates that the host form is being closed by user interaction and provides a
        /// mechanism by which the called code can choose to abort the close operation.
        /// </summary>
        /// <param name="cancel">if set to <c>true</c> [cancel].</param>
        public void HostClosing(ref bool cancel)
        {
            m_Presenter.HostClosing(ref cancel);
        }

        #endregion INotifyWindowClosing

        #region Binding & Unbinding

        private void BindControls()
        {
            txtName.DataBindings.Add("EditValue", m_ViewObject, "Name", false, DataSourceUpdateMode.OnPropertyChanged);
            memDescription.DataBindings.Add("EditValue",  m_ViewObject, "TemplateDescription", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void UnbindControls()
        {
            txtName.DataBindings.Clear();
            memDescription.DataBindings.Clear();
        }

        #endregion Binding & Unbinding

        #region Event Handlers

        /// <summary>
        /// Called when a key in the Description field is pressed. Prevent
        /// entry of disallowed characters.
        /// </summary>
        private void OnDescriptionKeyPress(object sender, KeyPressEventArgs e)
        {
            // Do not prevent the SHORTCUT KeyPress
            if ((Control.ModifierKeys == Keys.Control))
            {
                return;
            }

            // Exclude the Backspace & Enter KeyPress
            char[] excludedChars = { (char)8, (char)13 };
            if (excludedChars.Contains(e.KeyChar))
            {
                return;
            }

            string allowableCharRegex = "^[A-Za-z0-9 \\.,\\-\\(\\)/'\\:\\?\\\\[\\]!\\@|^#&%\\*;<>/\"]";
            e.Handled = !Regex.IsMatch(e.KeyChar.ToString(), allowableCharRegex);
        }

        #endregion Event Handlers

        #region INotifyWindowClosed

        public void HostClosed()
        {
            UnbindControls();
        }

        #endregion INotifyWindowClosed
    }
}
