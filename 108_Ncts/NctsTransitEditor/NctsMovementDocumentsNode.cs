// Written for the build: the documents page of the NCTS movement editor that NctsModule registers as "documents://Movement"
// (no file of the first commit declares it); made after the client core's ConsolidationDocumentsNode (046): it lists the
// documents the document store holds for the movement in the document viewer, inside the module's NctsDocumentsView.
namespace CYRETIX.Sequoia.Client.Ncts.NctsTransitEditor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure;
    using CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement;
    using CYRETIX.Sequoia.Client.Infrastructure.Views;
    using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Ncts.Properties;
    using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// One page of the NCTS movement editor. Its view is the host documents view, which swaps
    /// between a busy view, the document viewer and an error view as the background fetch of
    /// document metadata progresses.
    /// </summary>
    public class NctsMovementDocumentsNode : INctsEditorNode
    {
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDocumentViewerPresenter m_DocumentViewerPresenter;
        private readonly INctsDocumentsView m_HostView;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IDocumentStoreServiceClient m_DocumentStoreService;
        /// <summary>
        /// True from the start of a background fetch until it succeeds or fails; while it is set,
        /// FetchData returns without starting another fetch.
        /// </summary>
        private bool m_FetchingData;
        /// <summary>
        /// Set by Load and OnRefresh, then read by FetchData both to build the query identifier and
        /// to tell the viewer which movement the documents belong to.
        /// </summary>
        private Guid m_NctsMovementId;

        public NctsMovementDocumentsNode(IUnityContainer unityContainer, IDocumentViewerPresenter documentViewerPresenter, INctsDocumentsView hostView,
                                         IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_UnityContainer = unityContainer;
            m_DocumentViewerPresenter = documentViewerPresenter;
            m_HostView = hostView;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DocumentStoreService = serviceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();
            // Load, OnRefresh and the error view's retry button all run FetchData through this one
            // command.
            RetryCommand = m_UnityContainer.Resolve<IDelegateCommandFactory>().CreateDelegateCommand<object>(o => FetchData());
        }

        public Control View { get { return (Control)m_HostView; } }
        public string DisplayName { get { return Resources.DocumentsNodeDisplayName; } }
        public Image Icon { get { return Resources.documents; } }
        public int DisplayOrder { get { return 50; } }
        public ICommand RetryCommand { get; private set; }

        public event EventHandler SetFocusEvent;

        public void Load(NctsMovement movement)
        {
            // The id is stored before the command runs because FetchData reads it from the field.
            m_NctsMovementId = movement.NctsMovementID;
            RetryCommand.Execute(null);
        }

        public void OnRefresh(NctsMovement movement)
        {
            m_NctsMovementId = movement.NctsMovementID;
            RetryCommand.Execute(null);
        }

        private void FetchData()
        {
            if (m_FetchingData)
                return;

            // The busy view is shown only when one can be resolved; otherwise the host keeps its
            // current view during the fetch.
            var busyView = m_UnityContainer.SafeResolve<BusyView>();
            if (busyView != null)
                m_HostView.SetView(busyView);

            // The identifier is built before the worker starts, so the background work queries
            // metadata for this single movement.
            var movementIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<INctsMovement>(m_NctsMovementId);
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) => e.Result = m_DocumentStoreService.GetDocumentMetaData(new List<IEntityIdentifier> { movementIdentifier }),
                (obj, e) =>
                {
                    // On failure, the error path shows the error view and also clears the fetching
                    // flag.
                    if (e.Error != null)
                    {
                        FetchDocumentsFailed(e.Error);
                        return;
                    }
                    m_HostView.SetView((Control)m_DocumentViewerPresenter.View);
                    m_DocumentViewerPresenter.DisplayDocuments((IList<IDocumentMetaData>)e.Result, "NctsMovement", m_NctsMovementId);
                    m_FetchingData = false;
                });
            // The flag is set just before the worker starts, so any FetchData call made meanwhile
            // is ignored.
            m_FetchingData = true;
            worker.RunWorkerAsync();
        }

        private void FetchDocumentsFailed(Exception error)
        {
            var errorView = m_UnityContainer.SafeResolve<IErrorView>();
            errorView.ActivityName = Resources.DocumentsFetchFailureActivityName;
            errorView.ErrorMessage = error.Message;
            // The error view gets the same RetryCommand, so retrying reruns FetchData with the
            // current movement id; the flag is cleared first so that retry is not blocked.
            errorView.RetryCommand = RetryCommand;
            m_HostView.SetView(errorView as Control);
            m_FetchingData = false;
            m_Logger.Error(x => x.Message("Unexpected error occurred fetching Document data").Exception(error));
        }

        public IEnumerable<IFailedValidationResult> Save()
        {
            // This page holds nothing to save, so it always reports no failed validations.
            return new List<IFailedValidationResult>();
        }

        /// <summary>
        /// Leaves cancel untouched, so this page never stops the host from closing.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        public void HostClosed()
        {
            // Closing is forwarded to the document viewer presenter, which this node holds for its
            // whole life.
            m_DocumentViewerPresenter.HostClosed();
        }
    }
}
