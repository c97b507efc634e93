/*
 * Shell window that hosts one view control at a time and takes its size, caption, boxes and skin
 * from the view's IViewInfoProvider data. When the view supplies a viewTypeName, the window's
 * bounds and state are loaded from ISettingsService during setup and saved under that name on
 * close, using WindowRegionFormSettings. While the window is open, the move and resize handlers
 * track the last Normal-state location and pull the window back when it strays. The handlers
 * attached in the constructor are removed once the form has closed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Infrastructure.Views
{
    /// <summary>
    /// Shell form used to host core views
    /// </summary>
    public partial class WindowRegionForm : BaseForm, IWindowRegionForm
    {
        #region Private Members
        /// <summary>
        /// Last location seen while the window was in Normal state. It is used to put the window
        /// back after a move at negative coordinates in another state, or a move off every screen.
        /// </summary>
        private Point m_FormLocation;
        #endregion

        public WindowRegionForm(ISettingsService settingsService)
        {
            InitializeComponent();

            SettingsService = settingsService;

            this.FormClosed += OnFormClosed;
            this.ResizeBegin += OnWindowRegionFormResizeBegin;
            this.Move += OnWindowRegionFormMove;
        }

        #region Implementation of IWindowRegionForm
        /// <summary>
        /// Gets or sets the owning form.
        /// </summary>
        /// <value>The owner.</value>
        Form IWindowRegionForm.Owner
        {
            get { return this.Owner; }
            set { this.Owner = value; }
        }

        FormWindowState IWindowRegionForm.WindowState
        {
            get { return this.WindowState; }
            set { this.WindowState = value; }
        }

        protected ISettingsService SettingsService { get; set; }

        /// <summary>
        /// Gets or sets the form content.
        /// </summary>
        /// <value>The content.</value>
        public Control Content
        {
            get
            {
                // The hosted view is taken to be the first control. The setter keeps at most one
                // by removing index 0 before adding.
                return (this.Controls.Count > 0) ? this.Controls[0] : null;
            }
            set
            {
                RemoveExistingControl();

                if (value != null)
                {
                    this.Controls.Add(value);
                    SetupView(value);
                }
            }
        }

        public string ViewTypeName { get; private set; }

        public Point DefaultLocation
        {
            get { return m_FormLocation; }
        }

        /// <summary>
        /// Show the form.
        /// </summary>
        void IWindowRegionForm.Show()
        {
            ((Control)this).Show();
        }

        /// <summary>
        /// Close the form.
        /// </summary>
        void IWindowRegionForm.Close()
        {
            this.Close();
        }

        /// <summary>
        /// Activate the form.
        /// </summary>
        void IWindowRegionForm.Activate()
        {
            this.Activate();
        }
        #endregion

        #region Implementation of IWindowRegionForm Events
        /// <summary>
        /// Occurs when the region form is activated.
        /// </summary>
        event EventHandler IWindowRegionForm.Activated
        {
            add { this.Activated += value; }
            remove { this.Activated -= value; }
        }

        /// <summary>
        /// Occurs when the region form is deactivated.
        /// </summary>
        event EventHandler IWindowRegionForm.Deactivate
        {
            add { this.Deactivate += value; }
            remove { this.Deactivate -= value; }
        }

        /// <summary>
        /// Occurs when the region form is closing.
        /// </summary>
        event FormClosingEventHandler IWindowRegionForm.FormClosing
        {
            add { this.FormClosing += value; }
            remove { this.FormClosing -= value; }
        }

        /// <summary>
        /// Occurs when the window is closed.
        /// </summary>
        event EventHandler IWindowRegionForm.Closed
        {
            add { this.Closed += value; }
            remove { this.Closed -= value; }
        }
        #endregion

        #region Event Handlers
        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            StoreWindowSizeAndPosition();

            // Saving runs first, while Bounds, RestoreBounds and WindowState still describe the
            // closing window. Only then are the constructor's handlers detached.
            this.FormClosed -= OnFormClosed;
            this.ResizeBegin -= OnWindowRegionFormResizeBegin;
            this.Move -= OnWindowRegionFormMove;
        }

        private void StoreWindowSizeAndPosition()
        {
            // Windows whose view gave no viewTypeName are neither saved nor restored, because that
            // name is the settings key.
            if (string.IsNullOrEmpty(ViewTypeName))
                return;

            var settings = WindowRegionFormSettings.FromWindow(this);
            SettingsService.SetValue(ViewTypeName, settings);
        }

        private void RetrieveWindowSizeAndPosition()
        {
            if (string.IsNullOrEmpty(ViewTypeName))
                return;

            var settings = SettingsService.GetValue<WindowRegionFormSettings>(ViewTypeName);

            // A missing entry or empty bounds means nothing usable was stored, so the window
            // centres on its parent instead.
            if (settings != null && settings.WindowBounds != Rectangle.Empty)
                settings.ToWindow(this);
            else
                this.StartPosition = FormStartPosition.CenterParent;

        }
        #endregion

        #region Private
        private void SetupView(Control content)
        {
            // Starts from the control's own sizes with both boxes enabled; the view info read
            // below overrides these.
            this.ClientSize = content.Size;
            this.MinimumSize = content.MinimumSize;
            this.MaximumSize = content.MaximumSize;
            this.MaximizeBox = true;
            this.MinimizeBox = true;

            var viewInfoProvider = content as IViewInfoProvider;
            if (viewInfoProvider != null)
            {
                var viewInfo = viewInfoProvider.GetViewInfo();
                Text = viewInfo.SafeGet<string>("info://caption");
                MaximizeBox = viewInfo.SafeGet("info://showMaximiseBox", true);
                MinimizeBox = viewInfo.SafeGet("info://showMinimiseBox", true);
                ShowInTaskbar = viewInfo.SafeGet<bool>("info://showInTaskBar");

                ViewTypeName = viewInfo.SafeGet<string>("info://viewTypeName");

                var requestedSize = viewInfo.SafeGet<Size>("info://requestedSize");
                var readMaximumSize = viewInfo.SafeGet<bool>("info://useMaximumSize");

                // MaximumSize comes from the view info only when useMaximumSize is set.
                // MinimumSize is taken from the view info whenever a provider exists.
                if (readMaximumSize)
                    MaximumSize = viewInfo.SafeGet<Size>("info://maximumSize");

                MinimumSize = viewInfo.SafeGet<Size>("info://minimumSize");

                // A requested size with either dimension zero keeps the content's own size.
                // StaticDataListView's default of 800x600 becomes the client size.
                if (requestedSize.Height != 0 && requestedSize.Width != 0)
                    ClientSize = requestedSize;

                var skinname = viewInfo.SafeGet<string>("info://skinName");
                // Skinning is skipped when the name is empty or equals "Unknown ViewInfo value",
                // so the default look and feel is kept.
                if (!string.IsNullOrEmpty(skinname) && skinname != "Unknown ViewInfo value")
                {
                    this.LookAndFeel.UseDefaultLookAndFeel = false;
                    this.LookAndFeel.SkinName = skinname;
                }
            }

            // Docking happens after ClientSize is set, so the window takes the view's size and the
            // view then fills it. Restored settings are applied last and take precedence over
            // both.
            content.Dock = DockStyle.Fill;

            RetrieveWindowSizeAndPosition();
        }        

        private void RemoveExistingControl()
        {
            if (this.Controls.Count > 0)
                this.Controls.RemoveAt(0);
        }

        private void OnWindowRegionFormMove(object sender, EventArgs e)
        {
            // Outside Normal state, a move to negative coordinates sends the window back to the
            // last Normal location. In Normal state, each move records the new location.
            if ((this.Location.X < 0 || this.Location.Y < 0) && this.WindowState != FormWindowState.Normal)
            {
                this.Location = m_FormLocation;
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                m_FormLocation = this.Location;
            }

            // Uses working areas rather than full screen bounds, so a window lying only over a
            // taskbar counts as off-screen.
            if (!IsVisibleOnAnyScreen(this.Bounds))
                this.Location = m_FormLocation;
        }

        private void OnWindowRegionFormResizeBegin(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                m_FormLocation = this.Location;
            }
        }

        private bool IsVisibleOnAnyScreen(Rectangle rect)
        {
            return Screen.AllScreens.Any(screen => screen.WorkingArea.IntersectsWith(rect));
        }
        #endregion
    }

    /// <summary>
    /// Store Position and Size information to the windows form class
    /// This class can be serialized!!
    /// </summary>
    [Serializable]
    public class WindowRegionFormSettings
    {
        /// <summary>
        /// Gets or sets the window bounds.
        /// </summary>
        /// <value>The window bounds.</value>
        public Rectangle WindowBounds { get; set; }

        /// <summary>
        /// Gets or sets the state of the window.
        /// </summary>
        /// <value>The state of the window.</value>
        public int WindowState { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowRegionFormSettings"/> class from a window.
        /// </summary>
        /// <param name="form">The shell form.</param>
        public static WindowRegionFormSettings FromWindow(Form form)
        {
            // Minimised is saved as Normal, so the window is not reopened minimised. When the
            // window is maximised, RestoreBounds keeps the normal-size rectangle rather than the
            // full-screen one.
            return new WindowRegionFormSettings
            {
                WindowState = (form.WindowState == FormWindowState.Minimized) ? (int)FormWindowState.Normal : (int)form.WindowState,
                WindowBounds = (form.WindowState == FormWindowState.Normal) ? form.Bounds : form.RestoreBounds,
            };
        }

        public void ToWindow(Form form)
        {
            // Bounds are set before the state, so a later maximise keeps them as the restore
            // bounds.
            form.Bounds = WindowBounds;

            if (form.MdiParent == null)
            {
                var screens = Screen.AllScreens;
                // This check uses full screen bounds and runs only for windows without an MDI
                // parent. A saved rectangle that lies on no attached screen moves to the origin
                // and keeps its size.
                var retainInScreenContstraint = screens.Any(ø => ø.Bounds.IntersectsWith(form.Bounds));

                if (!retainInScreenContstraint)
                    form.Location = new Point(0, 0);
            }

            // Stored integers outside FormWindowState fall back to Normal. For example, 2 maps to
            // Maximized, while 7 becomes Normal.
            form.WindowState = Enum.IsDefined(typeof (FormWindowState), WindowState)
                                   ? (FormWindowState) WindowState
                                   : FormWindowState.Normal;
        }
    }
}
