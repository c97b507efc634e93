/*
 * Drives a customs tariff browser view. Tariff information, volume document lists and chapter
 * headings are fetched from the tariff service on background workers, and the results are posted
 * to the view's dispatcher into view objects the view binds to. Choosing a chapter, a keyword
 * search result or an external commodity code follows one path: record the chapter as current, get
 * its rows from a per-chapter cache or the service, rebuild the row collection, then select and
 * focus a matching row. Volatile fields and short delays let newer selections override older
 * requests, and suppression flags stop the presenter's own selection moves from re-entering its
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.IO;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Tariff.Client.Constants;
using CYRETIX.Sequoia.Tariff.Client.ViewObjects;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;

namespace CYRETIX.Sequoia.Tariff.Client
{
    /// <summary>
    /// Serves as the view's presenter from construction until disposal. The constructor sets the
    /// view's Presenter to this instance and registers it with the commodity code controller, and
    /// Dispose undoes the registration.
    /// </summary>
    public class TariffBrowserPresenter : IInternalTariffBrowserPresenter, ITariffBrowserPresenter, IDisposable
    {
        #region Static Fields

        /// <summary>
        /// One logger shared by every instance, keyed to the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Static Fields

        #region Member Variables

        /// <summary>
        /// Shared with ChapterDetails and VolumeDataViewObject, which receive it in the
        /// constructor. Downloaded files are stored in it by UpdateRepositoryWithFile, and it is
        /// disposed in Dispose.
        /// </summary>
        private LocalDocumentRepository m_LocalDocumentRepository;

        private readonly ITariffBrowser m_TariffBrowserView;
        /// <summary>
        /// Names of the files the service offers for download. Filled by GetAllVolumes in online
        /// mode when the remote list is not empty, or on first use by UpdateRepositoryWithFile, and
        /// reused after that.
        /// </summary>
        private List<string> m_AvailableFiles = null;
        /// <summary>
        /// Set true once GetTariffInformation returns without error, and false on error.
        /// SetupPresenter and SelectCommodityCode only request tariff information again while this
        /// is false.
        /// </summary>
        private bool m_GotTariffInformation = false;
        /// <summary>
        /// Set once the chapter list has been loaded, either when LoadChaptersAsync completes or
        /// synchronously in SelectCommodityCode.
        /// </summary>
        private bool m_GotChapters = false;
        /// <summary>
        /// Raw tariff rows keyed by chapter number. BuildTariffRowDataSource adds the first list it
        /// receives for a chapter, and GetRowsForChapter reads from this before it calls the
        /// service. Nothing in this class removes entries.
        /// </summary>
        private readonly IDictionary<int, IList<ITariffBrowserRow>> m_CachedTariffRowViewObjects = new Dictionary<int, IList<ITariffBrowserRow>>();
        /// <summary>
        /// Backs TariffDetailDataSource. Its whole contents are swapped through ReplaceAll each
        /// time a chapter's rows are built.
        /// </summary>
        private readonly WrappedObservableCollection<TariffRowViewObject> m_TariffDetailDataSource = new WrappedObservableCollection<TariffRowViewObject>();

        // When scrolling the chapters together, there are timing issues with the UI updating components on the wrong thread.
        // This volatile field is a way to define whether it is worthwhile proceeding (giving the user a chance to
        // change chapters (scroll again).  In the meantime the results are cached.
        private volatile string m_CurrentCommodityCodeBeingDisplayed;
        /// <summary>
        /// Chapter of the latest row-loading request. Each loader compares its own chapter with
        /// this on the worker thread and on completion, so only the most recent request reaches the
        /// grid.
        /// </summary>
        private volatile int m_CurrentChapterBeingDisplayed;
        /// <summary>
        /// Hash code of the row view object whose footnotes were requested last.
        /// LoadFootNotesInformation uses it the same way the commodity code field is used for
        /// commodity details.
        /// </summary>
        private volatile int m_CurrentTariffRowObjectHashCode;
        /// <summary>
        /// Last keyword searched. It is copied into each TariffRowViewObject's SearchTerm, used in
        /// the keyword error texts, and cleared when the chapter tab is selected.
        /// </summary>
        private string m_SearchTerm;
        /// <summary>
        /// Chapter and subheading recorded by OnChapterRowsCurrentChanged, with a missing
        /// subheading stored as 0. GetChapterDetailsAsync compares against both after its delay.
        /// </summary>
        private int m_LastSelectedChapter;
        private int m_LastSelectedChapterSubHeading;
        /// <summary>
        /// While true, OnTariffDetailDataSourceCurrentChanged ignores currency changes. It is set
        /// only around ReplaceAll in BuildTariffRowDataSource.
        /// </summary>
        private bool m_SuppressOnTariffDetailDataSourceCurrentChangedEventHandler = false;
        /// <summary>
        /// While true, ChapterDetailObjectSelectedInChapterList ignores calls. It is set around the
        /// presenter's own chapter selection and focus moves, so those moves do not start another
        /// row load.
        /// </summary>
        private bool m_SupressChapterDetailObjectSelectedInChapterListEventHandler = false;

        private readonly IClientCustomsTariffService m_ClientCustomsTariffService;
        private readonly ISelectedCommodityCodeController m_SelectedCommodityCodeController;
        private bool m_Disposed;

        /// <summary>
        /// Set in SetupPresenter. GetAllVolumes filters local volumes against the remote file list
        /// only when this is Online.
        /// </summary>
        private TariffOnlineMode m_OnlineMode;

        #endregion Member Variables

        #region Properties

        /// <summary>
        /// The WPF default collection view over m_TariffDetailDataSource. Its CurrentItem is the
        /// selected tariff row, and its CurrentChanged event drives the loading of commodity
        /// details.
        /// </summary>
        public ICollectionView TariffDetailDataSource { get; private set; }

        public ChapterDetailsViewObject ChapterDetails { get; private set; }

        public CommodityDetailsViewObject CommodityDetails { get; private set; }

        public KeywordSearchResultsViewObject KeywordSearchResultsDataSource { get; private set; }

        public TariffInformationViewObject TariffInformation { get; private set; }

        public VolumeDataViewObject VolumeDataViewObject { get; private set; }

        public PresenterViewObject PresenterDataProvider { get; private set; }

        public System.Windows.Controls.Control View
        {
            // Null when the view is not a WPF Control. The dispatcher used throughout this class
            // is taken from this property.
            get { return m_TariffBrowserView as System.Windows.Controls.Control; }
        }

        public ITariffBrowserRow CurrentItem
        {
            get
            {
                // Unwraps the selected view object to its underlying row, or returns null when
                // nothing is selected.
                var selectedObject = TariffDetailDataSource.CurrentItem as TariffRowViewObject;
                return selectedObject == null ? null : selectedObject.TariffRow;
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Builds the view objects before subscribing to their events. The same TariffInformation
        /// instance is passed to ChapterDetails and VolumeDataViewObject, so the version and
        /// licensing data set later is visible to both. The controller registration comes last,
        /// after the view already points at this presenter.
        /// </summary>
        public TariffBrowserPresenter(ITariffBrowser tariffBrowserView, IClientCustomsTariffService clientCustomsTariffService, ISelectedCommodityCodeController selectedCommodityCodeController)
        {
            m_ClientCustomsTariffService = clientCustomsTariffService;
            m_TariffBrowserView = tariffBrowserView;

            // GetDefaultView returns the default view WPF keeps for this collection, so bindings
            // to the same collection share its current item.
            TariffDetailDataSource = System.Windows.Data.CollectionViewSource.GetDefaultView(m_TariffDetailDataSource);

            m_LocalDocumentRepository = new LocalDocumentRepository();

            // Create our local resource view objects.
            CommodityDetails = new CommodityDetailsViewObject();

            TariffInformation = new TariffInformationViewObject();
            ChapterDetails = new ChapterDetailsViewObject(m_LocalDocumentRepository, TariffInformation);
            KeywordSearchResultsDataSource = new KeywordSearchResultsViewObject();

            VolumeDataViewObject = new VolumeDataViewObject(m_LocalDocumentRepository, TariffInformation);

            PresenterDataProvider = new PresenterViewObject();

            // These three subscriptions are the entry points for selections made in the keyword
            // results, the tariff grid and the chapter list.
            KeywordSearchResultsDataSource.CurrentChanged += OnKeywordSearchResultCurrentChanged;
            TariffDetailDataSource.CurrentChanged += OnTariffDetailDataSourceCurrentChanged;
            ChapterDetails.CurrentChanged += OnChapterRowsCurrentChanged;

            m_TariffBrowserView.Presenter = this;

            m_SelectedCommodityCodeController = selectedCommodityCodeController;
            // Paired with Unregister in Dispose.
            m_SelectedCommodityCodeController.Register(this);
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Passes the online mode to the repository and both document view objects before any
        /// loading starts, so filtering and downloads see the mode. Tariff information and chapters
        /// are loaded only while tariff information has not yet been obtained. A later call after a
        /// successful load only updates the mode and clears the keyword busy state.
        /// </summary>
        public void SetupPresenter(TariffOnlineMode onlineMode)
        {
            m_OnlineMode = onlineMode;
            m_LocalDocumentRepository.OnlineMode = onlineMode;
            VolumeDataViewObject.OnlineMode = onlineMode;
            ChapterDetails.OnlineMode = onlineMode;

            SetKeywordSearchFetchingData(false);

            // Self Initialize   
            if (!m_GotTariffInformation)
            {
                // The two loads run in parallel. The volume list is not started here; it is
                // chained from the tariff information completion.
                GetTariffInformationAsync();
                LoadChaptersAsync();
            }
        }

        #endregion Public Methods

        #region Event Handlers

        /// <summary>
        /// Raised on the view's dispatcher by RaiseErrorEvent for service failures.
        /// </summary>
        public event EventHandler<TariffErrorEventArgs> TariffBrowserErrorEvent;

        /// <summary>
        /// Raised by OnRowSelected only for rows that pass IsValidCommodity.
        /// </summary>
        public event EventHandler<TariffRowDetailEventArgs> TariffRowSelectedEvent;

        #endregion Event Handlers

        #region Initialization Methods

        /// <summary>
        /// The worker only calls the service. On success, the completion handler queues the copy
        /// into TariffInformation on the dispatcher and starts LoadVolumeDataAsync from inside that
        /// queued action, so the volume list always loads after the version number is set. On
        /// failure it logs, raises the error event and leaves the flag false.
        /// </summary>
        private void GetTariffInformationAsync()
        {
            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                (obj, arg) => arg.Result = m_ClientCustomsTariffService.GetTariffInformation(),
                (obj, arg) =>
                {
                    // ReSharper disable PossibleNullReferenceException
                    if (arg.Error == null)
                    {
                        View.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)(() =>
                        {
                            var tariffInformation = (ITariffInformation)arg.Result;
                            TariffInformation.SetTariffInformation(
                                tariffInformation.CopyrightInformation,
                                tariffInformation.VersionNumber,
                                tariffInformation.Volumes1And3Licensed);

                            // LoadVolumeData as part of this action
                            LoadVolumeDataAsync();
                        }));
                        // Set as soon as the dispatcher action is queued, before that action has
                        // run.
                        m_GotTariffInformation = true;
                        return;
                    }
                    Logger.Error(fl => fl.Message("Error invoking tariff service to GetTariffInformation").Exception(arg.Error));
                    RaiseErrorEvent(arg.Error);
                    // Leaving the flag false lets SetupPresenter or SelectCommodityCode request
                    // the information again.
                    m_GotTariffInformation = false;
                    // ReSharper restore PossibleNullReferenceException
                });
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Marks the volume list busy, builds the list through GetAllVolumes on a worker, then
        /// queues the assignment to VolumeDataViewObject and clears the busy flag. When the worker
        /// fails, only the error is logged here.
        /// </summary>
        private void LoadVolumeDataAsync()
        {
            SetVolumeListFetchingData(true);
            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                (obj, e) => e.Result = GetAllVolumes(),
                (obj, e) =>
                {
                    // ReSharper disable PossibleNullReferenceException
                    if (e.Error == null)
                    {
                        Logger.Debug(x => x.Message("Setting volume data source."));
                        var volumeList = e.Result as IEnumerable<VolumeDetailViewObject>;
                        if (volumeList == null)
                            return;
                        // Materialised into a list before it is handed to the dispatcher action.
                        var volumes = volumeList.ToList();

                        View.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)(() =>
                        {
                            VolumeDataViewObject.SetVolumeDataSource(volumes);
                        }));

                        SetVolumeListFetchingData(false);
                        return;
                    }
                    Logger.Error(x => x.Message("An unexpected error occured when fetching volume data").Exception(e.Error));
                    // ReSharper restore PossibleNullReferenceException
                });
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Returns local volume entries, filtered by the files the service offers when online. For
        /// example, local files "A.pdf" and "B.pdf" with a remote list of "a.pdf" give only A.pdf,
        /// because the comparison ignores case. An empty or null remote list, or offline mode,
        /// gives every local file. A service exception is logged and raised, and whatever was added
        /// before it is still returned.
        /// </summary>
        private List<VolumeDetailViewObject> GetAllVolumes()
        {
            List<IVolumeListEntry> volumesToAdd = new List<IVolumeListEntry>();

            try
            {
                Logger.Debug(x => x.Message("Getting volume metadata from tariff service (local)"));

                var localFileList = m_ClientCustomsTariffService.GetVolumeFileNames().ToArray();
                if (m_OnlineMode == TariffOnlineMode.Online)
                {
                    Logger.Debug(x => x.Message("Getting list of all downloadable files from service (remote)"));
                    var remoteFields = m_ClientCustomsTariffService.GetFiles();

                    if (remoteFields == null || !remoteFields.Any())
                    {
                        Logger.Debug("Possibly offline or something has gone wrong - displaying all documents");
                        volumesToAdd.AddRange(localFileList);
                    }
                    else
                    {
                        // The remote list is fetched again and kept in m_AvailableFiles, where
                        // UpdateRepositoryWithFile reuses it.
                        m_AvailableFiles = m_ClientCustomsTariffService.GetFiles().ToList();
                        volumesToAdd.AddRange(localFileList.Where(x => m_AvailableFiles.Any(y => y.Equals(x.FileName, StringComparison.OrdinalIgnoreCase))));
                    }
                }
                else
                {
                    Logger.Debug("Offline - showing list of all availble tariff 1 & 3 document files");
                    volumesToAdd.AddRange(localFileList);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error invoking tariff service to GetVolumeFileNames").Exception(ex));
                RaiseErrorEvent(ex);
            }

            // Copies the four display fields of each entry into a view object, keeping the service
            // order.
            var volumeList = new List<VolumeDetailViewObject>();
            foreach (var volumeInformation in volumesToAdd)
            {
                var detailObject = new VolumeDetailViewObject
                {
                    FileName = volumeInformation.FileName,
                    Description = volumeInformation.Description,
                    SortOrder = volumeInformation.SortOrder,
                    Category = volumeInformation.Category
                };
                volumeList.Add(detailObject);
            }
            return volumeList;
        }

        /// <summary>
        /// Marks the chapter list busy and builds the chapters on a worker. The completion queues
        /// the data source assignment, clears the busy flag, tells the view the chapters are loaded
        /// and sets m_GotChapters. A result that is not a chapter enumerable ends the handler
        /// before any of these steps.
        /// </summary>
        private void LoadChaptersAsync()
        {
            SetChapterDetailFetchingData(true);

            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                (obj, e) => e.Result = GetAllChapters(),
                (obj, e) =>
                {
                    Logger.Debug(x => x.Message("Setting chapter data source."));
                    var chapterList = e.Result as IEnumerable<ChapterRowViewObject>;
                    if (chapterList == null)
                        return;
                    var chapters = chapterList.ToList();

                    View.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)(() =>
                    {
                        ChapterDetails.SetChapterDataSource(chapters);
                    }));

                    SetChapterDetailFetchingData(false);
                    m_TariffBrowserView.OnChaptersLoaded();
                    m_GotChapters = true;
                });
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Returns one row per top-level chapter, each holding its subheadings. A service failure
        /// is logged and raised, and the empty starting array then gives an empty list. For
        /// example, headings (1, none), (1, 2), (1, 1) and (2, none) give chapter 1 with
        /// subheadings 1 and 2, and chapter 2 with none.
        /// </summary>
        private IEnumerable<ChapterRowViewObject> GetAllChapters()
        {
            IChapterHeading[] allChapters = new IChapterHeading[] { };

            try
            {
                Logger.Debug(x => x.Message("Getting chapter headings from service"));
                allChapters = m_ClientCustomsTariffService.GetChapterHeadings().ToArray();
            }
            catch (Exception ex)
            {
                Logger.Error(x =>
                    x.Message("Error invoking tariff service to GetChapterHeadings").Exception(ex));
                RaiseErrorEvent(ex);
            }

            var chapterList = new List<ChapterRowViewObject>();
            // A heading without a subheading number is a chapter. Headings with one are attached
            // under their chapter by GetSubHeadings.
            foreach (var chapter in allChapters.Where(x => !x.ChapterSubHeadingNumber.HasValue))
            {
                var chapterObject = new ChapterRowViewObject(chapter)
                {
                    ChapterNotes = chapter.ChapterNotes,
                    SectionNotes = chapter.SectionNotes
                };
                // Scans the full heading array once per chapter.
                chapterObject.SetSubHeadings(GetSubHeadings(chapter, allChapters));
                chapterList.Add(chapterObject);
            }
            return chapterList;
        }

        /// <summary>
        /// Picks the headings with the same chapter number and a subheading number, sorted
        /// ascending by subheading, and marks them IsSubHeading. Empty chapter or section notes
        /// fall back to the parent chapter's notes. For example, a subheading with empty
        /// ChapterNotes shows its chapter's ChapterNotes.
        /// </summary>
        private IEnumerable<ChapterRowViewObject> GetSubHeadings(IChapterHeading chapterHeading, IEnumerable<IChapterHeading> chapters)
        {
            var subheadings = chapters
                .Select(chapter => new
                {
                    chapter,
                    chapterNotes = string.IsNullOrEmpty(chapter.ChapterNotes) ? chapterHeading.ChapterNotes : chapter.ChapterNotes
                })
                .Select(e => new
                {
                    e.chapter,
                    e.chapterNotes,
                    sectionNotes = string.IsNullOrEmpty(e.chapter.SectionNotes) ? chapterHeading.SectionNotes : e.chapter.SectionNotes
                })
                .Where(e => e.chapter.ChapterNumber == chapterHeading.ChapterNumber && e.chapter.ChapterSubHeadingNumber.HasValue)
                .OrderBy(e => e.chapter.ChapterSubHeadingNumber)
                .Select(e => new ChapterRowViewObject(e.chapter) { ChapterNotes = e.chapterNotes, SectionNotes = e.sectionNotes, IsSubHeading = true })
                .ToArray();
            return subheadings;
        }

        /// <summary>
        /// Marks the volume list busy, then hands loading to VolumeDataViewObject together with the
        /// dispatcher, the repository download callback and the busy setter. The busy flag is not
        /// cleared here.
        /// </summary>
        public void VolumeDocumentSelected(VolumeDetailViewObject volumeDocument)
        {
            SetVolumeListFetchingData(true);
            VolumeDataViewObject.SetVolumeDocument(
                volumeDocument.FileName,
                View.Dispatcher,
                volumeDocument.Description,
                UpdateRepositoryWithFile,
                SetVolumeListFetchingData);
        }

        [SuppressMessage("Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Although the method sets the swallowed exception objects to local scope, the exceptions pertains to retrieval of tariff information and should not cause the UI to crash and exit.")]
        public void GetChapterAdditionalInformation()
        {
            if (ChapterDetails.ChapterRows.CurrentItem == null)
                return;

            if (!(ChapterDetails.ChapterRows.CurrentItem is ChapterRowViewObject chapter))
                return;

            GetChapterDetailsAsync(chapter);
        }

        /// <summary>
        /// Used as a callback by the document view objects. It fetches the service's file list on
        /// first use, downloads a file only if its name is in that list (ignoring case), and stores
        /// it in the repository under the current tariff version number. Names not in the list are
        /// skipped without any error.
        /// </summary>
        private void UpdateRepositoryWithFile(string fileName)
        {
            // ReSharper disable PossibleMultipleEnumeration
            if (m_AvailableFiles == null)
                m_AvailableFiles = m_ClientCustomsTariffService.GetFiles().ToList();

            if (m_AvailableFiles.Any(x => x.Equals(fileName, StringComparison.InvariantCultureIgnoreCase)))
            {
                // The memory stream is passed to the repository and is not disposed here.
                var outputStream = new MemoryStream();
                using (var fileStream = m_ClientCustomsTariffService.GetFile(fileName))
                {
                    // The whole download is copied before the service stream is disposed by the
                    // using block.
                    Utilities.CopyStream(fileStream, outputStream);
                }

                m_LocalDocumentRepository.AddToRepository(outputStream, fileName, TariffInformation.VersionNumber);
            }
        }

        #endregion Initialization Methods

        #region Commodity Code Selection Methods

        /// <summary>
        /// Raises TariffRowSelectedEvent on the dispatcher, and only when there are subscribers and
        /// the row has a commodity code and a rate.
        /// </summary>
        public void OnRowSelected(ITariffBrowserRow rowObject)
        {
            if (TariffRowSelectedEvent != null && IsValidCommodity(rowObject))
            {
                View.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)(() =>
                {
                    TariffRowSelectedEvent(this, new TariffRowDetailEventArgs(rowObject));
                }));
            }
        }

        /// <summary>
        /// A row counts as a commodity when its code is not blank and at least one of FullRate or
        /// ValueAddedTax is not blank. For example, code "0101210000" with an empty FullRate and a
        /// VAT of "20%" is valid; the same code with both blank is not.
        /// </summary>
        private bool IsValidCommodity(ITariffBrowserRow rowObject)
        {
            if (string.IsNullOrWhiteSpace(rowObject.CommodityCode))
                return false;

            if (string.IsNullOrWhiteSpace(rowObject.FullRate) &&
                string.IsNullOrWhiteSpace(rowObject.ValueAddedTax))
                return false;

            return true;
        }

        /// <summary>
        /// Reacts to a new current row in the grid unless suppressed during a rebuild. It clears
        /// the commodity details, loads either commodity details or footnotes, updates the footnote
        /// caption, then keeps the chapter list in step with the row's chapter and subheading.
        /// </summary>
        private void OnTariffDetailDataSourceCurrentChanged(object sender, EventArgs e)
        {
            if (m_SuppressOnTariffDetailDataSourceCurrentChangedEventHandler)
                return;

            var selectedTariffRow = TariffDetailDataSource.CurrentItem as TariffRowViewObject;
            if (selectedTariffRow == null)
                return;

            View.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)(() =>
            {
                // Queued on the dispatcher, so the old details disappear while the new ones load.
                CommodityDetails.SetCommodityCode(null);
            }));

            // Rows with a commodity code load commodity details. Otherwise footnotes are loaded
            // only when the row has at least one. Rows with neither keep the cleared details.
            if (selectedTariffRow.CommodityCodeExists)
                LoadCommodityCodeSupplementaryInformation(selectedTariffRow);
            else if (selectedTariffRow.FootNoteCount > 0)
                LoadFootNotesInformation(selectedTariffRow);

            SetFootnotesCaption(selectedTariffRow.FootNoteCount);

            // Re-focusing happens only when the chapter list's current item is a
            // ChapterRowViewObject.
            if (!(this.ChapterDetails.ChapterRows.CurrentItem is ChapterRowViewObject selectedChapter))
                return;
            {
                var chapterModel = ChapterDetails.GetChapterViewObject((selectedTariffRow.TariffRow).Chapter);
                // Normalised so that a subheading the chapter model lacks maps to its lowest
                // subheading.
                var subHeading = GetSubHeadingNumberOrDefault(chapterModel.ChapterNumber, selectedTariffRow.TariffRow.ChapterSubHeading);
                var subHeadingModel = ChapterDetails.GetChapterSubHeadingViewObject(chapterModel, subHeading);
                // Suppression keeps the chapter list's reaction to SetFocusOnChapter from
                // reloading the rows that are already shown.
                this.m_SupressChapterDetailObjectSelectedInChapterListEventHandler = true;
                this.m_TariffBrowserView.SetFocusOnChapter(chapterModel, subHeadingModel);
                this.m_SupressChapterDetailObjectSelectedInChapterListEventHandler = false;
            }
        }

        /// <summary>
        /// For example, a count of 0 gives "Footnotes" and HasFootNotes false; a count of 3 gives
        /// "Footnotes (3)" and HasFootNotes true.
        /// </summary>
        private void SetFootnotesCaption(int count)
        {
            if (count == 0)
            {
                CommodityDetails.FootNotesCaption = "Footnotes";
            }
            else
            {
                CommodityDetails.FootNotesCaption = string.Format("Footnotes ({0})", count);
            }

            CommodityDetails.HasFootNotes = (count > 0);
        }

        [SuppressMessage("Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Although the method sets the swallowed exception objects to local scope, the exceptions pertains to retrieval of tariff information and should not cause the UI to crash and exit.")]
        private void LoadCommodityCodeSupplementaryInformation(TariffRowViewObject selectedTariffRow)
        {
            SetCommodityCodeFetchingData(true);

            var currentCommodityCode = selectedTariffRow.TariffRow.CommodityCode;
            m_CurrentCommodityCodeBeingDisplayed = currentCommodityCode;
            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                (sender, e) =>
                {
                    // Same value as currentCommodityCode; the code is passed in as the worker
                    // argument.
                    string localCommodityCode = (string)e.Argument;

                    // When scrolling the chapters together, there are timing issues with the UI updating components on the wrong thread.
                    // Added this call to sleep and swallow the event unless if the user is hanging for this long before proceeding to
                    // change chapters (scroll event).
                    System.Threading.Thread.Sleep(250);
                    if (m_CurrentCommodityCodeBeingDisplayed != currentCommodityCode)
                        return;

                    Logger.Debug(x => x.Message("Invoking service to GetCommodityDetails for code [{0}]", currentCommodityCode));
                    e.Result = new Tuple<string, ICommodityDetail>(
                        localCommodityCode,
                        m_ClientCustomsTariffService.GetCommodityDetails(currentCommodityCode));
                },
                (sender, e) =>
                {
                    // ReSharper disable PossibleNullReferenceException
                    if (e.Error == null)
                    {
                        var commodityCodeData = e.Result as Tuple<string, ICommodityDetail>;
                        // Checked again because the selection can change while the service call is
                        // running.
                        if (commodityCodeData != null && m_CurrentCommodityCodeBeingDisplayed == commodityCodeData.Item1)
                        {
                            View.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)(() =>
                            {
                                CommodityDetails.SetCommodityCode(commodityCodeData.Item2);
                            }));

                            SetCommodityCodeFetchingData(false);
                        }
                        return;
                    }
                    // Failures raise the error event and clear the busy state.
                    RaiseErrorEvent(e.Error);
                    SetCommodityCodeFetchingData(false);
                    // ReSharper restore PossibleNullReferenceException
                });
            backgroundWorker.RunWorkerAsync(currentCommodityCode);
        }

        [SuppressMessage("Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Although the method sets the swallowed exception objects to local scope, the exceptions pertains to retrieval of tariff information and should not cause the UI to crash and exit.")]
        private void LoadFootNotesInformation(TariffRowViewObject selectedTariffRow)
        {
            SetCommodityCodeFetchingData(true);

            var chapterNumber = selectedTariffRow.TariffRow.Chapter;
            var displayOrder = selectedTariffRow.TariffRow.DisplayOrder;

            // The view object's hash code identifies the selection for the staleness check.
            var currentTariffRowHashCode = selectedTariffRow.GetHashCode();
            m_CurrentTariffRowObjectHashCode = currentTariffRowHashCode;

            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                (sender, e) =>
                {
                    // FootNotes is a data object gathered from the tariff browser rows
                    var footNotes = (FootNotes)e.Argument;

                    // When scrolling the chapters together, there are timing issues with the UI updating components on the wrong thread.
                    // Added this call to sleep and swallow the event unless if the user is hanging for this long before proceeding to
                    // change chapters (scroll event).
                    System.Threading.Thread.Sleep(250);
                    if (m_CurrentTariffRowObjectHashCode != currentTariffRowHashCode)
                        return;

                    Logger.Debug(x => x.Message("Invoking service to GetFootNotes for chapter [{0}] and display order [{1}]", footNotes.Chapter, footNotes.DisplayOrder));
                    e.Result = m_ClientCustomsTariffService.GetFootNotes(chapterNumber, displayOrder);
                },
                (sender, e) =>
                {
                    // ReSharper disable PossibleNullReferenceException
                    if (e.Error == null)
                    {
                        // Any result that is not an ICommodityDetail is ignored.
                        if (e.Result is ICommodityDetail footNoteResult)
                        {
                            View.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)(() =>
                            {
                                CommodityDetails.SetCommodityCode(footNoteResult);
                            }));

                            SetCommodityCodeFetchingData(false);
                        }
                        return;
                    }
                    RaiseErrorEvent(e.Error);
                    SetCommodityCodeFetchingData(false);
                    // ReSharper restore PossibleNullReferenceException
                });
            backgroundWorker.RunWorkerAsync(new FootNotes { Chapter = chapterNumber, DisplayOrder = displayOrder });
        }

        // This is a data object to communicate between the methods
        internal class FootNotes
        {
            /// <summary>
            /// Chapter and display order passed to the footnote worker as its argument.
            /// </summary>
            public int Chapter;
            public int DisplayOrder;
        }

        #endregion Commodity Code Selection Methods

        #region Keyword Search Methods

        /// <summary>
        /// Stores the term, marks the search busy and clears old results, then searches on a
        /// worker. The completion maps results to view objects, and on the dispatcher sets them,
        /// clears busy and copies the term onto the rows currently shown. The view's
        /// OnKeywordSearchCompleted runs whether or not results arrived.
        /// </summary>
        public void LookupKeyword(string searchText)
        {
            m_SearchTerm = searchText;

            SetKeywordSearchFetchingData(true);
            KeywordSearchResultsDataSource.ClearAll();

            var backroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = backroundWorkerProvider.GetBackgroundWorker(
                (obj, eventArgs) => GetMatchingHeadings(searchText, eventArgs),
                (obj, eventArgs) =>
                {
                    // Null when GetMatchingHeadings caught an exception, because it then leaves
                    // Result unset.
                    var results = eventArgs.Result as IList<IKeywordSearchResult>;
                    IList<KeywordSearchResultViewObject> searchResultViewObjects = null;

                    if (results != null)
                    {
                        searchResultViewObjects = results.Select((IKeywordSearchResult keywordSearchResult) => new KeywordSearchResultViewObject
                        {
                            ChapterNumber = keywordSearchResult.ChapterNumber,
                            ChapterSubHeadingNumber = keywordSearchResult.ChapterSubHeadingNumber,
                            Description = keywordSearchResult.Description,
                        }).ToList();
                    }

                    View.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)(() =>
                    {
                        // When there are no results, busy is cleared only by the fault handlers in
                        // GetMatchingHeadings.
                        if (results != null)
                        {
                            KeywordSearchResultsDataSource.SetSearchResultsDataSource(searchResultViewObjects);

                            SetKeywordSearchFetchingData(false);
                            SetSearchTerm();
                        }
                        m_TariffBrowserView.OnKeywordSearchCompleted();
                    }));
                });
            backgroundWorker.RunWorkerAsync();
        }

        [SuppressMessage("Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Although the method sets the swallowed exception objects to local scope, the exceptions pertains to retrieval of tariff information and should not cause the UI to crash and exit.")]
        private void GetMatchingHeadings(string searchText, DoWorkEventArgs eventArgs)
        {
            try
            {
                eventArgs.Result = m_ClientCustomsTariffService.GetHeadingsByKeyword(searchText);
            }
            catch (FaultException<SearchTermNotAllowedFault>)
            {
                View.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)(() =>
                {
                    SetKeywordSearchFetchingData(false);
                }));
                View.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)(() =>
                {
                    // Reads the m_SearchTerm field when the action runs, so it shows whatever term
                    // is current at that moment.
                    KeywordSearchResultsDataSource.ErrorText = string.Format("Search term [{0}] is too common within the tariff. Please be more specific.", m_SearchTerm);
                }));
            }
            catch (FaultException<SearchTermTooShortFault>)
            {
                View.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)(() =>
                {
                    SetKeywordSearchFetchingData(false);
                }));
                View.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)(() =>
                {
                    KeywordSearchResultsDataSource.ErrorText = string.Format("Search term [{0}] is too short.", m_SearchTerm);
                }));
            }
            catch (Exception ex)
            {
                RaiseErrorEvent(ex);
            }
        }

        /// <summary>
        /// Updates only the rows already in the grid. Rows built later take the term in
        /// BuildTariffRowDataSource.
        /// </summary>
        private void SetSearchTerm()
        {
            foreach (var searchResult in m_TariffDetailDataSource)
                searchResult.SearchTerm = m_SearchTerm;
        }

        [SuppressMessage("Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0",
            Justification = "Objects are coming from in-memory sources and we should always be able to pass along the model")]
        private void OnKeywordSearchResultCurrentChanged(object sender, KeywordSearchResultViewObject selectedSearchResult)
        {
            if (selectedSearchResult == null)
                return;

            var currentChapter = ChapterDetails.ChapterRows.CurrentItem as ChapterRowViewObject;
            if (currentChapter == null || currentChapter.ChapterNumber != selectedSearchResult.ChapterNumber)
            {
                LoadTariffDataForChapterAfterKeywordSearchResultCurrentChange(selectedSearchResult);
            }
            else if(currentChapter.ChapterNumber == selectedSearchResult.ChapterNumber)
            {
                SelectTariffBrowserSubHeadingAfterKeywordSearchResultCurrentChange(selectedSearchResult);
            }
        }

        [SuppressMessage("Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Although the method sets the swallowed exception objects to local scope, the exceptions pertains to retrieval of tariff information and should not cause the UI to crash and exit.")]
        [SuppressMessage("Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "1",
            Justification = "Objects are coming from in-memory sources and we should always be able to pass along the model")]
        [SuppressMessage("Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0",
            Justification = "Objects are coming from in-memory sources and we should always be able to pass along the model")]
        private void LoadTariffDataForChapterAfterKeywordSearchResultCurrentChange(KeywordSearchResultViewObject selectedSearchResult)
        {
            // Returns before hiding the rows when there is no service.
            if (m_ClientCustomsTariffService == null) return;

            m_CurrentChapterBeingDisplayed = selectedSearchResult.ChapterNumber;
            m_TariffBrowserView.ShowTariffRows(false);

            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                (obj, eventArgs) =>
                {
                    if (!m_CachedTariffRowViewObjects.ContainsKey(selectedSearchResult.ChapterNumber))
                        System.Threading.Thread.Sleep(500);

                    if (m_CurrentChapterBeingDisplayed != selectedSearchResult.ChapterNumber)
                        return;

                    GetRowsForChapter(selectedSearchResult.ChapterNumber, eventArgs);
                },
                (obj, eventArgs) =>
                {
                    if (m_CurrentChapterBeingDisplayed != selectedSearchResult.ChapterNumber)
                        return;

                    BuildTariffRowDataSource(selectedSearchResult.ChapterNumber, eventArgs);

                    // Checked again after the rebuild, before the rows are shown and selected.
                    if (m_CurrentChapterBeingDisplayed != selectedSearchResult.ChapterNumber)
                        return;

                    m_TariffBrowserView.ShowTariffRows(true);
                    SelectTariffBrowserSubHeadingAfterKeywordSearchResultCurrentChange(selectedSearchResult);
                });
            backgroundWorker.RunWorkerAsync();
        }

        [SuppressMessage("Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0",
            Justification = "Objects are coming from in-memory sources and we should always be able to pass along the model")]
        private void SelectTariffBrowserSubHeadingAfterKeywordSearchResultCurrentChange(KeywordSearchResultViewObject selectedSearchResult)
        {
            var subHeadingToSelect = GetSubHeadingNumberOrDefault(selectedSearchResult.ChapterNumber, selectedSearchResult.ChapterSubHeadingNumber);
            var targetFound = m_TariffDetailDataSource.FirstOrDefault(x =>
                x.TariffRow.ChapterSubHeading == subHeadingToSelect);
            if (targetFound == null)
                return;

            var chapter = ChapterDetails.GetChapterViewObject(selectedSearchResult.ChapterNumber);

            m_SupressChapterDetailObjectSelectedInChapterListEventHandler = true;
            // The chapter and row currencies are moved only when they differ, which avoids extra
            // selection events.
            if (ChapterDetails.ChapterRows.CurrentItem != chapter)
            {
                ChapterDetails.ChapterRows.MoveCurrentTo(chapter);
                chapter.Select();
            }

            if (TariffDetailDataSource.CurrentItem != targetFound)
            {
                TariffDetailDataSource.MoveCurrentTo(targetFound);
                m_TariffBrowserView.SetFocusOnRow(targetFound);
            }

            var subHeadingObjectToSelect = ChapterDetails.GetChapterSubHeadingViewObject(chapter, subHeadingToSelect);
            this.m_TariffBrowserView.SetFocusOnChapter(chapter, subHeadingObjectToSelect);

            m_SupressChapterDetailObjectSelectedInChapterListEventHandler = false;
        }
        #endregion Keyword Search Methods

        #region Tab Handling

        /// <summary>
        /// The keyword and chapter tabs show the tariff detail. The chapter tab also clears the
        /// search term and results, removes the term from the displayed rows and scrolls the
        /// current chapter into view. The volumes tab shows the volume detail. Any other value
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public void OnNavigationTabSelected(TariffNavigationTab selectedNavigationTab)
        {
            switch (selectedNavigationTab)
            {
                case TariffNavigationTab.KeywordSearch:
                    PresenterDataProvider.ShowTariffDetail = true;
                    break;
                case TariffNavigationTab.ChapterSearch:
                    PresenterDataProvider.ShowTariffDetail = true;
                    m_SearchTerm = string.Empty;

                    KeywordSearchResultsDataSource.ClearAll();
                    SetSearchTerm();

                    BringCurrentChapterIntoView();
                    break;
                case TariffNavigationTab.Volumes1And3Search:
                    PresenterDataProvider.ShowVolume1And3Detail = true;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("selectedNavigationTab");
            }
        }

        /// <summary>
        /// Does nothing unless the chapter list's current item is a ChapterRowViewObject.
        /// </summary>
        private void BringCurrentChapterIntoView()
        {
            if (ChapterDetails.ChapterRows.CurrentItem == null)
                return;

            var chapter = ChapterDetails.ChapterRows.CurrentItem as ChapterRowViewObject;
            if (chapter == null)
                return;
            m_TariffBrowserView.BringChapterIntoView(chapter);
        }

        #endregion Tab Handling

        #region SelectCommodityCode from external source Methods

        /// <summary>
        /// Entry point for selecting a commodity code from outside the browser. Chapters are loaded
        /// synchronously when missing, so the jump can find chapter models straight away, while
        /// tariff information is only requested in the background.
        /// </summary>
        public void SelectCommodityCode(string commodityCode)
        {
            // Hack - because the services were not receiving the events for some reason, so we need
            // to attempt to make the client presenter initialize itself again
            if (!m_GotTariffInformation)
            {
                GetTariffInformationAsync();
            }

            if (!m_GotChapters)
            {
                // Calls the service on the caller's thread and blocks until the headings arrive.
                var allChapters = GetAllChapters();
                if (allChapters != null)
                {
                    var chapterList = allChapters.ToList();
                    ChapterDetails.SetChapterDataSource(chapterList);
                    m_GotChapters = true;
                }
            }

            JumpToCommodityCode(commodityCode);
        }

        [SuppressMessage("Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Although the method sets the swallowed exception objects to local scope, the exceptions pertains to retrieval of tariff information and should not cause the UI to crash and exit.")]
        public void JumpToCommodityCode(string commodityCode)
        {
            if (string.IsNullOrEmpty(commodityCode) ||
                commodityCode.Length < 2 || commodityCode.Length > 10 ||
                commodityCode.Any(x => !char.IsDigit(x)))
                return;

            var chapter = 0;
            int? subHeading = null;
            string commCode = null;

            if (commodityCode.Length >= 2)
                chapter = int.Parse(commodityCode.Substring(0, 2));

            if (commodityCode.Length >= 4)
                subHeading = int.Parse(commodityCode.Substring(2, 2));

            // A ninth digit is dropped in favour of "00".
            if (commodityCode.Length == 8 || commodityCode.Length == 9)
                commCode = commodityCode.Substring(0, 8) + "00";

            if (commodityCode.Length == 10)
                commCode = commodityCode;

            DoJumpToCommodityCode(chapter, subHeading, commCode);
        }

        /// <summary>
        /// Loads the chapter asynchronously when it is not the current one, and otherwise selects
        /// within the rows already shown. The chapters tab is activated at once, before any async
        /// load finishes.
        /// </summary>
        private void DoJumpToCommodityCode(int chapter, int? subHeading, string commCode)
        {
            // If this is not the current chapter, load the chapter
            var currentChapter = ChapterDetails.ChapterRows.CurrentItem as ChapterRowViewObject;
            if (currentChapter == null || currentChapter.ChapterNumber != chapter)
            {
                LoadTariffDataForJumpToCommodityCode(chapter, subHeading, commCode);
            }
            else
            {
                SelectChapterAndSubHeadingForJumpToCommodityCode(chapter, subHeading, commCode);
            }

            m_TariffBrowserView.ActivateChaptersTab();
        }

        [SuppressMessage("Microsoft.Design",
           "CA1031:DoNotCatchGeneralExceptionTypes",
           Justification = "Although the method sets the swallowed exception objects to local scope, the exceptions pertains to retrieval of tariff information and should not cause the UI to crash and exit.")]
        private void LoadTariffDataForJumpToCommodityCode(int chapter, int? subHeading, string commCode)
        {
            if (m_ClientCustomsTariffService == null) return;

            m_CurrentChapterBeingDisplayed = chapter;
            m_TariffBrowserView.ShowTariffRows(false);

            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                (obj, eventArgs) =>
                {
                    if (m_CurrentChapterBeingDisplayed != chapter)
                        return;

                    GetRowsForChapter(chapter, eventArgs);
                },
                (obj, eventArgs) =>
                {
                    if (m_CurrentChapterBeingDisplayed != chapter)
                        return;

                    BuildTariffRowDataSource(chapter, eventArgs);

                    if (m_CurrentChapterBeingDisplayed != chapter)
                        return;

                    m_TariffBrowserView.ShowTariffRows(true);
                    SelectChapterAndSubHeadingForJumpToCommodityCode(chapter, subHeading, commCode);
                });
            backgroundWorker.RunWorkerAsync();
        }

        [SuppressMessage("Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "1",
            Justification = "Objects are coming from in-memory sources and we should always be able to pass along the model")]
        [SuppressMessage("Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0",
            Justification = "Objects are coming from in-memory sources and we should always be able to pass along the model")]
        private void SelectChapterAndSubHeadingForJumpToCommodityCode(int chapter, int? subHeading, string commCode)
        {
            if (!m_TariffDetailDataSource.Any(x => x.TariffRow.Chapter.Equals(chapter)))
            {
                Logger.Info(x => x.Message("No Chapter {0} data exists", chapter));
                return;
            }

            TariffRowViewObject selectedRow = null;
            var subHeadingToSelect = GetSubHeadingNumberOrDefault(chapter, subHeading);

            if (!string.IsNullOrEmpty(commCode))
                selectedRow = m_TariffDetailDataSource.FirstOrDefault(x => x.TariffRow.CommodityCode == commCode);

            if (selectedRow == null)
                selectedRow = m_TariffDetailDataSource.FirstOrDefault(x => x.TariffRow.ChapterSubHeading == subHeadingToSelect);

            if (selectedRow == null)
                return;

            var chapterDataSourceObject = ChapterDetails.GetChapterViewObject(chapter);

            m_SupressChapterDetailObjectSelectedInChapterListEventHandler = true;
            if (ChapterDetails.ChapterRows.CurrentItem != chapterDataSourceObject)
            {
                ChapterDetails.ChapterRows.MoveCurrentTo(chapterDataSourceObject);
                chapterDataSourceObject.Select();
            }

            if (TariffDetailDataSource.CurrentItem != selectedRow)
            {
                TariffDetailDataSource.MoveCurrentTo(selectedRow);
            }
            // Focus moves to the row even when it was already current.
            m_TariffBrowserView.SetFocusOnRow(selectedRow);

            m_SupressChapterDetailObjectSelectedInChapterListEventHandler = false;
            m_TariffBrowserView.SetFocusToTariffBrowser();
        }

        #endregion SelectCommodityCode from external source Methods

        #region ChapterDetails

        [SuppressMessage("Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0",
            Justification = "Objects are coming from in-memory sources and we should always be able to pass along the model")]
        public void ChapterDetailObjectSelectedInChapterList(ChapterRowViewObject selectedChapter)
        {
            if (m_SupressChapterDetailObjectSelectedInChapterListEventHandler)
                return;

            var currentChapter = ChapterDetails.ChapterRows.CurrentItem as ChapterRowViewObject;
            if (currentChapter == null || currentChapter.ChapterNumber != selectedChapter.ChapterNumber)
            {
                LoadTariffDataForChapterAfterChapterListChange(selectedChapter);
            }
            else if (currentChapter.ChapterNumber == selectedChapter.ChapterNumber)
            {
                SelectTariffBrowserSubHeadingAfterChapterListChange(selectedChapter);
            }
        }

        [SuppressMessage("Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Although the method sets the swallowed exception objects to local scope, the exceptions pertains to retrieval of tariff information and should not cause the UI to crash and exit.")]
        [SuppressMessage("Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0",
            Justification = "Objects are coming from in-memory sources and we should always be able to pass along the model")]
        [SuppressMessage("Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "1",
            Justification = "Objects are coming from in-memory sources and we should always be able to pass along the model")]
        private void LoadTariffDataForChapterAfterChapterListChange(ChapterRowViewObject selectedChapter)
        {
            if (m_ClientCustomsTariffService == null) return;

            m_CurrentChapterBeingDisplayed = selectedChapter.ChapterNumber;
            m_TariffBrowserView.ShowTariffRows(false);

            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                (obj, eventArgs) =>
                {
                    if (!m_CachedTariffRowViewObjects.ContainsKey(selectedChapter.ChapterNumber))
                        System.Threading.Thread.Sleep(500);

                    if (m_CurrentChapterBeingDisplayed != selectedChapter.ChapterNumber)
                        return;

                    GetRowsForChapter(selectedChapter.ChapterNumber, eventArgs);
                },
                (obj, eventArgs) =>
                {
                    if (m_CurrentChapterBeingDisplayed != selectedChapter.ChapterNumber)
                        return;

                    BuildTariffRowDataSource(selectedChapter.ChapterNumber, eventArgs);

                    if (m_CurrentChapterBeingDisplayed != selectedChapter.ChapterNumber)
                        return;

                    m_TariffBrowserView.ShowTariffRows(true);
                    SelectTariffBrowserSubHeadingAfterChapterListChange(selectedChapter);
                });
            backgroundWorker.RunWorkerAsync();
        }

        [SuppressMessage("Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "0",
            Justification = "Objects are coming from in-memory sources and we should always be able to pass along the model")]
        private void SelectTariffBrowserSubHeadingAfterChapterListChange(ChapterRowViewObject selectedChapter)
        {
            var subHeadingToSelect = GetSubHeadingNumberOrDefault(selectedChapter.ChapterNumber, selectedChapter.ChapterSubHeadingNumber);
            var targetFound = m_TariffDetailDataSource.FirstOrDefault(x =>
                x.TariffRow.ChapterSubHeading == subHeadingToSelect);
            if (targetFound == null)
                return;

            var chapter =
                ChapterDetails.GetChapterViewObject(selectedChapter.ChapterNumber);

            if (ChapterDetails.ChapterRows.CurrentItem != chapter)
                ChapterDetails.ChapterRows.MoveCurrentTo(chapter);

            if (TariffDetailDataSource.CurrentItem != targetFound)
                TariffDetailDataSource.MoveCurrentTo(targetFound);

            m_TariffBrowserView.SetFocusOnRow(targetFound);
        }

        [SuppressMessage("Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Although the method sets the swallowed exception objects to local scope, the exceptions pertains to retrieval of tariff information and should not cause the UI to crash and exit.")]
        private void OnChapterRowsCurrentChanged(object sender, ChapterRowViewObject selectedChapter)
        {
            if (selectedChapter == null)
            {
                SetFootnotesCaption(0);
                return;
            }
            m_LastSelectedChapter = selectedChapter.ChapterNumber;
            m_LastSelectedChapterSubHeading = selectedChapter.ChapterSubHeadingNumber ?? 0;
            ChapterDetails.SelectedChapterTitle = selectedChapter.Title;
        }

        /// <summary>
        /// Waits 200 ms on a plain background worker, then loads additional information only if the
        /// chapter list still holds the same chapter and subheading. For example, selecting chapter
        /// 3 and then chapter 4 within 200 ms makes chapter 3's completion skip its load.
        /// </summary>
        private void GetChapterDetailsAsync(ChapterRowViewObject selectedChapter)
        {
            var backgroundWorker = new BackgroundWorker();

            // Need to ensure that we attempt to break up the selection changes in the ChapterTitles
            // to actually stop requests for chapter information being requested many times when we don't need to.
            backgroundWorker.DoWork += (obj, arg) => System.Threading.Thread.Sleep(200);
            backgroundWorker.RunWorkerCompleted += (obj, arg) =>
            {
                // Make sure we are not switching our selected chapter
                if (selectedChapter.ChapterNumber == m_LastSelectedChapter &&
                    (selectedChapter.ChapterSubHeadingNumber ?? 0) == m_LastSelectedChapterSubHeading)
                {
                    GetChapterAdditionalInformationAsync(selectedChapter);
                }
            };
            backgroundWorker.RunWorkerAsync();
        }

        private void GetChapterAdditionalInformationAsync(ChapterRowViewObject selectedChapter)
        {
            // Named from the chapter number alone, so chapter 7 gives "7pdf.pdf". Subheadings of
            // one chapter therefore share a document.
            var volumeName = $"{selectedChapter.ChapterNumber}pdf.pdf";

            // Don't load the chapter additional information if the pdf is already being displayed
            if (ChapterDetails.DisplayedDocumentIdentifier == volumeName)
                return;

            SetChapterAdditionalInfoFetchingData(true);
            var title = $"Chapter {selectedChapter.ChapterNumber}: Additional Information";
            // The busy setter is passed as a callback; it marshals itself to the dispatcher.
            ChapterDetails.SetChapterDocument(
                              volumeName,
                              View.Dispatcher,
                              title,
                              UpdateRepositoryWithFile,
                              SetChapterAdditionalInfoFetchingData);
        }

        /// <summary>
        /// Method used for both the Keyword Search and Chapter Title Selections.  Puts the list together
        /// into the TariffDetailDataSource
        /// </summary>
        [SuppressMessage("Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Although the method sets the swallowed exception objects to local scope, the exceptions pertains to retrieval of tariff information and should not cause the UI to crash and exit.")]
        [SuppressMessage("Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "1",
            Justification = "Objects are coming from in-memory sources and we should always be able to pass along the model")]
        private void GetRowsForChapter(int chapterNumber, System.ComponentModel.DoWorkEventArgs eventArgs)
        {
            if (m_CachedTariffRowViewObjects.ContainsKey(chapterNumber))
            {
                Logger.Debug(x => x.Message("Getting chapter [{0}] details from cache", chapterNumber));
                eventArgs.Result = m_CachedTariffRowViewObjects[chapterNumber];
            }
            else
            {
                try
                {
                    Logger.Debug(x => x.Message("Invoking service to get tariff rows for chapter [{0}]", chapterNumber));
                    var tariffRows = m_ClientCustomsTariffService.GetTariffRowsForChapter(chapterNumber).ToArray();
                    // The list's element type must stay ITariffBrowserRow, because
                    // BuildTariffRowDataSource casts the result to IList<ITariffBrowserRow> and
                    // ignores anything else.
                    eventArgs.Result = !tariffRows.Any() ? null : tariffRows.OrderBy((ITariffBrowserRow x) => x.DisplayOrder).ToList();
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("Error invoking tariff service to GetTariffRowsForChapter").Exception(ex));
                    RaiseErrorEvent(ex);
                }
            }
        }

        /// <summary>
        /// Method used for both the Keyword Search and Chapter Title Selections.  Puts the list together
        /// into the TariffDetailDataSource
        /// </summary>
        [SuppressMessage("Microsoft.Design",
            "CA1062:Validate arguments of public methods",
            MessageId = "1",
            Justification = "Objects are coming from in-memory sources and we should always be able to pass along the model")]
        [SuppressMessage("Microsoft.Performance",
            "CA1804:RemoveUnusedLocals",
            Justification = "Put in place for future use.")]
        private void BuildTariffRowDataSource(int chapterNumber, System.ComponentModel.RunWorkerCompletedEventArgs eventArgs)
        {
            var tariffRows = eventArgs.Result as IList<ITariffBrowserRow>;
            if (tariffRows == null)
                return;
            Logger.Debug(x => x.Message("Received [{0}] number of tariff rows", tariffRows.Count));

            var tariffRowViewObjects = tariffRows.Select((ITariffBrowserRow tariffRow) => new TariffRowViewObject(tariffRow) { SearchTerm = m_SearchTerm }).ToList();

            // Later requests for this chapter receive this same list instance from the cache.
            if (!m_CachedTariffRowViewObjects.ContainsKey(chapterNumber))
                m_CachedTariffRowViewObjects.Add(chapterNumber, tariffRows);

            Logger.Debug(x => x.Message("Replacing [{0}] objects in TariffDetailDataSource", tariffRowViewObjects.Count));

            // Suppression keeps the currency changes caused by ReplaceAll from loading commodity
            // details for whatever row becomes current.
            m_SuppressOnTariffDetailDataSourceCurrentChangedEventHandler = true;

            m_TariffDetailDataSource.ReplaceAll(tariffRowViewObjects);
            m_SuppressOnTariffDetailDataSourceCurrentChangedEventHandler = false;
        }

        /// <summary>
        /// Returns -1 when the chapter is unknown, the requested subheading when the chapter has
        /// it, and otherwise the chapter's smallest subheading. For example, with subheadings 71
        /// and 73, a request for 73 gives 73, while 72 or none gives 71.
        /// </summary>
        private int GetSubHeadingNumberOrDefault(int chapter, int? subheading)
        {
            var chapterModel = ChapterDetails.GetChapterViewObject(chapter);
            if (chapterModel == null)
                return -1;

            if (subheading.HasValue && chapterModel.SubHeadings.Any(x => x.ChapterSubHeadingNumber == subheading.Value))
                return subheading.Value;

            return chapterModel.SubHeadings
                .Where(x => x.ChapterSubHeadingNumber.HasValue)
                .Min(x => x.ChapterSubHeadingNumber)
                .Value;
        }

        #endregion ChapterDetails

        #region Utility Methods

        /// <summary>
        /// Updates the view object's flag and the view's busy indicator directly, on the calling
        /// thread.
        /// </summary>
        private void SetCommodityCodeFetchingData(bool fetching)
        {
            CommodityDetails.FetchingData = fetching;
            m_TariffBrowserView.SetCommodityDetailsBusy(fetching);
        }

        private void SetChapterDetailFetchingData(bool fetching)
        {
            ChapterDetails.FetchingData = fetching;
            m_TariffBrowserView.SetChapterDetailsBusy(fetching);
        }

        private void SetVolumeListFetchingData(bool fetching)
        {
            VolumeDataViewObject.FetchingData = fetching;
            m_TariffBrowserView.SetVolumeListBusy(fetching);
        }

        /// <summary>
        /// Unlike the other busy setters, it marshals to the dispatcher with a blocking Invoke, so
        /// it can be passed as a callback and called from any thread.
        /// </summary>
        private void SetChapterAdditionalInfoFetchingData(bool fetching)
        {
            Action act = () =>
            {
                ChapterDetails.FetchingChapterAdditionalInfo = fetching;
                m_TariffBrowserView.SetChapterAdditionalInfoListBusy(fetching);
            };

            View.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, act);
        }

        private void SetKeywordSearchFetchingData(bool fetching)
        {
            KeywordSearchResultsDataSource.FetchingData = fetching;
            m_TariffBrowserView.SetKeywordSearchBusy(fetching);
        }

        /// <summary>
        /// Can be called from worker threads because raising the event is queued on the view's
        /// dispatcher. With no subscribers it does nothing.
        /// </summary>
        private void RaiseErrorEvent(Exception ex)
        {
            if (TariffBrowserErrorEvent != null)
                View.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)(() =>
                {
                    TariffBrowserErrorEvent(this, new TariffErrorEventArgs(ex));
                }));
        }

        #endregion Utility Methods

        #region Implementation of IDisposable

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        /// <filterpriority>2</filterpriority>
        public void Dispose()
        {
            // Finalization is suppressed because all cleanup happens here.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs its cleanup only once, and later calls do nothing. The controller registration and
        /// the document repository are released only when called with disposing true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (m_SelectedCommodityCodeController != null)
                        m_SelectedCommodityCodeController.Unregister();

                    if (m_LocalDocumentRepository != null)
                        m_LocalDocumentRepository.Dispose();
                }

                m_Disposed = true;
            }
        }

        #endregion Implementation of IDisposable
    }
}
