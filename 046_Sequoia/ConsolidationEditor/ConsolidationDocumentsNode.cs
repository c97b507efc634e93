/*
 * Provides the documents page of the consolidation editor, loading the metadata of stored
 * documents for a consolidation in the background. Load and OnRefresh record the consolidation ID
 * and run RetryCommand, which calls FetchData. FetchData shows a busy view while a background
 * worker gathers the related entity identifiers and queries the document store. On completion the
 * host view switches to the document viewer or to an error view whose button reruns the same
 * command. The m_FetchingData flag is shared across these steps and stops a second fetch from
 * starting while one is in progress.
 */
namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Reflection;
  using System.Windows.Forms;
  using CYRETIX.Sequoia.Client.Infrastructure.Views;
  using CYRETIX.Common.Logging;
  using CYRETIX.Sequoia.BusinessObjectModel;
  using CYRETIX.Sequoia.Client.Core.Constants;
  using CYRETIX.Sequoia.Client.Core.Properties;
  using CYRETIX.Sequoia.Client.Infrastructure;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Presenters;
  using CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement;
  using CYRETIX.Sequoia.Client.Interface;
  using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
  using CYRETIX.Sequoia.Common.Domain.Factories;
  using CYRETIX.Sequoia.Common.Validation;
  using CYRETIX.Sequoia.Controls.WinForms;
  using CYRETIX.Sequoia.Composite.WinForms.Events;
  using CYRETIX.Sequoia.Server.Client;
  using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
  using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
  using Microsoft.Practices.Unity;
  using CYRETIX.Common;

  public class ConsolidationDocumentsNode : IConsolidationEditorNode
  {
    private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    private readonly IUnityContainer m_UnityContainer;
    private readonly IDocumentViewerPresenter m_DocumentViewerPresenter;
    private readonly IConsolidationDocumentsView m_HostView;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

    /// <summary>
    /// Set just before the worker starts and cleared in both FetchDocumentsSuccess and
    /// FetchDocumentsFailed; while it is true, FetchData returns at once.
    /// </summary>
    private bool m_FetchingData;
    private readonly IDocumentStoreServiceClient m_DocumentStoreService;
    private readonly IEntityLinkingServiceClient m_EntityLinkingServiceClient;
    /// <summary>
    /// Read by GetRelatedEntityIdentifiers during the background work, so it must be set before
    /// RetryCommand runs.
    /// </summary>
    private Guid m_ConsolidationId;

    public Control View { get { return (Control)m_HostView; } }
    public string DisplayName { get { return Resources.DocumentsNodeDisplayName; } }
    public Image Icon { get { return Resources.documents; } }
    /// <summary>
    /// Position of this node among the editor's nodes.
    /// </summary>
    public int DisplayOrder { get { return 50; } }
    public ICommand RetryCommand { get; private set; }

    public ConsolidationDocumentsNode(IUnityContainer unityContainer, IDocumentViewerPresenter documentViewerPresenter, IConsolidationDocumentsView hostView, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
    {
      m_UnityContainer = unityContainer;
      m_DocumentViewerPresenter = documentViewerPresenter;
      m_HostView = hostView;
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_DocumentStoreService = serviceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();
      m_EntityLinkingServiceClient = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
      // The command has to exist before Load or OnRefresh runs, since both execute it.
      CreateCommands(m_UnityContainer.Resolve<IDelegateCommandFactory>());
    }

    private void CreateCommands(IDelegateCommandFactory commandFactory)
    {
      RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
    }

    private void RetryCommandHandler(object obj)
    {
      FetchData();
    }

    public void Load(Consolidation consolidation)
    {
      m_ConsolidationId = consolidation.ConsolidationID;
      RetryCommand.Execute(null);
    }

    public void OnRefresh(Consolidation consolidation)
    {
      m_ConsolidationId = consolidation.ConsolidationID;

      //pass through the retry command - is a bit of a misnomer, but does satisfy the requirement as retry is just interface to Execute
      RetryCommand.Execute(null);
    }

    private void FetchData()
    {
      if (m_FetchingData)
      {
        return;
      }

      // SafeResolve may give null, in which case the previous view stays visible while the fetch
      // runs.
      var busyView = m_UnityContainer.SafeResolve<BusyView>();
      if (busyView != null)
      {
        m_HostView.SetView(busyView);
      }

      var wrappedBackgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
      // The first delegate does the lookup and stores the metadata in e.Result. The second handles
      // completion and routes any error to the failure view.
      var fetchBackgroundWorker = wrappedBackgroundWorkerProvider.GetBackgroundWorker(
        (obj, e) => e.Result = m_DocumentStoreService.GetDocumentMetaData(GetRelatedEntityIdentifiers()),
        (obj, e) =>
        {
          if (e.Error != null)
          {
            FetchDocumentsFailed(e.Error);
            return;
          }

          try
          {
            // A failure while showing the results, such as the result not casting to a metadata
            // list, is also sent to the error view, which clears the fetching flag.
            FetchDocumentsSuccess(e);
          }
          catch (Exception ex)
          {
            FetchDocumentsFailed(ex);
          }
        });

      m_FetchingData = true;
      fetchBackgroundWorker.RunWorkerAsync();
    }

    /// <summary>
    /// The list always starts with the consolidation's own identifier, followed by the linked job
    /// costing header if one exists and any linked ICS declarations. For example, one header and
    /// two declarations give a list of four.
    /// </summary>
    private List<Common.Domain.Events.IEntityIdentifier> GetRelatedEntityIdentifiers()
    {
      var relatedEntityIdentifiers = new List<Common.Domain.Events.IEntityIdentifier>();
      var ducrIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(m_ConsolidationId);
      relatedEntityIdentifiers.Add(ducrIdentifier);

      var jobCostingHeaderEntityIdentifier = m_EntityLinkingServiceClient.GetJobCostingHeaderIdentifierAssociatedToParent(ducrIdentifier);
      if (jobCostingHeaderEntityIdentifier != null)
      {
        relatedEntityIdentifiers.Add(jobCostingHeaderEntityIdentifier);
      }

      var icsDeclarationsList = m_EntityLinkingServiceClient.GetIcsDeclarationsLinkedToConsolidation(ducrIdentifier);
      // A null list from the linking service adds nothing rather than failing.
      if (icsDeclarationsList != null)
      {
        relatedEntityIdentifiers.AddRange(icsDeclarationsList);
      }

      return relatedEntityIdentifiers;
    }

    private void FetchDocumentsSuccess(System.ComponentModel.RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
    {
      m_HostView.SetView((Control)m_DocumentViewerPresenter.View);
      // The string and the consolidation ID are handed to the viewer along with the metadata,
      // which is cast from the untyped worker result.
      m_DocumentViewerPresenter.DisplayDocuments((IList<Common.Domain.Entities.DocumentStore.IDocumentMetaData>)runWorkerCompletedEventArgs.Result, "Consolidation", m_ConsolidationId);
      m_FetchingData = false;
    }

    private void FetchDocumentsFailed(Exception error)
    {
      var errorView = m_UnityContainer.SafeResolve<IErrorView>();
      errorView.ActivityName = Resources.DocumentsFetchFailureActivityName;
      errorView.ErrorCode = ErrorCodes.ConsolidationDocumentsFetchFailError;
      errorView.ButtonText = Resources.RetryButtonText;
      errorView.ErrorMessage = error.Message;
      // Wiring the same command lets the error view's button start a fresh FetchData, which is
      // allowed because the flag is cleared just below.
      errorView.RetryCommand = RetryCommand;

      m_HostView.SetView(errorView as Control);
      m_FetchingData = false;

      m_Logger.Error(x => x.Message("Unexpected error occurred fetching Document data").Exception(error));
    }

    public IEnumerable<IFailedValidationResult> Save()
    {
      // This page has nothing to persist, so it always reports no validation failures.
      return new List<IFailedValidationResult>();
    }

    /// <summary>
    /// Leaves cancel unchanged, so this node never blocks the host from closing.
    /// </summary>
    public void HostClosing(ref bool cancel)
    {
    }

    public void HostClosed()
    {
      if(m_DocumentViewerPresenter != null)
      {
        m_DocumentViewerPresenter.HostClosed();
      }
    }

    public event EventHandler SetFocusEvent;
  }
}
