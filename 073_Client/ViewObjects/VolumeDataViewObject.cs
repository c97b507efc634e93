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

namespace CYRETIX.Sequoia.Tariff.Client.ViewObjects
{
    /// <summary>
    /// This class provides methods to retrieve and display the data for a volume dynamically when the volume has changed.
    /// </summary>
    public class VolumeDataViewObject : INotifyPropertyChanged
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly WrappedObservableCollection<VolumeCategory> m_VolumeCategories = new WrappedObservableCollection<VolumeCategory>();
        private readonly LocalDocumentRepository m_DocumentRepository;
        private readonly TariffInformationViewObject m_TariffInformationViewObject;
        private string m_DisplayedDocumentIdentifier;
        private Stream m_PdfFileStream;
        private string m_SelectedVolumeTitle = "Tariff documentation: Volumes 1 & 3";
        private bool m_FetchingData;
        private bool m_ShowUnavailableInOfflineMode;
        private bool m_ShowPdfView;
        
        /// <summary>
        /// Contains the data for a volume and this is what is bound to the PDF viewer
        /// </summary>
        public Stream PdfFileStream
        {
            get
            {
                return m_PdfFileStream;
            }
            set
            {
                m_PdfFileStream = value;
                RaisePropertyChanged(this.GetMemberName(x => x.PdfFileStream));
            }
        }
        /// <summary>
        /// This is the currently selected Volume name.
        /// It is initially set to something generic.
        /// </summary>
        public string SelectedVolumeTitle
        {
            get
            {
                return m_SelectedVolumeTitle;
            }
            set
            {
                m_SelectedVolumeTitle = value;
                RaisePropertyChanged(this.GetMemberName(x => x.SelectedVolumeTitle));
            }
        }
        /// <summary>
        /// This is the unique identifier that will be theoretically used as the Filename
        /// </summary>
        public string DisplayedDocumentIdentifier
        {
            get
            {
                return m_DisplayedDocumentIdentifier;
            }
            set
            {
                m_DisplayedDocumentIdentifier = value;
                RaisePropertyChanged(this.GetMemberName(x => x.DisplayedDocumentIdentifier));
            }
        }
        /// <summary>
        /// This is used to enable or disable the tree view, this is set to true when
        /// we are attempting to fetch the pdf.
        /// </summary>
        public bool FetchingData
        {
            get
            {
                return m_FetchingData;
            }
            set
            {
                m_FetchingData = value;
                RaisePropertyChanged(this.GetMemberName(x => x.FetchingData));
                RaisePropertyChanged(this.GetMemberName(x => x.TreeViewEnabled));
            }
        }

