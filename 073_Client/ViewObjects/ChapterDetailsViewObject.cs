/*
 * Holds the state a chapter screen binds to: the chapter rows, the selected chapter title, and the
 * chapter's additional-information PDF with flags that choose between showing the viewer and an
 * offline notice. SetChapterDataSource loads the rows and funnels current-item changes from the
 * chapter list and from each row's DisplaySubHeadings view into the single CurrentChanged event.
 * SetChapterDocument reads a PDF on a background worker, asking the caller to refresh the
 * repository first when online and the file is missing, then applies the result on the given
 * dispatcher. DisplayedDocumentIdentifier marks which request is current, so a result that arrives
 * late is dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.Tariff.Client.ViewObjects
{
    public class ChapterDetailsViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// One logger shared by every instance, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly LocalDocumentRepository m_DocumentRepository;
        /// <summary>
        /// Supplies the VersionNumber string that is passed with each file name when reading from
        /// m_DocumentRepository.
        /// </summary>
        private readonly TariffInformationViewObject m_TariffInformationViewObject;
        private string m_SelectedChapterTitle;
        private bool m_FetchingData;
        /// <summary>
        /// File name of the latest SetChapterDocument request; a completion whose file name no
        /// longer matches this value is ignored.
        /// </summary>
        private string m_DisplayedDocumentIdentifier;
        /// <summary>
        /// Backing list behind ChapterRows; this same instance is kept and only its contents are
        /// replaced, so the view made in the constructor stays valid.
        /// </summary>
        private readonly WrappedObservableCollection<ChapterRowViewObject> m_ChapterRows = new WrappedObservableCollection<ChapterRowViewObject>();
        /// <summary>
        /// Title shown until a loaded document's description or a title passed to
        /// ClearChapterAdditionalInfo replaces it.
        /// </summary>
        private string m_SelectedAdditionalInfoDocumentTitle = "Additional chapter information...";
        private Stream m_PdfFileStream;
        private bool m_ShowAdditionalInfoPdfViewer;
        private bool m_ShowAdditionalInfoUnavilableOffline;
        private bool m_FetchingChapterAdditionalInfo;

        public ChapterDetailsViewObject(LocalDocumentRepository documentRepository, TariffInformationViewObject tariffInformationViewObject)
        {
            m_DocumentRepository = documentRepository;
            m_TariffInformationViewObject = tariffInformationViewObject;
            // The default view is taken once here, and the CurrentChanged handlers attach to this
            // view rather than to the list.
            ChapterRows = CollectionViewSource.GetDefaultView(m_ChapterRows);
            // The viewer starts visible and the offline notice hidden.
            ShowAdditionalInfoPdfViewer = true;
        }

        public Stream PdfFileStream
        {
            get { return m_PdfFileStream; }
            set
            {
                m_PdfFileStream = value;
                RaisePropertyChanged(this.GetMemberName(x => x.PdfFileStream));
            }
        }

        public string SelectedAdditionalInfoDocumentTitle
        {
            get { return m_SelectedAdditionalInfoDocumentTitle; }
            set
            {
                m_SelectedAdditionalInfoDocumentTitle = value;
                RaisePropertyChanged(this.GetMemberName(x => x.SelectedAdditionalInfoDocumentTitle));
            }
        }

        public string DisplayedDocumentIdentifier
        {
            get { return m_DisplayedDocumentIdentifier; }
            set
            {
                m_DisplayedDocumentIdentifier = value;
                RaisePropertyChanged(this.GetMemberName(x => x.DisplayedDocumentIdentifier));
            }
        }

        public bool ShowAdditionalInfoPdfViewer
        {
            get { return m_ShowAdditionalInfoPdfViewer; }
            set
            {
                m_ShowAdditionalInfoPdfViewer = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ShowAdditionalInfoPdfViewer));
            }
        }

        public bool ShowAdditionalInfoUnavilableOffline
        {
            get { return m_ShowAdditionalInfoUnavilableOffline; }
            set
            {
                m_ShowAdditionalInfoUnavilableOffline = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ShowAdditionalInfoUnavilableOffline));
            }
        }

        public bool FetchingChapterAdditionalInfo
        {
            get { return m_FetchingChapterAdditionalInfo; }
            set
            {
                m_FetchingChapterAdditionalInfo = value;
                RaisePropertyChanged(this.GetMemberName(x => x.FetchingChapterAdditionalInfo));
            }
        }

        public bool FetchingData
        {
            get { return m_FetchingData; }
            set
            {
                m_FetchingData = value;
                RaisePropertyChanged(this.GetMemberName(x => x.FetchingData));
            }
        }

        public ICollectionView ChapterRows { get; private set; }

        public string SelectedChapterTitle
        {
            get { return m_SelectedChapterTitle; }
            set
            {
                m_SelectedChapterTitle = value;
                RaisePropertyChanged(this.GetMemberName(x => x.SelectedChapterTitle));
            }
        }

        /// <summary>
        /// Read on the worker thread and again on completion: only Online triggers a repository
        /// refresh, and only Offline shows the unavailable-offline notice.
        /// </summary>
        public TariffOnlineMode OnlineMode { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Carries the current item of whichever view changed, either the chapter list or a row's
        /// sub-heading view; it is null when there is no current item or the item isn't a
        /// ChapterRowViewObject.
        /// </summary>
        public event Action<object, ChapterRowViewObject> CurrentChanged;

        /// <summary>
        /// ToList makes a separate list before the rows are replaced, so later edits to the
        /// caller's list don't reach m_ChapterRows; handlers are then attached to the chapter view
        /// and to each new row's DisplaySubHeadings view.
        /// </summary>
        public void SetChapterDataSource(IList<ChapterRowViewObject> chapters)
        {
            var chapterRowViewObjects = chapters.ToList();
            m_ChapterRows.ReplaceAll(chapterRowViewObjects);

            ChapterRows.CurrentChanged += OnChapterRowsCurrentChanged;

            foreach (var chapterRowViewObject in m_ChapterRows)
            {
                chapterRowViewObject.DisplaySubHeadings.CurrentChanged += OnDisplaySubHeadingsCurrentChanged;
            }
        }

        private void OnDisplaySubHeadingsCurrentChanged(object sender, EventArgs e)
        {
            var incomingView = sender as ICollectionView;
            // Senders that aren't collection views are ignored.
            if(incomingView == null) return;

            RaiseCurrentChanged(incomingView.CurrentItem as ChapterRowViewObject);
        }

        private void OnChapterRowsCurrentChanged(object sender, EventArgs e)
        {
            RaiseCurrentChanged(ChapterRows.CurrentItem as ChapterRowViewObject);
        }

        private void RaiseCurrentChanged(ChapterRowViewObject current)
        {
            if (CurrentChanged != null)
                CurrentChanged(this, current);
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false when no rows have been set.
        /// </summary>
        public bool DoesChapterExist(int chapterNumber)
        {
            return m_ChapterRows.Any(x => x.ChapterNumber == chapterNumber);
        }

        /// <summary>
        /// Runs synchronously on the dispatcher's thread so the bound properties change there;
        /// emptying DisplayedDocumentIdentifier also makes a pending SetChapterDocument completion
        /// for any non-empty file name discard its result.
        /// </summary>
        public void ClearChapterAdditionalInfo(Dispatcher dispatcher, string title)
        {
            Action action = () =>
            {
                DisplayedDocumentIdentifier = string.Empty;
                SelectedAdditionalInfoDocumentTitle = title;
                PdfFileStream = null;
            };

            dispatcher.Invoke(DispatcherPriority.Normal, action);
        }

        /// <summary>
        /// updateRepositoryDelegate runs on the worker thread to bring a missing file into the
        /// repository; updateStatusDelegate(false) and the description as the title are applied on
        /// the dispatcher only if this request is still current when it finishes.
        /// </summary>
        public void SetChapterDocument(string fileName,
            Dispatcher dispatcher,
            string description,
            Action<string> updateRepositoryDelegate,
            Action<bool> updateStatusDelegate)
        {
            // Set on the calling thread before the worker starts, so a newer call overwrites it
            // and this request's completion then sees the mismatch.
            DisplayedDocumentIdentifier = fileName;
            
            var bworker = new BackgroundWorker();
            bworker.DoWork += delegate(object obj, DoWorkEventArgs arg)
            {
                // Example: the file is missing locally and OnlineMode is Online, so
                // updateRepositoryDelegate(fileName) runs and the file is read once more; if that
                // read is also null, the result is null.
                var chapterPdfStream = m_DocumentRepository.GetFileFromRepository(fileName, m_TariffInformationViewObject.VersionNumber);
                if (chapterPdfStream == null && OnlineMode == TariffOnlineMode.Online)
                {
                    updateRepositoryDelegate(fileName);
                    chapterPdfStream = m_DocumentRepository.GetFileFromRepository(fileName, m_TariffInformationViewObject.VersionNumber);
                }

                arg.Result = chapterPdfStream;
            };

            bworker.RunWorkerCompleted += delegate(object obj, RunWorkerCompletedEventArgs arg)
            {
                Action action = () =>
                {
                    // A stale result returns here, before the try, so status, title and viewer
                    // flags are left to the newer request.
                    if (DisplayedDocumentIdentifier != fileName) return;

                    try
                    {
                        // A null result fails this type test; when online with no file, neither
                        // branch runs, so the flags and the previous PdfFileStream stay as they
                        // were.
                        if (arg.Result is Stream)
                        {
                            PdfFileStream = (Stream)arg.Result;
                            ShowAdditionalInfoPdfViewer = true;
                            ShowAdditionalInfoUnavilableOffline = false;
                        }
                        else if (OnlineMode == TariffOnlineMode.Offline)
                        {
                            ShowAdditionalInfoUnavilableOffline = true;
                            ShowAdditionalInfoPdfViewer = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occured fetching chapter documents").Exception(ex));
                    }
                    finally
                    {
                        // Runs for every current request, even when applying the result threw.
                        updateStatusDelegate(false);
                        SelectedAdditionalInfoDocumentTitle = description;
                    }
                };

                // Moves the update onto the dispatcher's thread whatever thread raised the
                // completion.
                dispatcher.Invoke(DispatcherPriority.Normal, action);
            };

            bworker.RunWorkerAsync();
        }

        /// <summary>
        /// Returns null when no row has that chapter number.
        /// </summary>
        public ChapterRowViewObject GetChapterViewObject(int chapter)
        {
            return m_ChapterRows.FirstOrDefault(x => x.ChapterNumber == chapter);
        }

        /// <summary>
        /// Matches on the chapter number as well as the sub-heading number, and First throws
        /// InvalidOperationException when nothing matches.
        /// </summary>
        public ChapterRowViewObject GetChapterSubHeadingViewObject(ChapterRowViewObject chapter, int subHeading)
        {
            return chapter.SubHeadings.First(x => x.ChapterNumber == chapter.ChapterNumber && x.ChapterSubHeadingNumber == subHeading);
        }
    }
}
