using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using System.Drawing;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementPages
{
    /// <summary>
    /// Defines the presenter for the movement documents page.
    /// </summary>
    public class MovementDocumentsPagePresenter : ICtcMovementEditorPagePresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// The logger for this type.
        /// </summary>
        private static readonly ILoggingService Logger =
            (new LoggerFactory()).GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The movement documents page view to show and control.
        /// </summary>
        private readonly IMovementDocumentsPageView m_View;

        /// <summary>
        /// The domain entities provider.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The document viewer presenter.
        /// </summary>
        private readonly IDocumentViewerPresenter m_DocumentViewerPresenter;

        /// <summary>
        /// The event aggregator.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// The Ctc movement view object.
        /// </summary>
        private CtcMovementViewObject m_ViewObject;

        /// <summary>
        /// The document store service client.
        /// </summary>
        private readonly IDocumentStoreServiceClient m_DocumentStoreServiceClient;

        /// <summary>
        /// The <see cref="SubscriptionToken"/> for the report generated event handler.
        /// </summary>
        private SubscriptionToken m_ReportGeneratedEventToken;

        /// <summary>
        /// Gets the order.
        /// </summary>
        /// <value>The order.</value>
        public int Order
        {
            get
            {
                return 20;
            }
        }

        /// <summary>
        /// Gets the page title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get
            {
                return Resources.MovementDocumentsPageTitle;
            }
        }

        /// <summary>
        /// Gets the image for the tab.
        /// </summary>
        /// <value>The icon.</value>
        public Image Icon
        {
            get
            {
                return Resources.documentsImage;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the page is dirty.
        /// </summary>
        /// <value><c>true</c> if this instance is dirty; otherwise, <c>false</c>.</value>
        public bool IsDirty
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the view. This could be null for pages that don't have a view, e.g. Help pages.
        /// </summary>
        /// <value>The view.</value>
        public object View
        {
            get
            {
                return m_View;
            }
        }

        /// <summary>
        /// Gets the retry command.
        /// </summary>
        /// <value>The retry command.</value>
        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MovementDocumentsPagePresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="delegateCommandFactory">The delegate command factory.</param>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <param name="documentViewerPresenter">The document viewer presenter.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public MovementDocumentsPagePresenter(
            IMovementDocumentsPageView view, 
            IDelegateCommandFactory delegateCommandFactory, 
            IServiceClientFactory serviceClientFactory, 
            IDomainEntitiesProvider domainEntitiesProvider,
            IDocumentViewerPresenter documentViewerPresenter, 
            IEventAggregator eventAggregator)
        {
            m_View = view;
            m_DomainEntitiesProvider = domainEntitiesProvider;

            // Override the icons to be consistent with CTC colours
            m_DocumentViewerPresenter = documentViewerPresenter;
            m_DocumentViewerPresenter.OverrideButtonIcons(Resources.Add, Resources.Open, Resources.Attach_to_Email, Resources.Delete);

            m_EventAggregator = eventAggregator;

            CreateCommands(delegateCommandFactory);

            m_DocumentStoreServiceClient = serviceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();

            BindEvents();
        }

        /// <summary>
        /// Creates the commands.
        /// </summary>
        /// <param name="delegateCommandFactory">The delegate command factory.</param>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        /// <summary>
        /// Binds the events.
        /// </summary>
        private void BindEvents()
        {
            m_ReportGeneratedEventToken = m_EventAggregator.GetEvent<ReportGeneratedEvent>().Subscribe(OnReportGeneratedHandler);
        }

        /// <summary>
        /// Handles the report generated event.
        /// </summary>
        /// <param name="obj">The <see cref="ReportInformation"/> data object.</param>
        private void OnReportGeneratedHandler(ReportInformation obj)
        {
            if (m_ViewObject == null)
            {
                return;
            }

            // If the notification is for the presenters movement then fetch the documents
            if (obj.Id == m_ViewObject.CtcMovementId
                || (m_ViewObject.DeclarationSummary != null && obj.Id == m_ViewObject.DeclarationSummary.DeclarationId)
                || (m_ViewObject.ArrivalSummary != null && obj.Id == m_ViewObject.ArrivalSummary.ArrivalId))
            {
                FetchDocumentsAsync();
            }
        }

        /// <summary>
        /// Sets information relevant to the hosting editor page.
        /// </summary>
        /// <param name="ctcMovementViewObject">The Ctc movement.</param>
        public void SetupPage(CtcMovementViewObject ctcMovementViewObject)
        {
            m_ViewObject = ctcMovementViewObject;
            FetchDocumentsAsync();
        }

        /// <summary>
        /// Handles the retry command.
        /// </summary>
        /// <typeparam name="T">The type of parameter.</typeparam>
        /// <param name="obj">The object.</param>
        private void RetryCommandHandler<T>(T obj)
        {
            FetchDocumentsAsync();
        }

        /// <summary>
        /// Fetches the documents async.
        /// </summary>
        private void FetchDocumentsAsync()
        {
            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();

            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                (obj, e) =>
                {
                    IList<IEntityIdentifier> entityIdentifiers = new List<IEntityIdentifier> { m_DomainEntitiesProvider.MakeEntityIdentifier<ICtcMovement>(m_ViewObject.CtcMovementId) };

                    if (m_ViewObject.DeclarationSummary != null && m_ViewObject.DeclarationSummary.DeclarationId != Guid.Empty)
                    {
                        entityIdentifiers.Add(m_DomainEntitiesProvider.MakeEntityIdentifier<ICtcDeclaration>(m_ViewObject.DeclarationSummary.DeclarationId));
                    }

                    if (m_ViewObject.ArrivalSummary != null && m_ViewObject.ArrivalSummary.ArrivalId != Guid.Empty)
                    {
                        entityIdentifiers.Add(
                            m_DomainEntitiesProvider.MakeEntityIdentifier<ICtcArrival>(m_ViewObject.ArrivalSummary.ArrivalId));
                    }

                    e.Result = m_DocumentStoreServiceClient.GetDocumentMetaData(entityIdentifiers);
                },
                (obj, e) =>
                {
                    if (e.Error != null)
                    {
                        FetchDocumentsFailed(e.Error);
                        return;
                    }

                    try
                    {
                        FetchDocumentsSuccess(e);
                    }
                    catch (Exception error)
                    {
                        FetchDocumentsFailed(error);
                    }
                });

            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Fetches the documents async failed.
        /// </summary>
        /// <param name="error">The exception that was thrown.</param>
        private void FetchDocumentsFailed(Exception error)
        {
            Logger.Error(x => x.Message("Unexpected error occurred fetching Document data").Exception(error));
            m_View.ShowError(ErrorCodes.DocumentsPageFetchDataError,
                             Resources.MovementDocumentsPagePresenterFetchDocumentsFailedActivityName,
                             Resources.MovementDocumentsPagePresenterFetchDocumentsFailedDetail, "Retry");
        }

        /// <summary>
        /// Fetches the documents async succeeded.
        /// </summary>
        /// <param name="e">The <see cref="RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private void FetchDocumentsSuccess(RunWorkerCompletedEventArgs e)
        {
            m_View.SetView(m_DocumentViewerPresenter.View);
            m_DocumentViewerPresenter.DisplayDocuments((IList<IDocumentMetaData>)e.Result, "Movement", m_ViewObject.CtcMovementId);   
        }

        /// <summary>
        /// Used to clean up any bindings established by the presenter.
        /// </summary>
        public void HostClosed()
        {
            if (m_ReportGeneratedEventToken != null)
            {
                m_EventAggregator.GetEvent<ReportGeneratedEvent>().Unsubscribe(m_ReportGeneratedEventToken);
            }

            m_DocumentViewerPresenter.HostClosed();
        }
    }
}
