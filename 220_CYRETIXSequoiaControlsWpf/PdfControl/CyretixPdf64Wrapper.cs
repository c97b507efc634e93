/*
 * Wraps a single PDFLibNet64 PDFWrapper behind the ICyretixPdfWrapper interface so that callers
 * never see an exception from the PDF library. Every property accessor and public method routes
 * its call through one of the Safe* helpers. A helper runs the delegate, and on failure it logs
 * the calling member's name and returns the type's default or does nothing. The constructor
 * subscribes to the library's four load and render events and re-raises them as this class's own
 * events. Dispose detaches those handlers before disposing the library object.
 */
#region Imports
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using CYRETIX.Common.Logging;
using System.Reflection;
using System.Linq.Expressions;
using PDFLibNet64;
#endregion

namespace CYRETIX.Sequoia.Controls.Wpf.PdfControl
{
    public partial class CyretixPdf64Wrapper:ICyretixPdfWrapper
    {
        #region Member Variables

        // ReSharper disable AssignNullToNotNullAttribute
        private static readonly ILoggingService Logger =  new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Each message template's {0} is filled with "Type.Member" taken from the caller's stack
        /// frame, such as "CyretixPdf64Wrapper.get_CurrentPage".
        /// </summary>
        private const string PropertyGetErrorMessage = "An exception was caught and swallowed when getting property {0}";
        private const string PropertySetErrorMessage = "An exception was caught and swallowed when setting property {0}";
        private const string MethodInvokeErrorMessage = "An exception was caught and swallowed when invoking method {0}";

        /// <summary>
        /// Created once in the constructor and never replaced, so every member of this instance
        /// talks to the same library object until Dispose.
        /// </summary>
        private readonly PDFLibNet64.PDFWrapper m_PdfDoc;

        #endregion

        #region Properties

        public int CurrentPage
        {
            get
            {
                // On failure this returns 0 rather than throwing, so callers cannot tell a failed
                // read from page 0.
                return SafeGetProperty(() => m_PdfDoc.CurrentPage);
            }
            set
            {
                SafeSetProperty(x => m_PdfDoc.CurrentPage=x,value);
            }
        }

        public int PageWidth
        {
            get
            {
                return SafeGetProperty(() => m_PdfDoc.PageWidth);
            }
        }

        public int PageHeight
        {
            get
            {
                return SafeGetProperty(() => m_PdfDoc.PageHeight);
            }
        }

        public bool SearchCaseSensitive
        {
            get
            {
                return SafeGetProperty(() => m_PdfDoc.SearchCaseSensitive);
            }
            set
            {
                SafeSetProperty(x => m_PdfDoc.SearchCaseSensitive=x, value);
            }
        }

        /// <summary>
        /// Unlike the other properties, this getter does not go through SafeGetProperty; the list
        /// is built by GetListOfCyretixPdfSearchResultWrappers.
        /// </summary>
        public List<ICyretixPdfSearchResultWrapper> SearchResults
        {
            get
            {
                return GetListOfCyretixPdfSearchResultWrappers();
            }
        }

        public Rectangle ClientBounds
        {
            get
            {
                // Returns an empty Rectangle (all zero) if the library throws.
                return SafeGetProperty(() => m_PdfDoc.ClientBounds);
            }
            set
            {
                SafeSetProperty(x => m_PdfDoc.ClientBounds = x, value);
            }
        }

        public int CurrentX
        {
            get
            {
                return SafeGetProperty(() => m_PdfDoc.CurrentX);
            }
            set
            {
                SafeSetProperty(x => m_PdfDoc.CurrentX = x, value);
            }
        }

        public int CurrentY
        {
            get
            {
                return SafeGetProperty(() => m_PdfDoc.CurrentY);
            }
            set
            {
                SafeSetProperty(x => m_PdfDoc.CurrentY = x, value);
            }
        }

        /// <summary>
        /// A failed read yields 0, so a page count of 0 may mean either an empty document or an
        /// error.
        /// </summary>
        public decimal PageCount
        {
            get { return SafeGetProperty(() => m_PdfDoc.PageCount); }
        }

        public double RenderDpi
        {
            get
            {
                return SafeGetProperty(() => m_PdfDoc.RenderDPI);
            }
            set
            {
                SafeSetProperty(x => m_PdfDoc.RenderDPI = x, value);
            }
        }

        public double Zoom
        {
            get
            {
                return SafeGetProperty(() => m_PdfDoc.Zoom);
            }
            set
            {
                SafeSetProperty(x => m_PdfDoc.Zoom = x, value);
            }
        }

        #endregion

        #region Events

        // RenderNotifyFinished with bool value indicating if render was finished without error
        public event Action<int, bool> RenderNotifyFinished;

        /// <summary>
        /// Re-raised from the library's PDFLoadCompeted event; the member name matches the
        /// interface's spelling, so it must be renamed in both places together.
        /// </summary>
        public event Action PdfLoadCompeted;

        public event Action PdfLoadBegin;

        public event Action RenderFinished;

        #endregion

        #region Constructor