        /// <summary>
        /// Set to true when we are in offline mode and the pdf is not available in the offline storage directory.
        /// </summary>
        public bool ShowUnavailableInOfflineMode
        {
            get
            {
                return m_ShowUnavailableInOfflineMode;
            }
            set
            {
                m_ShowUnavailableInOfflineMode = value;
                RaisePropertyChanged(this.GetMemberName(x => x.TreeViewEnabled));
                RaisePropertyChanged(this.GetMemberName(x => x.ShowUnavailableInOfflineMode));
            }
        }
        /// <summary>
        /// Whether the PDF view is displayed
        /// </summary>
        public bool ShowPdfView
        {
            get
            {
                return m_ShowPdfView;
            }
            set
            {
                m_ShowPdfView = value;
                RaisePropertyChanged(this.GetMemberName(x => x.TreeViewEnabled));
                RaisePropertyChanged(this.GetMemberName(x => x.ShowPdfView));
            }
        }
        /// <summary>
        /// This is what the TreeView is bound to
        /// </summary>
        public ICollectionView VolumeCategories { get; private set; }
        public bool TreeViewEnabled => !FetchingData;
        public TariffOnlineMode OnlineMode { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        public event Action<object, VolumeDetailViewObject> CurrentChanged;

        public VolumeDataViewObject(LocalDocumentRepository documentRepository, TariffInformationViewObject tariffInformationViewObject)
        {
            m_DocumentRepository = documentRepository;
            m_TariffInformationViewObject = tariffInformationViewObject;
            VolumeCategories = CollectionViewSource.GetDefaultView(m_VolumeCategories);
        }

        public VolumeDataViewObject()
        {
            ShowPdfView = true;
        }

        public void SetVolumeDataSource(IEnumerable<VolumeDetailViewObject> volumes)
        {
            // Go through the lists of volumes and split them into their categories
            foreach (var groupingCategory in
                volumes.ToList()
                        .GroupBy(x => x.Category, x => x)
                        .OrderBy(x => x.Key))
            {
                var category = new VolumeCategory {Category = groupingCategory.Key};
                category.SetVolumeDetails(groupingCategory.OrderBy(x => x.SortOrder));
                category.VolumeDetails.CurrentChanged += OnVolumeCurrentChanged;

                m_VolumeCategories.Add(category);
            }
            VolumeCategories.CurrentChanged += OnVolumeCurrentChanged;
        }

        private void OnVolumeCurrentChanged(object sender, EventArgs e)
        {
            RaiseCurrentChanged(((VolumeCategory)VolumeCategories.CurrentItem).VolumeDetails.CurrentItem as VolumeDetailViewObject);
        }

        private void RaiseCurrentChanged(VolumeDetailViewObject current)
        {
            if (CurrentChanged != null)
                CurrentChanged(this, current);
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// This is the main workhorse method and figures out whether the given document is already in the offline storage
        /// directory for the given Tariff version. If So it returns the file as a stream otherwise it calls the delegate method to download the file.
        /// </summary>
        /// <param name="fileName">The name of the required file</param>
        /// <param name="dispatcher">The dispatcher used to make changes to the UI from a background thread</param>
        /// <param name="description">The description of the file being retrieved</param>
        /// <param name="updateRepositoryDelegate">The update repository delegate.</param>
        /// <param name="updateStatusDelegate">The update status delegate.</param>
        public void SetVolumeDocument(string fileName, Dispatcher dispatcher, string description, Action<string> updateRepositoryDelegate,
            Action<bool> updateStatusDelegate)
        {
            if (fileName == DisplayedDocumentIdentifier)
            {
                dispatcher.Invoke(
                    DispatcherPriority.Normal,
                    (Action)(() =>
                    {
                        SelectedVolumeTitle = description;
                        updateStatusDelegate(false);
                    }));
                return;
            }
            DisplayedDocumentIdentifier = fileName;

            // Background worker to perform the searching for the stream without blocking the UI
            var backgroundWorker = new BackgroundWorker();

            // Create the worker method
            backgroundWorker.DoWork += (obj, arg) =>
                {
                    var documentStream = m_DocumentRepository.GetFileFromRepository(fileName, m_TariffInformationViewObject.VersionNumber);
                    if (documentStream == null)
                    {
                        if (OnlineMode == TariffOnlineMode.Online)
                        {
                            // Try to download the file.
                            updateRepositoryDelegate(fileName);
                            documentStream = m_DocumentRepository.GetFileFromRepository(fileName, m_TariffInformationViewObject.VersionNumber);
                        }
                    }

                    arg.Result = documentStream;
                };

            // Create the completed method
            backgroundWorker.RunWorkerCompleted += (obj, arg) =>
            {
                Action updateRepositoryResult = () =>
                    {
                        // Ignore if the wrong thing got returned
                        if (DisplayedDocumentIdentifier != fileName)
                        {
                            return;
                        }

                        try
                        {
                            var stream = arg.Result as Stream;
                            if (stream != null)
                            {
                                PdfFileStream = stream;
                                ShowPdfView = true;
                                ShowUnavailableInOfflineMode = false;
                            }
                            else
                            {
                                if (OnlineMode == TariffOnlineMode.Offline)
                                {
                                    ShowUnavailableInOfflineMode = true;
                                    ShowPdfView = false;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(x=>x.Message("An unexpected exception occured fetching volume documents").Exception(ex));
                        }
                        finally
                        {
                            updateStatusDelegate(false);
                            SelectedVolumeTitle = description;
                        }
                    };
                dispatcher.Invoke(DispatcherPriority.Normal, updateRepositoryResult);
            };

            backgroundWorker.RunWorkerAsync();
        }
    }
}
