/*
 * Job editor page that shows the documents attached to a job and to its related entities.
 * RefreshPage, which the Retry command also calls, takes the current JobHeader from the binding
 * source given to SetupPage, shows a busy view and runs a background fetch: the job service lists
 * the entities related to the job, and the document store returns metadata for them. On completion
 * the host view switches either to the document viewer, which receives the metadata with the
 * entity kind "Job" and the job header id, or to an error view whose button reruns the fetch. The
 * page holds no editable state, so it never reports changes, always saves and never fails
 * validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.Server.Client.JobService;
using Microsoft.Practices.Unity;
using CYRETIX.Common.Logging;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Job.JobPagePresenter
{
    public class DocumentsPagePresenter : IJobPagePresenter
    {
        private BindingSource m_BindingSource;
        private readonly IDocumentStoreServiceClient m_DocumentStoreService;
        /// <summary>
        /// Logger named after the declaring type of this class.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IDocumentViewerPresenter m_DocumentViewerPresenter;
        private readonly IDocumentsHostView m_HostView;
        /// <summary>
        /// Set by RefreshPage and read when a successful fetch hands documents to the viewer.
        /// </summary>
        private Guid m_jobHeaderId;
        private readonly IJobServiceClient m_JobServiceClient;

        public string Title
        {
            get
            {
                return "Documents";
            }
        }

        public Image Icon
        {
            get
            {
                return Properties.Resources.jobDocumentsImage;
            }
        }

        public System.Action RefreshJobEditor { get; set; }

        public Func<bool> SaveJob { get; set; }

        /// <summary>
        /// Created in the constructor and handed to the error view, so its button calls RefreshPage
        /// again.
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        public bool IsDirty
        {
            get { return false; }
        }


        public DocumentsPagePresenter(IUnityContainer unityContainer,
                                        IServiceClientFactory serviceClientFactory,
                                        IDomainEntitiesProvider domainEntitiesProvider,
                                        IDocumentViewerPresenter documentViewerPresenter,
                                        IDocumentsHostView hostView, IDelegateCommandFactory commandFactory)
        {
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DocumentViewerPresenter = documentViewerPresenter;
            m_HostView = hostView;
            m_DocumentStoreService = serviceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();
            m_JobServiceClient = serviceClientFactory.GetServiceClient<IJobServiceClient>();
            CreateCommands(commandFactory);

        }

        /// <summary>
        /// Sets up page.
        /// </summary>
        /// <param name="bindingSource">The binding source.</param>
        /// <param name="persistenceController">The persistence controller.</param>
        public void SetupPage(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            // Must run before RefreshPage, which reads the current item of this binding source;
            // the persistence controller is not kept.
            m_BindingSource = bindingSource;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void RetryCommandHandler(object obj)
        {
            RefreshPage();
        }

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <returns></returns>
        public Control GetView()
        {
            return (Control)m_HostView;
        }

        /// <summary>
        /// Refreshes the page.
        /// </summary>
        public void RefreshPage()
        {
            // The binding source's current item has to be a JobHeader for this cast to succeed.
            JobHeader jobHeader = (JobHeader)m_BindingSource.Current;
            GetJobHeaderReportMetaData(jobHeader);
            // FetchDocumentsSuccess passes this field to the document viewer, so it needs to hold
            // the id of the job just requested.
            m_jobHeaderId = jobHeader.JobHeaderID;
        }

        private void GetJobHeaderReportMetaData(JobHeader jobHeader)
        {
            // The busy view is optional: when none is resolved, the host keeps its current view
            // during the fetch.
            BusyView busyView = m_UnityContainer.SafeResolve<BusyView>();

            if (busyView != null)
            {
                m_HostView.SetView(busyView);
            }

            // Both service calls run inside the work action, and the metadata list travels to the
            // completion action through e.Result.
            new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                ((obj, e) =>
                {
                    // This is the work action, so return the result meta data like so
                    e.Result = m_DocumentStoreService.GetDocumentMetaData(GetJobHeaderRelatedEntities(jobHeader));
                }),
                // Job is completed
                ((obj, e) =>
                {
                    // An exception thrown by either service call arrives here as e.Error and goes
                    // to the error view instead of the viewer.
                    if (e.Error != null)
                    {
                        FetchDocumentsFailed(e.Error);
                        return;
                    }
                    // Failures while showing the result, such as the cast of e.Result in
                    // FetchDocumentsSuccess, end up in the same error view.
                    try
                    {
                        FetchDocumentsSuccess(e);
                    }
                    catch (Exception ex)
                    {
                        FetchDocumentsFailed(ex);
                    }
                })).RunWorkerAsync();
        }

        /// <summary>
        /// Builds an identifier for the job header from its id and asks the job service for the
        /// related entities, also passing the job reference; the returned list is what the document
        /// store is queried with.
        /// </summary>
        private IList<IEntityIdentifier> GetJobHeaderRelatedEntities(JobHeader jobHeader)
        {
            IEntityIdentifier jobIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeader.JobHeaderID);
            return m_JobServiceClient.GetEntitiesRelatedToJob(jobIdentifier, jobHeader.JobReference);
        }

        private void FetchDocumentsFailed(Exception error)
        {
            // Logs the failure, then replaces the page content with an error view showing the
            // exception message, this page's error code and a retry button.
            m_Logger.Error(x => x.Message("Unexpected error occurred fetching Document data").Exception(error));
            var errorView = m_UnityContainer.SafeResolve<IErrorView>();

            errorView.ActivityName = Properties.Resources.DocumentsPagePresenterFailureActivityName;
            errorView.ErrorCode = Constants.ErrorCodes.DocumentsPageFetchDataError;
            errorView.ButtonText = Properties.Resources.RetryButtonText;
            errorView.ErrorMessage = error.Message;
            errorView.RetryCommand = RetryCommand;

            m_HostView.SetView(errorView as Control);
        }

        private void FetchDocumentsSuccess(RunWorkerCompletedEventArgs e)
        {
            // The viewer's control is placed in the host before the documents are loaded into it.
            m_HostView.SetView((Control)m_DocumentViewerPresenter.View);
            m_DocumentViewerPresenter.DisplayDocuments((IList<IDocumentMetaData>)e.Result, "Job", m_jobHeaderId);
        }


        /// <summary>
        /// Called when [host closed].
        /// </summary>
        public void HostClosed()
        {
            // Forwards the close notification to the document viewer when one was injected.
            if (m_DocumentViewerPresenter != null)
            {
                m_DocumentViewerPresenter.HostClosed();
            }
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public bool Save()
        {
            // Nothing on this page is edited, so saving always reports success.
            return true;
        }

        /// <summary>
        /// Yields no validation failures, so this page never blocks a save.
        /// </summary>
        public IEnumerable<IFailedValidationResult> Validate()
        {
            yield break;
        }
    }
}
