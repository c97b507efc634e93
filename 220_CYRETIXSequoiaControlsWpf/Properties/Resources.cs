using System.Drawing;

namespace CYRETIX.Sequoia.Controls.Wpf.Properties
{
    /// <summary>
    /// Toolbar glyphs of the PDF viewer (the resource file of this assembly is not part of the source): each is
    /// drawn as a small symbol.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap ButtonBack { get { return Glyph("\u25C0"); } }

        internal static Bitmap ButtonForward { get { return Glyph("\u25B6"); } }

        internal static Bitmap ZoomIn { get { return Glyph("+"); } }

        internal static Bitmap ZoomOut { get { return Glyph("\u2212"); } }

        internal static Bitmap Search { get { return Glyph("?"); } }

        internal static Bitmap report_go { get { return Glyph("\u2197"); } }

        private static Bitmap Glyph(string symbol)
        {
            var bitmap = new Bitmap(16, 16);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold))
            {
                graphics.DrawString(symbol, font, Brushes.Black, new RectangleF(0, 0, 16, 16),
                    new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
            }
            return bitmap;
        }
    }
}
