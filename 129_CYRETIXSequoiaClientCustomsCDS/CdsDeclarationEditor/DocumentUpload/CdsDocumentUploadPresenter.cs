/*
 * Shows the documents attached to one customs declaration in a grid, lets the user add, import,
 * open and delete them, and sends selected ones for upload. SetupPresenter stores the declaration
 * identifier and local reference number, and fetching, adding, deleting and uploading all use that
 * identifier. Adding or importing a file reads it into memory, checks its name, type and size
 * against the current grid rows, stores it in the document store and then refetches the list.
 * Uploading fetches the declaration on a background worker, checks permission when the worker
 * completes, drops rows that are uploading, deleted or processed, asks before re-uploading
 * accepted ones and passes the rest, with the local reference number, to the message processing
 * service. The grid's binding list is the shared state: each refresh rebuilds it, and the
 * validation and overwrite checks search it by file name.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using Microsoft.Practices.Composite.Events;
using InfrastructureResources = CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DocumentUpload
{
    /// <summary>
    /// The view receives this instance through SetPresenter and drives it through the ICommand
    /// properties. Refreshes come from user commands, Retry and the CdsUploadDocumentModifiedEvent
    /// subscription.
    /// </summary>
    public class CdsDocumentUploadPresenter : ICdsDocumentUploadPresenter
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Created lazily by the CdsDeclarationServiceClient property, so the field stays null
        /// until that property is first read.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly IToolbarGridPresenter<FileUploadViewObject> m_FileUploadGridPresenter;
        /// <summary>
        /// One FileUploadViewObject per document of the declaration. It is handed to the grid
        /// presenter as its DataSource, FetchDocumentsAsync clears and refills it on each
        /// successful fetch, and IsUserReport and AddDocumentToDocumentStore search it by file
        /// name.
        /// </summary>
        private readonly BindingList<FileUploadViewObject> m_BindingList;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Null until SetupPresenter runs. FetchDocumentsAsync and the modified-event handler
        /// return early while it is null, and its Id becomes the Key of each newly stored document.
        /// </summary>
        private IEntityIdentifier m_CdsDeclarationIdentifier;
        private readonly IDocumentStoreServiceClient m_DocumentStoreServiceClient;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Compared case-insensitively with the file's extension, dot included. For example ".JPEG"
        /// matches the last entry, while ".jpg" or ".docx" matches none and the file is rejected
        /// with an alert.
        /// </summary>
        private readonly List<string> m_AcceptedFileTypes = new List<string>
        {
            ".pdf",
            ".png",
            ".txt",
            ".jpeg"
        };
        /// <summary>
        /// Kept so HostClosed can remove the subscription made in BindToEvents.
        /// </summary>
        private SubscriptionToken m_CdsUploadDocumentModifiedEventSubscriptionToken;
        private readonly IAuthorisationService m_AuthorisationService;
        /// <summary>
        /// A single logger for the class, keyed on the declaring type found by reflection when the
        /// type is initialised.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private ICdsMessageProcessingServiceClient m_CdsMessageProcessingServiceClient;
        /// <summary>
        /// Supplied by SetupPresenter and sent with every batch passed to UploadCdsDocuments.
        /// </summary>
        private string m_LocalReferenceNumber;
        /// <summary>
        /// Used only by SafelySetViewBusyState to serialise its writes to View.IsBusy.
        /// </summary>
        private readonly object m_ViewBusyLock = new object();

        public ICdsDocumentUploadView View { get; set; }
        /// <summary>
        /// Re-runs FetchDocumentsAsync, so after a failed fetch the same declaration can be loaded
        /// again.
        /// </summary>
        public ICommand RetryCommand { get; private set; }
        public ICommand CloseViewCommand { get; private set; }
        public ICommand UploadCommand { get; private set; }
        /// <summary>
        /// Add, Open and Delete are given to the grid toolbar, context menu and double-click in
        /// SetupGrid. Assigning new instances afterwards does not change what the grid already
        /// received.
        /// </summary>
        public ICommand AddDocumentCommand { get; set; }
        public ICommand DeleteDocumentCommand { get; set; }
        public ICommand OpenDocumentCommand { get; set; }
        /// <summary>
        /// Takes a file path as its argument instead of prompting the user. Apart from that it
        /// follows the same read, validate and store path as AddDocumentCommand.
        /// </summary>
        public ICommand ImportDocumentCommand { get; set; }

        /// <summary>
        /// Creates the declaration service client on first use and reuses it afterwards. The
        /// background worker delegates reach the client through this property.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                return m_CdsDeclarationServiceClient ??
                       (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
            }
        }

        /// <summary>
        /// Created lazily in the same way. It is first needed only when ProcessSelectedFiles sends
        /// documents for upload.
        /// </summary>
        private ICdsMessageProcessingServiceClient CdsMessageProcessingServiceClient
        {
            get
            {
                return m_CdsMessageProcessingServiceClient ??
                       (m_CdsMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsMessageProcessingServiceClient>());
            }
        }

        /// <summary>
        /// The order of steps matters. The commands must exist before SetPresenter hands this
        /// presenter to the view, and before SetupGrid registers them on the toolbar. The binding
        /// list must exist before SetupGrid assigns it as the data source. If CreateCommands ran
        /// after SetupGrid, the grid would receive null commands.
        /// </summary>
        public CdsDocumentUploadPresenter(IServiceClientFactory serviceClientFactory, ICdsDocumentUploadView view,
                                          IEventAggregator eventAggregator, IToolbarGridPresenter<FileUploadViewObject> fileUploadGridPresenter,
                                          IMessageBoxService messageBoxService, IDelegateCommandFactory delegateCommandFactory,
                                          IDomainEntitiesProvider domainEntitiesProvider, IFileSystemFactory fileSystemFactory,
                                          IAuthorisationService authorisationService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_EventAggregator = eventAggregator;
            m_FileUploadGridPresenter = fileUploadGridPresenter;
            m_MessageBoxService = messageBoxService;
            m_FileSystemFactory = fileSystemFactory;
            m_AuthorisationService = authorisationService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // Unlike the other two service clients, the document store client is created eagerly
            // in the constructor.
            m_DocumentStoreServiceClient = serviceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();
            View = view;
            CreateCommands(delegateCommandFactory);
            View.SetPresenter(this);
            m_BindingList = new BindingList<FileUploadViewObject>();
            SetupGrid();
            // The subscription starts here, but refreshes take effect only once SetupPresenter has
            // set the declaration identifier.
            BindToEvents();
        }

        private void BindToEvents()
        {
            // The token is stored so HostClosed can unsubscribe. Without that, the aggregator
            // keeps calling this presenter after its host has closed.
            m_CdsUploadDocumentModifiedEventSubscriptionToken =
                m_EventAggregator.GetEvent<CdsUploadDocumentModifiedEvent>().Subscribe(CdsUploadDocumentModifiedEventHandler);
        }

        /// <summary>
        /// Reacts only to events for the declaration this presenter shows. Events for any other Id,
        /// or any event that arrives before SetupPresenter, are ignored.
        /// </summary>
        private void CdsUploadDocumentModifiedEventHandler(IEntityIdentifier modifiedCdsDeclarationIdentifier)
        {
            if (m_CdsDeclarationIdentifier == null || modifiedCdsDeclarationIdentifier.Id != m_CdsDeclarationIdentifier.Id)
            {
                return;
            }

            // Hands FetchDocumentsAsync to the view's SafeInvokeSync instead of calling it
            // directly on the thread that published the event.
            View.SafeInvokeSync(FetchDocumentsAsync);
        }

        #region ICdsDocumentUploadPresenter Members

        /// <summary>
        /// Must be called before any fetch, add, delete or upload can work, because all of them
        /// depend on the identifier stored here. The initial load starts at once.
        /// </summary>
        public void SetupPresenter(string movementReferenceNumber, IEntityIdentifier cdsDeclarationIdentifier, string localReferenceNumber)
        {
            View.SetCaption(movementReferenceNumber);
            m_LocalReferenceNumber = localReferenceNumber;
            m_CdsDeclarationIdentifier = cdsDeclarationIdentifier;
            FetchDocumentsAsync();
        }

        /// <summary>
        /// Removes the subscription to document-modified events. A null token means there is
        /// nothing to remove.
        /// </summary>
        public void HostClosed()
        {
            if (m_CdsUploadDocumentModifiedEventSubscriptionToken == null)
            {
                return;
            }

            m_EventAggregator.GetEvent<CdsUploadDocumentModifiedEvent>().Unsubscribe(m_CdsUploadDocumentModifiedEventSubscriptionToken);
        }

        #endregion

        private void SetupGrid()
        {
            // Builds the grid layout from the named builder, then binds it to m_BindingList. Every
            // later refresh of that list reaches the grid through this binding.
            m_FileUploadGridPresenter.BuildGrid("grid://fileUploadGridBuilderGridBuilder");
            m_FileUploadGridPresenter.DataSource = m_BindingList;
            //Toolbar and Context Menu Items
            m_FileUploadGridPresenter.AddToolbarItemOnly(Resources.FileUploadColumnPresenterAddButtonAndContextMenuCaption, Resources.Add,
                                                         0, AddDocumentCommand);
            m_FileUploadGridPresenter.AddToolbarItemOnly(Resources.FileUploadColumnPresenterOpenButtonAndContextMenuCaption, Resources.File_Open_Small,
                                                         10, OpenDocumentCommand);
            m_FileUploadGridPresenter.AddToolbarItemOnly(Resources.FileUploadColumnPresenterDeleteButtonAndContextMenuCaption, Resources.clear,
                                                         20, DeleteDocumentCommand);
            m_FileUploadGridPresenter.AddContextMenuOnly(Resources.FileUploadColumnPresenterAddButtonAndContextMenuCaption, Resources.Add, 30, AddDocumentCommand, true);
            m_FileUploadGridPresenter.AddContextMenuOnly(Resources.FileUploadColumnPresenterOpenButtonAndContextMenuCaption, Resources.File_Open_Small,
                                                         40, OpenDocumentCommand, true);
            m_FileUploadGridPresenter.AddContextMenuOnly(Resources.FileUploadColumnPresenterDeleteButtonAndContextMenuCaption, Resources.clear, 50, DeleteDocumentCommand , true);
            // A double-click does the same as the Open button and menu entry.
            m_FileUploadGridPresenter.DoubleClickCommand = OpenDocumentCommand;
            View.SetGrid(m_FileUploadGridPresenter.View);
        }

        /// <summary>
        /// The generic argument fixes each handler's parameter type. ImportDocumentCommand receives
        /// a file path string, and the other handlers ignore their object argument.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            CloseViewCommand = delegateCommandFactory.CreateDelegateCommand<object>(CloseViewCommandHandler);
            UploadCommand = delegateCommandFactory.CreateDelegateCommand<object>(UploadCommandHandler);
            AddDocumentCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddDocumentCommandHandler);
            OpenDocumentCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenDocumentCommandHandler);
            DeleteDocumentCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteDocumentCommandHandler);
            ImportDocumentCommand = delegateCommandFactory.CreateDelegateCommand<string>(ImportDocumentCommandHandler);
        }

        /// <summary>
        /// Each failing step returns silently or after its own alert. A document is stored only
        /// when the path is non-empty, the file exists, it can be read and it passes
        /// ValidateDocument.
        /// </summary>
        private void ImportDocumentCommandHandler(string fileName)
        {
            var fileWrapper = GetFileWrapper(fileName);

            if (fileWrapper == null || !fileWrapper.Exists)
            {
                return;
            }

            // Null means the read failed with an IOException, which RetrieveFileFromDisk has
            // already reported to the user.
            var fileStream = RetrieveFileFromDisk(fileWrapper);

            if (fileStream == null)
            {
                return;
            }

            if (!ValidateDocument(fileWrapper, fileStream))
            {
                return;
            }

            AddDocumentToDocumentStore(fileWrapper, fileStream);
        }

        /// <summary>
        /// Guard checks run on the calling thread. Only the declaration fetch runs in the
        /// background, and the permission check, filtering and upload call run in the completion
        /// callback.
        /// </summary>
        private void UploadCommandHandler(object obj)
        {
            // The Use flag on each grid row marks the documents the user chose to upload.
            var selectedFiles = m_BindingList.Where(x => x.Use).ToList();

            if (!HasUserSelectedFiles(selectedFiles)) return;
            // Both guards show their own alert and stop before the background worker is created.
            if (!AreAnySelectedFilesInAValidState(selectedFiles)) return;

            // The completed declaration is needed because permission to upload is checked against
            // that declaration, not against the documents.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (doWork, e) => { e.Result = CdsDeclarationServiceClient.GetDeclaration(m_CdsDeclarationIdentifier); },
                (workerCompleted, e) =>
                    {
                        try
                        {
                            // A failed declaration fetch shows the upload error view with its
                            // Retry option. The upload does not continue.
                            if (e.Error != null)
                            {
                                ShowErrorView();
                                return;
                            }

                            var cdsDeclaration = (ICdsDeclaration)e.Result;

                            if (!IsAuthorisedToUploadDocument(cdsDeclaration))
                            {
                                return;
                            }

                            // Rows that are uploading, deleted or processed are dropped.
                            // AreAnySelectedFilesInAValidState has already ensured at least one
                            // selected row survives this filter.
                            var selectedFilesToUpload = selectedFiles.Where(x => x.WrappedEntity.Status != CdsDocumentUploadStatusEnum.Uploading
                                                                                 && x.WrappedEntity.Status != CdsDocumentUploadStatusEnum.Deleted
                                                                                 && x.WrappedEntity.Status != CdsDocumentUploadStatusEnum.Processed)
                                                               .ToList();

                            ProcessSelectedFiles(selectedFilesToUpload);
                            // The busy flag is cleared here even when ProcessSelectedFiles
                            // returned because the user cancelled the re-upload prompt.
                            View.IsBusy = false;
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the permission check, the dialog or the upload
                            // call ends up here and shows the same error view as a failed
                            // declaration fetch.
                            Logger.Error(x => x.Message("An unexpected error occurred when trying upload files").Exception(ex));
                            ShowErrorView();
                        }
                    });

            // Set before the worker starts, so the view is busy while the declaration is being
            // fetched.
            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Returns false only when every selected row is blocked. For example, with one row
        /// Uploading and one Accepted, the check passes and only the Accepted row goes on. With
        /// both rows Deleted, the alert is shown and the upload stops.
        /// </summary>
        private bool AreAnySelectedFilesInAValidState(List<FileUploadViewObject> selectedFiles)
        {
            if (selectedFiles.All(x =>
                                  x.WrappedEntity.Status == CdsDocumentUploadStatusEnum.Uploading ||
                                  x.WrappedEntity.Status == CdsDocumentUploadStatusEnum.Deleted ||
                                  x.WrappedEntity.Status == CdsDocumentUploadStatusEnum.Processed))
            {
                DisplayAlert("No Document(s) to Upload",
                             "Selected document(s) are not available",
                             "The selected documents are either in the process of being uploaded or have been deleted.");
                View.IsBusy = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks the authorisation service about the upload action for this declaration. When
        /// permission is refused, the busy flag is cleared before the alert so the view is not left
        /// busy behind the message.
        /// </summary>
        private bool IsAuthorisedToUploadDocument(ICdsDeclaration declaration)
        {
            if (m_AuthorisationService.IsAuthorised("action://upload/uploadDeclarationDocument", declaration, true))
            {
                return true;
            }

            View.IsBusy = false;
            m_MessageBoxService.Alert("CYRETIX Sequoia", "Permission denied",
                                      "You do not have permission to access this function.\n\rPlease contact your system administrator for assistance.");
            return false;
        }

        private void ProcessSelectedFiles(List<FileUploadViewObject> selectedFilesToUpload)
        {
            // A false result means the user declined to upload already-accepted documents again.
            // In that case nothing is sent, including any other selected rows.
            if (!DisplayCustomDialogIfUploadedAcceptedFilesDetected(selectedFilesToUpload))
            {
                return;
            }

            // The metadata is rebuilt from the rows, so the service receives the status and upload
            // reference as they stood in the grid at the last refresh.
            IList<ICdsDocumentMetaData> documentMetaData = CreateDocumentMetaDataFromSelectedFiles(selectedFilesToUpload);
            CdsMessageProcessingServiceClient.UploadCdsDocuments(documentMetaData, m_LocalReferenceNumber);
        }

        /// <summary>
        /// Rows already Accepted need confirmation before upload. With no Accepted rows the method
        /// returns true without a prompt. Otherwise it clears the busy flag so the dialog is not
        /// shown over a busy view.
        /// </summary>
        private bool DisplayCustomDialogIfUploadedAcceptedFilesDetected(List<FileUploadViewObject> selectedFilesToUpload)
        {
            var existingUploadedAcceptedFiles = selectedFilesToUpload.Where(x => x.WrappedEntity.Status == CdsDocumentUploadStatusEnum.Accepted).ToList();
            if (!existingUploadedAcceptedFiles.Any())
            {
                return true;
            }

            View.IsBusy = false;

            // if overwrite cancelled
            if (!DisplayCustomDialog(existingUploadedAcceptedFiles))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Despite the parameter name, this receives every row that survived the upload filter. It
        /// keeps only rows whose Use flag is set and copies each into a new CdsDocumentMetaData.
        /// </summary>
        private static List<ICdsDocumentMetaData> CreateDocumentMetaDataFromSelectedFiles(List<FileUploadViewObject> existingUploadedAcceptedFiles)
        {
            return (from fileUploadViewObject in existingUploadedAcceptedFiles
                                       where fileUploadViewObject.Use
                            select new CdsDocumentMetaData
                                   {
                                       DocumentId = fileUploadViewObject.WrappedEntity.DocumentId,
                                       FileType = fileUploadViewObject.WrappedEntity.FileType,
                                       Filename = fileUploadViewObject.WrappedEntity.Filename,
                                       IsUserDocument = fileUploadViewObject.WrappedEntity.IsUserDocument,
                                       Key = fileUploadViewObject.WrappedEntity.Key,
                                       Status = fileUploadViewObject.WrappedEntity.Status,
                                       StatusDate = fileUploadViewObject.StatusDate,
                                       UploadReference = fileUploadViewObject.UploadReference
                                   }).Cast<ICdsDocumentMetaData>().ToList();
        }

        /// <summary>
        /// An empty selection stops the upload with an alert. Any non-empty selection passes.
        /// </summary>
        private bool HasUserSelectedFiles(IEnumerable<FileUploadViewObject> selectedFilesToUpload)
        {
            if (!selectedFilesToUpload.Any())
            {
                DisplayAlert("Upload Document(s)", "No document(s) selected", "At least one document must be selected for upload.");
                return false;
            }
            return true;
        }

        private void DisplayAlert(string caption, string mainInstruction, string messageText)
        {
            m_MessageBoxService.Alert(caption, mainInstruction, messageText);
        }

        /// <summary>
        /// Used for upload failures. Unlike the overload that takes an exception, it logs nothing
        /// itself and shows code 810022 with a Retry option.
        /// </summary>
        private void ShowErrorView()
        {
            View.ShowError("810022",
                                              "Document Upload",
                                              "An unexpected error occurred when uploading document. If this problem persists, please contact the CYRETIX Helpdesk.",
                                              "Retry");
        }

        /// <summary>
        /// Returns true only when the user picks the button with id 0 ("Upload Again"). Cancel, id
        /// 1, or any other result counts as declining.
        /// </summary>
        private bool DisplayCustomDialog(List<FileUploadViewObject> existingUploadedFiles)
        {
            var confirmationCommand = new CustomDialogButton(0, "Upload Again");
            var negationCommand = new CustomDialogButton(1, "Cancel");
            // Decides between singular and plural wording in both the heading and the body text.
            var hasOnlyOneFileSelected = (existingUploadedFiles.Count == 1);

            return m_MessageBoxService.PromptCustom(new CustomDialogConfig
                                      {
                                          WindowTitle = "Upload Document(s)",
                                          MainInstruction = FormatMessageText(hasOnlyOneFileSelected, existingUploadedFiles),
                                          MessageText = hasOnlyOneFileSelected
                                                            ? "This document has already been uploaded. Please confirm if you want to upload it again."
                                                            : "These documents have already been uploaded. Please confirm if you want to upload them again.",
                                          Buttons = new[]
                                                    {
                                                        confirmationCommand, negationCommand
                                                    },
                                      }) == 0;
        }

        private string FormatMessageText(bool hasOnlyOneFileSelected, List<FileUploadViewObject> fileUploadViewObjects)
        {
            if (hasOnlyOneFileSelected)
            {
                return String.Format("Upload document {0} again?", fileUploadViewObjects.First().FileName);
            }

            // Several names are joined by commas with no spaces. For files a.pdf and b.png the
            // heading reads "Upload documents a.pdf,b.png again?".
            var uploadedFiles = fileUploadViewObjects.Select(x => x.FileName).ToList();
            string fileList = string.Join(",", uploadedFiles);
            return String.Format("Upload documents {0} again?", fileList);
        }

        /// <summary>
        /// Deletes the first selected row after a chain of checks. The row must have a DocumentId,
        /// be a user document, and be neither uploading nor already deleted, and the user must
        /// confirm.
        /// </summary>
        private void DeleteDocumentCommandHandler(object obj)
        {
            var documentMetaDataViewObject = m_FileUploadGridPresenter.SelectedRows.FirstOrDefault();

            // A row without a DocumentId has nothing in the store to delete, so the command does
            // nothing.
            if ((documentMetaDataViewObject == null) || (!documentMetaDataViewObject.WrappedEntity.DocumentId.HasValue))
            {
                return;
            }

            // Documents not added by the user cannot be deleted. The alert names the file.
            if (!documentMetaDataViewObject.WrappedEntity.IsUserDocument)
            {
                m_MessageBoxService.Alert(InfrastructureResources.DocumentViewerPresenterDeleteFileCaption,
                                                    InfrastructureResources.DocumentViewerPresenterDeleteFileMessage,
                                                    String.Format(InfrastructureResources.DocumentViewerPresenterDeleteFileExplanation,
                                                                  documentMetaDataViewObject.FileName));
                return;
            }

            // Deleting a document while it is uploading is refused with an alert. An already
            // deleted document is skipped without any message.
            if (documentMetaDataViewObject.WrappedEntity.Status == CdsDocumentUploadStatusEnum.Uploading)
            {
                m_MessageBoxService.Alert(Resources.CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDocumentUploadingCaption,
                                                    Resources.CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDocumentUploadingMessage,
                                                    Resources.CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDocumentUploadingDetail);
                return;
            }

            if (documentMetaDataViewObject.WrappedEntity.Status == CdsDocumentUploadStatusEnum.Deleted)
            {
                return;
            }

            // The prompt result is converted to int, and the delete goes ahead only when it equals
            // 905. Any other result leaves the document untouched.
            if ((int)m_MessageBoxService.PromptDelete(documentMetaDataViewObject.FileName) != 905)
            {
                return;
            }

            try
            {
                // The stored DocumentId is turned into an entity identifier for the document
                // metadata and sent together with the declaration identifier. This handler does
                // not refetch the list itself.
                m_CdsDeclarationServiceClient.DeleteCdsUploadDocument(m_DomainEntitiesProvider.MakeEntityIdentifier<IDocumentMetaData>(documentMetaDataViewObject.WrappedEntity.DocumentId.Value), m_CdsDeclarationIdentifier);
            }
            catch (Exception e)
            {
                // A failed delete is logged and reported with an alert. The grid stays as it was.
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to delete CDS upload document").Exception(e));

                m_MessageBoxService.Alert(Resources.CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDeleteDocumentCaption,
                                                    Resources.CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDeleteDocumentMessage,
                                                    Resources.CdsDocumentUploadPresenterDeleteDocumentCommandHandlerDeleteDocumentDetail);
            }
        }

        /// <summary>
        /// Opens only when exactly one row is selected. No selection or several selected rows leave
        /// the command with no effect.
        /// </summary>
        private void OpenDocumentCommandHandler(object obj)
        {
            var fileUploadViewObjects = m_FileUploadGridPresenter.SelectedRows;
            if (fileUploadViewObjects == null || !fileUploadViewObjects.Any())
            {
                return;
            }

            if (fileUploadViewObjects.Count > 1)
            {
                return;
            }

            var fileUploadViewObject = fileUploadViewObjects.First();

            // A new DocumentFileManager is built for every open request from the presenter's own
            // dependencies, and that manager does the actual retrieval and opening.
            new DocumentFileManager(m_DomainEntitiesProvider, m_ServiceClientFactory, m_MessageBoxService, m_FileSystemFactory).OpenDocumentFromMetaData(fileUploadViewObject);
        }

        /// <summary>
        /// Same path as ImportDocumentCommandHandler, except the file name comes from the view's
        /// file prompt. A cancelled prompt yields an empty name and ends the command silently.
        /// </summary>
        private void AddDocumentCommandHandler(object obj)
        {
            var fileWrapper = GetFileWrapper(View.PromptUserForFileName());

            if ((fileWrapper == null) || (!fileWrapper.Exists))
            {
                return;
            }

            var fileStream = RetrieveFileFromDisk(fileWrapper);

            if (fileStream == null)
            {
                return;
            }

            if (!ValidateDocument(fileWrapper, fileStream))
            {
                return;
            }

            AddDocumentToDocumentStore(fileWrapper, fileStream);
        }

        /// <summary>
        /// Null or empty names return null, which callers treat the same as a file that does not
        /// exist.
        /// </summary>
        private IFileWrapper GetFileWrapper(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            return m_FileSystemFactory.GetFileWrapper(fileName);
        }

        /// <summary>
        /// Publishes the view on the aggregator and leaves the closing to whatever subscribes to
        /// CloseViewEvent.
        /// </summary>
        private void CloseViewCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void RetryCommandHandler(object obj)
        {
            FetchDocumentsAsync();
        }

        /// <summary>
        /// Loads the declaration's document list on a background worker and replaces the grid
        /// contents when it completes. Nothing happens before SetupPresenter has supplied an
        /// identifier.
        /// </summary>
        private void FetchDocumentsAsync()
        {
            if (m_CdsDeclarationIdentifier == null)
            {
                return;
            }

            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) => { e.Result = CdsDeclarationServiceClient.GetCdsDocumentUploads(m_CdsDeclarationIdentifier); },
                (obj, e) =>
                    {
                        try
                        {
                            // A failed fetch is logged and shown as error 810021 with Retry, which
                            // runs this method again. The existing rows are kept because the list
                            // is cleared only on success.
                            if (e.Error != null)
                            {
                                ShowErrorView(e.Error);
                            }
                            else
                            {
                                var documentsMetaData = (IList<ICdsDocumentMetaData>)e.Result;
                                // Clearing before adding means each refresh rebuilds every row
                                // from the fetched metadata. Any Use ticks the user set on the old
                                // rows are not carried over.
                                m_BindingList.Clear();

                                foreach (var documentMetaData in documentsMetaData)
                                {
                                    var fileUploadViewObject = new FileUploadViewObject(documentMetaData);
                                    m_BindingList.Add(fileUploadViewObject);  
                                }

                                // The busy flag is cleared only on success. The error branches
                                // hand over to the error view instead.
                                SafelySetViewBusyState(false);
                            }
                        }
                        catch (Exception exception)
                        {
                            ShowErrorView(exception);
                        }
                    });

            // Passing true returns without changing anything, so starting a fetch does not itself
            // set the view busy.
            SafelySetViewBusyState(true);
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Only a false argument has an effect: under m_ViewBusyLock it sets View.IsBusy to false.
        /// </summary>
        private void SafelySetViewBusyState(bool isBusy)
        {
            // Let the main thread mark View isBusy false.
            if (isBusy)
            {
                return;
            }

            lock (m_ViewBusyLock)
            {
                View.IsBusy = false;
            }
        }

        /// <summary>
        /// Logs the exception first, then shows the fetch error view with code 810021 and a Retry
        /// option.
        /// </summary>
        private void ShowErrorView(Exception ex)
        {
            Logger.Error(x => x.Message("An unexpected exception occured when setting up the Document upload view").Exception(ex));

            View.ShowError("810021", Resources.ErrorFetchingCdsDocumentsCaption, Resources.ErrorFetchingCdsDocumentsMessage,
                                              "Retry");
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, so the user sees only one alert.
        /// First the file name must not match a non-user document in the grid, then the extension
        /// must be accepted, then the size must not exceed the limit.
        /// </summary>
        private bool ValidateDocument(IFileWrapper fileWrapper, Stream fileStream)
        {
            if (!IsUserReport(fileWrapper) || !IsSupportedFileType(fileWrapper))
            {
                return false;
            }

            // GetFileSize uses whole megabytes rounded down. A file of 10,999,999 bytes counts as
            // 10 and passes, while one of 11,000,000 bytes counts as 11 and is rejected.
            if (GetFileSize(fileStream) > 10)
            {
                m_MessageBoxService.Alert(Resources.DocumentUploadPresenterLargeFileWindowTitle,
                                                    Resources.DocumentUploadPresenterLargeFileInstruction,
                                                    Resources.DocumentUploadPresenterLargeFileMessage);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false when the grid already holds a document with the same file name, compared
        /// case-insensitively, that was not added by the user. A same-named user document passes
        /// here and is then offered for overwrite in AddDocumentToDocumentStore.
        /// </summary>
        private bool IsUserReport(IFileWrapper fileWrapper)
        {
            try
            {
                var documentAlreadyUploaded = m_BindingList.FirstOrDefault(x => x.FileName.Equals(fileWrapper.FileName, StringComparison.InvariantCultureIgnoreCase));

                // if document has been uploaded.
                if ((documentAlreadyUploaded != null) && (!documentAlreadyUploaded.WrappedEntity.IsUserDocument))
                {
                    m_MessageBoxService.Alert(Resources.DocumentUploadPresenterUserDocumentCaption,
                                                        String.Format(
                                                            Resources.DocumentUploadPresenterUserDocumentMessage,
                                                            fileWrapper.FileName),
                                                        Resources.DocumentUploadPresenterUserDocumentExplanation);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // An exception during the check rejects the file after logging, without showing
                // the user any message.
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to determine if document is user report.").Exception(ex));
                return false;
            }
        }

        private bool IsSupportedFileType(IFileWrapper fileWrapper)
        {
            try
            {
                // A file with no extension gets an empty value and is rejected. Otherwise the
                // extension is compared, ignoring case, with m_AcceptedFileTypes.
                var fileExtension = PathWrapper.GetExtension(fileWrapper.FullName);

                if (String.IsNullOrEmpty(fileExtension) || !m_AcceptedFileTypes.Any(x => x.Equals(fileExtension, StringComparison.InvariantCultureIgnoreCase)))
                {
                    m_MessageBoxService.Alert(Resources.DocumentUploadPresenterUserDocumentCaption,
                                                        String.Format(
                                                            Resources.DocumentUploadPresenterUnsupportedFileTypeMessage,
                                                            fileExtension),
                                                        Resources.DocumentUploadPresenterUnsupportedFileTypeExplanation);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to check suppported file types.").Exception(ex));
                return false;
            }
        }

        /// <summary>
        /// The length of the in-memory copy is divided by 1,000,000 using integer division, so the
        /// result is in decimal megabytes and any remainder is dropped.
        /// </summary>
        private long GetFileSize(Stream fileStream)
        {
            var fileSizeInBytes = fileStream.Length;
            return fileSizeInBytes / 1000000;
        }

        /// <summary>
        /// Stores the file either as a new document or over a same-named document already in the
        /// grid, then refetches the list so the grid shows the result. Every failure inside is
        /// logged only.
        /// </summary>
        private void AddDocumentToDocumentStore(IFileWrapper fileWrapper, Stream fileStream)
        {
            try
            {
                var documentMetaData = CreateNewDocumentMetaData(fileWrapper);
                // Grid rows are matched by file name, ignoring case. The first match decides
                // whether this becomes an overwrite.
                var overwriteFile = m_BindingList.Where(x => x.FileName.Equals(fileWrapper.FileName, StringComparison.InvariantCultureIgnoreCase))
                                                .FirstOrDefault();

                if (overwriteFile != null)
                {
                    var shouldOverwrite = ConfirmOverwrite(overwriteFile);

                    if (shouldOverwrite)
                    {
                        // The overwrite keeps the existing row's Key in place of the declaration
                        // Id set by CreateNewDocumentMetaData, so UpdateDocument targets the
                        // stored document and no new one is created.
                        documentMetaData.Key = overwriteFile.WrappedEntity.Key;
                        m_DocumentStoreServiceClient.UpdateDocument(fileStream, documentMetaData, false);
                        FetchDocumentsAsync();
                    }

                    // Whether or not the overwrite was confirmed, the method stops here, so a
                    // same-named file is never added as a second document.
                    return;
                }

                m_DocumentStoreServiceClient.AddDocument(fileStream, documentMetaData, false);
                FetchDocumentsAsync();
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst adding document to Document Store.").Exception(ex));
            }
        }

        /// <summary>
        /// Returns true only for the button with id 0 ("Overwrite File"). Cancel, any other result,
        /// or an exception while showing the dialog counts as no.
        /// </summary>
        private bool ConfirmOverwrite(FileUploadViewObject documentMetaData)
        {
            try
            {
                var repsonse = m_MessageBoxService.PromptCustom(new CustomDialogConfig
                {
                    Buttons = new[]
                                         {
                                             new CustomDialogButton(0, "Overwrite File"),
                                             new CustomDialogButton(1, "Cancel")
                                         },
                    WindowTitle = Resources.DocumentUploadPresenterOverwriteFileWindowCaption,
                    MainIcon = DialogIcon.Question,
                    MainInstruction = Resources.DocumentUploadPresenterOverwriteFileQuestion,
                    MessageText = String.Format(Resources.DocumentUploadPresenterOverwriteFileMessage, documentMetaData.FileName)
                });

                // result 1 = Cancel
                return (repsonse == 0);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst confirming Overwrite.").Exception(ex));
                return false;
            }
        }

        /// <summary>
        /// Builds metadata for a new user document. DocumentType keeps the lowercased extension as
        /// returned, and MimeType drops its first dot. For an extension of ".PDF", DocumentType is
        /// ".pdf" and MimeType is "application/pdf".
        /// </summary>
        private IDocumentMetaData CreateNewDocumentMetaData(IFileWrapper fileWrapper)
        {
            var documentExtension = PathWrapper.GetExtension(fileWrapper.FullName).ToLower();
            var indexOfSeperator = documentExtension.IndexOf(".", StringComparison.InvariantCultureIgnoreCase);
            var mimeType = "application/" + documentExtension;
            var fileNameWithoutExtension = PathWrapper.GetFileNameWithoutExtension(fileWrapper.FileName);

            // Only the first dot is removed. With no dot, the MimeType built from the raw
            // extension is kept.
            if (indexOfSeperator >= 0)
            {
                var documentExtensionWithoutDot = documentExtension.Remove(indexOfSeperator, 1);
                mimeType = "application/" + documentExtensionWithoutDot;
                fileNameWithoutExtension = PathWrapper.GetFileNameWithoutExtension(fileWrapper.FileName);
            }

            var newDocumentMetaData = m_DomainEntitiesProvider.CreateSequoiaEntity<IDocumentMetaData>();
            newDocumentMetaData.OriginalFileName = fileWrapper.FileName;
            newDocumentMetaData.ContentType = "raw";
            newDocumentMetaData.DocumentType = documentExtension;
            newDocumentMetaData.MimeType = mimeType;
            newDocumentMetaData.UserDocument = true;
            // Names longer than 80 characters are cut to their first 80. The full name, extension
            // included, is still kept in OriginalFileName.
            newDocumentMetaData.Name = fileNameWithoutExtension.Length > 80
                                           ? fileNameWithoutExtension.Substring(0, 80)
                                           : fileNameWithoutExtension;
            // Uses the declaration Id as the Key, so an identifier set by SetupPresenter is needed
            // before a new document can be built.
            newDocumentMetaData.Key = m_CdsDeclarationIdentifier.Id;

            return newDocumentMetaData;
        }

        /// <summary>
        /// Copies the whole file into a MemoryStream so the file is closed before any validation or
        /// store call, and so the stream's Length is available to GetFileSize. An IOException shows
        /// an alert and returns null.
        /// </summary>
        private Stream RetrieveFileFromDisk(IFileWrapper fileWrapper)
        {
            var output = new MemoryStream();

            try
            {
                using (var blah = fileWrapper.OpenRead())
                {
                    // Reading starts from position 0, so the copy holds the entire file.
                    blah.Position = 0;
                    blah.CopyTo(output);
                }
            }
            catch (IOException)
            {
                m_MessageBoxService.Alert(Resources.DocumentUploadPresenterRetrieveFileCaption, Resources.DocumentUploadPresenterRetrieveFileMessage,
                                                    Resources.DocumentUploadPresenterRetrieveFileExplanation);

                return null;
            }

            // Rewinds the copy so the document store reads it from the first byte instead of from
            // the end left by CopyTo.
            output.Position = 0;

            return output;
        }
    }
}
