using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using CYRETIX.Common.Logging;
using PDFLibNet;
using Rectangle = System.Drawing.Rectangle;

namespace CYRETIX.Sequoia.Controls.Wpf.PdfControl
{
    public partial class CyretixPdf32Wrapper : ICyretixPdfWrapper
    {
        private static readonly ILoggingService Logger;
        private readonly PDFWrapper m_PdfDoc;

        public int CurrentPage
        {
            get
            {
                return SafeGetProperty( delegate {return m_PdfDoc.CurrentPage;});
            }
            set
            {
                 SafeSetProperty( delegate(int x) { m_PdfDoc.CurrentPage = x; }, value);
            }
        }

        public int PageWidth
        {
            get { return SafeGetProperty( delegate { return m_PdfDoc.PageWidth; }); }
        }

        public int PageHeight
        {
            get { return SafeGetProperty( delegate { return m_PdfDoc.PageHeight; }); }
        }

        public bool SearchCaseSensitive
        {
            get { return SafeGetProperty( delegate { return m_PdfDoc.SearchCaseSensitive; }); }
            set { SafeSetProperty( delegate(bool x) { m_PdfDoc.SearchCaseSensitive = x; }, value); }
        }

        public List<ICyretixPdfSearchResultWrapper> SearchResults
        {
            get { return GetListOfCyretixPdfSearchResultWrappers(); }
        }

        public Rectangle ClientBounds
        {
            get { return SafeGetProperty( delegate { return m_PdfDoc.ClientBounds; }); }
            set { SafeSetProperty( delegate(Rectangle x) { m_PdfDoc.ClientBounds = x; }, value); }
        }

        public int CurrentX
        {
            get { return SafeGetProperty( delegate { return m_PdfDoc.CurrentX; }); }
            set { SafeSetProperty( delegate(int x) { m_PdfDoc.CurrentX = x; }, value); }
        }

        public int CurrentY
        {
            get { return SafeGetProperty( delegate { return m_PdfDoc.CurrentY; }); }
            set { SafeSetProperty( delegate(int x) { m_PdfDoc.CurrentY = x; }, value); }
        }

        public decimal PageCount
        {
            get { return SafeGetProperty(delegate { return m_PdfDoc.PageCount; }); }
        }

        public double RenderDpi
        {
            get { return SafeGetProperty( delegate { return m_PdfDoc.RenderDPI; }); }
            set { SafeSetProperty( delegate(double x) { m_PdfDoc.RenderDPI = x; }, value); }
        }

        public double Zoom
        {
            get { return SafeGetProperty( delegate { return m_PdfDoc.Zoom; }); }
            set { SafeSetProperty( delegate(double x) { m_PdfDoc.Zoom = x; }, value); }
        }

        #region Events
        public event Action<int, bool> RenderNotifyFinished;
        public event Action PdfLoadCompeted;
        public event Action PdfLoadBegin;
        public event Action RenderFinished;
        #endregion // Events

        #region c-tor
        static CyretixPdf32Wrapper()
        {
            Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        }

        public CyretixPdf32Wrapper()
        {
            m_PdfDoc = new PDFWrapper();
            m_PdfDoc.RenderNotifyFinished += OnPdfDocRenderNotifyFinished;
            m_PdfDoc.PDFLoadCompeted += OnPdfLoadCompeted;
            m_PdfDoc.PDFLoadBegin += OnPdfLoadBegin;
            m_PdfDoc.RenderFinished += OnRenderFinished;

            xPDFParams.Antialias = true;
            xPDFParams.VectorAntialias = true;
        }
        #endregion

        #region Event Methods
        private void OnPdfLoadBegin()
        {
            if (PdfLoadBegin != null)
                PdfLoadBegin.Invoke();
        }
        private void OnPdfLoadCompeted()
        {
            if (PdfLoadCompeted != null)
                PdfLoadCompeted.Invoke();
        }
        private void OnRenderFinished()
        {
            if (RenderFinished != null)
                RenderFinished.Invoke();
        }
        private void OnPdfDocRenderNotifyFinished(int page, bool successs)
        {
            if (RenderNotifyFinished != null)
                RenderNotifyFinished.Invoke(page, successs);
        }
        #endregion

