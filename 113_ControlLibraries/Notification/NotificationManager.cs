/*
 * Drives a floating notification window for a form, owning the message collection, the toolbar
 * button state and the window. The collection's added and removed events feed the window: it is
 * shown when a non-empty batch arrives and hidden once no message passes the filter. Toolbar
 * button changes become a new filter on the collection, and count changes flow back to the
 * toolbar. The window is created on the first Show and needs ContainerControl set. Its position
 * and maximum size come from the container's size and the toolbar's bottom edge, and are
 * recomputed on every container resize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using DevExpress.XtraBars;
using DevExpress.XtraBars.ViewInfo;

namespace CYRETIX.Sequoia.Controls.WinForms.Notification
{
    public class NotificationManager : ContainerAwareComponent, INotificationManager
    {
        /// <summary>
        /// One logger shared by all instances, named after this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private IContainer components;
        private ImageList imageList;

        /// <summary>
        /// Null until the first Show, and null again if fading in finds the window disposed; code
        /// that uses it either checks for null or runs after it has been created.
        /// </summary>
        private NotificationWindow m_NotificationWindow;

        [DefaultValue(typeof(Size), "80, 25")]
        [Description("The minimum size that the messages window can be manually resized to.")]
        public Size MinimumSize
        {
            get { return m_MinimumSize; }
            set
            {
                // The value is kept here and pushed to the window only if one exists;
                // CreateMessageWindow copies it when the window is created.
                m_MinimumSize = value;
                if (m_NotificationWindow != null)
                    m_NotificationWindow.MinimumSize = value;
            }
        }

        private Size m_MinimumSize = new Size(80, 25);

        private Size m_MaximumAutoSize = new Size(0, 0);

        [DefaultValue(typeof(Size), "0,0")]
        [Description("The maximum size of the messages window when automatically sizing to fit messages.")]
        public Size MaximumAutoSize
        {
            get { return m_MaximumAutoSize; }
            set
            {
                m_MaximumAutoSize = value;
                if (m_NotificationWindow != null)
                    m_NotificationWindow.MaximumAutoSize = value;
            }
        }

        private Size m_Size = new Size(200, 25);
        [DefaultValue(typeof(Size), "200, 25")]
        [Description("The size of the messages window")]
        public Size Size
        {
            get { return m_Size; }
            set
            {
                m_Size = value;
                // Setting Size also caps automatic sizing at the same size, so auto-sizing cannot
                // grow the window beyond it.
                MaximumAutoSize = Size;
                if (m_NotificationWindow != null)
                    m_NotificationWindow.Size = value;

            }
        }

        
        private Bar m_TargetBar;
        [Description("The target bar to which notification status will be displayed.")]
        public Bar TargetBar
        {
            get { return m_TargetBar; }
            set { m_TargetBar = value; }
        }

        #region Implementation of INotificationManager
        [Browsable(false)]
        public INotificationMessageCollection Messages { get; private set; }

        [Browsable(false)]
        public IToolbarButtonStateManager ToolbarManager { get; private set; }

        public MessageFilter Filter { get { return Messages.Filter; }}

        #endregion


        public NotificationManager()
        {
            InitializeComponent();
            Initialise();
        }

        public NotificationManager(IContainer container)
        {
            // Adding the component to the container means it is disposed along with that
            // container.
            container.Add(this);
            InitializeComponent();
            Initialise();
        }

        private void Initialise()
        {
            ToolbarManager = new ToolbarButtonStateManager(DesignMode);
            ToolbarManager.ButtonStateChanged += (o, e) => UpdateFilterFromToolbar(e);

            Messages = new NotificationMessageCollection();
            Messages.MessagesAdded += (o, e) => AddNotifications(e);
            Messages.MessagesRemoved += (o, e) => RemoveNotifications(e);
            // Counts are copied after every recount and cover all messages whatever the filter, so
            // the toolbar shows totals.
            Messages.MessageCountChanged += (o, e) =>
                                                {
                                                    ToolbarManager.InformationCount = Messages.InformationCount;
                                                    ToolbarManager.WarningCount = Messages.WarningCount;
                                                    ToolbarManager.ErrorCount = Messages.ErrorCount;
                                                };

            ContainerControlChanged += NotificationManagerContainerControlChanged;
        }

        private void UpdateFilterFromToolbar(ButtonStateChangedEventArgs args)
        {
            // A button that is switched off sets the matching bit, because a set bit hides that
            // level. For example, ShowErrors false with the other two true gives Filter = Error,
            // and the collection reports the error messages as removed.
            var filter = MessageFilter.None;
            if (!args.ShowErrors)
                filter |= MessageFilter.Error;
            if(!args.ShowWarnings)
                filter |= MessageFilter.Warning;
            if(!args.ShowInformation)
                filter |= MessageFilter.Information;

            Messages.Filter = filter;
        }

        private void NotificationManagerContainerControlChanged(object sender, ContainerControlChangedEventArgs args)
        {
            // Detaching stops the old container's resizes from moving the window. After attaching,
            // the handler runs once so the window fits the new container straight away.
            if (args.OldContainer != null)
                args.OldContainer.Resize -= ParentContainerResized;

            if (args.NewContainer != null)
            {
                args.NewContainer.Resize += ParentContainerResized;
                ParentContainerResized(ContainerControl, EventArgs.Empty);
            }
        }

        private void ParentContainerResized(object sender, EventArgs e)
        {
            if (m_NotificationWindow == null)
                return;

            m_NotificationWindow.OffsetFromParent = CalculateOffset();
            var constrainedSize = CalculateConstrainedSize();

            //These calls can fail if the main form has been resized to be smaller than the combined
            //borders.
            if(constrainedSize.Width > 0 && constrainedSize.Height > 0)
                m_NotificationWindow.MaximumSize = CalculateConstrainedSize();
        }

        private Size CalculateConstrainedSize()
        {
            // Horizontal margins come off the width; vertical margins and the toolbar bottom come
            // off the height. For example, a 600-high container with vertical margins of 30 each
            // and a toolbar bottom at 50 gives a height limit of 490.
            return new Size(
                ContainerControl.Size.Width - WindowsMargins.Right - WindowsMargins.Left,
                ContainerControl.Size.Height - WindowsMargins.Top - WindowsMargins.Bottom - CalculateToolbarBottom());
        }

        private void CreateMessageWindow()
        {
            // Show calls this on first use, so calling Show before ContainerControl is set throws.
            if (ContainerControl == null)
                throw new InvalidOperationException("Cannot create message window until ContainerControl has been set");

            m_NotificationWindow = new NotificationWindow {Owner = ContainerControl.FindForm()};
            m_NotificationWindow.BindToOwner();
            
            m_NotificationWindow.Size = Size;

            // If setting the maximum size fails, the failure is logged at debug level and creation
            // goes on with the remaining settings.
            try
            {
                m_NotificationWindow.MaximumSize = CalculateConstrainedSize();    
            }
            catch(Exception ex)
            {
                Logger.Debug(x=>x.Message("An unexpected exception occured when setting the notification window's maximum size")
    .Exception(ex));
            }
            
            m_NotificationWindow.MinimumSize = m_MinimumSize;
            m_NotificationWindow.MaximumAutoSize = m_MaximumAutoSize;
            m_NotificationWindow.OffsetFromParent = CalculateOffset();
            m_NotificationWindow.ImageList = imageList;

            // User resizes write straight into m_Size, bypassing the Size setter, so the
            // remembered size follows the user without changing MaximumAutoSize.
            m_NotificationWindow.ResizeEnd += (o, e) => { m_Size = ((NotificationWindow)o).Size;};
        }

        #region Implementation of INotificationManager

        public void Show()
        {
            if (m_NotificationWindow == null)
                CreateMessageWindow();

            // ReSharper disable PossibleNullReferenceException
            if (m_NotificationWindow != null && !m_NotificationWindow.Visible)
            {
                try
                {
                    m_NotificationWindow.FadeIn();
                }
                catch (ObjectDisposedException)
                {
                    // Clearing the reference makes the next Show build a new window.
                    m_NotificationWindow = null;
                }
            }
            // ReSharper restore PossibleNullReferenceException
        }

        public void Hide()
        {
            if (m_NotificationWindow == null)
                return;

            m_NotificationWindow.FadeOut();
        }

        private void AddNotifications(System.Collections.Generic.IEnumerable<NotificationMessage> messages)
        {
            var arrayMessages = messages.ToArray();
            // A non-empty batch brings the window up first. The collection also raises empty
            // batches, and those go straight to the visibility check below.
            if (arrayMessages.Count() > 0)
            {
                if (m_NotificationWindow == null || !m_NotificationWindow.Visible)
                    Show();
            }

            if (m_NotificationWindow == null)
                return;
            
            if (arrayMessages.Count() > 0)
                m_NotificationWindow.AddNotifications(arrayMessages);

            // Once nothing passes the filter, the window fades out, for example after the last
            // shown level has been filtered.
            if (Messages.FilteredCount == 0)
                Hide();
        }

        private void RemoveNotifications(System.Collections.Generic.IEnumerable<NotificationMessage> messages)
        {
            // A window that was never created has nothing to remove.
            if (m_NotificationWindow != null)
                m_NotificationWindow.RemoveMessages(messages);
        }

        #endregion

        private Point CalculateOffset()
        {
            // X places the window from the container's right side: the window width and left
            // margin are subtracted, then the 10-pixel gripper is added back. For example, a
            // container 800 wide, a window 200 wide and a left margin of 8 give x = 602. Y is 28
            // below the toolbar's bottom edge.
            return new Point(
                ContainerControl.Width - m_NotificationWindow.Width - WindowsMargins.Left + NotificationConstants.CornerGripperSize,
                28 + CalculateToolbarBottom());
        }

        /// <summary>
        /// int.MinValue marks the toolbar bottom as not yet measured.
        /// </summary>
        private int m_ToolbarButtomOffset = int.MinValue;
        private int CalculateToolbarBottom()
        {
            if (TargetBar == null)
                return 0;

            // A standalone dock control gives the bottom edge directly, and it is read fresh on
            // every call.
            if (TargetBar.StandaloneBarDockControl != null)
                return TargetBar.StandaloneBarDockControl.Location.Y + TargetBar.StandaloneBarDockControl.Height;

            if(m_ToolbarButtomOffset != int.MinValue)
                return m_ToolbarButtomOffset;
            
            #region naughty reflection
            // The bar's non-public ViewInfo property is read by reflection. The bottom edge of its
            // bounds is then cached, so later resizes reuse the first measurement.
            var viewInfo =
                (BarControlViewInfo)TargetBar.GetType().GetProperty("ViewInfo", System.Reflection.BindingFlags.Instance |
                                                            System.Reflection.BindingFlags.NonPublic).
                    GetValue(
                        TargetBar, null);
            #endregion

            // When the bar has no view info, the fixed default offset of 26 is cached instead.
            if (viewInfo != null)
            {
                m_ToolbarButtomOffset = viewInfo.Bounds.Y + viewInfo.Bounds.Height;
            }
            else
                m_ToolbarButtomOffset = NotificationConstants.DefaultNotificationWindowToolbarOffset;

            return m_ToolbarButtomOffset;
        }

        /// <summary>
        /// Sets the collection's filter, then adds toolbar links to TargetBar as it is currently
        /// set, using the same filter.
        /// </summary>
        public void IntialiseToolbar(MessageFilter intialFilter)
        {
            Messages.Filter = intialFilter;
            ToolbarManager.AddToolbarLinks(m_TargetBar, intialFilter);
        }

        public void HostClosed()
        {
            // base.Dispose() is Component's public Dispose, which runs the override below with
            // disposing true.
            base.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns imageList, so disposing components also frees the icons.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The image order matches IconIndex: slots 0, 1 and 2 hold the error, warning and
        /// information icons.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(NotificationManager));
            imageList = new ImageList(components);
            imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.SetKeyName(0, "error_dark.png");
            imageList.Images.SetKeyName(1, "warning_dark.png");
            imageList.Images.SetKeyName(2, "information_dark.png");
            imageList.Images.SetKeyName(3, "error.png");
            imageList.Images.SetKeyName(4, "information.png");
            imageList.Images.SetKeyName(5, "warning.png");
        }
    }
}
