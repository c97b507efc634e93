/*
 * Editor node that shows the documents linked to an inventory record. Load and OnRefresh store the
 * inventory and run RetryCommand, which calls FetchData. FetchData shows a busy view, then on a
 * background worker requests document metadata for the inventory's entity identifier plus any
 * parent job-costing header. When the worker completes, the host view is swapped to the document
 * viewer or to an error view. The error view's retry button is bound to the same RetryCommand, so
 * a retry repeats the fetch for whatever inventory was stored last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Erts.Constants;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    public class QuanebexDocumentsNode : IQuanebexEditorNode
    {
        #region Readonlys
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDocumentViewerPresenter m_DocumentViewerPresenter;
        private readonly IQuanebexDocumentsView m_HostView;

        private readonly IDocumentStoreServiceClient m_DocumentStoreService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// The logger is named after the declaring type of the constructor-time call, which is this
        /// class.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        #endregion

        #region Vars

        private bool m_FetchingData;
        private ErtsInventory m_ErtsInventory;

        #endregion

        #region Properties
        public Control View
        {
            // The cast needs the injected host view to be a Control as well, which
            // QuanebexDocumentsView is, through XtraUserControl.
            get { return (Control)m_HostView; }
        }
        public string DisplayName
        {
            get { return Resources.DocumentsNodeDisplayName; }
        }
        public Image Icon
        {
            get { return Resources.documents; }
        }

        public int DisplayOrder
        {
            get { return 50; }
        }

        public ICommand RetryCommand { get; private set; }
        #endregion

        #region Construction +Destruction
        public QuanebexDocumentsNode(IUnityContainer unityContainer,
            IDocumentViewerPresenter documentViewerPresenter,
            IQuanebexDocumentsView hostView,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_UnityContainer = unityContainer;
            m_DocumentViewerPresenter = documentViewerPresenter;
            m_HostView = hostView;

            m_DomainEntitiesProvider = domainEntitiesProvider;

            // Both service clients are obtained once per node and reused for every fetch.
            m_DocumentStoreService = serviceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();
            m_EntityLinkingServiceClient = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();

            // Commands are created in the constructor so RetryCommand is non-null before Load or
            // OnRefresh executes it.
            CreateCommands(m_UnityContainer.Resolve<IDelegateCommandFactory>());
        }


        #endregion

        #region Helpers

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        #endregion

        #region Commands

        private void RetryCommandHandler(object obj)
        {
            FetchData();
        }

        #endregion

        #region Public Methods

        public void Load(ErtsInventory ertsInventory)
        {
            m_ErtsInventory = ertsInventory;
            // Going through the command rather than calling FetchData directly means loading and
            // retrying from the error view take the same path.
            RetryCommand.Execute(null);
        }

        public void OnRefresh(ErtsInventory ertsInventory)
        {
            m_ErtsInventory = ertsInventory;
            RetryCommand.Execute(null);
        }

        #endregion

        #region Fetch Data

        private void FetchData()
        {
            if (m_FetchingData)
            {
                return;
            }

            // If no BusyView can be resolved, the previous view stays visible while the fetch
            // runs.
            var busyView = m_UnityContainer.SafeResolve<BusyView>();
            if (busyView != null)
            {
                m_HostView.SetView(busyView);
            }

            new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                e.Result = m_DocumentStoreService.GetDocumentMetaData(GetErtsInventoryRelatedEntities(m_ErtsInventory)),
                (obj, e) =>
                    {
                        if (e.Error != null)
                        {
                            FetchDocumentsFailed(e.Error);
                        }
                        else
                        {
                            // Exceptions thrown while showing the result, such as an invalid cast
                            // of e.Result, are routed to the same error view as a failed fetch.
                            try
                            {
                                FetchDocumentsSuccess(e);
                            }
                            catch (Exception exception)
                            {
                                FetchDocumentsFailed(exception);
                            }
                        }
                    }).RunWorkerAsync();
        }

        private IList<IEntityIdentifier> GetErtsInventoryRelatedEntities(ErtsInventory ertsInventory)
        {
            // The identifier is built from ErtsInventoryID under the IQuanebexInventory entity
            // type and is also the key used to look up the parent job-costing header.
            var ertsInventoryIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(ertsInventory.ErtsInventoryID);
            var entityIdentifiers = new List<IEntityIdentifier>{ertsInventoryIdentifier};
            var parentJobCostingIdentifier =
                m_EntityLinkingServiceClient.GetJobCostingHeaderIdentifierAssociatedToParent(ertsInventoryIdentifier);

            // The returned list therefore holds one identifier, or two when a parent job-costing
            // header exists.
            if (parentJobCostingIdentifier != null)
            {
                entityIdentifiers.Add(parentJobCostingIdentifier);
            }
            return entityIdentifiers;
        }

        private void FetchDocumentsSuccess(RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            // The viewer is placed in the host before it is given documents, replacing the busy or
            // error view.
            m_HostView.SetView((Control)m_DocumentViewerPresenter.View);

            // Result is cast to the metadata list that the background delegate returned, and the
            // documents are shown against the "ErtsInventory" entity name and this record's ID.
            m_DocumentViewerPresenter.DisplayDocuments((IList<IDocumentMetaData>)runWorkerCompletedEventArgs.Result, "ErtsInventory", m_ErtsInventory.ErtsInventoryID);

            m_FetchingData = false;
        }

        private void FetchDocumentsFailed(Exception error)
        {
            var errorView = m_UnityContainer.SafeResolve<IErrorView>();
            errorView.ActivityName = Resources.DocumentsFetchFailureActivityName;
            errorView.ErrorCode = ErrorCodes.ErtsDocumentsFetchFailError;
            errorView.ButtonText = Resources.RetryButtonText;
            // Only the exception message is shown to the user; the full exception goes to the log
            // below.
            errorView.ErrorMessage = error.Message;
            errorView.RetryCommand = RetryCommand;
            m_HostView.SetView(errorView as Control);

            m_FetchingData = false;

            // Logging happens after the error view is in place.
            m_Logger.Error(x => x.Message("Unexpected error occurred fetching Document data").Exception(error));
        }

        #endregion

        public IEnumerable<IFailedValidationResult> Save()
        {
            // This node saves nothing, so it always reports an empty list of validation failures.
            return new List<IFailedValidationResult>();
        }

        public void HostClosing(ref bool cancel)
        {
        }

        public void HostClosed()
        {
            // The presenter is told when the host closes, after the null check.
            if (m_DocumentViewerPresenter != null)
            {
                m_DocumentViewerPresenter.HostClosed();
            }
        }

        public event EventHandler SetFocusEvent;
    }
}
