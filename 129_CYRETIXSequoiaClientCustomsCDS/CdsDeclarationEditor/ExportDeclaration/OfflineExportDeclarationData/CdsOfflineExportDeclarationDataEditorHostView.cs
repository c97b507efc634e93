/*
 * Hosts the editor for an offline export declaration, with a toolbar, an MRN and status header,
 * and Header and Items tab pages. The caller supplies the page contents through SetHeaderPage and
 * SetItemPage. SetPresenter must run before SetBindingSource, because SetBindingSource binds the
 * toolbar buttons to commands read from the presenter. SetBindingSource also binds the header
 * labels to the view object and hooks key handling on the parent form. Alt+letter presses go to
 * the presenter after validation. On close, the command bindings are removed before the presenter
 * is notified.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration.OfflineExportDeclarationData
{
    public partial class CdsOfflineExportDeclarationDataEditorHostView : BaseAsynchronousDataView,
        ICdsOfflineExportDeclarationDataEditorHostView
    {
        #region Fields

        /// <summary>
        /// Assigned by SetPresenter and read by command binding, closing, the data elements button
        /// and key handling, so it must be set before any of those run.
        /// </summary>
        private ICdsOfflineExportDeclarationDataEditorHostPresenter m_Presenter;
        /// <summary>
        /// Kept so the delete command's parameter lambda reads WrappedEntity at click time, which
        /// means it always uses the most recently bound view object.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;
        private string m_SkinName;

        #endregion

        #region Constructor

        public CdsOfflineExportDeclarationDataEditorHostView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// Clearing first leaves only one content control on the page. An argument that is not a
        /// Control throws InvalidCastException at the cast.
        /// </summary>
        public void SetHeaderPage(object controlToDisplay)
        {
            var control = (Control)controlToDisplay;

            tpgCdsDeclarationHeader.Controls.Clear();
            tpgCdsDeclarationHeader.Controls.Add(control);

            control.Dock = DockStyle.Fill;
        }

        public void SetItemPage(object controlToDisplay)
        {
            var control = (Control)controlToDisplay;

            tpgCdsDeclarationItem.Controls.Clear();
            tpgCdsDeclarationItem.Controls.Add(control);

            control.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Also passed to the base class as BaseHostPresenter, so both this view and its base act
        /// on the same presenter.
        /// </summary>
        public void SetPresenter(ICdsOfflineExportDeclarationDataEditorHostPresenter hostPresenter)
        {
            m_Presenter = hostPresenter;
            BaseHostPresenter = hostPresenter;
        }

        /// <summary>
        /// The designer starts the Worksheet submenu with Visibility Never. Nothing here hides it
        /// again once this runs.
        /// </summary>
        public void ShowWorksheetOptionsControl()
        {
            btnWorksheet.Visibility = BarItemVisibility.Always;
        }

        /// <summary>
        /// KeyPreview lets the form see key presses before the focused child control does. Removing
        /// the handler before adding it stops repeated SetBindingSource calls from subscribing it
        /// twice. If the view is not yet inside a Form, nothing is hooked.
        /// </summary>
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
        /// Unbinding comes before binding because adding a second binding for the same control
        /// property throws. With this order the method can be called again with a new view object.
        /// </summary>
        public void SetBindingSource(CdsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;

            UnbindControls();
            BindControls(viewObject);

            UnbindCommandButtons();
            BindCommandButtons();

            BindKeyDownEvent();
        }

        #endregion

        #region Private Methods

        private void BindControls(CdsDeclarationViewObject viewObject)
        {
            dblStatus.DataBindings.Add(
                "EditValue", viewObject, "DeclarationStatusDisplay", false,
                DataSourceUpdateMode.OnPropertyChanged);

            dblMrn.DataBindings.Add(
                "EditValue", viewObject, "MovementReferenceNumber", false,
                DataSourceUpdateMode.OnPropertyChanged);
        }

        private void UnbindControls()
        {
            dblMrn.DataBindings.Clear();
            dblStatus.DataBindings.Clear();
        }

        #endregion

        #region IViewInfoProvider Members

        /// <summary>
        /// Returns the <see cref="IViewInfo"/>.
        /// </summary>
        /// <returns>An <see cref="IViewInfo"/> instance.</returns>
        public IViewInfo GetViewInfo()
        {
            // Requested, minimum and maximum sizes are all 1005x687, so the hosting window is
            // fixed at that size.
            var viewInfo = new ViewInfo
                               {
                                   {"info://caption", Resources.CdsExportDeclarationOleDataCaption},
                                   {"info://viewTypeName", "view://cds/exportDeclarationOleDataEditor"},
                                   {"info://requestedSize", new System.Drawing.Size(1005, 687)},
                                   {"info://maximumSize", new System.Drawing.Size(1005, 687)},
                                   {"info://useMaximumSize", true},
                                   {"info://minimumSize", new System.Drawing.Size(1005, 687)},
                                   {"info://showMaximiseBox", false},
                                   {"info://showMinimiseBox", true},
                                   {"info://showInTaskBar", true}
                               };

            // A skin entry is added only when a name is present; otherwise the key is left out.
            if (!string.IsNullOrEmpty(m_SkinName))
            {
                viewInfo.Add("info://skinName", m_SkinName);
            }

            return viewInfo;
        }

        #endregion

        #region IWindow members

        public void HostClosed()
        {
            UnbindCommandButtons();
            m_Presenter.HostClosed();
        }

        /// <summary>
        /// The presenter decides whether to close; setting cancel to true keeps the host open.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            m_Presenter.HostClosing(ref cancel);
        }

        #endregion

        private void BindCommandButtons()
        {
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
            // The lambda runs when the button is clicked, so the delete command receives the
            // entity wrapped by the current view object.
            BarItemClickedCommandBinder.Bind<ICdsDeclaration>(m_Presenter.DeleteCommand, btnDelete, x => m_ViewObject.WrappedEntity);
            BarItemClickedCommandBinder.Bind(m_Presenter.ImportWorksheetIntoDeclarationCommand, btnImportWorksheet);
            
            BarItemClickedCommandBinder.Bind(m_Presenter.ViewTransitionalDataCommand, btnViewTransitionalData);
        }

        private void UnbindCommandButtons()
        {
            BarItemClickedCommandBinder.Unbind(btnSave);
            BarItemClickedCommandBinder.Unbind(btnDelete);
            BarItemClickedCommandBinder.Unbind(btnImportWorksheet);
            BarItemClickedCommandBinder.Unbind(btnViewTransitionalData);
        }

        private void OnDataElementsButtonClick(object sender, EventArgs e)
        {
            m_Presenter.ShowDeclarationDataElementsCommand.Execute(null);
        }

        #endregion

        /// <summary>
        /// Wired to the MRN label. A click that leaves nothing selected selects the whole value,
        /// making it easy to copy.
        /// </summary>
        private void OnDataBoundLabelMouseUp(object sender, MouseEventArgs e)
        {
            TextEdit label = sender as TextEdit;
            if (label.SelectedText == "")
            {
                label.SelectAll();
            }
        }

        /// <summary>
        /// Acts only on Alt without Shift, and only when the key's name is one character. For
        /// example, Alt+S gives "S" and passes, while Alt+1 gives "D1" and Alt+F1 gives "F1", and
        /// both are rejected.
        /// </summary>
        private void OnBarManagerKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift)
            {
                return;
            }
            if (!e.Alt)
            {
                return;
            }
            if (e.KeyCode.ToString().ToCharArray().Length > 1)
            {
                return;
            }
            if (e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F24)
            {
                return;
            }
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu)
            {
                return;
            }
            if (e.KeyCode < Keys.A & e.KeyCode > Keys.Z)
            {
                return;
            }
            // A failed validation stops the shortcut, so the presenter never acts on input that
            // did not pass validation.
            if (!Validate())
            {
                return;
            }
            // Page index 0 maps to Header; any other index maps to Items.
            var focusedTab = (FocusedTab)(tabCdsDeclarationDetail.SelectedTabPageIndex == 0 ? FocusedTab.Header : FocusedTab.Items);
            // The first character of the key name becomes the shortcut letter; for Keys.S that is
            // 'S'.
            char keyPressed = e.KeyCode.ToString().ToCharArray().FirstOrDefault();
            m_Presenter.KeyCombinationPressedCommand.Execute(new KeyCombinationPressedArgs(e.Alt, keyPressed, focusedTab));
        }
    }
}
