/*
 * Shows the documents attached to one account as an account page. It embeds a document viewer
 * presenter's control in its view, fetches the account's document metadata from the document store
 * service on a background worker, and passes the results to that viewer. SetAccount starts the
 * first fetch. A ReportGeneratedEvent carrying the same account ID triggers a refetch, and a
 * failed fetch shows an error that offers a retry. The constructor subscribes to the event, and
 * HostClosed unsubscribes only when an account has been set.
 */
namespace CYRETIX.Sequoia.Client.Crm.Editors {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infrastructure.DevForce.Navigation;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using Common.Domain.Entities.Crm;
    using Common.Domain.Entities.DocumentStore;
    using Common.Domain.Events;
    using Common.Domain.Factories;
    using Common.Validation;
    using Composite.WinForms.Events;
    using Infrastructure.DocumentManagement;
    using Infrastructure.Events;
    using Infrastructure.DevForce.Services;
    using Interface.Services;
    using Server.Client;
    using Server.Client.DocumentStoreService;
    using BusinessObjectModel;
    using Microsoft.Practices.Composite.Events;
    using Properties;

    public class AttachedDocumentsListPresenter : IAccountPagePresenter, IAttachedDocumentsListPresenter {
        private readonly IDocumentViewerPresenter m_DocumentViewerPresenter;
        private readonly IDocumentStoreServiceClient m_DocumentStoreService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Kept from BindEvents so HostClosed can unsubscribe the report handler.
        /// </summary>
        private SubscriptionToken m_ReportGeneratedEventToken;
        private readonly IAttachedDocumentsListView m_View;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public IPersistenceController PersistenceController { get; set; }
        public int Position { get { return 1200; } }
        public int GroupOrder { get { return 0; } }
        public string GroupName { get { return Resources.AccountGroupName; } }
        public string Name { get { return Resources.AttachDocumentListPresenterName; } }
        public Control View { get { return (Control)this.m_View; } }
        public bool IsDirty { get { return false; } }
        public Account AccountToManage { get; private set; }
        /// <summary>
        /// Stays null until a fetch fails. Each failure assigns a fresh command.
        /// </summary>
        public ICommand RetryCommand { get; set; }

        public AttachedDocumentsListPresenter(IDocumentViewerPresenter documentViewerPresenter,
                                              IServiceClientFactory serviceClientFactory,
                                              IDomainEntitiesProvider domainEntitiesProvider,
                                              IEventAggregator eventAggregator,
                                              IAttachedDocumentsListView view, 
                                              IDelegateCommandFactory commandFactory) {
            this.m_CommandFactory = commandFactory;
            this.m_View = view;
            this.m_DocumentViewerPresenter = documentViewerPresenter;
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_DocumentStoreService = serviceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();
            this.m_EventAggregator = eventAggregator;
            // The viewer's control is placed in the view before this presenter is registered with
            // it. SetView casts it to Control.
            this.m_View.SetView(this.m_DocumentViewerPresenter.View);
            this.m_View.SetPresenter(this);
            // Subscribing in the constructor makes the report handler live before any account is
            // set, so ReportGeneratedHandler has to ignore events until then.
            this.BindEvents();
        }

        /// <summary>
        /// Only the first account is kept. Once it is set, later calls return without changing it
        /// or refetching.
        /// </summary>
        public void SetAccount(Account accountRecordToDisplay) {
            if (this.AccountToManage != null) {
                return;
            }

            this.AccountToManage = accountRecordToDisplay;
            this.FetchData();
        }

        /// <summary>
        /// With no account set this returns before unsubscribing.
        /// </summary>
        public void HostClosed() {
            if (this.AccountToManage == null) {
                return;
            }
            this.m_EventAggregator.GetEvent<ReportGeneratedEvent>().Unsubscribe(this.m_ReportGeneratedEventToken);
        }

