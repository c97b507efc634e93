/*
 * Presenter for a declaration's information-request document grid, where each requested document
 * row is answered with either the R202 response code or a file from the document store.
 * SetupPresenter must run first: it stores the response view object, hooks Filename changes on
 * every row, subscribes to the additional-text event and builds the grid. Building the grid
 * fetches document metadata linked to the declaration and its shipment or consolidation, and fills
 * the response drop-down from it. Picking the "Pick a file" entry prompts for a local file,
 * validates and uploads it, then rebuilds the grid through RefreshCommand. TearDown removes the
 * event subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.Client.Ics.Constants;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.AdditionalTextControl;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest;
using CYRETIX.Sequoia.Client.Ics.Events;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.InformationRequest
{
  public class IcsDocumentRequestPresenter : IIcsDocumentRequestPresenter
  {
    #region Fields

    /// <summary>
    /// Set by SetupPresenter; every other member reads its Documents, binding source or
    /// DeclarationId, so they need SetupPresenter to have run.
    /// </summary>
    private IcsAdditionalInformationQueryViewObject m_ResponseViewObject;
    /// <summary>
    /// Replaced on each refresh by a fresh instance from the Unity container; the old one is closed
    /// first.
    /// </summary>
    private ISequoiaEntityGridPresenter<IcsDocumentQueryAdditionalInformationViewObject> m_GridPresenter;

    private readonly IUnityContainer m_UnityContainer;
    private readonly IFileSystemFactory m_FileSystemFactory;
    private readonly IMessageBoxService m_MessageBoxService;
    private readonly IDocumentStoreServiceClient m_DocumentStoreService;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private ISequoiaEntityGridBuilder m_GridBuilder;
    private SubscriptionToken m_ShowHouseAdditionalTextToken;
    /// <summary>
    /// Used in two ways: upload checks compare extensions case-insensitively, while FetchDocuments
    /// keeps store entries whose DocumentType is an exact, case-sensitive match.
    /// </summary>
    private readonly IList<string> m_AcceptedFileTypes = new List<string> { ".pdf", ".png", ".txt", ".jpeg" };

    private readonly IEventAggregator m_EventAggregator;
    private readonly IModalDialogService m_ModalDialogService;
    private readonly IServiceClientFactory m_ServiceClientFactory;

    private IList<IcsResponseCodeViewObject> m_IcsResponseCodes;
    /// <summary>
    /// Filled by SetGridBuilder; the Filename handler looks up a chosen file name here to find its
    /// document identifier.
    /// </summary>
    private IList<IDocumentMetaData> m_DocumentStoreMetaDataList;
    private bool m_OpenReadOnly;

    private IShipmentServiceClient m_ShipmentServiceClient;
    private IConsolidationServiceClient m_ConsolidationServiceClient;

    /// <summary>
    /// Sentinel drop-down entry, always added last; choosing it starts the file-picker upload
    /// instead of linking an existing document.
    /// </summary>
    private string m_PickAFileDocumentListItem = "Pick a file";
    #endregion

    #region Properties

    public IIcsDocumentRequestView View { get; private set; }
    public ICommand RefreshCommand { get; private set; }

    private IShipmentServiceClient ShipmentServiceClient
    {
      // Created on first use and cached, so the factory is called at most once per presenter.
      get { return m_ShipmentServiceClient ?? (m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>()); }
    }

    private IConsolidationServiceClient ConsolidationServiceClient
    {
      get { return m_ConsolidationServiceClient ?? (m_ConsolidationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>()); }
    }
    #endregion
    #region Ctor

    public IcsDocumentRequestPresenter(IIcsDocumentRequestView view, IDelegateCommandFactory commandFactory, IServiceClientFactory serviceClientFactory,
      IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator,
      IModalDialogService modalDialogService,
      ISequoiaEntityGridPresenter<IcsDocumentQueryAdditionalInformationViewObject> gridPresenter, IUnityContainer unityContainer,
      IFileSystemFactory fileSystemFactory, IMessageBoxService messageBoxService)
    {
      m_UnityContainer = unityContainer;
      m_FileSystemFactory = fileSystemFactory;
      m_MessageBoxService = messageBoxService;
      m_EventAggregator = eventAggregator;
      m_ServiceClientFactory = serviceClientFactory;
      m_DocumentStoreService = serviceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();      
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_ModalDialogService = modalDialogService;
      View = view;
      m_GridPresenter = gridPresenter;
      // The view gets this presenter before RefreshCommand exists, so it should not run the
      // command while SetPresenter is executing.
      View.SetPresenter(this);
      CreateCommands(commandFactory);
    }
    #endregion

    #region Non-Public Methods

    private void CreateCommands(IDelegateCommandFactory commandFactory)
    {
      RefreshCommand = commandFactory.CreateDelegateCommand<object>(RefreshCommandHandler);
    }

    private void RefreshCommandHandler(object obj)
    {
      // Must come first: it reloads the store metadata and creates the m_GridBuilder that
      // BuildGrid below uses.
      SetGridBuilder();
      // The previous grid presenter is closed before the replacement is resolved, bound to the
      // same binding source and handed to the view.
      m_GridPresenter.HostClosed();
      m_GridPresenter = m_UnityContainer.Resolve<ISequoiaEntityGridPresenter<IcsDocumentQueryAdditionalInformationViewObject>>();
      m_GridPresenter.BuildGrid(m_GridBuilder);
      m_GridPresenter.DataSource = m_ResponseViewObject.DocumentsBindingSource;
      View.SetRequestDetailsListView(m_GridPresenter.View);
    }

    private void ResetResponseSelection(IList<string> documents)
    {
      // Null or empty document lists are left alone.
      if (m_ResponseViewObject.Documents == null || m_ResponseViewObject.Documents.Count == 0)
      {
        return;
      }

      for (int i = m_ResponseViewObject.Documents.Count - 1; i >= 0; i--)
      {
        IcsDocumentQueryAdditionalInformationViewObject doc = m_ResponseViewObject.Documents[i];
        // R202 rows are kept because R202 is a response code, not a stored file.
        if (doc.ResponseCode == "R202")
        {
          continue;
        }
        // A row whose file is still among the fetched documents keeps its choice; every other row
        // has its code and file name cleared so it can't point at a document no longer offered.
        if (documents != null && documents.Contains(doc.Filename))
        {
          continue;
        }

        doc.ResponseCode = null;
        doc.Filename = null;
      }
    }

    public void SetupPresenter(IcsAdditionalInformationQueryViewObject responseViewObject, IList<IcsResponseCodeViewObject> icsResponseCodes, bool openReadOnly = false)
    {
      m_OpenReadOnly = openReadOnly;
      m_ResponseViewObject = responseViewObject;
      View.SetBindingSource(responseViewObject);

      foreach (IcsDocumentQueryAdditionalInformationViewObject doc in m_ResponseViewObject.Documents)
      {
        // Removing before adding means a repeated SetupPresenter call on the same rows leaves
        // exactly one handler per row.
        doc.PropertyChanged -= OnDocumentViewObjectPropertyChanged;
        doc.PropertyChanged += OnDocumentViewObjectPropertyChanged;
      }

      m_IcsResponseCodes = icsResponseCodes;

      BindEvents();
      SetGridBuilder();
      m_GridPresenter.BuildGrid(m_GridBuilder);
      m_GridPresenter.DataSource = m_ResponseViewObject.DocumentsBindingSource;

      // Only a Current item of the expected type shows its additional information; otherwise the
      // view is left as it is.
      var item = m_ResponseViewObject.DocumentsBindingSource.Current as IcsDocumentQueryAdditionalInformationViewObject;
      if (item != null)
      {
        View.SetAdditionalInformation(item.AdditionalInformation);
      }

      View.SetRequestDetailsListView(m_GridPresenter.View);
      if (m_OpenReadOnly)
      {
        View.SetViewReadOnly();
      }
    }

    private void OnDocumentViewObjectPropertyChanged(Object sender, PropertyChangedEventArgs e)
    {
      // Only Filename changes matter; they keep the wrapped entity's DocumentIdentifier in step
      // with the chosen file.
      if (e.PropertyName != "Filename")
      {
        return;
      }
      var modifiedItem = (IcsDocumentQueryAdditionalInformationViewObject) sender;
      if (String.IsNullOrEmpty(modifiedItem.Filename))
      {
        modifiedItem.WrappedEntity.DocumentIdentifier = null;
      }
      else if (m_PickAFileDocumentListItem.Equals(modifiedItem.Filename))
      {
        SetUserSelectedFile(modifiedItem);
      }
      else
      {
        // No match leaves the existing DocumentIdentifier unchanged.
        var metaData = m_DocumentStoreMetaDataList.FirstOrDefault(x => x.OriginalFileName == modifiedItem.Filename);
        if (metaData != null)
        {
          modifiedItem.WrappedEntity.DocumentIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(metaData);
        }
      }

    }

    private void SetUserSelectedFile(IcsDocumentQueryAdditionalInformationViewObject modifiedItem)
    {
      // An empty or cancelled file name gives a null wrapper. Every failure path below clears the
      // row's ResponseCodeDisplayValue and returns without uploading.
      IFileWrapper fileWrapper = GetFileWrapper(View.PromptUserForFileName());
      if (fileWrapper == null || !fileWrapper.Exists)
      {
        modifiedItem.ResponseCodeDisplayValue = null;
        return;
      }
      if (!ValidateFile(fileWrapper))
      {
        modifiedItem.ResponseCodeDisplayValue = null;
        return;
      }
      using (Stream recFile = RetrieveFileFromDisk(fileWrapper))
      {
        if (recFile == null)
        {
          modifiedItem.ResponseCodeDisplayValue = null;
          return;
        }
        // Size is in whole megabytes, so 9,999,999 bytes gives 9 and is accepted, while 10,000,000
        // bytes gives 10 and is rejected.
        if (GetFileSize(recFile) >= 10)
        {
          m_MessageBoxService.Alert(Resources.IcsDocumentRequestPresenterMaximumFileSizeExceededCaption,
            Resources.IcsDocumentRequestPresenterMaximumFileSizeExceededMessage,
            Resources.IcsDocumentRequestPresenterMaximumFileSizeExceededDetail,
            DialogIcon.Warning);

          modifiedItem.ResponseCodeDisplayValue = null;
          return;
        }
        IDocumentMetaData metaData = CreateNewDocumentMetaData(fileWrapper);

        // A new document-store client is taken from the factory here instead of reusing
        // m_DocumentStoreService.
        var documentStore =
          m_ServiceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();
        documentStore.AddDocument(recFile, metaData, false);
        // The refresh fetches metadata again so the uploaded file appears in the drop-down before
        // the row's display value is set to its name.
        RefreshCommand.Execute(null);
        modifiedItem.ResponseCodeDisplayValue = fileWrapper.FileName;
      }
    }

    private long GetFileSize(Stream fileStream)
    {
      // Integer division by 1,000,000 drops the remainder, so 1,999,999 bytes counts as 1.
      return fileStream.Length / 1000000;
    }

    private bool ValidateFile(IFileWrapper fileWrapper)
    {
      string fileExtension = PathWrapper.GetExtension(fileWrapper.FileName);
      // A file with no extension, or one not in m_AcceptedFileTypes (ignoring case), is refused
      // with a warning.
      if (String.IsNullOrEmpty(fileExtension) || !m_AcceptedFileTypes.Any(x => x.Equals(fileExtension, StringComparison.InvariantCultureIgnoreCase)))
      {
        m_MessageBoxService.Alert
          (Resources.IcsDocumentRequestPresenterFileTypeNotValidCaption,
          Resources.IcsDocumentRequestPresenterFileTypeNotValidMessage,
          Resources.IcsDocumentRequestPresenterFileTypeNotValidDetail,
          DialogIcon.Warning);

        return false;
      }
      return true;
    }

    private IFileWrapper GetFileWrapper(string fileName)
    {
      if (String.IsNullOrEmpty(fileName))
      {
        return null;
      }
      return m_FileSystemFactory.GetFileWrapper(fileName);
    }

    private IDocumentMetaData CreateNewDocumentMetaData(IFileWrapper fileWrapper)
    {
      // For "Scan.PDF" the extension is ".pdf", so the dot at index 0 is removed and MimeType
      // becomes "application/pdf".
      string extension = PathWrapper.GetExtension(fileWrapper.FullName).ToLower();

      int index = extension.IndexOf(".", StringComparison.InvariantCultureIgnoreCase);

      string mimeType = "application/" + extension;

      string fileNameWithoutExtension = PathWrapper.GetFileNameWithoutExtension(fileWrapper.FileName);

      if (index >= 0)
      {
        string tmp = extension.Remove(index, 1);
        mimeType = "application/" + tmp;
        fileNameWithoutExtension = PathWrapper.GetFileNameWithoutExtension(fileWrapper.FileName);
      }

      IDocumentMetaData metaData = m_DomainEntitiesProvider.CreateSequoiaEntity<IDocumentMetaData>();
      metaData.OriginalFileName = fileWrapper.FileName;
      metaData.ContentType = "raw";
      // DocumentType keeps the leading dot in lower case, the form FetchDocuments later compares
      // against m_AcceptedFileTypes.
      metaData.DocumentType = extension;
      metaData.MimeType = mimeType;
      metaData.UserDocument = true;
      // Names longer than 80 characters are cut to their first 80.
      metaData.Name = fileNameWithoutExtension.Length > 80 ? fileNameWithoutExtension.Substring(0, 80) : fileNameWithoutExtension;
      // The document is keyed by the declaration id, so it is returned again by FetchDocuments for
      // this declaration.
      metaData.Key = m_ResponseViewObject.DeclarationId;
      return metaData;
    }

    private Stream RetrieveFileFromDisk(IFileWrapper fileWrapper)
    {
      // The whole file is copied into memory so the file handle is released before the upload; the
      // caller disposes the returned stream.
      var ms = new MemoryStream();
      try
      {
        using (Stream fStream = fileWrapper.OpenRead())
        {
          fStream.Position = 0;
          fStream.CopyTo(ms);
        }
      }
      catch (IOException)
      {
        // An IOException while opening or reading, for example a file locked by another program,
        // is reported and gives null instead of a stream.
        m_MessageBoxService.Alert(Resources.IcsDocumentRequestPresenterFileInUseCaption, Resources.IcsDocumentRequestPresenterFileInUseMessage, Resources.IcsDocumentRequestPresenterFileInUseDetail, DialogIcon.Warning);
        return null;
      }
      // Rewound so AddDocument reads from the beginning after CopyTo has left the position at the
      // end.
      ms.Position = 0;
      return ms;
    }

    private void SetGridBuilder()
    {
      m_DocumentStoreMetaDataList = FetchDocuments();

      // Store file names make up the drop-down entries and also decide which row selections
      // survive ResetResponseSelection.
      IList<string> documents = m_DocumentStoreMetaDataList.Select(x => x.OriginalFileName).ToList();
      IList<string> dropDownItems = FilterResponses(m_IcsResponseCodes, documents);

      // The combo-box settings are added to a freshly resolved builder on each call, so earlier
      // settings are not carried over.
      m_GridBuilder = m_UnityContainer.Resolve<ISequoiaEntityGridBuilder>(GridBuilderNames.DocumentRequestLookupGridBuilderName);
      ((IComboBoxColumnSettingsProvider)m_GridBuilder).AddLookupEditColumnSetting(GridConstants.DocumentRequestsResponseCodes, new ComboBoxColumnSettings
      {
        ComboBoxItems = dropDownItems,
        PlaceHolderItem = "Choose Document",
        ShouldDisableDropDownValueEdit = true
      });
      ResetResponseSelection(documents);
    }

    private IList<string> FilterResponses(IList<IcsResponseCodeViewObject> icsResponseCodes, IEnumerable<string> documents)
    {
      var dropDownItems = new List<string>();
      // If R202 is in the supplied codes, its display value goes first; the list always ends with
      // the pick-a-file entry, e.g. R202 text, "a.pdf", "b.png", "Pick a file".
      IcsResponseCodeViewObject responseCode = icsResponseCodes.FirstOrDefault(x => x.Code == "R202");
      if (responseCode != null)
      {
        dropDownItems.Add(responseCode.DisplayValue);
      }

      dropDownItems.AddRange(documents);
      dropDownItems.Add(m_PickAFileDocumentListItem);
      return dropDownItems;
    }
    private void BindEvents()
    {
      // Subscribed on each SetupPresenter call; only the latest token is kept for TearDown.
      m_ShowHouseAdditionalTextToken = m_EventAggregator.GetEvent<ShowDocumentRequestAdditionalTextEvent>().Subscribe(ShowDocumentRequestAdditionalTextEventHandler);
    }

    private void ShowDocumentRequestAdditionalTextEventHandler(IcsDocumentQueryAdditionalInformationViewObject currentRow)
    {
      // The event is aggregator-wide, so rows that don't belong to this presenter's documents are
      // ignored.
      if (currentRow == null || !m_ResponseViewObject.Documents.Contains(currentRow))
      {
        return;
      }
      var args = new AdditionalTextDialogArgs
      {
        DialogCaption = "Additional Text",
        MaxTextLength = 512,
      };

      IShowAdditionalTextDialogPresenter presenter = m_UnityContainer.Resolve<IShowAdditionalTextDialogPresenter>();
      presenter.SetupPresenter(currentRow.AdditionalText, args);
      object parameter;
      MessageDialogResult result = m_ModalDialogService.ShowDialog(presenter, out parameter);

      // Text changes only when the dialog returns OK; any other result leaves the row as it was.
      if (result == MessageDialogResult.OK)
      {
        currentRow.AdditionalText = (string) parameter;
      }
    }

    private IList<IDocumentMetaData> FetchDocuments()
    {
      List<IEntityIdentifier> entityIds = new List<IEntityIdentifier>();
      IEntityIdentifier declarationId =
        m_DomainEntitiesProvider.MakeEntityIdentifier<IIcsDeclaration>(m_ResponseViewObject.DeclarationId);
      // A linked shipment takes precedence; the consolidation is only checked when there is no
      // shipment.
      IEntityIdentifier shipmentIdEform = ShipmentServiceClient.GetShipmentLinkedToIcsDeclaration(declarationId);
      if (shipmentIdEform != null)
      {
        entityIds.Add(shipmentIdEform);
      }
      else
      {
        IEntityIdentifier consolidationId = ConsolidationServiceClient.GetConsolidationLinkedToIcsDeclaration(declarationId);
        if (consolidationId != null)
        {
          entityIds.Add(consolidationId);
        }
      }
      // The declaration itself is always included, so its own uploads appear even without a linked
      // shipment or consolidation.
      entityIds.Add(declarationId);

      // A null reply from the store becomes an empty list, so callers can always enumerate the
      // result.
      return m_DocumentStoreService.GetDocumentMetaData(entityIds)?.Where(x => m_AcceptedFileTypes.Contains(x.DocumentType)).ToList() ??
             new List<IDocumentMetaData>();
    }



    #endregion

    #region IPresenter Members

    public void TearDown()
    {
      // Nothing to undo if SetupPresenter never subscribed.
      if (m_ShowHouseAdditionalTextToken != null)
      {
        m_EventAggregator.GetEvent<ShowDocumentRequestAdditionalTextEvent>().Unsubscribe(m_ShowHouseAdditionalTextToken);
      }
    }

    #endregion
  }
}
