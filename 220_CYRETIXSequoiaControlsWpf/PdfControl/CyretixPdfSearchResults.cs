#region Imports
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
#endregion

namespace CYRETIX.Sequoia.Controls.Wpf.PdfControl
{
    /// <summary>
    /// Where a text search starts
    /// </summary>
    public enum CyretixPdfSearchOrder
    {
        PdfSearchFromdBegin,
        PdfSearchFromCurrent
    }

    /// <summary>
    /// A text found in the PDF document: its page and its position on the page (in points)
    /// </summary>
    public interface ICyretixPdfSearchResultWrapper : IDisposable
    {
        int Page { get; }

        Rectangle Position { get; }
    }

    /// <summary>
    /// Holds the values of a PDF library search result, so that the library's object is not kept
    /// </summary>
    public class CyretixPdfSearchResult32Wrapper : ICyretixPdfSearchResultWrapper
    {
        public CyretixPdfSearchResult32Wrapper(PDFLibNet.PDFSearchResult searchResult)
        {
            Page = searchResult.Page;
            Position = searchResult.Position;
        }

        public int Page { get; private set; }

        public Rectangle Position { get; private set; }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Holds the values of a 64 bit PDF library search result, so that the library's object is not kept
    /// </summary>
    public class CyretixPdfSearchResult64Wrapper : CyretixPdfSearchResult32Wrapper
    {
        public CyretixPdfSearchResult64Wrapper(PDFLibNet.PDFSearchResult searchResult) : base(searchResult)
        {
        }
    }

    public partial class CyretixPdf32Wrapper
    {
        public int FindFirst(string text, CyretixPdfSearchOrder searchOrder, bool up, bool wholeDocument)
        {
            return SafeInvokeFunc(x => m_PdfDoc.FindFirst(x, (PDFLibNet.PDFSearchOrder)searchOrder, up, wholeDocument), text);
        }
    }

    public partial class CyretixPdf64Wrapper
    {
        public int FindFirst(string text, CyretixPdfSearchOrder searchOrder, bool up, bool wholeDocument)
        {
            return SafeInvokeFunc(x => m_PdfDoc.FindFirst(x, (PDFLibNet64.PDFSearchOrder)searchOrder, up, wholeDocument), text);
        }

        /// <summary>
        /// Converts from PDF Library's Search Result object to our search-result-wrapper object so we can dispose them cleanly and not leak unmanaged objects
        /// </summary>
        private List<ICyretixPdfSearchResultWrapper> GetListOfCyretixPdfSearchResultWrappers()
        {
            var pdfLibSearchResults = SafeGetProperty(() => m_PdfDoc.SearchResults);
            if (pdfLibSearchResults == null) return new List<ICyretixPdfSearchResultWrapper>();
            return pdfLibSearchResults.Select(pdfSearchResult => (ICyretixPdfSearchResultWrapper)new CyretixPdfSearchResult64Wrapper(pdfSearchResult)).ToList();
        }
    }
}