        #region Exception-Safe PDF Library Call Wrappers
        public void Dispose()
        {
            m_PdfDoc.RenderNotifyFinished -= OnPdfDocRenderNotifyFinished;
            m_PdfDoc.PDFLoadCompeted -= OnPdfLoadCompeted;
            m_PdfDoc.PDFLoadBegin -= OnPdfLoadBegin;
            m_PdfDoc.RenderFinished -= OnRenderFinished;

            try { m_PdfDoc.Dispose(); }
            catch (Exception ex) { Logger.Debug(x => x.Message("An exception occured in call to Dispose() on PDF assembly and was swallowed").Exception(ex)); }
        }
        public void FitToWidth(IntPtr handle)
        {
            SafeInvokeAction( delegate { m_PdfDoc.FitToWidth(handle); });
        }

        public void RenderPage(IntPtr handle)
        {
            SafeInvokeAction(delegate { m_PdfDoc.RenderPage(handle); });
        }

        public bool LoadPdf(string filename)
        {
            return SafeInvokeFunc(delegate(string x) { return m_PdfDoc.LoadPDF(x); }, filename);
        }

        public void RenderPageThread(IntPtr handle, bool force)
        {
            SafeInvokeAction(delegate(IntPtr x, bool y) { m_PdfDoc.RenderPageThread(x, y); }, handle, force);
        }

        public void ZoomIn()
        {
            SafeInvokeAction(delegate { m_PdfDoc.ZoomIN(); });
        }

        public void ZoomOut()
        {
            SafeInvokeAction(delegate { m_PdfDoc.ZoomOut(); });
        }

        public int FindNext(string text)
        {
            return SafeInvokeFunc(delegate(string x) { return m_PdfDoc.FindNext(x); }, text);
        }

        public void DrawPageHdc(IntPtr getHdc)
        {
            SafeInvokeAction(delegate(IntPtr x) { m_PdfDoc.DrawPageHDC(x); }, getHdc);
        }

        public void NextPage()
        {
            SafeInvokeAction(delegate { m_PdfDoc.NextPage(); });
        }

        public void PreviousPage()
        {
            SafeInvokeAction(delegate { m_PdfDoc.PreviousPage(); });
        }
        #endregion // Exception-Safe PDF Library Call Wrappers

