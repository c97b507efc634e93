/*
 * Draws a list of notification messages, each as text with an optional icon to its left. The list
 * box is owner drawn with a fixed item height and also paints itself: OnPaint clears the
 * invalidated area and calls OnDrawItem for each item in it, tagging those calls with a private
 * state bit. WndProc swallows left-button presses. While a WM_SIZE message is being handled, it
 * sets a flag that makes OnDrawItem drop any call that lacks that bit.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms.PopupNotification
{
    /*
     * This control is intended to make drawing text and images a bit easier, especially
     * when used to display lists of messages where each message has a message string and an icon.
     */
    internal class PopupNotificationListBox : ListBox
    {
        #region Private fields

        /// <summary>
        /// A bit outside the named DrawItemState flags, OR'd into every draw that OnPaint issues so
        /// OnDrawItem can tell those draws apart from ones raised by the base ListBox.
        /// </summary>
        private const DrawItemState PaintOnLast = (DrawItemState)0x1000000;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_SIZE = 0x0005;

        /// <summary>
        /// True only while the base class handles WM_SIZE; see WndProc.
        /// </summary>
        private bool m_PreventItemDraw;

        #endregion

        #region Public properties

        /// <summary>
        /// Source of the item icons; when null, only the text is drawn.
        /// </summary>
        public ImageList ImageList { get; set; }

        #endregion

        #region Constructors

        public PopupNotificationListBox()
        {
            // UserPaint routes painting through OnPaint, ResizeRedraw repaints the whole control
            // on resize, and double buffering keeps redraws from flickering.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                     ControlStyles.OptimizedDoubleBuffer, true);
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        #endregion

        #region Event Overrides

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // An index of -1 means there is no item to draw.
            if (e.Index == -1)
            {
                return;
            }

            // While a resize is in progress, draws that OnPaint did not issue are skipped.
            if ((e.State & PaintOnLast) == 0)
            {
                if (m_PreventItemDraw)
                {
                    return;
                }
            }

            if (Items.Count > 0)
            {
                e.DrawBackground();

                // A PopupNotificationMessage is drawn as text plus icon; any other item is drawn
                // from ToString() with no icon.
                var notificationItem = Items[e.Index] as PopupNotificationMessage;

                if (notificationItem != null)
                {
                    e.Graphics.DrawString(
                        notificationItem.Message,
                        e.Font,
                        new SolidBrush(ForeColor),
                        new PointF(e.Bounds.X + PopupNotificationConstants.ListBoxTextLeftMargin,
                                   e.Bounds.Y));

                    // The icon sits 19 pixels left of the text, at Bounds.X + 3 given the 22-pixel
                    // margin. An IconIndex at or past the image count skips the icon instead of
                    // indexing out of range.
                    if (ImageList != null && notificationItem.IconIndex < ImageList.Images.Count)
                    {
                        e.Graphics.DrawImage(
                            ImageList.Images[notificationItem.IconIndex],
                            new PointF(e.Bounds.X + PopupNotificationConstants.ListBoxTextLeftMargin - 19,
                                       e.Bounds.Y));
                    }
                }
                else
                {
                    e.Graphics.DrawString(
                        Items[e.Index].ToString(),
                        e.Font,
                        new SolidBrush(ForeColor),
                        new PointF(e.Bounds.X + PopupNotificationConstants.ListBoxTextLeftMargin,
                                   e.Bounds.Y));
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Only the clip rectangle is filled with BackColor, so pixels outside it are kept.
            var region = new Region(e.ClipRectangle);
            e.Graphics.FillRegion(new SolidBrush(BackColor), region);

            if (Items.Count > 0)
            {
                for (var i = 0; i < Items.Count; ++i)
                {
                    var itemRectangle = GetItemRectangle(i);

                    // Items that do not overlap the invalidated area are not redrawn.
                    if (e.ClipRectangle.IntersectsWith(itemRectangle))
                    {
                        // An item is drawn selected when it is SelectedIndex in One mode or is in
                        // SelectedIndices in either multi-select mode; with SelectionMode.None
                        // every item uses the default state.
                        if ((SelectionMode == SelectionMode.One && SelectedIndex == i)
                            || (SelectionMode == SelectionMode.MultiSimple && SelectedIndices.Contains(i))
                            || (SelectionMode == SelectionMode.MultiExtended && SelectedIndices.Contains(i)))
                        {
                            OnDrawItem(
                                new DrawItemEventArgs(
                                    e.Graphics,
                                    Font,
                                    itemRectangle,
                                    i,
                                    PaintOnLast | DrawItemState.Selected,
                                    ForeColor,
                                    BackColor));
                        }
                        else
                        {
                            OnDrawItem(
                                new DrawItemEventArgs(
                                    e.Graphics,
                                    Font,
                                    itemRectangle,
                                    i,
                                    PaintOnLast | DrawItemState.Default,
                                    ForeColor,
                                    BackColor));
                        }

                        region.Complement(itemRectangle);
                    }
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Left-button presses never reach the ListBox, so clicking does not select items.
            if (m.Msg == WM_LBUTTONDOWN)
            {
                return;
            }

            if (m.Msg == WM_SIZE)
            {
                // The flag is cleared as soon as base handling returns, so it covers only draws
                // triggered synchronously by the size change.
                m_PreventItemDraw = true;
                base.WndProc(ref m);
                m_PreventItemDraw = false;
                return;
            }

            base.WndProc(ref m);
        }

        #endregion
    }
}
