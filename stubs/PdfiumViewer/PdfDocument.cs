// Plain stand-in for PdfiumViewer's PdfDocument (a wrapper of the native PDFium renderer, not served here).
// It reads the page count and the page sizes of a PDF; Render returns a white page of that size at the asked
// resolution: the native drawing of the page content is not rebuilt.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace PdfiumViewer
{
    public class PdfDocument : IDisposable
    {
        private const float PointsPerInch = 72f;
        private readonly List<SizeF> m_PageSizes;

        private PdfDocument(List<SizeF> pageSizes)
        {
            m_PageSizes = pageSizes;
        }

        public int PageCount
        {
            get { return m_PageSizes.Count; }
        }

        public IList<SizeF> PageSizes
        {
            get { return m_PageSizes.AsReadOnly(); }
        }

        /// <summary>Reads a PDF: one page per "/Type /Page" object, sized by its MediaBox (or the last one seen, else A4).</summary>
        public static PdfDocument Load(Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            var text = Encoding.GetEncoding("ISO-8859-1").GetString(copy.ToArray());
            if (!text.StartsWith("%PDF-"))
            {
                throw new InvalidDataException("File is damaged or it is not a PDF File");
            }

            var sizes = new List<SizeF>();
            var size = new SizeF(595f, 842f);
            foreach (Match page in Regex.Matches(text, @"/Type\s*/Page(?![a-zA-Z])"))
            {
                var objectStart = text.LastIndexOf(" obj", page.Index, StringComparison.Ordinal);
                var objectEnd = text.IndexOf("endobj", page.Index, StringComparison.Ordinal);
                var body = text.Substring(Math.Max(objectStart, 0), (objectEnd < 0 ? text.Length : objectEnd) - Math.Max(objectStart, 0));
                var box = Regex.Match(body, @"/MediaBox\s*\[\s*([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s*\]");
                if (box.Success)
                {
                    Func<int, float> n = i => float.Parse(box.Groups[i].Value, CultureInfo.InvariantCulture);
                    size = new SizeF(n(3) - n(1), n(4) - n(2));
                }

                sizes.Add(size);
            }

            return new PdfDocument(sizes);
        }

        public Image Render(int page, float dpiX, float dpiY, bool forPrinting)
        {
            var size = m_PageSizes[page];
            var bitmap = new Bitmap(Math.Max(1, (int)(size.Width * dpiX / PointsPerInch)), Math.Max(1, (int)(size.Height * dpiY / PointsPerInch)));
            bitmap.SetResolution(dpiX, dpiY);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
            }

            return bitmap;
        }

        public void Dispose()
        {
        }
    }
}