        #region Safe Action and Function Invocation  
        /// <summary>
        /// Wrapper for SafeMethodInvoke:  http://stackoverflow.com/questions/59077/using-reflection-to-get-the-current-executing-properties-accessor-in-c-sharp-o
        /// </summary>
        /// <typeparam name="TPropertyType">Execute getter of a specified property type.</typeparam>
        [MethodImpl(MethodImplOptions.NoInlining)]  // calledFrom needs a stack frame to look at
        private TPropertyType SafeGetProperty<TPropertyType>(Func<TPropertyType> propertyDelegate)
        {
            var calledFrom = (new StackTrace()).GetFrame(1).GetMethod(); // Look one stack frame deep for the caller

            try
            {
                return propertyDelegate.Invoke();
            }
            // THIS IS THE POINT!!  For properties where we don't care if they throw an exception just swallow it and move on with life
            catch(Exception ex)
            {
                Logger.Info(x => x.Message(PropertyGetErrorMessage, string.Format("{0}.{1}", calledFrom.ReflectedType.Name, calledFrom.Name)).Exception(ex));
                return (default(TPropertyType));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]  // calledFrom needs a stack frame to look at
        private void SafeSetProperty<TPropertyType>(Action<TPropertyType> propertyDelegate, TPropertyType value)
        {
            var calledFrom = (new StackTrace()).GetFrame(1).GetMethod(); // Look one stack frame deep for the caller
            try
            {
                propertyDelegate.Invoke(value);
            }
            // THIS IS THE POINT!!  For properties where we don't care if they throw an exception just swallow it and move on with life
            catch (Exception ex)
            {
                Logger.Info(x => x.Message(PropertySetErrorMessage, string.Format("{0}.{1}", calledFrom.ReflectedType.Name, calledFrom.Name)).Exception(ex));
            }
        }
        private const string PropertyGetErrorMessage = "An exception was caught and swallowed when getting property {0}";
        private const string PropertySetErrorMessage = "An exception was caught and swallowed when setting property {0}";
        
        [MethodImpl(MethodImplOptions.NoInlining)]  // calledFrom needs a stack frame to look at
        private void SafeInvokeAction(Action methodDelegate)
        {
            var calledFrom = (new StackTrace()).GetFrame(1).GetMethod(); // Look one stack frame deep for the caller

            try
            {
                methodDelegate.Invoke();
            }
            // THIS IS THE POINT!!  For properties where we don't care if they throw an exception just swallow it and move on with life
            catch (Exception ex)
            {
                Logger.Info(x => x.Message(MethodInvokeErrorMessage, string.Format("{0}.{1}", calledFrom.ReflectedType.Name, calledFrom.Name)).Exception(ex));
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]  // calledFrom needs a stack frame to look at
        private void SafeInvokeAction<TParam1>(Action<TParam1> methodDelegate, TParam1 value1)
        {
            var calledFrom = (new StackTrace()).GetFrame(1).GetMethod(); // Look one stack frame deep for the caller
            try
            {
                methodDelegate.Invoke(value1);
            }
            // THIS IS THE POINT!!  For properties where we don't care if they throw an exception just swallow it and move on with life
            catch (Exception ex)
            {
                Logger.Info(x => x.Message(MethodInvokeErrorMessage, string.Format("{0}.{1}", calledFrom.ReflectedType.Name, calledFrom.Name)).Exception(ex));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]  // calledFrom needs a stack frame to look at
        private void SafeInvokeAction<TParam1, TParam2>(Action<TParam1, TParam2> methodDelegate, TParam1 value1, TParam2 value2)
        {
            var calledFrom = (new StackTrace()).GetFrame(1).GetMethod(); // Look one stack frame deep for the caller
            try
            {
                methodDelegate.Invoke(value1, value2);
            }
            // THIS IS THE POINT!!  For properties where we don't care if they throw an exception just swallow it and move on with life
            catch (Exception ex)
            {
                Logger.Info(x => x.Message(MethodInvokeErrorMessage, string.Format("{0}.{1}", calledFrom.ReflectedType.Name, calledFrom.Name)).Exception(ex));
            }
        }
        private const string MethodInvokeErrorMessage = "An exception was caught and swallowed when invoking method {0}";

        /// <summary>
        /// Wrapper for SafeMethodInvoke:  http://stackoverflow.com/questions/59077/using-reflection-to-get-the-current-executing-properties-accessor-in-c-sharp-o
        /// </summary>
        /// <typeparam name="TReturnVal">The function's return value.</typeparam>
        /// <typeparam name="TParam1">Function's first parameter type.</typeparam>
        [MethodImpl(MethodImplOptions.NoInlining)]  // calledFrom needs a stack frame to look at
        private TReturnVal SafeInvokeFunc<TReturnVal, TParam1>(Func<TParam1, TReturnVal> methodDelegate, TParam1 value1)
        {
            var calledFrom = (new StackTrace()).GetFrame(1).GetMethod(); // Look one stack frame deep for the caller

            try
            {
                return methodDelegate.Invoke(value1);
            }
            // THIS IS THE POINT!!  For properties where we don't care if they throw an exception just swallow it and move on with life
            catch(Exception ex)
            {
                Logger.Info(x => x.Message(MethodInvokeErrorMessage, string.Format("{0}.{1}", calledFrom.ReflectedType.Name, calledFrom.Name)).Exception(ex));
                return (default(TReturnVal));
            }
        }
        #endregion // Safe-Version-Of-Calls

        #region Convenience Methods
        /// <summary>
        /// Converts from PDF Library's Search Result object to our search-result-wrapper object so we can dispose them cleanly and not leak unmanaged objects
        /// </summary>
        /// <returns></returns>
        private List<ICyretixPdfSearchResultWrapper> GetListOfCyretixPdfSearchResultWrappers()
        {
            var pdfLibSearchResults = SafeGetProperty(delegate { return m_PdfDoc.SearchResults; });
            if (pdfLibSearchResults == null) return new List<ICyretixPdfSearchResultWrapper>();
            var convertedList = pdfLibSearchResults.Select(pdfSearchResult => (ICyretixPdfSearchResultWrapper) new CyretixPdfSearchResult32Wrapper(pdfSearchResult)).ToList();

            return convertedList;
        }
        #endregion // Convenience Methods
    }
}
