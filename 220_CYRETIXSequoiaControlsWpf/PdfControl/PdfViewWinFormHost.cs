/*
 * Hosts a PDF viewer in a Windows Forms user control with a toolbar for paging, zooming, text
 * search and opening the document in an external program. A PDF arrives as a path or as a stream;
 * a stream is buffered in memory and written to the given path, and both routes load through a
 * wrapper picked by process bitness. Each navigation or zoom handler changes the wrapper's page or
 * zoom, asks it to render into the viewer control's window handle, then calls Render to resize the
 * viewer and refresh the toolbar. The viewer control paints by handing its device context back to
 * the wrapper, and the buffered stream is kept so the Open button can write a temporary copy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Controls.Wpf.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Bar = DevExpress.XtraBars.Bar;
using BarDockControl = DevExpress.XtraBars.BarDockControl;
using Size = System.Drawing.Size;

namespace CYRETIX.Sequoia.Controls.Wpf.PdfControl
{
   public class PdfViewWinformHost : UserControl
   {
      #region Static Part

      /// <summary>
      /// Logger is named after the declaring type found through reflection on the current method.
      /// </summary>
      private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

      #endregion

      #region Private Data Members

      /// <summary>
      /// Current document wrapper; null until the first LoadFile(string) call, replaced on each
      /// load and disposed in Dispose.
      /// </summary>
      private ICyretixPdfWrapper m_PdfDoc;
      /// <summary>
      /// True once the current search text has had a hit, so the next Find Next call continues with
      /// FindNext instead of restarting with FindFirst.
      /// </summary>
      private bool m_LastSearchFound;
      private string m_LastSearch;
      /// <summary>
      /// In-memory copy of the PDF from the stream overload; OnBtnOpenExternalItemClick writes it
      /// out, and it stays null when the document was loaded from a path.
      /// </summary>
      private Stream m_PdfFile;

      #endregion

      #region Constructor

      public PdfViewWinformHost()
      {
         // InitializeComponent must run first because SetToolBar writes to toolbar items it
         // creates; with no document yet, SetToolBar disables the page box and shows "of 0".
         InitializeComponent();

         SetToolBar();

         Resize += OnPdfViewWinformHostResize;
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Returns false for a null or empty name, for a load the wrapper reports as failed, or for a
      /// caught IO, security or invalid data exception; only the success path renders the first
      /// page.
      /// </summary>
      public bool LoadFile(string fileName)
      {
         // Check for null param
         if (string.IsNullOrEmpty(fileName))
         {
            return false;
         }

         try
         {
            if ( m_PdfDoc != null )
            {
               // Any previous wrapper is disposed before a new one is made, so only one native
               // document is open at a time.
               m_PdfDoc.Dispose();
               m_PdfDoc = null;
            }

            m_PdfDoc = GetWrappedPdfDocument();
            m_PdfDoc.RenderNotifyFinished += OnPdfDocRenderNotifyFinished;
            m_PdfDoc.PdfLoadCompeted += OnPdfDocPdfLoadCompeted;
            m_PdfDoc.PdfLoadBegin += OnPdfDocPdfLoadBegin;

            // Render the document to the control
            if (LoadFile(fileName, m_PdfDoc))
            {
               // A successful load always starts on page 1, fitted to the viewer width, and Render
               // then updates the page size and toolbar.
               m_PdfDoc.CurrentPage = 1;
               m_PdfDoc.FitToWidth(pdfViewerControl.Handle);
               m_PdfDoc.RenderPage(pdfViewerControl.Handle);
               Render();
               return true;
            }
         }
         catch (IOException ex)
         {
            Logger.Trace(x => x.Message("An unexpected exception occured when loading a PDF file").Exception(ex));
         }
         catch (System.Security.SecurityException ex)
         {

            Logger.Trace(x => x.Message("An unexpected exception occured when loading a PDF file").Exception(ex));
         }
         catch (InvalidDataException ex)
         {

            Logger.Trace(x => x.Message("An unexpected exception occured when loading a PDF file").Exception(ex));
         }

         // Reached on failure; if the wrapper was created it stays in m_PdfDoc, so the toolbar
         // reflects that wrapper rather than the empty state.
         SetToolBar();

         return false;
      }

      /// <summary>
      /// With no wrapper the page box is disabled and reads 0; otherwise it shows the current page,
      /// the page count and the zoom, so a zoom of 150 gives the caption "Zoom (150%)".
      /// </summary>
      private void SetToolBar()
      {
         if ( m_PdfDoc == null )
         {
            txtPageNumber.Enabled = false;
            txtPageNumber.EditValue = "0";
            lblPageCount.Caption = "of 0";
            btnZoom.Caption = string.Format("Zoom");
            return;
         }

         txtPageNumber.Enabled = true;
         txtPageNumber.EditValue = m_PdfDoc.CurrentPage;
         lblPageCount.Caption = string.Format("of {0}", Convert.ToInt32(m_PdfDoc.PageCount));

         // Zoom
         btnZoom.Caption = string.Format("Zoom ({0}%)", m_PdfDoc.Zoom.ToString("N0"));
      }

      private ICyretixPdfWrapper GetWrappedPdfDocument()
      {
         // Detect 32/64 bit and return the relevant PDF implementation
         return Environment.Is64BitProcess ? (ICyretixPdfWrapper) new CyretixPdf64Wrapper() : new CyretixPdf32Wrapper();
      }

      /// <summary>
      /// Copies the stream into memory, writes that copy to fileName (overwriting any existing
      /// file) and then loads it through the path overload, returning its result.
      /// </summary>
      public bool LoadFile(Stream stream, string fileName)
      {
         if (stream == null)
            return false;

         try
         {
            m_PdfFile = new MemoryStream();
            stream.CopyTo(m_PdfFile);
            // Rewinding is required because CopyTo leaves the memory stream at its end, and the
            // next copy to the file would otherwise write nothing.
            m_PdfFile.Position = 0;

            #region Generate cached file

            // Open the file for writing
            using (Stream file = File.Create(fileName))
            {
               m_PdfFile.CopyTo(file);
            }

            #endregion

            return LoadFile(fileName);
         }
         catch (IOException ex)
         {
            Logger.Trace(x => x.Message("An unexpected exception occured when loading a PDF file").Exception(ex));
            // Clearing the buffer on a caught exception makes the Open button do nothing; if the
            // path overload itself returns false, the buffer is kept.
            m_PdfFile = null;
         }
         catch (System.Security.SecurityException ex)
         {

            Logger.Trace(x => x.Message("An unexpected exception occured when loading a PDF file").Exception(ex));
            m_PdfFile = null;
         }
         catch (InvalidDataException ex)
         {

            Logger.Trace(x => x.Message("An unexpected exception occured when loading a PDF file").Exception(ex));
            m_PdfFile = null;
         }

         return false;
      }
      #endregion

      #region Private Methods
      /// <summary>
      /// While the wrapper reports a load in progress, the resize handler that refits the page
      /// width is detached, and it is attached again when the load completes.
      /// </summary>
      private void OnPdfDocPdfLoadBegin()
      {
         Resize -= OnPdfViewHostResize;
      }

      private void OnPdfDocPdfLoadCompeted()
      {
         Resize += OnPdfViewHostResize;
      }

      private void OnPdfDocRenderNotifyFinished(int page, bool bsuccesss)
      {
         
      }

      private bool LoadFile(string filename, ICyretixPdfWrapper pdfDoc)
      {
         return pdfDoc.LoadPdf(filename);
      }

      /// <summary>
      /// The viewer's page size is taken from the wrapper after each render, so scroll ranges
      /// follow zoom and page changes.
      /// </summary>
      private void Render()
      {

         pdfViewerControl.PageSize = new Size(m_PdfDoc.PageWidth,
                                              m_PdfDoc.PageHeight);
         // Blank out the viewer control
         pdfViewerControl.Refresh();

         //update the toolbar
         SetToolBar();
      
      }

      /// <summary>
      /// True only when a document exists and has at least one page; navigation, search and page
      /// entry handlers return early otherwise.
      /// </summary>
      private bool PdfOk()
      {
         if (m_PdfDoc != null && m_PdfDoc.PageCount > 0)
         {
            return true;
         }
         return false;
      }
      /// <summary>
      /// Moves forward one page, renders it into the viewer handle and refreshes the toolbar; it
      /// returns if the control has been disposed.
      /// </summary>
      private void OnPageDownItemClick(object sender, ItemClickEventArgs e)
      {
         if (!PdfOk())
         {
            return;
         }
         if (m_PdfDoc == null || IsDisposed)
         {
            return;
         }

         m_PdfDoc.NextPage();
         m_PdfDoc.RenderPage(pdfViewerControl.Handle);
         Render();
      }

      /// <summary>
      /// Mirrors page down: steps back one page, renders it and refreshes the toolbar.
      /// </summary>
      private void OnPageUpItemClick(object sender, ItemClickEventArgs e)
      {
         if (!PdfOk())
         {
            return;
         }
         if (m_PdfDoc == null)
         {
            return;
         }

         m_PdfDoc.PreviousPage();
         m_PdfDoc.RenderPage(pdfViewerControl.Handle);

         // Force an update on the viewer control
         Render();

      }

      /// <summary>
      /// Detaching before attaching the render-finished handler keeps exactly one subscription no
      /// matter how often zoom is clicked.
      /// </summary>
      private void OnZoomInItemClick(object sender, ItemClickEventArgs e)
      {
         if (m_PdfDoc != null)
         {
            m_PdfDoc.ZoomIn();

            // Async.RenderPage overload sets this flag to false unfortunately, so just call it here always
            m_PdfDoc.RenderFinished -= OnPdfDocRenderFinished;
            m_PdfDoc.RenderFinished += OnPdfDocRenderFinished;
            m_PdfDoc.RenderPageThread(pdfViewerControl.Handle, true);
            m_PdfDoc.RenderPage(pdfViewerControl.Handle);

            // Force an update on the viewer control
            Render();
         }
      }

      /// <summary>
      /// Same sequence as zoom in, using ZoomOut.
      /// </summary>
      private void OnZoomOutItemClick(object sender, ItemClickEventArgs e)
      {
         if (m_PdfDoc != null)
         {
            m_PdfDoc.ZoomOut();

            // Async.RenderPage overload sets this flag to false unfortunately, so just call it here always
            m_PdfDoc.RenderFinished -= OnPdfDocRenderFinished;
            m_PdfDoc.RenderFinished += OnPdfDocRenderFinished;
            m_PdfDoc.RenderPageThread(pdfViewerControl.Handle, true);
            m_PdfDoc.RenderPage(pdfViewerControl.Handle);
            // Force an update on the viewer control
            Render();
         }
      }
      private void OnPdfDocRenderFinished()
      {
         
      }

      /// <summary>
      /// Runs on the Find Next button and on double-click in the search box; nothing happens for
      /// empty text.
      /// </summary>
      private void OnFindNextItemClick(object sender, ItemClickEventArgs e)
      {
         if (string.IsNullOrEmpty((string) txtSearch.EditValue))
            return;

         string search = txtSearch.EditValue as string;

         // Changing the text clears the found flag, so a new term always starts from the beginning
         // of the document with FindFirst.
         if (m_LastSearch != search)
         {
            m_LastSearch = search;
            m_LastSearchFound = false;
         }
         if (!PdfOk())
         {
            return;
         }

         int result = 0;

         if (m_PdfDoc != null)
         {
            // Searches are always case-insensitive.
            m_PdfDoc.SearchCaseSensitive = false;
            if (!m_LastSearchFound)
               result = m_PdfDoc.FindFirst(search, CyretixPdfSearchOrder.PdfSearchFromdBegin, false, false);
            else
               result = m_PdfDoc.FindNext(search);

            // With a positive result the viewer jumps to the page of the first entry in
            // SearchResults and scrolls to it; with no hit the found flag is left as it was.
            if (result > 0)
            {
               m_LastSearchFound = true;
               m_PdfDoc.CurrentPage = m_PdfDoc.SearchResults[0].Page;
               m_PdfDoc.RenderPage(pdfViewerControl.Handle);
               FocusSearchResult(m_PdfDoc.SearchResults[0]);
               Render();
            }
         }
      }

      /// <summary>
      /// Converts the hit position from PDF points (72 per inch) to pixels at the render DPI, then
      /// subtracts the viewer size; for example X = 300 at 144 DPI gives 600 pixels, and in a 400
      /// pixel wide viewer the scroll X becomes 200.
      /// </summary>
      private void FocusSearchResult(ICyretixPdfSearchResultWrapper res)
      {
         System.Drawing.Point searchPosition = res.Position.Location;
         System.Drawing.Point scrollPosition = pdfViewerControl.ScrollPosition;

         // Each axis is only scrolled when the page is larger than the viewer along that axis;
         // otherwise the current scroll value is kept.
         if (m_PdfDoc.PageWidth > pdfViewerControl.Width)
         {
            //determine scroll position by modifying control x pos to zoom x pos
            scrollPosition.X = (int) (searchPosition.X*m_PdfDoc.RenderDpi/72.0) - pdfViewerControl.Width;
         }

         if (m_PdfDoc.PageHeight > pdfViewerControl.Height)
         {
            //determine scroll position by modifying control y pos to zoom y pos 
            scrollPosition.Y = (int) (searchPosition.Y*m_PdfDoc.RenderDpi/72.0) - pdfViewerControl.Height;
         }
         pdfViewerControl.ScrollPosition = scrollPosition;
      }

      /// <summary>
      /// Attached by InitializeComponent and detached and attached again around loads; refits the
      /// page to the new width and redraws.
      /// </summary>
      private void OnPdfViewHostResize(object sender, EventArgs e)
      {
         if (m_PdfDoc != null)
         {
            FitWidth();
            Render();
         }
      }

      /// <summary>
      /// Does nothing before a document is loaded or when the current page is not positive.
      /// </summary>
      private void FitWidth()
      {
         if (m_PdfDoc != null && m_PdfDoc.CurrentPage > 0)
         {
            // Create a picturebox and temporarily set its width to the current view window width
            using (PictureBox pb = new PictureBox {Width = pdfViewerControl.ClientSize.Width})
            {
               // Now fit the picturebox (and the view window
               m_PdfDoc.FitToWidth(pb.Handle);
            }
            
            // Async.RenderPage overload sets this flag to false unfortunately, so just call it here always
            m_PdfDoc.RenderFinished -= OnPdfDocRenderFinished;
            m_PdfDoc.RenderFinished += OnPdfDocRenderFinished;
            m_PdfDoc.RenderPageThread(pdfViewerControl.Handle, true);
            m_PdfDoc.RenderPage(pdfViewerControl.Handle);
         }
      }

      /// <summary>
      /// Called by the viewer control; returns true after moving forward, and false on the last
      /// page, for example on page 5 of 5.
      /// </summary>
      private bool OnViewerControlNextPage(object sender)
      {
         if ((decimal)m_PdfDoc.CurrentPage < m_PdfDoc.PageCount)
         {
            // same as page down
            m_PdfDoc.NextPage();
            m_PdfDoc.RenderPage(pdfViewerControl.Handle);

            // Force an update on the viewer control
            Render();

            return true;
         }

         return false;
      }
      
      /// <summary>
      /// The paint rectangle starts at location and is sized by the right and bottom edges of view,
      /// while CurrentX and CurrentY carry the view origin to the wrapper.
      /// </summary>
      private void OnViewerControlPaintControl(object sender, System.Drawing.Rectangle view, System.Drawing.Point location, System.Drawing.Graphics g)
      {
         if (m_PdfDoc == null)
            return;

         System.Drawing.Size sz=new System.Drawing.Size(view.Right, view.Bottom);
         System.Drawing.Rectangle r=new System.Drawing.Rectangle(location, sz);
         m_PdfDoc.ClientBounds = r;
         m_PdfDoc.CurrentX = view.X;
         m_PdfDoc.CurrentY = view.Y;
         m_PdfDoc.DrawPageHdc(g.GetHdc());
         // The HDC taken by GetHdc must be released before the Graphics object can be used again.
         g.ReleaseHdc();
      }

      /// <summary>
      /// Counterpart of OnViewerControlNextPage; returns false on page 1 and true after stepping
      /// back.
      /// </summary>
      private bool OnViewerControlPreviousPage(object sender)
      {
         if (m_PdfDoc.CurrentPage > 1)
         {
            m_PdfDoc.PreviousPage();
            m_PdfDoc.RenderPage(pdfViewerControl.Handle);

            // Force an update on the viewer control
            Render();

            return true;
         }

         return false;
      }

      /// <summary>
      /// Releases designer components, the native document wrapper and the buffered PDF stream,
      /// clearing each field.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
            if (m_PdfDoc != null)
            {
               m_PdfDoc.Dispose();
               m_PdfDoc = null;
            }

            if (m_PdfFile != null)
            {
               m_PdfFile.Dispose();
               m_PdfFile = null;
            }
         }

         base.Dispose(disposing);
      }

      /// <summary>
      /// Accepts the box value as an int or as a string; a value that does not parse leaves -1,
      /// which the range check below rejects.
      /// </summary>
      private void OnTxtPageNumberEditValueChanged(object sender, EventArgs e)
      {
         if (!PdfOk())
         {
            return;
         }

         int newPage = -1;
         try
         {
            if (txtPageNumber.EditValue is int)
               newPage = (int) txtPageNumber.EditValue;
            else
            {
               newPage = int.Parse((string) txtPageNumber.EditValue);
            }
         }
         catch (Exception)
         {
         }

         // Only pages from 1 to PageCount are accepted; anything else leaves the view unchanged.
         if (newPage > 0 && newPage <= m_PdfDoc.PageCount)
         {
            m_PdfDoc.CurrentPage = newPage;
            m_PdfDoc.RenderPage(pdfViewerControl.Handle);

            // Force an update on the viewer control
            Render();
         }
      }
      
      /// <summary>
      /// Attached in the constructor; it re-renders the current page at the new size but does not
      /// refit the width.
      /// </summary>
      private void OnPdfViewWinformHostResize(object sender, EventArgs e)
      {
         if (PdfOk())
         {
            m_PdfDoc.RenderPage(pdfViewerControl.Handle);

            // Force an update on the viewer control
            Render();
         }
      }

      /// <summary>
      /// Zoom percentages come from the clicked item's caption: "150%" becomes "150 ", trimmed to
      /// "150", and is parsed to 150; the Fit Width item uses OnFitWidthClick instead.
      /// </summary>
      private void OnZoomClick(object sender, ItemClickEventArgs e)
      {
         BarButtonItem item = e.Item as BarButtonItem;
         if (item == null)
         {
            return;
         }

         if (m_PdfDoc != null)
         {
            m_PdfDoc.Zoom = int.Parse(item.Caption.Replace('%', ' ').Trim());

            // Async.RenderPage overload sets this flag to false unfortunately, so just call it here always
            m_PdfDoc.RenderFinished -= OnPdfDocRenderFinished;
            m_PdfDoc.RenderFinished += OnPdfDocRenderFinished;

            m_PdfDoc.RenderPageThread(pdfViewerControl.Handle, true);
            m_PdfDoc.RenderPage(pdfViewerControl.Handle);

            // Force an update on the viewer control
            Render();
         }
      }

      private void OnFitWidthClick(object sender, ItemClickEventArgs e)
      {
         if (m_PdfDoc != null)
         {
            FitWidth();

            // Force an update on the viewer control
            Render();
         }
      }

      private void OnBtnOpenExternalItemClick(object sender, ItemClickEventArgs e)
      {
         // Returns unless a non-empty buffered copy exists, which is the case only when the
         // document came through the stream overload.
         if (m_PdfFile == null || m_PdfFile.Length == 0)
            return;

         // Create a folder for our pdfs
         string pdfDir = Path.Combine(Path.GetTempPath(), "Sequoia Documents");
         if (!Directory.Exists(pdfDir))
            Directory.CreateDirectory(pdfDir);

         // The buffer is rewound because an earlier copy left it at its end.
         m_PdfFile.Position = 0;
         
         int i = 0;
         string filePath = Path.ChangeExtension(Path.Combine(pdfDir, "Tariff_Document"), "pdf");
         // An existing Tariff_Document.pdf is deleted first; if that fails, numbered names
         // Tariff_Document_1.pdf, Tariff_Document_2.pdf and so on are tried until one does not
         // exist.
         if (File.Exists(filePath))
         {
            try
            {
               File.Delete(filePath);
            }
            catch (Exception)
            {
               Logger.Debug(x=>x.Message("Unable to delete file {0}", filePath));
               do
               {
                  i++;
                  string name = string.Format("{0}_{1}", Path.GetFileNameWithoutExtension("Tariff_Document"), i);
                  filePath = Path.ChangeExtension(Path.Combine(pdfDir, name), "pdf");
               } while ( File.Exists( filePath ) );
            }
         }

         // Open the file for writing
         using (Stream file = File.OpenWrite(filePath))
         {
            m_PdfFile.CopyTo(file);
         }
         
         // open the file in the default handler
         new Action(() =>
                       {
                          try
                          {
                             Process.Start(filePath);
                          }
                          catch ( Exception ex )
                          {
                             Logger.Error(x=> x.Message("Unable to open file {0}", filePath).Exception(ex));
                          }
                       }).BeginInvoke(null, null);

      }
      #region Windows Form Designer generated code

      private System.ComponentModel.IContainer components;
      private DevExpress.XtraBars.BarManager bmrToolbar;
      private DevExpress.XtraBars.Bar bar1;
      private DevExpress.XtraBars.BarDockControl barDockControlTop;
      private DevExpress.XtraBars.BarDockControl barDockControlBottom;
      private DevExpress.XtraBars.BarDockControl barDockControlLeft;
      private DevExpress.XtraBars.BarDockControl barDockControlRight;
      private DevExpress.XtraBars.BarButtonItem btnPrevious;
      private DevExpress.XtraBars.BarButtonItem btnNext;
      private DevExpress.XtraBars.BarButtonItem btnZoomIn;
      private DevExpress.XtraBars.BarButtonItem btnZoomOut;
      private DevExpress.XtraBars.BarEditItem txtSearch;
      private RepositoryItemTextEdit repositoryItemTextEdit1;
      private DevExpress.XtraBars.BarButtonItem btnFindNext;
      private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
      private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
      private PdfViewerControl pdfViewerControl;
      private DevExpress.XtraBars.BarStaticItem barStaticItem1;
      private DevExpress.XtraBars.BarEditItem txtPageNumber;
      private RepositoryItemTextEdit repositoryItemTextEdit2;
      private DevExpress.XtraBars.BarStaticItem lblPageCount;
      private DevExpress.XtraBars.BarStaticItem barStaticItem5;
      private DevExpress.XtraBars.BarStaticItem barStaticItem7;
      private DevExpress.XtraBars.BarStaticItem barStaticItem3;
      private DevExpress.XtraBars.BarStaticItem barStaticItem6;
      private DevExpress.XtraBars.BarSubItem btnZoom;
      private DevExpress.XtraBars.BarButtonItem barButtonItem1;
      private DevExpress.XtraBars.BarButtonItem barButtonItem2;
      private DevExpress.XtraBars.BarButtonItem barButtonItem3;
      private DevExpress.XtraBars.BarButtonItem barButtonItem4;
      private DevExpress.XtraBars.BarButtonItem barButtonItem5;
      private DevExpress.XtraBars.BarButtonItem barButtonItem6;
      private DevExpress.XtraBars.BarButtonItem barButtonItem7;
      private DevExpress.XtraBars.BarButtonItem barButtonItem8;
      private DevExpress.XtraBars.BarButtonItem barButtonItem9;
      private DevExpress.XtraBars.BarButtonItem barButtonItem10;
      private DevExpress.XtraBars.BarButtonItem btnOpenExternal;

      /// <summary>
      /// Builds one top toolbar with page navigation, a zoom submenu of fixed percentages plus Fit
      /// Width, zoom buttons, search and a right-aligned Open button; the viewer fills the rest and
      /// its page and paint events are wired to the handlers above.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.bmrToolbar = new DevExpress.XtraBars.BarManager(this.components);
         this.bar1 = new DevExpress.XtraBars.Bar();
         this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
         this.btnPrevious = new DevExpress.XtraBars.BarButtonItem();
         this.txtPageNumber = new DevExpress.XtraBars.BarEditItem();
         this.repositoryItemTextEdit2 = new RepositoryItemTextEdit();
         this.lblPageCount = new DevExpress.XtraBars.BarStaticItem();
         this.btnNext = new DevExpress.XtraBars.BarButtonItem();
         this.barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
         this.btnZoom = new DevExpress.XtraBars.BarSubItem();
         this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
         this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
         this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
         this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
         this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
         this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
         this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
         this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
         this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
         this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
         this.btnZoomOut = new DevExpress.XtraBars.BarButtonItem();
         this.btnZoomIn = new DevExpress.XtraBars.BarButtonItem();
         this.barStaticItem7 = new DevExpress.XtraBars.BarStaticItem();
         this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
         this.txtSearch = new DevExpress.XtraBars.BarEditItem();
         this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
         this.btnFindNext = new DevExpress.XtraBars.BarButtonItem();
         this.btnOpenExternal = new DevExpress.XtraBars.BarButtonItem();
         this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
         this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
         this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
         this.pdfViewerControl = new PdfViewerControl();
         this.barStaticItem6 = new DevExpress.XtraBars.BarStaticItem();
         ((System.ComponentModel.ISupportInitialize)(this.bmrToolbar)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
         this.SuspendLayout();
         // 
         // bmrToolbar
         // 
         this.bmrToolbar.AllowCustomization = false;
         this.bmrToolbar.AllowQuickCustomization = false;
         this.bmrToolbar.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
         this.bmrToolbar.DockControls.Add(this.barDockControlTop);
         this.bmrToolbar.DockControls.Add(this.barDockControlBottom);
         this.bmrToolbar.DockControls.Add(this.barDockControlLeft);
         this.bmrToolbar.DockControls.Add(this.barDockControlRight);
         this.bmrToolbar.Form = this;
         this.bmrToolbar.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnPrevious,
            this.btnNext,
            this.btnZoomIn,
            this.btnZoomOut,
            this.txtSearch,
            this.btnFindNext,
            this.barStaticItem1,
            this.barStaticItem3,
            this.lblPageCount,
            this.txtPageNumber,
            this.barStaticItem5,
            this.barStaticItem7,
            this.btnZoom,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.barButtonItem7,
            this.barButtonItem8,
            this.barButtonItem9,
            this.barButtonItem10,
            this.btnOpenExternal});
         this.bmrToolbar.MaxItemId = 29;
         this.bmrToolbar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemButtonEdit2,
            this.repositoryItemTextEdit2});
         // 
         // bar1
         // 
         this.bar1.BarName = "Tools";
         this.bar1.DockCol = 0;
         this.bar1.DockRow = 0;
         this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
         this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnPrevious, "", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard, "", ""),
            new DevExpress.XtraBars.LinkPersistInfo(this.txtPageNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.lblPageCount),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNext),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnZoom),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnZoomOut),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnZoomIn),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.txtSearch, "", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard, "", ""),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFindNext),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnOpenExternal, "", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard, "", "")});
         this.bar1.OptionsBar.AllowQuickCustomization = false;
         this.bar1.OptionsBar.DisableClose = true;
         this.bar1.OptionsBar.DisableCustomization = true;
         this.bar1.OptionsBar.DrawDragBorder = false;
         this.bar1.OptionsBar.UseWholeRow = true;
         this.bar1.Text = "Tools";
         // 
         // barStaticItem1
         // 
         this.barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.barStaticItem1.Caption = "Page: ";
         this.barStaticItem1.Id = 9;
         this.barStaticItem1.Name = "barStaticItem1";
         this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
         // 
         // btnPrevious
         // 
         this.btnPrevious.Caption = "Previous page";
         this.btnPrevious.Glyph = global::CYRETIX.Sequoia.Controls.Wpf.Properties.Resources.ButtonBack;
         this.btnPrevious.Hint = "Page up through the document";
         this.btnPrevious.Id = 0;
         this.btnPrevious.Name = "btnPrevious";
         this.btnPrevious.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPageUpItemClick);
         // 
         // txtPageNumber
         // 
         this.txtPageNumber.Caption = "Current Page";
         this.txtPageNumber.Edit = this.repositoryItemTextEdit2;
         this.txtPageNumber.Hint = "Specify a new page number to jump directly to that page.";
         this.txtPageNumber.Id = 13;
         this.txtPageNumber.Name = "txtPageNumber";
         this.txtPageNumber.Width = 30;
         this.txtPageNumber.EditValueChanged += new System.EventHandler(this.OnTxtPageNumberEditValueChanged);
         // 
         // repositoryItemTextEdit2
         // 
         this.repositoryItemTextEdit2.AutoHeight = false;
         this.repositoryItemTextEdit2.DisplayFormat.FormatString = "N0";
         this.repositoryItemTextEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.repositoryItemTextEdit2.EditFormat.FormatString = "N0";
         this.repositoryItemTextEdit2.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
         // 
         // lblPageCount
         // 
         this.lblPageCount.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.lblPageCount.Caption = "of 0";
         this.lblPageCount.Id = 12;
         this.lblPageCount.Name = "lblPageCount";
         this.lblPageCount.TextAlignment = System.Drawing.StringAlignment.Near;
         // 
         // btnNext
         // 
         this.btnNext.Caption = "Next Page";
         this.btnNext.Glyph = global::CYRETIX.Sequoia.Controls.Wpf.Properties.Resources.ButtonForward;
         this.btnNext.Hint = "Page down through the document";
         this.btnNext.Id = 1;
         this.btnNext.Name = "btnNext";
         this.btnNext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPageDownItemClick);
         // 
         // barStaticItem5
         // 
         this.barStaticItem5.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.barStaticItem5.Caption = "   ";
         this.barStaticItem5.Id = 14;
         this.barStaticItem5.Name = "barStaticItem5";
         this.barStaticItem5.TextAlignment = System.Drawing.StringAlignment.Near;
         // 
         // btnZoom
         // 
         this.btnZoom.Caption = "Zoom";
         this.btnZoom.Id = 17;
         this.btnZoom.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10)});
         this.btnZoom.Name = "btnZoom";
         // 
         // barButtonItem1
         // 
         this.barButtonItem1.Caption = "25%";
         this.barButtonItem1.Id = 18;
         this.barButtonItem1.Name = "barButtonItem1";
         this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnZoomClick);
         // 
         // barButtonItem2
         // 
         this.barButtonItem2.Caption = "50%";
         this.barButtonItem2.Id = 19;
         this.barButtonItem2.Name = "barButtonItem2";
         this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnZoomClick);
         // 
         // barButtonItem3
         // 
         this.barButtonItem3.Caption = "75%";
         this.barButtonItem3.Id = 20;
         this.barButtonItem3.Name = "barButtonItem3";
         this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnZoomClick);
         // 
         // barButtonItem4
         // 
         this.barButtonItem4.Caption = "100%";
         this.barButtonItem4.Id = 21;
         this.barButtonItem4.Name = "barButtonItem4";
         this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnZoomClick);
         // 
         // barButtonItem5
         // 
         this.barButtonItem5.Caption = "125%";
         this.barButtonItem5.Id = 22;
         this.barButtonItem5.Name = "barButtonItem5";
         this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnZoomClick);
         // 
         // barButtonItem6
         // 
         this.barButtonItem6.Caption = "150%";
         this.barButtonItem6.Id = 23;
         this.barButtonItem6.Name = "barButtonItem6";
         this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnZoomClick);
         // 
         // barButtonItem7
         // 
         this.barButtonItem7.Caption = "200%";
         this.barButtonItem7.Id = 24;
         this.barButtonItem7.Name = "barButtonItem7";
         this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnZoomClick);
         // 
         // barButtonItem8
         // 
         this.barButtonItem8.Caption = "300%";
         this.barButtonItem8.Id = 25;
         this.barButtonItem8.Name = "barButtonItem8";
         this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnZoomClick);
         // 
         // barButtonItem9
         // 
         this.barButtonItem9.Caption = "400%";
         this.barButtonItem9.Id = 26;
         this.barButtonItem9.Name = "barButtonItem9";
         this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnZoomClick);
         // 
         // barButtonItem10
         // 
         this.barButtonItem10.Caption = "Fit Width";
         this.barButtonItem10.Id = 27;
         this.barButtonItem10.Name = "barButtonItem10";
         this.barButtonItem10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnFitWidthClick);
         // 
         // btnZoomOut
         // 
         this.btnZoomOut.Caption = "Zoom out";
         this.btnZoomOut.Glyph = global::CYRETIX.Sequoia.Controls.Wpf.Properties.Resources.ZoomOut;
         this.btnZoomOut.Hint = "Decrease the zoom level";
         this.btnZoomOut.Id = 3;
         this.btnZoomOut.Name = "btnZoomOut";
         this.btnZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnZoomOutItemClick);
         // 
         // btnZoomIn
         // 
         this.btnZoomIn.Caption = "Zoom in";
         this.btnZoomIn.Glyph = global::CYRETIX.Sequoia.Controls.Wpf.Properties.Resources.ZoomIn;
         this.btnZoomIn.Hint = "Increase the zoom level";
         this.btnZoomIn.Id = 2;
         this.btnZoomIn.Name = "btnZoomIn";
         this.btnZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnZoomInItemClick);
         // 
         // barStaticItem7
         // 
         this.barStaticItem7.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.barStaticItem7.Caption = "   ";
         this.barStaticItem7.Id = 15;
         this.barStaticItem7.Name = "barStaticItem7";
         this.barStaticItem7.TextAlignment = System.Drawing.StringAlignment.Near;
         // 
         // barStaticItem3
         // 
         this.barStaticItem3.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.barStaticItem3.Caption = "Find:";
         this.barStaticItem3.Id = 11;
         this.barStaticItem3.Name = "barStaticItem3";
         this.barStaticItem3.TextAlignment = System.Drawing.StringAlignment.Near;
         // 
         // txtSearch
         // 
         this.txtSearch.Caption = "Text to search for";
         this.txtSearch.Edit = this.repositoryItemTextEdit1;
         this.txtSearch.EditValue = "";
         this.txtSearch.Hint = "The keyword you yould like to search for. Always searches from the beginning of th" +
                               "e document.";
         this.txtSearch.Id = 5;
         this.txtSearch.Name = "txtSearch";
         this.txtSearch.Width = 150;
         this.txtSearch.ItemDoubleClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnFindNextItemClick);
         // 
         // repositoryItemTextEdit1
         // 
         this.repositoryItemTextEdit1.AutoHeight = false;
         this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
         // 
         // btnFindNext
         // 
         this.btnFindNext.Caption = "Find Next";
         this.btnFindNext.Glyph = global::CYRETIX.Sequoia.Controls.Wpf.Properties.Resources.Search;
         this.btnFindNext.Hint = "Finds the next occurence of the specified search keyword.";
         this.btnFindNext.Id = 6;
         this.btnFindNext.Name = "btnFindNext";
         this.btnFindNext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnFindNextItemClick);
         // 
         // btnOpenExternal
         // 
         this.btnOpenExternal.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
         this.btnOpenExternal.Caption = "Open";
         this.btnOpenExternal.Glyph = global::CYRETIX.Sequoia.Controls.Wpf.Properties.Resources.report_go;
         this.btnOpenExternal.Hint = "Opens the document in your regular PDF viewer.";
         this.btnOpenExternal.Id = 28;
         this.btnOpenExternal.Name = "btnOpenExternal";
         this.btnOpenExternal.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
         this.btnOpenExternal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBtnOpenExternalItemClick);
         // 
         // barDockControlTop
         // 
         this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
         this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
         this.barDockControlTop.Size = new System.Drawing.Size(700, 26);
         // 
         // barDockControlBottom
         // 
         this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.barDockControlBottom.Location = new System.Drawing.Point(0, 245);
         this.barDockControlBottom.Size = new System.Drawing.Size(700, 0);
         // 
         // barDockControlLeft
         // 
         this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
         this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
         this.barDockControlLeft.Size = new System.Drawing.Size(0, 219);
         // 
         // barDockControlRight
         // 
         this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
         this.barDockControlRight.Location = new System.Drawing.Point(700, 26);
         this.barDockControlRight.Size = new System.Drawing.Size(0, 219);
         // 
         // repositoryItemButtonEdit1
         // 
         this.repositoryItemButtonEdit1.AutoHeight = false;
         this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
         // 
         // repositoryItemButtonEdit2
         // 
         this.repositoryItemButtonEdit2.AutoHeight = false;
         this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
         // 
         // pdfViewerControl
         // 
         this.pdfViewerControl.BackColor = System.Drawing.SystemColors.AppWorkspace;
         this.pdfViewerControl.BorderColor = System.Drawing.Color.Empty;
         this.pdfViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pdfViewerControl.DrawBorder = false;
         this.pdfViewerControl.DrawShadow = false;
         this.pdfViewerControl.Location = new System.Drawing.Point(0, 26);
         this.pdfViewerControl.Margin = new System.Windows.Forms.Padding(10);
         this.pdfViewerControl.Name = "pdfViewerControl";
         this.pdfViewerControl.PageColor = System.Drawing.Color.Empty;
         this.pdfViewerControl.PageSize = new System.Drawing.Size(0, 0);
         this.pdfViewerControl.PaintMethod = PdfViewerControl.DoubleBufferMethod.BuiltInOptimizedDoubleBuffer;
         this.pdfViewerControl.ScrollPosition = new System.Drawing.Point(-10, -10);
         this.pdfViewerControl.Size = new System.Drawing.Size(700, 219);
         this.pdfViewerControl.TabIndex = 4;
         this.pdfViewerControl.NextPage += new PdfViewerControl.MovePageHandler(this.OnViewerControlNextPage);
         this.pdfViewerControl.PreviousPage += new PdfViewerControl.MovePageHandler(this.OnViewerControlPreviousPage);
         this.pdfViewerControl.PaintControl += new PdfViewerControl.PaintControlHandler(this.OnViewerControlPaintControl);
         // 
         // barStaticItem6
         // 
         this.barStaticItem6.Caption = "   ";
         this.barStaticItem6.Id = 14;
         this.barStaticItem6.Name = "barStaticItem6";
         this.barStaticItem6.TextAlignment = System.Drawing.StringAlignment.Near;
         // 
         // PdfViewWinformHost
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.pdfViewerControl);
         this.Controls.Add(this.barDockControlLeft);
         this.Controls.Add(this.barDockControlRight);
         this.Controls.Add(this.barDockControlBottom);
         this.Controls.Add(this.barDockControlTop);
         this.Name = "PdfViewWinformHost";
         this.Size = new System.Drawing.Size(700, 245);
         this.Resize += new System.EventHandler(this.OnPdfViewHostResize);
         ((System.ComponentModel.ISupportInitialize)(this.bmrToolbar)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion
      #endregion
   }
}
