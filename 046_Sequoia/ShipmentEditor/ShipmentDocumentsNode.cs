/*
 * Provides the documents page of the shipment editor. Load and OnRefresh store the shipment and
 * run RetryCommand, which calls FetchData: the host view shows a busy view, and a background
 * worker gathers the identifiers of the shipment and its related entities and asks the document
 * store for their document metadata. On completion the host view switches to the document viewer,
 * or to an error view whose retry button runs the same command again. m_Shipment is the shared
 * state that each fetch reads, so it must be set before the command runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Constants;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Presenters;
using CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public class ShipmentDocumentsNode : IShipmentEditorNode
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDocumentViewerPresenter m_DocumentViewerPresenter;
        private readonly IShipmentDocumentsView m_HostView;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private bool m_FetchingData;
        private readonly IDocumentStoreServiceClient m_DocumentStoreService;
        private readonly IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private Shipment m_Shipment;

        /// <summary>
        /// GetCurrentMethod runs inside this class's field initializer, so DeclaringType is this
        /// class and the logger is named after it.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public Control View
        {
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

        /// <summary>
        /// Both service clients come from the factory as casts to their interfaces; the commands
        /// are created last so RetryCommand exists before Load or OnRefresh can execute it.
        /// </summary>
        public ShipmentDocumentsNode(IUnityContainer unityContainer, IDocumentViewerPresenter documentViewerPresenter, IShipmentDocumentsView hostView, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_UnityContainer = unityContainer;
            m_DocumentViewerPresenter = documentViewerPresenter;
            m_HostView = hostView;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DocumentStoreService = (IDocumentStoreServiceClient)serviceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();
            m_EntityLinkingServiceClient = (IEntityLinkingServiceClient)serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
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

        /// <summary>
        /// The shipment is stored first because the fetch started by the command reads m_Shipment.
        /// </summary>
        public void Load(Shipment shipment)
        {
            m_Shipment = shipment;
            RetryCommand.Execute(null);
        }

        public void OnRefresh(Shipment shipment)
        {
            // A refresh reloads documents the same way as the first load, replacing the stored
            // shipment.
            m_Shipment = shipment;
            RetryCommand.Execute(null);
        }

        private void FetchData()
        {
            // Returns immediately while m_FetchingData is set; both completion paths clear it.
            if (m_FetchingData) { return; }
            BusyView busyView = m_UnityContainer.SafeResolve<BusyView>();
            // If no BusyView resolves, the previous view stays visible until the fetch completes.
            if (busyView != null)
            {
                m_HostView.SetView(busyView);
            }

            WrappedBackgroundWorkerProvider backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            // The related-entity lookup runs inside the work delegate together with the document
            // query, so errors from the linking service and the document store both arrive in
            // e.Error and take the failure path.
            IBackgroundWorker backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                (obj, e) => e.Result = m_DocumentStoreService.GetDocumentMetaData(GetShipmentRelatedEntities(m_Shipment)),
                (obj, e) =>
                {
                    if (e.Error != null)
                    {
                        FetchDocumentsFailed(e.Error);
                        return;
                    }

                    // Errors raised while showing the result, such as the Result cast failing,
                    // also end in the error view instead of escaping the completion handler.
                    try
                    {
                        FetchDocumentsSuccess(e);
                    }
                    catch(Exception ex)
                    {
                        FetchDocumentsFailed(ex);
                    }
                });

            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Order is the shipment first, then its consolidation if present, then a job costing
        /// header if the linking service returns one, then any linked ICS declarations. For
        /// example, a consolidated shipment with no links yields two identifiers.
        /// </summary>
        private IList<IEntityIdentifier> GetShipmentRelatedEntities(Shipment shipment)
        {
            List<IEntityIdentifier> entitiesToSearchDocumentsBy = new List<IEntityIdentifier>();
            IEntityIdentifier shipmentId = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipment.ShipmentID);
           
            entitiesToSearchDocumentsBy.Add(shipmentId);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(shipment.Consolidation))
            {
                entitiesToSearchDocumentsBy.Add(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(shipment.Consolidation.ConsolidationID));
            }

            IEntityIdentifier jobCosting = m_EntityLinkingServiceClient.GetJobCostingHeaderIdentifierAssociatedToParent(shipmentId);
            
            if (jobCosting != null)
            {
                entitiesToSearchDocumentsBy.Add(jobCosting);
            }

            IList<IEntityIdentifier> icsDeclarations = m_EntityLinkingServiceClient.GetIcsDeclarationsLinkedToShipment(shipmentId);
            
            if (icsDeclarations != null)
            {
                entitiesToSearchDocumentsBy.AddRange(icsDeclarations);
            }
            return entitiesToSearchDocumentsBy;
        }

        private void FetchDocumentsSuccess(System.ComponentModel.RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            // The viewer is put on screen before it is given the documents, replacing the busy
            // view.
            m_HostView.SetView((Control)m_DocumentViewerPresenter.View);
            // Result is cast to the metadata list returned by GetDocumentMetaData, and the
            // documents are shown against the "Shipment" entity name and this shipment's ID.
            m_DocumentViewerPresenter.DisplayDocuments((IList<IDocumentMetaData>)runWorkerCompletedEventArgs.Result, "Shipment", m_Shipment.ShipmentID);
            m_FetchingData = false;
        }

        /// <summary>
        /// The error view's button is wired to RetryCommand, so pressing it runs FetchData again
        /// for the stored shipment; the error is also logged with its exception.
        /// </summary>
        private void FetchDocumentsFailed(Exception error)
        {
            IErrorView errorView = m_UnityContainer.SafeResolve<IErrorView>();
            errorView.ActivityName = Resources.DocumentsFetchFailureActivityName;
            errorView.ErrorCode = ErrorCodes.ShipmentDocumentsFetchFailError;
            errorView.ButtonText = Resources.RetryButtonText;
            errorView.ErrorMessage = error.Message;
            errorView.RetryCommand = RetryCommand;
            m_HostView.SetView(errorView as Control);
            m_FetchingData = false;
            m_Logger.Error(x => x.Message("Unexpected error occurred fetching Document data").Exception(error));
        }

        /// <summary>
        /// Nothing is edited on this page, so it reports no failed validations.
        /// </summary>
        public IEnumerable<IFailedValidationResult> Save()
        {
            return new List<IFailedValidationResult>();
        }

        /// <summary>
        /// Leaves cancel unchanged, so this node never holds the host open.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        public void HostClosed()
        {
            // Forwards the close to the document viewer presenter when one was supplied.
            if(m_DocumentViewerPresenter != null)
            {
                m_DocumentViewerPresenter.HostClosed();
            }
        }

        public event EventHandler SetFocusEvent;        
    }
}
