using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor
{
    /// <summary>
    /// This view hosts several view to which the presenter will send commands.
    /// </summary>
    public partial class CdsDeclarationTemplateEditorHostView : BaseAsynchronousDataView, ICdsDeclarationTemplateEditorHostView, IRegimeManageableView
    {
        #region Private Variables

        /// <summary>
        /// The view caption.
        /// </summary>
        private string m_Caption;

        /// <summary>
        /// The presenter.
        /// </summary>
        private ICdsDeclarationTemplateEditorHostPresenter m_Presenter;

        /// <summary>
        /// The view object for the template editor being displayed.
        /// </summary>
        private CdsDeclarationTemplateViewObject m_ViewObject;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CdsDeclarationTemplateEditorHostView" /> class.
        /// </summary>
        public CdsDeclarationTemplateEditorHostView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        #region ICdsDeclarationTemplateEditorHostView Members

        /// <summary>
        /// Sets the control that will be displayed in the header page.
        /// </summary>
        /// <param name="controlToDisplay">The control to display.</param>
        public void SetHeaderPage(object controlToDisplay)
        {
            var control = (Control)controlToDisplay;

            this.tpgCdsDeclarationTemplateHeader.Controls.Clear();
            this.tpgCdsDeclarationTemplateHeader.Controls.Add(control);
            this.tpgCdsDeclarationTemplateHeader.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Sets the control that will be displayed in the item page.
        /// </summary>
        /// <param name="controlToDisplay">The control to display.</param>
        public void SetItemPage(object controlToDisplay)
        {
            var control = (Control)controlToDisplay;

            this.tpgCdsDeclarationTemplateItem.Controls.Clear();
            this.tpgCdsDeclarationTemplateItem.Controls.Add(control);
            this.tpgCdsDeclarationTemplateItem.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Sets the presenter for the current view.  This must be set in order for UI events to be sent to the presenter.
        /// </summary>
        /// <param name="hostPresenter">The host presenter.</param>
        public void SetPresenter(ICdsDeclarationTemplateEditorHostPresenter hostPresenter)
        {
            this.m_Presenter = hostPresenter;
            BaseHostPresenter = hostPresenter;

            SimpleButtonClickCommandBinder.Bind(this.m_Presenter.ShowDeclarationRegimeInformationCommand, this.btnDeclarationCategory);
            SimpleButtonClickCommandBinder.Bind(this.m_Presenter.ShowDeclarationDataElementsCommand, this.btnDataElements);
        }

        /// <summary>
        /// Sets the view caption.
        /// </summary>
        /// <param name="caption">The caption.</param>
        public void SetViewCaption(string caption)
        {
            this.m_Caption = caption;
        }

        /// <summary>
        /// Sets the binding source.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        public void SetBindingSource(CdsDeclarationTemplateViewObject viewObject)
        {
            this.m_ViewObject = viewObject;

            this.UnbindControls();
            this.BindControls(viewObject);
            this.BindCommandButtons();

            if (viewObject.AvailableDeclarationRegimes != null)
            {
                BindDeclarationRegime(viewObject);
            }

            BindKeyDownEvent();
        }

        private void BindKeyDownEvent()
        {
            var form = TopLevelControl as Form;
            
            if (form != null)
            {
                form.KeyPreview = true;
                form.KeyDown -= OnBarManagerKeyDown;
                form.KeyDown += OnBarManagerKeyDown;
            }
        }

        /// <summary>
        /// Hides the declaration regime control.
        /// </summary>
        public void HideDeclarationRegimeControl()
        {
            this.tlpDeclarationRegime.Visible = false;
            this.cboDeclarationRegime.TabStop = false;
            this.btnDeclarationCategory.TabStop = false;
        }

        private void BindDeclarationRegime(CdsDeclarationTemplateViewObject viewObjectToBind)
        {
            this.cboDeclarationRegime.DataBindings.Clear();
            this.cboDeclarationRegime.Properties.Items.Clear();

            this.cboDeclarationRegime.DataBindings.Add("EditValue", viewObjectToBind, "SelectedDeclarationRegime", true, DataSourceUpdateMode.OnPropertyChanged);

            this.SetUpComboBoxEdit(cboDeclarationRegime, viewObjectToBind.AvailableDeclarationRegimes.Select(x => x.DeclarationRegimeDisplayValue));
        }

        private void SetUpComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
        {
            foreach (var item in availableItems)
            {
                comboBoxEdit.Properties.Items.Add(item);
            }
        }

        private void BindCommandButtons()
        {
            BarItemClickedCommandBinder.Bind(this.m_Presenter.SaveCommand, this.btnSave);
            BarItemClickedCommandBinder.Bind(this.m_Presenter.SaveAsCommand, this.btnSaveAs);
            BarItemClickedCommandBinder.Bind(this.m_Presenter.DeleteCommand, this.btnDelete);
            BarItemClickedCommandBinder.Bind(this.m_Presenter.CreateDeclarationCommand, this.btnCreateDeclaration);
        }

        /// <summary>
        /// Binds the controls.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        private void BindControls(CdsDeclarationTemplateViewObject viewObject)
        {
            this.dblName.DataBindings.Add("EditValue", viewObject, "TemplateName", false, DataSourceUpdateMode.OnPropertyChanged);
            this.dblAccount.DataBindings.Add("EditValue", viewObject, "AccountDisplayValue", false, DataSourceUpdateMode.OnPropertyChanged);
            this.dblDescription.DataBindings.Add("EditValue", viewObject, "TemplateDescription", false, DataSourceUpdateMode.OnPropertyChanged);
            this.dblTemplateType.DataBindings.Add("EditValue", viewObject, "TemplateType", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Unbinds the controls.
        /// </summary>
        private void UnbindControls()
        {
            this.dblName.DataBindings.Clear();
            this.dblAccount.DataBindings.Clear();
            this.dblDescription.DataBindings.Clear();
            this.dblTemplateType.DataBindings.Clear();
        }

        /// <summary>
        /// Hosts the closed.
        /// </summary>
        public void HostClosed()
        {
            this.UnbindCommandButtons();

            this.m_Presenter.HostClosed();
        }

        private void UnbindCommandButtons()
        {
            BarItemClickedCommandBinder.Unbind(this.btnSave);
            BarItemClickedCommandBinder.Unbind(this.btnSaveAs);
            BarItemClickedCommandBinder.Unbind(this.btnDelete);
            BarItemClickedCommandBinder.Unbind(this.btnCreateDeclaration);
        }

        /// <summary>
        /// Hosts the closing.
        /// </summary>
        /// <param name="cancel">if set to <c>true</c> [cancel].</param>
        public void HostClosing(ref bool cancel)
        {
            this.m_Presenter.HostClosing(ref cancel);
        }

        /// <summary>
        /// Gets the view info.
        /// </summary>
        /// <returns>The view info.</returns>
        public IViewInfo GetViewInfo()
        {
            return new ViewInfo
            {
                      {"info://caption", m_Caption},
                      {"info://viewTypeName", "view://cds/declarationTemplateEditor"},
                      {"info://requestedSize", new Size(1010, 745)},
                      {"info://maximumSize", new Size(1010, 745)},
                      {"info://useMaximumSize", true },
                      {"info://minimumSize", new Size(1010, 745)},
                      {"info://showMaximiseBox", false},
                      {"info://showMinimiseBox", true},
                      {"info://showInTaskBar", true},
                  };
        }

        private void OnComboBoxSelectedChanged(object sender, EventArgs e)
        {
            this.m_Presenter.SetDeclarationRegimeCommand.Execute(m_ViewObject);
        }

        #endregion

        #region Bar Manager Key Event Handler for Command Hotkeys

        private void OnBarManagerKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift)
            {
                return; // shift key is for word selection.
            }

            if (!e.Alt)
            {
                return;
            }

            // this is to prevent this form's custom key event to trigger while the following normal key event occur.
            // e.g. [char]+[alt] (european keyboard) = [char with modification] ; sample : [e]+[alt] = [e with accent grave].
            if (e.KeyCode.ToString().ToCharArray().Length > 1)
            {
                return;
            }

            if (e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F24)
            {
                return; // f keys to focus on tabs and not shortcut keys.
            }

            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu)
            {
                return; // when ctrl key pressed or alt key pressed alone.
            }

            if ((int)e.KeyCode < (int)Keys.A && (int)e.KeyCode > (int)Keys.Z)
            {
                return;
            }

            if (!Validate())
            {
                return;
            }

            var focusedTab = (FocusedTab)(this.tabCdsDeclarationTemplateDetail.SelectedTabPageIndex == 0 ? FocusedTab.Header : FocusedTab.Items);
            var keyPressed = e.KeyCode.ToString().ToCharArray().FirstOrDefault();

            this.m_Presenter.KeyCombinationPressedCommand.Execute(new CdsDeclarationEditor.KeyCombinationPressedArgs(e.Alt, keyPressed, focusedTab));
        }

        #endregion

        #region IRegimeManageableView Members

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns>True/False</returns>
        bool IRegimeManageableView.Validate()
        {
            return Validate();
        }

        #endregion
    }
}
