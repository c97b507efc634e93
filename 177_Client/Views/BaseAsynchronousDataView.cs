/*
 * Hosts a data view that can switch into a busy or error state by docking a secondary control over
 * its content. Setting IsBusy or IsError to true first disables the buttons of every toolbar
 * docked anywhere inside the view, recording each one's prior setting. It then lays a BusyView or
 * an IErrorView, resolved from the Unity container, in front of the content. Setting IsBusy back
 * to false removes that overlay and restores the recorded button states, while setting IsError to
 * false only removes the overlay. ShowError fills the error fields before raising IsError, because
 * the error view copies them when it is built.
 */
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraBars;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace CYRETIX.Sequoia.Client.Infrastructure.Views
{
    public partial class BaseAsynchronousProgressReportDataView : UserControl, IBaseAsynchronousProgressReportDataView
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Original Enabled value of each toolbar button link disabled while busy or in error;
        /// DisableToolbarButtons fills it and ReEnableToolbarButtons empties it.
        /// </summary>
        private readonly Dictionary<BarButtonItemLink, bool> m_ToolbarButtons = new Dictionary<BarButtonItemLink, bool>();

        private bool m_IsBusy;
        private bool m_IsError;
        /// <summary>
        /// The busy or error overlay currently docked over the view, if any.
        /// </summary>
        private Control m_SecondaryView;
        private IContainer components;

        private IUnityContainer UnityContainer { get; set; }

        public string ReportProgressName { get; set; } = "Progress";

        public bool IsBusy
        {
            get { return m_IsBusy; }
            set 
            {
                m_IsBusy = value;

                if (m_IsBusy)
                {
                    DisableToolbarControls(this.Controls);
                    SetBusyControl();
                }
                else
                {
                    ClearSecondaryControl();
                    ReEnableToolbarButtons();
                }
            }
        }

        public bool IsError
        {
            get { return m_IsError; }
            set 
            {
                m_IsError = value;

                if (m_IsError)
                {
                    DisableToolbarControls(this.Controls);
                    SetErrorControl();
                }
                else
                {
                    // Clearing the error only removes the overlay; toolbar buttons disabled for it
                    // stay disabled until IsBusy is next set to false.
                    ClearSecondaryControl();
                }
            }
        }

        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }
        public string ActivityName { get; set; }
        public string RetryText { get; set; }
        protected string BusyCaption { get; set; }

        protected IBaseAsynchronousDataViewPresenter BaseHostPresenter { get; set; }

        /// <summary>
        /// Reads and writes the same flag as IsBusy but without its side effects: no overlay is
        /// added or removed and no toolbar button changes.
        /// </summary>
        public bool IsBusyWithProgress
        {
            get { return m_IsBusy; }
            set { m_IsBusy = value; }
        }

        public BaseAsynchronousProgressReportDataView(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            InitializeComponent();
        }

        /// <summary>
        /// Sets the error fields before IsError, because SetErrorControl copies them into the error
        /// view when it creates it; a null or empty retryText falls back to the RetryButtonText
        /// resource there.
        /// </summary>
        public void ShowError(string errorCode, string activityName, string errorMessage, string retryText = "Retry")
        {
            ErrorCode = errorCode;
            ActivityName = activityName;
            ErrorMessage = errorMessage;
            RetryText = retryText;
            IsError = true;
        }

        public void ReportProgress(int total, int completed)
        {
        }

        /// <summary>
        /// Only BarButtonItemLink entries are handled. A link already in the dictionary is skipped,
        /// so a second disable, such as going from busy to error, does not record false over the
        /// state the button had before the first disable.
        /// </summary>
        private void DisableToolbarButtons(Bar control)
        {
            foreach (var barItemLink in control.ItemLinks)
            {
                if (barItemLink is BarButtonItemLink)
                {
                    // Don't add the button already added
                    if (!m_ToolbarButtons.ContainsKey((BarButtonItemLink)barItemLink))
                    {
                        // Store the button and it's enable / disable setting
                        m_ToolbarButtons.Add((BarButtonItemLink)barItemLink, ((BarButtonItemLink)barItemLink).Enabled);
                        // Disable the button
                        ((BarButtonItemLink)barItemLink).Item.Enabled = false;
                    }
                }
            }
        }

        private void ReEnableToolbarButtons()
        {
            foreach (var toolbarButton in m_ToolbarButtons)
            {
                // Set the button back to its original enable status
                toolbarButton.Key.Item.Enabled = toolbarButton.Value;
            }
            // Emptied so that the next busy or error state records fresh settings instead of being
            // blocked by the ContainsKey check.
            m_ToolbarButtons.Clear();
        }

        private void SetBusyControl()
        {
            SuspendLayout();
            // An error overlay that is still shown is removed first, so the busy view does not
            // stack on top of it.
            if (m_IsError)
                ClearSecondaryControl();

            var busyView = UnityContainer.SafeResolve<BusyView>();
            // No busy view is shown when the container returns none.
            if (busyView == null)
                return;

            m_SecondaryView = busyView;
            busyView.Caption = BusyCaption;

            Controls.Add(busyView);
            m_SecondaryView.Dock = DockStyle.Fill;
            m_SecondaryView.BringToFront();
            ResumeLayout();
        }

        private void ClearSecondaryControl()
        {
            if (m_SecondaryView != null && !m_SecondaryView.IsDisposed)
            {
                Controls.Remove(m_SecondaryView);
                m_SecondaryView?.Dispose();
            }
        }

        private void SetErrorControl()
        {
            try
            {
                // The overlay is built inside the SafeInvokeSync callback; any exception that
                // comes out of it is logged here and rethrown unchanged.
                this.SafeInvokeSync(x =>
                    {
                        SuspendLayout();
                        if (m_IsBusy)
                            ClearSecondaryControl();

                        var errorView = UnityContainer.SafeResolve<IErrorView>();
                        if (errorView == null)
                            return;

                        var secondary = errorView as Control;
                        m_SecondaryView = secondary;
                        errorView.ButtonText = string.IsNullOrEmpty(RetryText) ? Resources.RetryButtonText : RetryText;
                        errorView.ActivityName = ActivityName;
                        errorView.ErrorCode = ErrorCode;
                        errorView.ErrorMessage = ErrorMessage;
                        // Retry goes to the presenter's RetryCommand, so BaseHostPresenter must be
                        // set before an error is shown.
                        errorView.RetryCommand = BaseHostPresenter.RetryCommand;

                        Controls.Add(secondary);
                        if (m_SecondaryView != null)
                        {
                            m_SecondaryView.Dock = DockStyle.Fill;
                            m_SecondaryView.BringToFront();
                        }

                        ResumeLayout();
                    }
                    );
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An Unhandled exception occured when attempting to set the error view").Exception(ex));
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