        /// <summary>
        /// Returns true whether or not an account is set, because this page edits nothing. CanSave
        /// likewise yields no failures either way.
        /// </summary>
        public bool Save() {
            if (this.AccountToManage == null) {
                return true;
            }
            return true;
        }

        public IEnumerable<IFailedValidationResult> CanSave() {
            if (this.AccountToManage == null) {
                yield break;
            }
        }

        /// <summary>
        /// Marks the view busy, then starts the worker. FetchDocuments runs in the background and
        /// FetchDocumentsCompleted handles the outcome.
        /// </summary>
        private void FetchData() {
            IBackgroundWorker backgroundWorker =
                new WrappedBackgroundWorkerProvider().GetBackgroundWorker(FetchDocuments, FetchDocumentsCompleted);
            this.m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker. It builds an entity identifier from the account's ID and asks the
        /// document store for metadata on that one entity, and the returned list becomes the
        /// worker's result.
        /// </summary>
        private void FetchDocuments(object obj, DoWorkEventArgs e) {
            IEntityIdentifier identifier =
                this.m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(
                    this.AccountToManage.AccountID);

            List<IEntityIdentifier> law = new List<IEntityIdentifier> { identifier };

            e.Result = this.m_DocumentStoreService.GetDocumentMetaData(law);
        }

        /// <summary>
        /// Exceptions thrown inside FetchDocuments arrive through Error. Exceptions raised while
        /// displaying the results are caught here, so both paths end in FetchDocumentsFailed.
        /// </summary>
        private void FetchDocumentsCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs) {
            if (runWorkerCompletedEventArgs.Error != null) {
                this.FetchDocumentsFailed(runWorkerCompletedEventArgs.Error);
                return;
            }

            try {
                this.FetchDocumentsSuccess(runWorkerCompletedEventArgs);
            }
            catch (Exception ex) {
                this.FetchDocumentsFailed(ex);
            }
        }

        /// <summary>
        /// The result is cast to a list of document metadata and shown against the entity type
        /// "Account" and the account ID. IsBusy is reset on this path, not in FetchDocumentsFailed.
        /// </summary>
        private void FetchDocumentsSuccess(RunWorkerCompletedEventArgs runWorkerCompletedEventArgs) {
            this.m_DocumentViewerPresenter.DisplayDocuments(
                (IList<IDocumentMetaData>)runWorkerCompletedEventArgs.Result, 
                "Account", this.AccountToManage.AccountID);

            this.m_View.IsBusy = false;
        }

        /// <summary>
        /// Logs the exception, binds a new retry command to RetryCommandHandler, and asks the view
        /// to show the error with a Retry option.
        /// </summary>
        private void FetchDocumentsFailed(Exception error) {
            this.m_Logger.Error(x => x.Message("Unexpected error occurred fetching Document data").Exception(error));
            this.RetryCommand = this.m_CommandFactory.CreateDelegateCommand<object>(this.RetryCommandHandler);
            m_View.ShowError("08791", Resources.FetchingDocumentsUnexpectedErrorCaption, Resources.UnecpectedErrorFetchingDocumentsMessage, "Retry");
        }

        /// <summary>
        /// Repeats the whole fetch for the same account.
        /// </summary>
        private void RetryCommandHandler(object obj) {
            this.FetchData();
        }

        private void BindEvents() {
            this.m_ReportGeneratedEventToken = this.m_EventAggregator.GetEvent<ReportGeneratedEvent>().Subscribe(this.ReportGeneratedHandler);
        }

        /// <summary>
        /// Refetches only when the report's ID equals the current account ID. Reports for other
        /// accounts, and any that arrive before SetAccount, are ignored.
        /// </summary>
        private void ReportGeneratedHandler(ReportInformation reportInformation) {
            if (this.AccountToManage == null) {
                return;
            }

            if (reportInformation.Id == this.AccountToManage.AccountID) {
                this.FetchData();
            }
        }
    }
}