        public CyretixPdf64Wrapper()
        {
            // Handlers are attached right after construction, so any event the library raises
            // later is forwarded to this class's subscribers.
            m_PdfDoc = new PDFWrapper();
            m_PdfDoc.RenderNotifyFinished += OnPdfDocRenderNotifyFinished;
            m_PdfDoc.PDFLoadCompeted += OnPdfLoadCompeted;
            m_PdfDoc.PDFLoadBegin += OnPdfLoadBegin;
            m_PdfDoc.RenderFinished += OnRenderFinished;

            // These are set through the xPDFParams type rather than through m_PdfDoc, so every
            // construction of this class switches antialiasing on again for all library rendering,
            // not just for this instance.
            PDFLibNet64.xPDFParams.Antialias = true;
            PDFLibNet64.xPDFParams.VectorAntialias = true;
        }

        private void OnPdfLoadBegin()
        {
            // The null check prevents a NullReferenceException when nothing has subscribed; an
            // unsubscribed event is simply dropped.
            if (PdfLoadBegin != null)
            {
                PdfLoadBegin.Invoke();
            }
        }

        private void OnPdfLoadCompeted()
        {
            if (PdfLoadCompeted != null)
            {
                PdfLoadCompeted.Invoke();
            }
        }

        private void OnRenderFinished()
        {
            if (RenderFinished != null)
            {
                RenderFinished.Invoke();
            }
        }

        /// <summary>
        /// Passes the library's page number and success flag through unchanged, matching the
        /// Action&lt;int, bool&gt; signature of the public event.
        /// </summary>
        private void OnPdfDocRenderNotifyFinished(int page, bool successs)
        {
            if (RenderNotifyFinished != null)
            {
                RenderNotifyFinished.Invoke(page,successs);
            }
        }

        #endregion
    
        #region Public Methods

        public void Dispose()
        {
            // Handlers are removed before the library object is disposed, so no event raised
            // during or after its disposal reaches this class's subscribers.
            m_PdfDoc.RenderNotifyFinished -= OnPdfDocRenderNotifyFinished;
            m_PdfDoc.PDFLoadCompeted -= OnPdfLoadCompeted;
            m_PdfDoc.PDFLoadBegin -= OnPdfLoadBegin;
            m_PdfDoc.RenderFinished -= OnRenderFinished;
            try
            {
                m_PdfDoc.Dispose();    
            }
            catch (Exception ex)
            {
                // Logged at Debug, whereas the Safe* helpers log at Info; the exception is not
                // rethrown, so Dispose never throws from the library call.
                Logger.Debug(x=>x.Message("An exception occured in call to Dispose() on PDF assembly and was swallowed").Exception(ex));
            }
        }

        public void FitToWidth(IntPtr handle)
        {
            SafeInvokeAction(() => m_PdfDoc.FitToWidth(handle));         
        }

        public void RenderPage(IntPtr handle)
        {
            SafeInvokeAction(() => m_PdfDoc.RenderPage(handle));
        }

        public bool LoadPdf(string filename)
        {
            // Returns false both when the library reports a failed load and when LoadPDF throws,
            // because SafeInvokeFunc falls back to default(bool).
            return SafeInvokeFunc(x => m_PdfDoc.LoadPDF(x),filename);
        }

        public void RenderPageThread(IntPtr handle, bool force)
        {
            // Both arguments are passed through the two-parameter overload rather than being
            // captured in the lambda, so the values are fixed when this line runs.
            SafeInvokeAction((x, y) => m_PdfDoc.RenderPageThread(x, y),handle,force);
        }

        public void ZoomIn()
        {
            SafeInvokeAction(() => m_PdfDoc.ZoomIN());
        }

        public void ZoomOut()
        {
            SafeInvokeAction(() => m_PdfDoc.ZoomOut());
        }

        public int FindNext(string text)
        {
            // Yields 0 if the search throws, the same value the library returns for its own
            // result.
            return SafeInvokeFunc(x => m_PdfDoc.FindNext(x),text);
        }

        public void DrawPageHdc(IntPtr getHdc)
        {
            SafeInvokeAction(x => m_PdfDoc.DrawPageHDC(x),getHdc);
        }

        public void NextPage()
        {
            SafeInvokeAction(() => m_PdfDoc.NextPage());
        }

