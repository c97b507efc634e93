/*
 * Lists notification messages on a borderless popup that follows its owner form at
 * OffsetFromParent. While IsAutoSizing is on, adding or removing messages resizes the window to
 * fit them. A manual resize that leaves the window smaller than it was before the drag turns
 * auto-sizing off. Whenever the size changes, the offset shifts so the right and bottom edges keep
 * their place relative to the owner.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms.PopupNotification
{
    public partial class PopupNotificationWindow : ResizeableOpacityWindow
    {
        private Size m_PreviousSize;
        private Size m_IdealSize;
        private Point m_OffsetFromParent;

        public bool IsAutoSizing { get; set; }
        public Point OffsetFromParent
        {
            get { return m_OffsetFromParent; }
            set
            {
                m_OffsetFromParent = value;
                UpdateLocation();
            }
        }
        public Size MaximumAutoSize { get; set; }

        public ImageList ImageList
        {
            get { return lsbNotifications.ImageList; }
            set { lsbNotifications.ImageList = value; }
        }

        public PopupNotificationWindow()
        {
            InitializeComponent();
            // InitializeComponent sets the first size, and OnSizeChanged shifts the offset for it;
            // resetting the offset here discards that shift.
            OffsetFromParent = new Point(0, 0);

            IsAutoSizing = true;
            Opacity = 0.75;
        }

        public void BindToOwner()
        {
            // Without this subscription the window is repositioned only when its offset or size
            // changes, not when the owner moves.
            if (Owner != null)
                Owner.Move += ParentFormMoved;
        }

        void ParentFormMoved(object sender, EventArgs e)
        {
            UpdateLocation();
        }

        private void UpdateLocation()
        {
            if (Owner == null)
                return;

            Location = new Point(Owner.Location.X + OffsetFromParent.X, Owner.Location.Y + OffsetFromParent.Y);
        }

        public void AddNotifications(IEnumerable<PopupNotificationMessage> messages)
        {
            if (messages.Count() == 0)
                return;

            if (IsAutoSizing)
                AutoSizeWindowBeforeAdd(messages);

            // This query is lazy, so each Where below re-reads Items, including messages inserted
            // earlier in this loop. Each message is placed relative to the last listed item with a
            // lower Order, or appended when no such item exists.
            IOrderedEnumerable<PopupNotificationMessage> orderedEnumerable = lsbNotifications.Items.Cast<PopupNotificationMessage>().OrderBy(m => m.Order);
            foreach (PopupNotificationMessage message in messages)
            {
                PopupNotificationMessage precedingMessage = orderedEnumerable
                    .Where(m => m.Order < message.Order)
                    .LastOrDefault();
                    
                if (precedingMessage != null)
                    lsbNotifications.Items.Insert(lsbNotifications.Items.IndexOf(precedingMessage), message);
                else
                    lsbNotifications.Items.Add(message);
            }
        }

        public void RemoveMessages(IEnumerable<PopupNotificationMessage> messages)
        {
            if (!messages.Any())
                return;

            foreach (PopupNotificationMessage message in messages)
            {
                lsbNotifications.Items.Remove(message);
            }

            if (IsAutoSizing)
                AutoSizeWindowAfterRemove();
        }

        private void AutoSizeWindowAfterRemove()
        {
            int width = Width;
            // Example: with the designer's ItemHeight of 16 and 3 items left, the height is 48 + 5
            // + 17 = 70. Width is kept, and unlike the add path this can shrink the window, down
            // to MinimumSize.
            int height = (lsbNotifications.ItemHeight * lsbNotifications.Items.Count) + 5;

            height += 17; // Title + separator

            m_IdealSize = new Size(width, height);

            width = Math.Max(width, MinimumSize.Width);
            height = Math.Max(height, MinimumSize.Height);

            Size = new Size(width, height);
        }

        private void AutoSizeWindowBeforeAdd(IEnumerable<PopupNotificationMessage> messages)
        {
            // The message with the most characters is the one measured for width.
            PopupNotificationMessage longestMessage = messages.OrderByDescending(m => m.Message.Length).FirstOrDefault();
            int width = longestMessage == null ? 0 : CalculateRequiredWidth(longestMessage.Message);
            // Example: 2 listed and 3 incoming messages at height 16 give 80 + 5 + 17 = 102.
            int height = (lsbNotifications.ItemHeight * (lsbNotifications.Items.Count + messages.Count())) + 5;

            height += 17; // Title + separator
            
            m_IdealSize = new Size(width, height);

            if(!MaximumAutoSize.IsEmpty)
            {
                width = Math.Min(width, MaximumAutoSize.Width);
                height = Math.Min(height, MaximumAutoSize.Height);
            }

            // The window only grows here. After the MaximumAutoSize cap, each dimension is raised
            // to at least the current size.
            width = Math.Max(width, Size.Width);
            height = Math.Max(height, Size.Height);

            Size = new Size(width, height);
        }

        private int CalculateRequiredWidth(string message)
        {
            const int PaddingPerItem = 30;
            const int ScrollbarWidth = 22;

            return TextRenderer.MeasureText(message, lsbNotifications.Font).Width + PaddingPerItem + ScrollbarWidth;
        }

        private void OnNotificationsMouseEnter(object sender, EventArgs e)
        {
            OpacityMode = OpacityModeTypes.Bright;
        }

        private void OnNotificationsMouseLeave(object sender, EventArgs e)
        {
            OpacityMode = OpacityModeTypes.Dim;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            if (Size == m_PreviousSize)
                return;

            // Example: going from 400x100 to 500x130 gives deltas of 100 and -30, moving an offset
            // of (10, 200) to (-90, 170), so the window grows left and up.
            int xDeltaScaler = Size.Width - m_PreviousSize.Width;
            int yDeltaScaler = m_PreviousSize.Height - Size.Height; // Opposite direction of delta for location

            // The field is written directly, which skips the setter's UpdateLocation;
            // UpdateLocation runs once below, after m_PreviousSize is updated.
            m_OffsetFromParent = new Point(OffsetFromParent.X - xDeltaScaler, OffsetFromParent.Y + yDeltaScaler); 

            m_PreviousSize = Size;
            UpdateLocation();
        }

        protected override void OnResizeBegin(EventArgs e)
        {
            // The size before the drag becomes the reference for OnNotificationWindowResizeEnd.
            m_IdealSize = Size;
        }

        private void OnNotificationWindowResizeEnd(object sender, EventArgs e)
        {
            // Auto-sizing stays on only if the drag left both dimensions at least as large as
            // before, so shrinking either one turns it off until a later drag restores the size.
            IsAutoSizing = Size.Width >= m_IdealSize.Width
                       && Size.Height >= m_IdealSize.Height;
        }

        private void OnHideClick(object sender, EventArgs e)
        {
            FadeOut();

            if (NotificationHidden != null)
                NotificationHidden(this, new EventArgs());
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Font titleFont = new Font("Tahoma", 8.25f);
            Brush titleBrush = new SolidBrush(Color.Black);
            e.Graphics.DrawString("Validation  Results", titleFont, titleBrush, new PointF(2, 2));
        }

        public event EventHandler NotificationHidden;
    }
}
