namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using CYRETIX.Sequoia.Client.Infrastructure.Views;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using CYRETIX.Sequoia.Controls.WinForms;

    using DevExpress.XtraEditors;

    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    /// <summary>ModalDialogService</summary>
    public class ModalDialogService : IModalDialogService
    {
        #region Fields

        /// <summary>m_SettingsService</summary>
        private readonly ISettingsService m_SettingsService;

        /// <summary>m_AcceptCommand</summary>
        private ICommand m_AcceptCommand;

        /// <summary>m_CancelCommand</summary>
        private ICommand m_CancelCommand;

        #endregion

        #region Constructors and Destructors

        /// <summary>Initializes a new instance of the <see cref="ModalDialogService"/> class.</summary>
        ///
        /// <param name="container">The container.</param>
        /// <param name="viewInfoService">The view info service.</param>
        /// <param name="settingsService">The settings service.</param>
        public ModalDialogService(IUnityContainer container, IViewInfoService viewInfoService, ISettingsService settingsService)
        {
            m_SettingsService = settingsService;

            Container = container;

            // Create the commands
            IDelegateCommandFactory delegateCommandFactory = Container.Resolve<IDelegateCommandFactory>();
            m_AcceptCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptCommandHandler);
            m_CancelCommand = delegateCommandFactory.CreateDelegateCommand<object>(CancelCommandHandler);

            ViewInfoService = viewInfoService;

            // need shell reference as the owner window so that modal windows always 
            // get focus
            ShellForm = Container.Resolve<IShellView>() as Form;
        }

        #endregion

        #region Properties

        /// <summary>Gets the container.</summary>
        protected IUnityContainer Container { get; private set; }

        /// <summary>Gets the view info service.</summary>
        protected IViewInfoService ViewInfoService { get; private set; }

        /// <summary>Gets the shell form.</summary>
        protected Form ShellForm { get; private set; }

        /// <summary>Gets the dialogform.</summary>
        protected BaseForm DialogForm { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>Shows the dialog.</summary>
        /// <typeparam name="TDialogPresenter">The type of the presenter.</typeparam>
        /// <returns>The output value of the request modal dialog.</returns>
        public MessageDialogResult ShowDialog<TDialogPresenter>()
            where TDialogPresenter : IModalDialogPresenter
        {
            object result = new object();
            return ShowDialog<TDialogPresenter>(out result);
        }

        /// <summary>Shows the dialog.</summary>
        /// <typeparam name="TDialogPresenter">The type of the presenter.</typeparam>
        /// <param name="result">The output value from the dialog.</param>
        /// <returns>The output value of the request modal dialog.</returns>
        public MessageDialogResult ShowDialog<TDialogPresenter>(out object result)
            where TDialogPresenter : IModalDialogPresenter
        {
            TDialogPresenter dialogPresenter = Container.Resolve<TDialogPresenter>();
            return DoShowDialog(dialogPresenter, out result);
        }

        /// <summary>Shows the dialog.</summary>
        ///
        /// <param name="dialogPresenter">The dialog presenter.</param>
        /// <param name="result">The output value from the dialog.</param>
        /// <returns>The output value of the request modal dialog.</returns>
        public MessageDialogResult ShowDialog(IModalDialogPresenter dialogPresenter, out object result)
        {
            return DoShowDialog(dialogPresenter, out result);
        }

        /// <summary>Does the show dialog.</summary>
        ///
        /// <typeparam name="TDialogPresenter">The type of the dialog presenter.</typeparam>
        /// <param name="dialogPresenter">The dialog presenter.</param>
        /// <param name="result">The output value from the dialog.</param>
        /// <returns>The output value of the requested modal dialog.</returns>
        private MessageDialogResult DoShowDialog<TDialogPresenter>(TDialogPresenter dialogPresenter, out object result)
            where TDialogPresenter : IModalDialogPresenter
        {
            // Each dialog gets its own scoped region manager.
            var modalDialogRegionManager = Container.Resolve<IRegionManager>().CreateRegionManager();

            dialogPresenter.RegionManager = modalDialogRegionManager;

            dialogPresenter.AcceptCommand = m_AcceptCommand;
            dialogPresenter.CancelCommand = m_CancelCommand;

            MessageDialogResult dialogResult = ShowDialog(dialogPresenter.View);

            result = dialogPresenter.GetDialogOutput();

            return dialogResult;
        }

        /// <summary>Shows the dialog.</summary>
        /// <param name="view">The view.</param>
        /// <returns>The output value of the request modal dialog.</returns>
        public MessageDialogResult ShowDialog(object view)
        {
            BaseForm previousDialogForm = DialogForm;
            DialogForm = CreateDialogForm(view);
            DialogForm.KeyPreview = true;
            DialogForm.KeyPress += DialogFormKeyPress;

            Control content = AddViewToDialog(view);
            HookOkAndCancelButtons(content);

            MessageDialogResult dialogResult = ConvertToDialogResult(DialogForm.ShowDialog());

            DestroyDialogForm();
            DialogForm = previousDialogForm;

            return dialogResult;
        }

        #endregion

        #region Methods

        /// <summary>Destroys the dialog form.</summary>
        private void DestroyDialogForm()
        {
            DialogForm.KeyPress -= DialogFormKeyPress;

            DialogForm.FormClosing -= OnDialogFormFormClosing;
            DialogForm.FormClosed -= OnDialogFormFormClosed;

            DialogForm.Dispose();
            DialogForm = null;
        }

        /// <summary>Adds the view to dialog.</summary>
        ///
        /// <param name="view">The view.</param>
        /// <returns>The dialog control.</returns>
        private Control AddViewToDialog(object view)
        {
            var content = view as Control;

            // Wrap in a control if the view isn't a control
            if (content == null)
            {
                content = new Label { Text = view.ToString() };
            }

            DialogForm.Controls.Clear();
            DialogForm.Controls.Add(content);

            content.Dock = DockStyle.Fill;
            return content;
        }

        /// <summary>Dialogs the form key press.</summary>
        ///
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void DialogFormKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.Handled && e.KeyChar == (char)Keys.Escape)
            {
                m_CancelCommand.Execute(null);
            }
        }

        /// <summary> Creates the Dialog Form. </summary>
        /// <param name="view">The view.</param>
        /// <returns>The <see cref="BaseForm"/>.</returns>
        private BaseForm CreateDialogForm(object view)
        {
            var dialogForm = new BaseForm
                {
                    Owner = ShellForm,
                    MinimizeBox = false,
                    MaximizeBox = false,
                    MinimumSize = new Size(300, 300)
                };

            dialogForm.FormClosing += OnDialogFormFormClosing;

            dialogForm.FormClosed += OnDialogFormFormClosed;

            SetPropertiesFromViewInfo(dialogForm, view);

            return dialogForm;
        }

        /// <summary>Called when the dialog form gets closed.</summary>
        ///
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        private void OnDialogFormFormClosed(object sender, FormClosedEventArgs e)
        {
            var form = sender as BaseForm;

            if (form == null)
            {
                return;
            }

            PersistWindowSettings(form);

            var host = form.Controls[0] as INotifyWindowClosed;
            if (host != null)
            {
                host.HostClosed();
            }
        }

        /// <summary>Called when dialog form is closing.</summary>
        ///
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void OnDialogFormFormClosing(object sender, FormClosingEventArgs e)
        {
            var form = sender as BaseForm;
            if (form == null)
            {
                return;
            }

            var host = form.Controls[0] as INotifyWindowClosing;
            if (host == null)
            {
                return;
            }

            bool cancel = false;

            host.HostClosing(ref cancel);
            e.Cancel = cancel;
        }

        /// <summary>SetPropertiesFromViewInfo</summary>
        ///
        /// <param name="dialogForm">The base form.</param>
        /// <param name="view">The view.</param>
        private void SetPropertiesFromViewInfo(BaseForm dialogForm, object view)
        {
            IViewInfo viewInfo = ViewInfoService.GetViewInfo(view);

            dialogForm.Text = viewInfo.SafeGet<string>("info://caption");
            dialogForm.MinimumSize = viewInfo.SafeGet<Size>("info://minimumSize");

            if (viewInfo.SafeGet<bool>("info://useMaximumSize"))
            {
                dialogForm.MaximumSize = viewInfo.SafeGet<Size>("info://maximumSize");
            }

            dialogForm.Size = viewInfo.SafeGet<Size>("info://requestedSize");
            dialogForm.MaximizeBox = viewInfo.SafeGet<bool>("info://showMaximiseBox", true);
            dialogForm.MinimizeBox = viewInfo.SafeGet<bool>("info://showMinimiseBox", true);

            var viewName = viewInfo.SafeGet<string>("info://viewTypeName");

            // We need the viewName to use the setting service, so we won't set the form position if we 
            // don't have a name.
            if (!string.IsNullOrEmpty(viewName) && viewName != "Unknown ViewInfo value")
            {
                LoadSettings(viewName, dialogForm);
            }
            else
            {
                dialogForm.StartPosition = FormStartPosition.CenterParent;
            }

            // setting skin at the very end so that we don't change the skin while we're loading UI elements
            string skinName = viewInfo.SafeGet<string>("info://skinName");
            if (!string.IsNullOrEmpty(skinName) && skinName != "Unknown ViewInfo value")
            {
                // Dialog Forms only work if UseDefaultLookAndFeel is set to false
                dialogForm.LookAndFeel.UseDefaultLookAndFeel = false;
                dialogForm.LookAndFeel.SkinName = skinName;
            }
        }

        /// <summary>Loads the settings.</summary>
        ///
        /// <param name="viewName">The view name.</param>
        /// <param name="dialogForm">The dialog form.</param>
        private void LoadSettings(string viewName, BaseForm dialogForm)
        {
            WindowRegionFormSettings settings = m_SettingsService.GetValue<WindowRegionFormSettings>(viewName);

            if (settings == null)
            {
                dialogForm.StartPosition = FormStartPosition.CenterParent;
                return;
            }

            dialogForm.StartPosition = FormStartPosition.Manual;
            settings.ToWindow(dialogForm);
        }

        /// <summary>Persists the window settings.</summary>
        ///
        /// <param name="sender">The sender.</param>
        private void PersistWindowSettings(Form sender)
        {
            if (sender.Controls.Count == 0)
            {
                return;
            }

            // get the control hosted by the form
            Control content = sender.Controls[0];

            // get the name of the view
            string viewName = ViewInfoService.GetViewInfo(content).SafeGet<string>("info://viewTypeName");

            if (string.IsNullOrEmpty(viewName) || viewName == "Unknown ViewInfo value")
            {
                return;
            }

            // get the windowsettings from the form
            WindowRegionFormSettings settings = WindowRegionFormSettings.FromWindow(sender);

            // save the windowregionform settings
            m_SettingsService.SetValue(viewName, settings);
        }

        /// <summary>HookOkAndCancelButtons</summary>
        ///
        /// <param name="content">The content.</param>
        private void HookOkAndCancelButtons(Control content)
        {
            var contentAsContainerControl = content as ContainerControl;
            
            if (contentAsContainerControl == null)
            {
                return;
            }

            foreach (object item in contentAsContainerControl.Controls)
            {
                var button = item as SimpleButton;
                if (button != null)
                {
                    if (button.DialogResult == DialogResult.Yes || button.DialogResult == DialogResult.OK)
                    {
                        SimpleButtonClickCommandBinder.Bind(m_AcceptCommand, button);
                    }

                    if (button.DialogResult == DialogResult.No || button.DialogResult == DialogResult.Cancel)
                    {
                        SimpleButtonClickCommandBinder.Bind(m_CancelCommand, button);
                    }
                }
            }
        }
        /// <summary>ConvertToDialogResult</summary>
        ///
        /// <param name="dialogResult">The dialog result.</param>
        /// <returns>The dialog result.</returns>
        private MessageDialogResult ConvertToDialogResult(DialogResult dialogResult)
        {
            switch (dialogResult)
            {
                case DialogResult.Cancel:
                    return MessageDialogResult.Cancel;
                case DialogResult.No:
                    return MessageDialogResult.No;
                case DialogResult.OK:
                    return MessageDialogResult.Ok;
                case DialogResult.Yes:
                    return MessageDialogResult.Ok;
                default:
                    return MessageDialogResult.Cancel;
            }
        }

        /// <summary>CancelCommandHandler</summary>
        ///
        /// <param name="obj">The object.</param>
        private void CancelCommandHandler(object obj)
        {
            DialogForm.DialogResult = DialogResult.Cancel;
        }

        /// <summary>AcceptCommandHandler</summary>
        ///
        /// <param name="obj">The object.</param>
        private void AcceptCommandHandler(object obj)
        {
            DialogForm.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
