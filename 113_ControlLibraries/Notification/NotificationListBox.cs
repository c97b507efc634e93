/*
 * A list box that paints its own rows, each row being an optional level icon followed by the
 * message text. Because user painting is on, OnPaint fills the damaged area and calls OnDrawItem
 * for each row that overlaps it. Each of those calls is tagged with a private state bit. Item
 * draws requested without that bit while WndProc handles one particular message are skipped, so
 * during that message only the OnPaint pass draws rows. WndProc also drops one other message
 * before the base list box sees it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms.Notification
{
    class NotificationListBox : ListBox
    {
        /// <summary>
        /// A bit outside the ordinary DrawItemState flags, set only on the draw calls that OnPaint
        /// makes, so OnDrawItem can tell them apart from draws the base list box requests.
        /// </summary>
        private const DrawItemState ManualPaintState = (DrawItemState)0x1000000;

        /// <summary>
        /// True only while WndProc passes its bracketed message to the base class; untagged item
        /// draws during that time are ignored.
        /// </summary>
        private bool m_PreventItemDraw;

        public ImageList ImageList { get; set; }

        public NotificationListBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // An index of -1 leaves no item to render.
            if (e.Index == -1 || ((e.State & ManualPaintState) == 0 && m_PreventItemDraw))
                return;

            if (Items.Count > 0)
            {
                e.DrawBackground();
                // Items that are not NotificationMessage are drawn as their ToString text at the
                // same margin, with no icon.
                var message = Items[e.Index] as NotificationMessage;
                if (message != null)
                {
                    e.Graphics.DrawString(
                        message.Message,
                        e.Font,
                        new SolidBrush(ForeColor),
                        new PointF(e.Bounds.X + NotificationConstants.ListBoxTextLeftMargin, e.Bounds.Y));

                    // The icon sits 3 pixels in from the row's left edge, inside the 22-pixel text
                    // margin. An IconIndex past the image count leaves the icon out; for example,
                    // an error message has IconIndex 0 and shows the first image whenever the list
                    // holds at least one.
                    if (ImageList != null && message.IconIndex < ImageList.Images.Count)
                        e.Graphics.DrawImage(ImageList.Images[message.IconIndex],
                                             new PointF(e.Bounds.X + 3, e.Bounds.Y));
                }
                else
                    e.Graphics.DrawString(
                        Items[e.Index].ToString(),
                        e.Font,
                        new SolidBrush(ForeColor),
                        new PointF(e.Bounds.X + NotificationConstants.ListBoxTextLeftMargin, e.Bounds.Y));

            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var clipRegion = new Region(e.ClipRectangle);
            // The whole clip area is filled with BackColor first, so the space below the last row
            // is blanked too.
            e.Graphics.FillRegion(new SolidBrush(BackColor), clipRegion);

            if (Items.Count > 0)
            {
                for (int i = 0; i < Items.Count; ++i)
                {
                    var rect = GetItemRectangle(i);

                    if (e.ClipRectangle.IntersectsWith(rect))
                    {
                        // A row is drawn as selected by SelectedIndex in single mode and by
                        // SelectedIndices in both multi modes; with SelectionMode.None every row
                        // is drawn as Default.
                        if ((SelectionMode == SelectionMode.One && SelectedIndex == i)
                            || (SelectionMode == SelectionMode.MultiSimple && SelectedIndices.Contains(i))
                            || (SelectionMode == SelectionMode.MultiExtended && SelectedIndices.Contains(i)))
                        {
                            OnDrawItem(
                                new DrawItemEventArgs(
                                    e.Graphics, 
                                    Font, 
                                    rect, 
                                    i,
                                    DrawItemState.Selected | ManualPaintState, 
                                    ForeColor,
                                    BackColor));
                        }
                        else
                        {
                            OnDrawItem(
                                new DrawItemEventArgs(
                                    e.Graphics,
                                    Font,
                                    rect,
                                    i,
                                    DrawItemState.Default | ManualPaintState,
                                    ForeColor,
                                    BackColor));
                        }
                        clipRegion.Complement(rect);
                    }
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            // This message is dropped here and never reaches the base list box.
            if (m.Msg == 0x201)
                return;

            // The flag covers only the base handling of this message and is cleared again before
            // returning.
            if (m.Msg == 0x05)
            {
                m_PreventItemDraw = true;
                base.WndProc(ref m);
                m_PreventItemDraw = false;
                return;
            }

            base.WndProc(ref m);
        }
    }
}
