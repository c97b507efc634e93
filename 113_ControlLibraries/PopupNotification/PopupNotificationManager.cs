/*
 * Owns a lazily created PopupNotificationWindow and keeps it sized and positioned against the
 * target container. Adding to or removing from the Messages collection raises events that are
 * forwarded to the window, and the first add creates it. Show also creates the window, and both
 * paths throw InvalidOperationException if TargetControl has not been set. The target's Resize
 * handler, moved whenever the container changes, recomputes the window's offset and maximum size.
 * Size settings are kept in fields and copied to the window once it exists, and a user resize
 * copies the window size back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms.PopupNotification
{
    public class PopupNotificationManager : ContainerAwareComponent, IPopupNotificationManager
    {
        #region Private fields

        private PopupNotificationWindow m_PopupNotificationWindow;

        private IContainer components;

        private ImageList imageList;

        #endregion

        #region Public properties

        /// <summary>
        /// False until the window has been created, even when messages exist.
        /// </summary>
        public bool PopupNotificationVisible
        {
            get { return m_PopupNotificationWindow != null && m_PopupNotificationWindow.Visible; }
        }

        public bool AnythingToDisplay
        {
            get { return m_PopupNotificationWindow != null && Messages.Any(); }
        }

        /// <summary>
        /// Kept in a field so the value set before the window exists is applied in
        /// CreateMessageWindow.
        /// </summary>
        private Size m_MinimumSize = new Size(125, 25);

        [DefaultValue(typeof(Size), "125, 25")]
        [Description("The minimum size that the messages window can be manually resized to.")]
        public Size MinimumSize
        {
            get { return m_MinimumSize; }
            set
            {
                m_MinimumSize = value;

                if (m_PopupNotificationWindow != null)
                {
                    m_PopupNotificationWindow.MinimumSize = value;
                }
            }
        }

        private Size m_MaximumAutoSize;

        [DefaultValue(typeof(Size), "0,0")]
        [Description("The maximum size of the messages window when automatically sizing to fit messages.")]
        public Size MaximumAutoSize
        {
            get
            {
                return m_MaximumAutoSize;
            }
            set
            {
                m_MaximumAutoSize = value;

                if (m_PopupNotificationWindow != null)
                {
                    m_PopupNotificationWindow.MaximumAutoSize = value;
                }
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
                // Setting Size overwrites MaximumAutoSize with the same value, so MaximumAutoSize
                // must be assigned after Size if it is to differ.
                MaximumAutoSize = Size;

                if (m_PopupNotificationWindow != null)
                {
                    m_PopupNotificationWindow.Size = value;
                }
            }
        }

        /// <summary>
        /// An alias for ContainerControl, so setting it raises ContainerControlChanged and moves
        /// the Resize handler.
        /// </summary>
        [Description("The target control to which notification status will be displayed.")]
        public ContainerControl TargetControl
        {
            get { return ContainerControl; }
            set { ContainerControl = value; }
        }

        /// <summary>
        /// Subtracted from the computed left offset in CalculateOffset, moving the window further
        /// left; VerticalOffset is subtracted from the top offset in the same way.
        /// </summary>
        public int HorizontalOffset { get; set; }

        public int VerticalOffset { get; set; }

        [Browsable(false)]
        public IPopupNotificationMessageCollection Messages { get; private set; }

        #endregion

        #region Constructors

        public PopupNotificationManager()
        {
            InitializeComponent();
            Initialize();
        }

        #endregion

        #region Private methods

        private void Initialize()
        {
            // The collection's events are the only route by which messages reach the window;
            // SetMessages also goes through the collection.
            Messages = new PopupNotificationMessageCollection();

            Messages.MessagesAdded += (o, e) => AddNotifications(e);
            Messages.MessagesRemoved += (o, e) => RemoveNotifications(e);

            ContainerControlChanged += NotificationManagerContainerControlChanged;
        }

        private void NotificationManagerContainerControlChanged(
            object sender, ContainerControlChangedEventArgs args)
        {
            // The handler is moved rather than only added, so the old container stops calling this
            // manager.
            if (args.OldContainer != null)
            {
                args.OldContainer.Resize -= ParentContainerResized;
            }

            if (args.NewContainer != null)
            {
                args.NewContainer.Resize += ParentContainerResized;
                // Runs immediately so an existing window is repositioned for the new container.
                ParentContainerResized(ContainerControl, EventArgs.Empty);
            }
        }

        private void ParentContainerResized(object sender, EventArgs e)
        {
            // Before the first message or Show there is no window to adjust.
            if (m_PopupNotificationWindow == null)
            {
                return;
            }

            // The offset is recomputed from the current target and window sizes on every container
            // resize.
            m_PopupNotificationWindow.OffsetFromParent = CalculateOffset();
            var size = CalculateConstrainedSize();

            if (size.Width < 0 || size.Height > 0)
            {
                m_PopupNotificationWindow.MaximumSize = CalculateConstrainedSize();
            }
        }

        /// <summary>
        /// Container size minus WindowsMargins on each side; for example, an 800x600 container with
        /// margins of 10 all round gives 780x580.
        /// </summary>
        private Size CalculateConstrainedSize()
        {
            return new Size(
                ContainerControl.Size.Width - WindowsMargins.Right -
                WindowsMargins.Left,
                ContainerControl.Size.Height - WindowsMargins.Top -
                WindowsMargins.Bottom);
        }

        private void AddNotifications(
            System.Collections.Generic.IEnumerable<PopupNotificationMessage> messages)
        {
            // Materialised once so the incoming sequence is enumerated a single time.
            var messagesToAdd = messages.ToArray();

            if (m_PopupNotificationWindow == null)
            {
                CreateMessageWindow();
            }

            // An empty batch adds nothing, but if the window is showing it re-runs the resize
            // logic to refresh the offset and maximum size.
            if (messagesToAdd.Any())
            {
                m_PopupNotificationWindow.AddNotifications(messagesToAdd);
            }
            else
            {
                if (m_PopupNotificationWindow.Visible)
                {
                    ParentContainerResized(null, null);
                }
            }
        }

        private Point CalculateOffset()
        {
            // Places the window relative to the target's right and bottom edges. For example, a
            // target width of 800, window width of 200, WindowsMargins.Left of 0, sizing border of
            // 4, vertical scrollbar of 17 and HorizontalOffset of 0 give 800 - 200 - 0 + 10 - 4 -
            // 17 - 0 = 589.
            var borderWidth = SystemInformation.SizingBorderWidth;
            var horizontalScrollbarHeight = SystemInformation.HorizontalScrollBarHeight;
            var verticalScrollbarWidth = SystemInformation.VerticalScrollBarWidth;

            var offsetFromParentLeft = TargetControl.Width -
                                       m_PopupNotificationWindow.Width -
                                       WindowsMargins.Left + PopupNotificationConstants.CornerGripperSize
                                       - borderWidth - verticalScrollbarWidth - HorizontalOffset;

            var offsetFromParentTop = TargetControl.Height -
                                      m_PopupNotificationWindow.Height +
                                      borderWidth - horizontalScrollbarHeight - VerticalOffset
                                      + SystemInformation.CaptionHeight;

            return new Point(offsetFromParentLeft, offsetFromParentTop);
        }

        private void CreateMessageWindow()
        {
            // The owner form, maximum size and offset all come from the container, so the window
            // cannot be built without it.
            if (ContainerControl == null)
            {
                throw new InvalidOperationException("Cannot create message window until ContainerControl has been set");
            }

            m_PopupNotificationWindow = new PopupNotificationWindow();
            m_PopupNotificationWindow.Owner = ContainerControl.FindForm();
            m_PopupNotificationWindow.BindToOwner();
            m_PopupNotificationWindow.Size = Size;
            m_PopupNotificationWindow.MaximumSize = CalculateConstrainedSize();
            m_PopupNotificationWindow.MinimumSize = m_MinimumSize;
            m_PopupNotificationWindow.MaximumAutoSize = m_MaximumAutoSize;
            m_PopupNotificationWindow.OffsetFromParent = CalculateOffset();
            m_PopupNotificationWindow.ImageList = imageList;
            // A user resize writes straight to m_Size, bypassing the Size setter, so
            // MaximumAutoSize keeps its value while Size now returns the resized size.
            m_PopupNotificationWindow.ResizeEnd +=
                (o, e) => m_Size = ((PopupNotificationWindow)o).Size;
            // Hides reported by the window are re-raised as NotificationHiddenByUser with this
            // manager as the sender.
            m_PopupNotificationWindow.NotificationHidden += OnNotificationHidden;
        }

        private void OnNotificationHidden(object sender, EventArgs e)
        {
            if (NotificationHiddenByUser != null)
            {
                NotificationHiddenByUser(this, new EventArgs());
            }
        }

        public void Hide()
        {
            if (m_PopupNotificationWindow == null)
            {
                return;
            }

            // The field is kept after fading out, so a later Show reuses the same window.
            m_PopupNotificationWindow.FadeOut();
        }

        private void RemoveNotifications(
            System.Collections.Generic.IEnumerable<PopupNotificationMessage> messages)
        {
            // Removals that arrive before the window exists have nothing to update.
            if (m_PopupNotificationWindow != null)
            {
                m_PopupNotificationWindow.RemoveMessages(messages);
            }
        }

        public void Show()
        {
            if (m_PopupNotificationWindow == null)
            {
                CreateMessageWindow();
            }

            // A window that is already visible is left alone; only a hidden one is repositioned
            // before it fades in.
            if (m_PopupNotificationWindow != null && !m_PopupNotificationWindow.Visible)
            {
                try
                {
                    m_PopupNotificationWindow.OffsetFromParent = CalculateOffset();
                    m_PopupNotificationWindow.FadeIn();
                }
                catch (ObjectDisposedException)
                {
                    // Nulling this out means we'll simply re-create the popupNotificationWindow
                    // when we decide to show again, so it's okay.
                    m_PopupNotificationWindow = null;
                }
            }
        }

        public void SetMessages(
            System.Collections.Generic.IEnumerable<PopupNotificationMessage> messages)
        {
            // Delegates to the collection, so changes reach the window only through the
            // MessagesAdded and MessagesRemoved handlers wired in Initialize.
            Messages.ShowMessages(messages);
        }

        #endregion

        #region Events 

        public event EventHandler NotificationHiddenByUser;

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Disposing the designer container also disposes the ImageList created with it.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads the icon list from resources; indexes 0 to 2 are the values
        /// PopupNotificationMessage.IconIndex returns.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(PopupNotificationManager));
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

        #endregion
    }
}
