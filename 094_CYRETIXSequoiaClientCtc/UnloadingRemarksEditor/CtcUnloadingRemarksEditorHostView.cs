/*
 * Hosts the NCTS unloading remarks editor. A presenter is attached with SetPresenter, then
 * SetBindingSource binds the header labels to a view object and the toolbar buttons to the
 * presenter's commands, clearing old bindings first each time. The presenter hands in the child
 * editors for the two tab pages and a messages view, and each one replaces whatever its container
 * held. The closing hooks pass cancellation to the presenter and drop all bindings once the host
 * has closed. The messages panel is toggled by a toolbar button and hides itself when its child
 * control loses focus.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraBars;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor
{
    public partial class CtcUnloadingRemarksEditorHostView : BaseAsynchronousDataView,
                                                             ICtcUnloadingRemarksEditorHostView
    {
        #region Fields

        /// <summary>
        /// Set by SetPresenter; it must be set before SetBindingSource, HostClosing or the messages
        /// button run, because all of them dereference it.
        /// </summary>
        private ICtcUnloadingRemarksEditorHostPresenter m_Presenter;
        private CtcUnloadingRemarksViewObject m_ViewObject;

        #endregion

        #region CtcUnloadingRemarksEditorHostView()

        public CtcUnloadingRemarksEditorHostView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }
        
        #endregion

        #region ISequoiaView Implementation

        /// <summary>
        /// The requested size and the minimum size are the same 1014x680, so the requested size is
        /// also the smallest the view asks for.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "NCTS Unloading Remarks");
            viewInfo.Add("info://viewTypeName", "view://ctc/unloadingRemarksEditor/");
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(1014, 680));
            viewInfo.Add("info://minimumSize", new System.Drawing.Size(1014, 680));
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);

            return viewInfo;
        }

        #endregion

        #region ICtcUnloadingRemarksEditorHostView Implementation

        public void SetPresenter(ICtcUnloadingRemarksEditorHostPresenter hostPresenter)
        {
            m_Presenter = hostPresenter;
            BaseHostPresenter = hostPresenter;
        }

        /// <summary>
        /// The view object is stored before BindControls reads it. Unbinding first means repeated
        /// calls replace bindings and command hookups instead of stacking duplicates.
        /// </summary>
        public void SetBindingSource(CtcUnloadingRemarksViewObject viewObject)
        {
            m_ViewObject = viewObject;

            UnbindControls();
            UnbindCommandButtons();

            BindControls();
            BindCommandButtons();
        }

        public void SetUnloadingInformationPage(object controlToDisplay)
        {
            // The cast throws if the presenter passes a non-Control. Clear detaches the previous
            // editor but does not dispose it here.
            Control unloadingInformationEditor = (Control)controlToDisplay;

            tpgCtcUnloadingInformation.Controls.Clear();
            tpgCtcUnloadingInformation.Controls.Add(unloadingInformationEditor);
            unloadingInformationEditor.Dock = DockStyle.Fill;
        }

        public void SetHouseItemDataPage(object controlToDisplay)
        {
            Control houseItemDataEditor = (Control)controlToDisplay;

            tpgCtcHouseItemData.Controls.Clear();
            tpgCtcHouseItemData.Controls.Add(houseItemDataEditor);
            houseItemDataEditor.Dock = DockStyle.Fill;
        }
        
        /// <summary>
        /// The designer starts this button at Visibility.Never, so it stays hidden until this
        /// method or SetMessageView runs.
        /// </summary>
        public void DisplayShowMessagesButton()
        {
            btnShowMessages.Visibility = BarItemVisibility.Always;
            btnShowMessages.Enabled = true;
        }

        public void SetMessageView(object messagesView)
        {
            // first, clear it. then reshow it
            expMessages.Controls.Clear();
            // Assigning a messages view also makes the toggle button visible, so the new content
            // can be reached.
            btnShowMessages.Visibility = BarItemVisibility.Always;

            Control control = (Control)messagesView;
            // Removed from tab order so tabbing through the editor does not land in the hidden
            // panel.
            control.TabStop = false;
            expMessages.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }

        #endregion

        #region Private methods
        
        private void UnbindControls()
        {
            dblLatestStatus.DataBindings.Clear();
            dblMrn.DataBindings.Clear();
        }

        private void BindControls()
        {
            // MRN pushes changes on every property change with formatting off, while LatestStatus
            // uses the default overload's update mode.
            dblMrn.DataBindings.Add("EditValue", m_ViewObject, "MovementReferenceNumber", false, DataSourceUpdateMode.OnPropertyChanged);
            dblLatestStatus.DataBindings.Add("EditValue", m_ViewObject, "LatestStatus");
        }

        private void BindCommandButtons()
        {
            // Only these four toolbar items get presenter commands here; Show Messages is wired
            // through its ItemClick handler in the designer.
            BarItemClickedCommandBinder.Bind(m_Presenter.ShowErrorsCommand, btnErrors);
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
            BarItemClickedCommandBinder.Bind(m_Presenter.SendCommand, btnSend);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, btnDelete);
        }

        private void UnbindCommandButtons()
        {
            BarItemClickedCommandBinder.Unbind(btnErrors);
            BarItemClickedCommandBinder.Unbind(btnSave);
            BarItemClickedCommandBinder.Unbind(btnSend);
            BarItemClickedCommandBinder.Unbind(btnDelete);
        }

        #endregion

        #region INotifyWindowClosing Implementation

        public void HostClosed()
        {
            // Clear out any bindings. This prevents these bindings from getting
            // duplicated over and over when the view is reopened multiple times.
            // Over time, this can result in a noticable lag when opening the
            // view and also can result in the existence of enough duplicated GUI
            // elements to cause undesirable behaviour.
            UnbindControls();
            UnbindCommandButtons();
        }

        public void HostClosing(ref bool cancel)
        {
            // The presenter decides whether to set cancel and keep the host open.
            m_Presenter.HostClosing(ref cancel);
        }

        #endregion

        #region Messages Panel

        private void OnShowMessagesButtonClick(object sender, ItemClickEventArgs e)
        {
            // The Leave handler is detached before the command runs, because the command may
            // replace the panel's child through SetMessageView. Afterwards the handler is attached
            // to whatever control is at index 0, so the command is expected to leave at least one
            // control in the panel.
            if (expMessages.Controls.Count > 0)
            {
                expMessages.Controls[0].Leave -= OnMessagePanelLostFocus;
            }

            m_Presenter.ViewMessagesCommand.Execute(null);

            expMessages.Controls[0].Leave += OnMessagePanelLostFocus;

            SuspendLayout();

            // Toggles the panel. When it is shown, focus moves to the child and the panel is
            // brought in front of the tab area, so focus leaving that child closes it.
            expMessages.Visible = !expMessages.Visible;

            if (expMessages.Visible)
            {
                btnShowMessages.Caption = "Hide Messages";
                expMessages.Controls[0].Focus();
                // Removing the handler and then adding it keeps exactly one subscription, even
                // though it was already attached a few lines above.
                expMessages.Controls[0].Leave -= OnMessagePanelLostFocus;
                expMessages.Controls[0].Leave += OnMessagePanelLostFocus;

                expMessages.BringToFront();
            }
            else
            {
                HideMessagesPanel();
            }

            ResumeLayout();
        }

        /// <summary>
        /// Hides the panel when focus leaves the messages control, for example when the user clicks
        /// elsewhere in the editor.
        /// </summary>
        private void OnMessagePanelLostFocus(object sender, System.EventArgs e)
        {
            HideMessagesPanel();
        }

        private void HideMessagesPanel()
        {
            expMessages.Visible = false;
            btnShowMessages.Caption = "Show Messages";

            // If the messages panel is empty and user pressed show messages it can automatically disappear when 
            // clicked away as there is no child control in the panel to own the focus of the user.
            if (expMessages.Controls.Count == 0)
            {
                return;
            }

            if (expMessages.Controls.Count > 0)
            {
                // The Leave handler is detached so the hidden panel does not trigger another hide,
                // and SendToBack returns the panel behind the tab area.
                expMessages.Controls[0].Leave -= OnMessagePanelLostFocus;
            }

            expMessages.SendToBack();
        }

        #endregion

        #region Explicit Validate
        
        /// <summary>
        /// Explicit interface member that returns the base control's Validate result under the
        /// interface's method.
        /// </summary>
        bool ICtcUnloadingRemarksEditorHostView.Validate() 
        {
            return base.Validate(); 
        }
        #endregion
    }
}
