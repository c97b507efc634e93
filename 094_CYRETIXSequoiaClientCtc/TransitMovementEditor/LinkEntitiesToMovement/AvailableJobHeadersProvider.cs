/*
 * Lets the user pick job headers in a modal search dialog and returns the ones chosen.
 * GetJobHeaders resolves a find-entities presenter from the Unity container, configures it with
 * view options and a page callback, and shows it. The callback fetches each page from the job
 * service client, which is created lazily on first use, and drops any job header whose id is in
 * the ignore set. Call SetRecordsToIgnore before showing the dialog, because filtering happens as
 * each page is mapped.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.FindEntities;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;
using Constants = CYRETIX.Sequoia.Client.Ctc.Constants;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.LinkEntitiesToMovement
{
    public class AvailableJobHeadersProvider : IAvailableJobHeadersProvider
    {
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Starts empty, so every header is kept until SetRecordsToIgnore replaces it. The
        /// reference passed in is stored, not copied, and it is enumerated again for each header
        /// checked.
        /// </summary>
        private IEnumerable<IEntityIdentifier> m_JobHeaderIdentifiersToIgnore;
        private readonly IUnityContainer m_UnityContainer;
        private IJobServiceClient m_JobServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IModalDialogService m_ModalDialogService;

        private IJobServiceClient JobServiceClient
        {
            get
            {
                // The client is created on the first page request and reused for every later page
                // from this provider.
                return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>());
            }
        }

        public AvailableJobHeadersProvider(IUnityContainer unityContainer, IServiceClientFactory serviceClientFactory, IModalDialogService modalDialogService)
        {
            m_UnityContainer = unityContainer;
            m_ServiceClientFactory = serviceClientFactory;
            m_ModalDialogService = modalDialogService;
            m_JobHeaderIdentifiersToIgnore = new List<IEntityIdentifier>();
        }

        public void SetRecordsToIgnore(IEnumerable<IEntityIdentifier> jobHeaderIdentifiersToIgnore)
        {
            m_JobHeaderIdentifiersToIgnore = jobHeaderIdentifiersToIgnore;
        }

        public IList<JobHeaderForCtcMovement> GetJobHeaders()
        {
            var presenter = m_UnityContainer.Resolve<IFindEntitiesPresenter<AvailableJobsForCtcMovementViewObject>>();

            Logger.Debug(x => x.Message("About to setup the FindEntitiesPresenter", new object[0]));
            // PageDeclarationReportDataSource is handed over as a method group; the presenter
            // calls it with the query and page number it wants.
            presenter.SetPresenter(SetViewOptions(), PageDeclarationReportDataSource);

            object result;
            // A selection is returned only when the dialog ends with Ok. Any other dialog result,
            // or a result that is not a list of these view objects, falls through to an empty
            // list, so callers never receive null.
            if (m_ModalDialogService.ShowDialog(presenter, out result) == MessageDialogResult.Ok)
            {
                var availableJobsForCtcMovementViewObjects = result as IList<AvailableJobsForCtcMovementViewObject>;

                if (availableJobsForCtcMovementViewObjects != null)
                {
                    return availableJobsForCtcMovementViewObjects.Select(x => x.WrappedEntity).ToList();
                }
            }

            return new List<JobHeaderForCtcMovement>();
        }

        private FindEntityPageResult<AvailableJobsForCtcMovementViewObject> PageDeclarationReportDataSource(FindEntityPageRequestInfo arg)
        {
            Logger.Debug(x => x.Message("Invoking GetAvailableJobsForCtcMovement for page number {0}", arg.PageNumber));
            var availableJobsForCtcMovement = JobServiceClient.GetAvailableJobsForCtcMovement(arg.QueryToExecute, arg.PageNumber); 
            // IsLastPage comes straight from the service. Ignored headers are removed afterwards,
            // so a page can hold fewer rows than the service returned, or none at all.
            return new FindEntityPageResult<AvailableJobsForCtcMovementViewObject>(MapResultsToViewObject(availableJobsForCtcMovement), availableJobsForCtcMovement.IsLastPage);
        }

        private List<AvailableJobsForCtcMovementViewObject> MapResultsToViewObject(GetAvailableJobsForCtcMovementResult availableJobsForCtcMovement)
        {
            var list = new List<AvailableJobsForCtcMovementViewObject>();
            foreach (var jobHeaderForCtcMovement in availableJobsForCtcMovement.UnassignedJobHeaders)
            {
                // This is a linear scan of the ignore set for each header. For example, 50 headers
                // checked against 3 ignored ids cost up to 150 id comparisons per page.
                if (!m_JobHeaderIdentifiersToIgnore.Any(x => x.Id == jobHeaderForCtcMovement.JobHeaderId))
                {
                    var viewObjects = new AvailableJobsForCtcMovementViewObject(jobHeaderForCtcMovement);
                    list.Add(viewObjects);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns a new options object on each call, so no settings carry over between dialogs.
        /// </summary>
        private FindEntitiesViewOptions SetViewOptions()
        {
            return new FindEntitiesViewOptions
            {
                DialogSize = new System.Drawing.Size(777, 480),
                GridBuilderName = Constants.GridBuilderNames.AvailableJobsForCtcMovementGridBuilder,
                RepositoryName = "query:\\\\findUnassignedJobsForCtcMovement",
                ViewCaption = "Add Job(s)",
                ViewTitle = "Add Export Jobs",
                TitlebarDescription = "Search for export jobs to add to this NCTS movement",
                ViewName = "jobsLinkedToMovement"
            };
        }
    }
}
