// Written for the build: the host views of the arrival editor and the arrival template editor, which CtcModule registers (no file
// of the first commit holds them). In the form of CtcUnloadingRemarksEditorHostView: a toolbar whose buttons run the host
// presenter's commands, the header page the presenter hands over, and (arrival editor) the message log shown on demand.
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.ArrivalTemplateEditor.Contratcs;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.ArrivalEditor
{
    /// <summary>Toolbar buttons that run commands, enabled while their command can run.</summary>
    internal static class CommandToolStrip
    {
        /// <summary>
        /// Appends a captioned button to toolStrip and returns it. With a null command the button
        /// is added disabled and does nothing when clicked. Otherwise a click runs Execute(null),
        /// and Enabled follows CanExecute(null) each time CanExecuteChanged fires. The handler is
        /// never unsubscribed, so the command keeps the button referenced for as long as the
        /// command lives.
        /// </summary>
        public static ToolStripButton Add(ToolStrip toolStrip, string caption, ICommand command)
        {
            // CanExecute is read once now, so the button starts in the right state before any
            // CanExecuteChanged is raised.
            var button = new ToolStripButton(caption) { Enabled = command != null && command.CanExecute(null) };
            if (command != null)
            {
                button.Click += (sender, e) => command.Execute(null);
                command.CanExecuteChanged += (sender, e) => button.Enabled = command.CanExecute(null);
            }
            toolStrip.Items.Add(button);
            return button;
        }
    }

    public class CtcArrivalEditorHostView : BaseAsynchronousDataView, ICtcArrivalEditorHostView
    {
        private readonly ToolStrip m_ToolStrip = new ToolStrip { Dock = DockStyle.Top };
        private readonly Panel m_HeaderPanel = new Panel { Dock = DockStyle.Fill };
        /// <summary>
        /// Hidden at first and 200 pixels high; ToggleMessages shows and hides it.
        /// </summary>
        private readonly Panel m_MessagePanel = new Panel { Dock = DockStyle.Bottom, Height = 200, Visible = false };
        /// <summary>
        /// Null until SetPresenter runs, which is why DisplayShowMessagesButton checks it.
        /// </summary>
        private ToolStripButton m_ShowMessagesButton;
        private ICtcArrivalEditorHostPresenter m_Presenter;

        public CtcArrivalEditorHostView(IUnityContainer unityContainer) : base(unityContainer)
        {
            // WinForms docks controls in reverse order of adding. The tool strip, added last,
            // takes the top first, then the message panel takes the bottom, and the Fill header
            // panel, added first, gets the space left, so it is not covered.
            Controls.Add(m_HeaderPanel);
            Controls.Add(m_MessagePanel);
            Controls.Add(m_ToolStrip);
        }

        /// <summary>
        /// Builds a new ViewInfo on each call: caption, view type key, a requested and minimum size
        /// of 1014 by 680, and the maximise, minimise and taskbar flags.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "NCTS Arrival");
            viewInfo.Add("info://viewTypeName", "view://ctc/arrivalEditor/");
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(1014, 680));
            viewInfo.Add("info://minimumSize", new System.Drawing.Size(1014, 680));
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            return viewInfo;
        }

        /// <summary>
        /// The tool strip is cleared first, so calling this again replaces the buttons instead of
        /// adding a second set. BaseHostPresenter is also set for the base view's use.
        /// </summary>
        public void SetPresenter(ICtcArrivalEditorHostPresenter hostPresenter)
        {
            m_Presenter = hostPresenter;
            BaseHostPresenter = hostPresenter;
            m_ToolStrip.Items.Clear();
            CommandToolStrip.Add(m_ToolStrip, "Save", hostPresenter.SaveCommand);
            CommandToolStrip.Add(m_ToolStrip, "Send", hostPresenter.SendCommand);
            CommandToolStrip.Add(m_ToolStrip, "Validate", hostPresenter.ValidateArrivalCommand);
            CommandToolStrip.Add(m_ToolStrip, "Delete", hostPresenter.DeleteCommand);
            CommandToolStrip.Add(m_ToolStrip, "Errors", hostPresenter.ShowErrorsCommand);
            // Not a command button: it toggles the message panel locally. It stays hidden until
            // DisplayShowMessagesButton and is aligned to the right end of the strip.
            m_ShowMessagesButton = new ToolStripButton("Show Messages") { Visible = false, Alignment = ToolStripItemAlignment.Right };
            m_ShowMessagesButton.Click += (sender, e) => ToggleMessages();
            m_ToolStrip.Items.Add(m_ShowMessagesButton);
        }

        public void SetBindingSource(CtcArrivalViewObject viewObject)
        {
        }

        public void SetHeaderPage(object controlToDisplay)
        {
            ShowIn(m_HeaderPanel, controlToDisplay);
        }

        /// <summary>
        /// Called before SetPresenter, this has no effect, and the button created later still
        /// starts hidden.
        /// </summary>
        public void DisplayShowMessagesButton()
        {
            if (m_ShowMessagesButton != null) m_ShowMessagesButton.Visible = true;
        }

        public void SetMessageView(object view)
        {
            ShowIn(m_MessagePanel, view);
        }

        bool ICtcArrivalEditorHostView.Validate()
        {
            return base.Validate();
        }

        /// <summary>
        /// cancel is passed by reference, so the presenter can set it to true to keep the window
        /// open.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            m_Presenter?.HostClosing(ref cancel);
        }

        /// <summary>Tears the editor down once, whether the window host or the presenter closes it first.</summary>
        public void HostClosed()
        {
            // m_Closed is set before the presenter is called, so a HostClosed that comes back from
            // the presenter returns at once instead of tearing down twice.
            if (m_Closed) return;
            m_Closed = true;
            m_Presenter?.HostClosed();
        }
        private bool m_Closed;

        /// <summary>
        /// Hiding runs no command. Showing runs ViewMessagesCommand on every open, before the panel
        /// appears, so the presenter can hand in a view through SetMessageView. The button exists
        /// only after SetPresenter, so m_Presenter is set whenever this runs.
        /// </summary>
        private void ToggleMessages()
        {
            if (m_MessagePanel.Visible)
            {
                m_MessagePanel.Visible = false;
                m_ShowMessagesButton.Text = "Show Messages";
                return;
            }

            m_Presenter.ViewMessagesCommand.Execute(null);
            m_MessagePanel.Visible = true;
            m_ShowMessagesButton.Text = "Hide Messages";
        }

        /// <summary>
        /// Clears the panel, then docks the object to fill it only if it is a Control; null or any
        /// other object leaves the panel empty. Cleared controls are removed, not disposed.
        /// </summary>
        internal static void ShowIn(Panel panel, object controlToDisplay)
        {
            panel.Controls.Clear();
            if (controlToDisplay is Control control)
            {
                control.Dock = DockStyle.Fill;
                panel.Controls.Add(control);
            }
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ctc.ArrivalTemplateEditor
{
    /// <summary>
    /// Same layout and close handling as the arrival editor, with name and description boxes added
    /// above the header panel and no message panel.
    /// </summary>
    public class CtcArrivalTemplateEditorHostView : BaseAsynchronousDataView, ICtcArrivalTemplateEditorHostView
    {
        private readonly ToolStrip m_ToolStrip = new ToolStrip { Dock = DockStyle.Top };
        private readonly TextBox m_Name = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox m_Description = new TextBox { Dock = DockStyle.Top };
        private readonly Panel m_HeaderPanel = new Panel { Dock = DockStyle.Fill };
        private ICtcArrivalTemplateEditorHostPresenter m_Presenter;

        public CtcArrivalTemplateEditorHostView(IUnityContainer unityContainer) : base(unityContainer)
        {
            // Because top-docked controls stack in reverse add order, the result from the top down
            // is: tool strip, "Template name" label, name box, "Description" label, description
            // box, then the header panel filling the rest.
            Controls.Add(m_HeaderPanel);
            Controls.Add(m_Description);
            Controls.Add(new Label { Text = "Description", Dock = DockStyle.Top });
            Controls.Add(m_Name);
            Controls.Add(new Label { Text = "Template name", Dock = DockStyle.Top });
            Controls.Add(m_ToolStrip);
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "NCTS Arrival Template");
            viewInfo.Add("info://viewTypeName", "view://ctc/arrivalTemplateEditor/");
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(1014, 680));
            viewInfo.Add("info://minimumSize", new System.Drawing.Size(1014, 680));
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            return viewInfo;
        }

        /// <summary>
        /// Only Save, Save As and Delete are offered; the template editor has no messages button.
        /// </summary>
        public void SetPresenter(ICtcArrivalTemplateEditorHostPresenter hostPresenter)
        {
            m_Presenter = hostPresenter;
            BaseHostPresenter = hostPresenter;
            m_ToolStrip.Items.Clear();
            ArrivalEditor.CommandToolStrip.Add(m_ToolStrip, "Save", hostPresenter.SaveCommand);
            ArrivalEditor.CommandToolStrip.Add(m_ToolStrip, "Save As", hostPresenter.SaveAsCommand);
            ArrivalEditor.CommandToolStrip.Add(m_ToolStrip, "Delete", hostPresenter.DeleteCommand);
        }

        /// <summary>
        /// Existing bindings are cleared first, because WinForms throws if a second binding is
        /// added for the same Text property. OnValidation writes the text into the view object only
        /// when the box validates, for example on losing focus or through Validate.
        /// </summary>
        public void SetBindingSource(CtcArrivalTemplateViewObject viewObject)
        {
            m_Name.DataBindings.Clear();
            m_Description.DataBindings.Clear();
            m_Name.DataBindings.Add("Text", viewObject, nameof(viewObject.Name), false, DataSourceUpdateMode.OnValidation);
            m_Description.DataBindings.Add("Text", viewObject, nameof(viewObject.Description), false, DataSourceUpdateMode.OnValidation);
        }

        public void SetHeaderPage(object controlToDisplay)
        {
            ArrivalEditor.CtcArrivalEditorHostView.ShowIn(m_HeaderPanel, controlToDisplay);
        }

        bool ICtcArrivalTemplateEditorHostView.Validate()
        {
            return base.Validate();
        }

        public void HostClosing(ref bool cancel)
        {
            m_Presenter?.HostClosing(ref cancel);
        }

        /// <summary>Tears the editor down once, whether the window host or the presenter closes it first.</summary>
        public void HostClosed()
        {
            // The bindings are dropped so the text boxes no longer hold or update the view object
            // after close.
            if (m_Closed) return;
            m_Closed = true;
            m_Name.DataBindings.Clear();
            m_Description.DataBindings.Clear();
            m_Presenter?.HostClosed();
        }
        private bool m_Closed;
    }
}
