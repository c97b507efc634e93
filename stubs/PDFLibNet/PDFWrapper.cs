// Stand-in for PDFLibNet and PDFLibNet64 (xpdf-based native PDF viewer wrappers): a plain stand-in of the viewer state.
// It reads the page count and page size of a PDF file; drawing, text search and threads of the native library are not rebuilt.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PDFLibNet {
  public enum PDFSearchOrder { PDFSearchFromdBegin, PDFSearchFromCurrent }

  public class PDFSearchResult {
    public PDFSearchResult(int page, Rectangle position) { Page = page; Position = position; }
    public int Page { get; private set; }
    public Rectangle Position { get; private set; }
  }

  public delegate void RenderNotifyFinishedHandler(int page, bool isCurrent);
  public delegate void PDFLoadCompletedHandler();
  public delegate void PDFLoadBeginHandler();
  public delegate void RenderFinishedHandler();

  public static class xPDFParams {
    public static bool Antialias { get; set; }
    public static bool VectorAntialias { get; set; }
  }

  public class PDFWrapper : IDisposable {
    const double PointsPerInch = 72.0;
    SizeF pageSizePoints = new SizeF(612, 792);
    int currentPage;

    public PDFWrapper() { RenderDPI = PointsPerInch; }

    public event RenderNotifyFinishedHandler RenderNotifyFinished;
    public event PDFLoadCompletedHandler PDFLoadCompeted;
    public event PDFLoadBeginHandler PDFLoadBegin;
    public event RenderFinishedHandler RenderFinished;

    public int PageCount { get; private set; }
    public int CurrentPage { get { return currentPage; } set { if (value >= 1 && value <= PageCount) currentPage = value; } }
    public bool SearchCaseSensitive { get; set; }
    public List<PDFSearchResult> SearchResults { get; } = new List<PDFSearchResult>();
    public Rectangle ClientBounds { get; set; }
    public int CurrentX { get; set; }
    public int CurrentY { get; set; }
    public double RenderDPI { get; set; }
    /// <summary>Zoom in percent: 100 at 72 dpi.</summary>
    public double Zoom { get { return RenderDPI / PointsPerInch * 100; } set { RenderDPI = value * PointsPerInch / 100; } }
    public int PageWidth { get { return (int)(pageSizePoints.Width * RenderDPI / PointsPerInch); } }
    public int PageHeight { get { return (int)(pageSizePoints.Height * RenderDPI / PointsPerInch); } }

    /// <summary>Opens a PDF file: counts its pages and reads the first page's MediaBox.</summary>
    public bool LoadPDF(string fileName) {
      PDFLoadBegin?.Invoke();
      var text = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(fileName));
      if (!text.StartsWith("%PDF-")) throw new InvalidDataException("File is damaged or it is not a PDF File");
      PageCount = Regex.Matches(text, @"/Type\s*/Page(?![a-zA-Z])").Count;
      var box = Regex.Match(text, @"/MediaBox\s*\[\s*([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s*\]");
      if (box.Success) {
        Func<int, float> n = i => float.Parse(box.Groups[i].Value, System.Globalization.CultureInfo.InvariantCulture);
        pageSizePoints = new SizeF(n(3) - n(1), n(4) - n(2));
      }
      currentPage = PageCount > 0 ? 1 : 0;
      PDFLoadCompeted?.Invoke();
      return PageCount > 0;
    }

    /// <summary>Sets the zoom so that the page fills the width of the window <paramref name="handle"/>.</summary>
    public void FitToWidth(IntPtr handle) {
      var control = Control.FromHandle(handle);
      if (control != null && control.Width > 0) RenderDPI = control.Width * PointsPerInch / pageSizePoints.Width;
    }

    public void RenderPage(IntPtr handle) { RenderNotifyFinished?.Invoke(currentPage, true); }
    public void RenderPageThread(IntPtr handle, bool force) { RenderFinished?.Invoke(); }
    public void ZoomIN() { Zoom = Zoom * 1.25; }
    public void ZoomOut() { Zoom = Zoom / 1.25; }
    public void NextPage() { CurrentPage = currentPage + 1; }
    public void PreviousPage() { CurrentPage = currentPage - 1; }
    public void DrawPageHDC(IntPtr hdc) { }

    /// <summary>The text of a page is not extracted here, so searches find nothing.</summary>
    public int FindFirst(string text, PDFSearchOrder order, bool up, bool wholeDoc) { SearchResults.Clear(); return 0; }
    public int FindNext(string text) { SearchResults.Clear(); return 0; }

    public void Dispose() { }
  }
}

namespace PDFLibNet64 {
  public enum PDFSearchOrder { PDFSearchFromdBegin, PDFSearchFromCurrent }

  public static class xPDFParams {
    public static bool Antialias { get { return PDFLibNet.xPDFParams.Antialias; } set { PDFLibNet.xPDFParams.Antialias = value; } }
    public static bool VectorAntialias { get { return PDFLibNet.xPDFParams.VectorAntialias; } set { PDFLibNet.xPDFParams.VectorAntialias = value; } }
  }

  /// <summary>The 64-bit wrapper: same viewer state as the 32-bit one.</summary>
  public class PDFWrapper : PDFLibNet.PDFWrapper {
    public int FindFirst(string text, PDFSearchOrder order, bool up, bool wholeDoc) { return FindFirst(text, (PDFLibNet.PDFSearchOrder)order, up, wholeDoc); }
  }
}