        public void PreviousPage()
        {
            SafeInvokeAction(() => m_PdfDoc.PreviousPage());
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// NoInlining keeps this helper as its own stack frame, so GetFrame(1) refers to the member
        /// that called it, for example the CurrentPage getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private TPropertyType SafeGetProperty<TPropertyType>(Func<TPropertyType> propertyDelegate)
        {
            // The frame is captured before the try so the log message can name the caller even
            // when the delegate fails. Building a StackTrace on every property read adds cost to
            // each access.
            var frame = new StackTrace().GetFrame(1).GetMethod();
            try
            {
                return propertyDelegate();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. For a caller get_Zoom, the message reads
                // "...when getting property CyretixPdf64Wrapper.get_Zoom".
                Logger.Info(x=>x.Message(PropertyGetErrorMessage,string.Format("{0}.{1}",frame.ReflectedType.Name,frame.Name)).Exception(ex));
                // Callers receive 0, false, or an empty struct instead of an exception, depending
                // on the property type.
                return default(TPropertyType);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeSetProperty<TPropertyType>(Action<TPropertyType> propertyDelegate,TPropertyType value)
        {
            var frame = new StackTrace().GetFrame(1).GetMethod();
            try
            {
                // The value is handed to the delegate as a parameter rather than captured, so the
                // same lambda shape serves every setter.
                propertyDelegate(value);
            }
            catch (Exception ex)
            {
                Logger.Info(x => x.Message(PropertySetErrorMessage, string.Format("{0}.{1}", frame.ReflectedType.Name, frame.Name)).Exception(ex));
            }
        }

        /// <summary>
        /// The overloads below differ only in how many arguments they forward. All of them log with
        /// MethodInvokeErrorMessage and swallow the exception the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private  void SafeInvokeAction(Action methodDelegate)
        {
            var frame = new StackTrace().GetFrame(1).GetMethod();
            try
            {
                methodDelegate();
            }
            catch (Exception ex)
            {
                Logger.Info(x => x.Message(MethodInvokeErrorMessage, string.Format("{0}.{1}", frame.ReflectedType.Name, frame.Name)).Exception(ex));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeInvokeAction<TParam1>(Action<TParam1> methodDelegate, TParam1 value1)
        {
            var frame = new StackTrace().GetFrame(1).GetMethod();
            try
            {
                methodDelegate(value1);
            }
            catch (Exception ex)
            {
                Logger.Info(x => x.Message(MethodInvokeErrorMessage, string.Format("{0}.{1}", frame.ReflectedType.Name, frame.Name)).Exception(ex));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeInvokeAction<TParam1,TParam2>(Action<TParam1, TParam2> methodDelegate, TParam1 value1, TParam2 value2)
        {
            var frame = new StackTrace().GetFrame(1).GetMethod();
            try
            {
                methodDelegate(value1,value2);
            }
            catch (Exception ex)
            {
                Logger.Info(x => x.Message(MethodInvokeErrorMessage, string.Format("{0}.{1}", frame.ReflectedType.Name, frame.Name)).Exception(ex));
            }
        }

        /// <summary>
        /// This is the only invoke helper that returns a value. On exception it returns
        /// default(TReturnVal), for example false for LoadPdf and 0 for FindNext.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private TReturnVal SafeInvokeFunc<TReturnVal, TParam1>(Func<TParam1, TReturnVal> methodDelegate, TParam1 value1)
        {
            var frame = new StackTrace().GetFrame(1).GetMethod();
            try
            {
                return methodDelegate(value1);
            }
            catch (Exception ex)
            {
                Logger.Info(x => x.Message(MethodInvokeErrorMessage, string.Format("{0}.{1}", frame.ReflectedType.Name, frame.Name)).Exception(ex));
                return default(TReturnVal);
            }
        }

        #endregion
    }

    /// <summary>
    /// Contract through which the controls drive a PDF document. It extends IDisposable, so
    /// implementers must release the underlying library object in Dispose.
    /// </summary>
    public interface ICyretixPdfWrapper : IDisposable
    {
        int CurrentPage { get; set; }

        bool SearchCaseSensitive { get; set; }

        int PageHeight { get; }

        int PageWidth { get; }

        List<ICyretixPdfSearchResultWrapper> SearchResults { get; }

        Rectangle ClientBounds { get; set; }

        int CurrentX { get; set; }

        int CurrentY { get; set; }

        double RenderDpi { get; set; }

        /// <summary>
        /// The int is a page number and the bool reports whether that page rendered without error.
        /// </summary>
        event Action<int, bool> RenderNotifyFinished;

        event Action PdfLoadCompeted;

        event Action PdfLoadBegin;

        event Action RenderFinished;

        /// <summary>
        /// Declared as decimal, although the page count is a whole number.
        /// </summary>
        decimal PageCount { get; }

        double Zoom { get; set; }

        void FitToWidth(IntPtr handle);

        void RenderPage(IntPtr handle);

        bool LoadPdf(string filename);

        /// <summary>
        /// The force flag is passed unchanged to the library's RenderPageThread.
        /// </summary>
        void RenderPageThread(IntPtr handle, bool force);

        void ZoomIn();

        void ZoomOut();

        int FindNext(string text);

        /// <summary>
        /// Takes a search order, a direction flag, and a whole-document flag, unlike FindNext,
        /// which takes only the text.
        /// </summary>
        int FindFirst(string text, CyretixPdfSearchOrder searchOrder, bool up, bool wholeDocument);

        /// <summary>
        /// The handle is expected to be a device context (HDC), as the parameter name suggests, and
        /// is forwarded to the library's DrawPageHDC.
        /// </summary>
        void DrawPageHdc(IntPtr getHdc);

        void NextPage();

        void PreviousPage();

    }
    // ReSharper restore AssignNullToNotNullAttribute
}
