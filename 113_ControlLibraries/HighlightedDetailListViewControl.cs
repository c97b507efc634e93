/*
 * Draws a borderless large-icon ListView itself: each item's image is centred horizontally near
 * the top of its cell and its text centred below it, over a background that depends on selection
 * and focus. Whole-control repaints on selection change and focus loss let the focused and
 * unfocused selected styles swap.
 */
namespace CYRETIX.Sequoia.Controls.WinForms 
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;

    public class HighlightedDetailListViewControl : ListView
    {
        public HighlightedDetailListViewControl()
        {
            // Double buffering with full painting in WM_PAINT avoids flicker from the repeated
            // Invalidate calls.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.BorderStyle = BorderStyle.None;
            this.OwnerDraw = true;
            this.View = View.LargeIcon;
            this.DrawItem += new DrawListViewItemEventHandler(OnDrawItem);
            // Invalidating everything repaints the previously selected item as well as the new
            // one.
            this.SelectedIndexChanged += new EventHandler(InvalidateOnEvent);
            this.LostFocus += new EventHandler(InvalidateOnEvent);
        }

        private void InvalidateOnEvent(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void OnDrawItem(object sender, System.Windows.Forms.DrawListViewItemEventArgs e)
        {
            SizeF fontSize = e.Graphics.MeasureString(e.Item.Text, this.Font);
            // Half the spare width, rounded: a 80-pixel cell and 50-pixel text give 15.
            int paddingCentreText = Convert.ToInt32(Math.Round((decimal)(e.Bounds.Width - (int)fontSize.Width) / 2, 0));
            // Centres a 32-pixel-wide slot; a width of 81 gives 24.5, which Math.Round on decimal
            // rounds to even, 24.
            int paddingImage = Convert.ToInt32(Math.Round((decimal)(e.Item.Bounds.Width - 32) / 2));
            // Requires the item to have an ImageList and a valid ImageIndex.
            Image image = e.Item.ImageList.Images[e.Item.ImageIndex];

            if (e.Item.Selected)
            {
                // Selected and focused items get a flat light-blue fill.
                if ((e.State & ListViewItemStates.Focused) != 0)
                {
                    e.Graphics.FillRectangle(Brushes.LightBlue, e.Bounds);
                }
                else
                {
                    // The blend runs AliceBlue at the top to LightGray at 75% of the height and
                    // back to AliceBlue at the bottom.
                    LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height), Color.AliceBlue, Color.LightGray, LinearGradientMode.Vertical) { Blend = new Blend() { Factors = new[] { 0f, 1f, .0f }, Positions = new[] { 0f, .75f, 1f } } };

                    e.Graphics.FillRectangle(brush, new System.Drawing.Rectangle(e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height));

                    // The border colour comes from the current DevExpress common skin's
                    // text-border element.
                    using (Pen lightPen = new Pen(DevExpress.Skins.CommonSkins.GetSkin(null)[DevExpress.Skins.CommonSkins.SkinTextBorder].Border.All, 1.0f))
                    {
                        e.Graphics.DrawRectangle(lightPen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
                    }
                }
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                // Unselected items are cleared to white before the image and text are drawn over
                // them.
                e.DrawFocusRectangle();
            }

            e.Graphics.DrawImage(image, new System.Drawing.Rectangle(e.Bounds.Left + paddingImage, e.Bounds.Top + 2, image.Width, image.Height));

            using (Brush brush = new SolidBrush(Color.Black))
            {
                // Text starts 36 pixels below the cell top, under the image drawn at top + 2.
                e.Graphics.DrawString(e.Item.Text, this.Font, brush, e.Bounds.Left + paddingCentreText, e.Bounds.Top + 36);
            }
        }

    }
}
