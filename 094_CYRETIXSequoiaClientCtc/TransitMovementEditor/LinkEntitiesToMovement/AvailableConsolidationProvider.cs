/*
 * Lets the user pick export consolidations in a modal search dialog and returns the chosen ones as
 * ConsolidationForCtcMovement entities. GetConsolidations gets a find-entities presenter from the
 * Unity container and gives it the view options and PageDeclarationReportDataSource as its page
 * source. It then shows the presenter modally. Each page request goes through the lazily created
 * consolidation service client, and its rows are filtered against the identifiers stored by
 * SetRecordsToIgnore. That call must therefore come before the dialog fetches pages for the filter
 * to take effect.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.FindEntities;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using Microsoft.Practices.Unity;
using System.Reflection;
using Constants = CYRETIX.Sequoia.Client.Ctc.Constants;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.LinkEntitiesToMovement
{
    public class AvailableConsolidationProvider : IAvailableConsolidationProvider
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Identifiers removed from every page. It starts as an empty list, so mapping works even
        /// when SetRecordsToIgnore is never called.
        /// </summary>
        private IEnumerable<IEntityIdentifier> m_ConsolidationsToIgnore;
        private readonly IUnityContainer m_UnityContainer;

        private IConsolidationServiceClient m_ConsolidationServiceClient;

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IModalDialogService m_ModalDialogService;

        public AvailableConsolidationProvider(IUnityContainer unityContainer,
                                              IServiceClientFactory serviceClientFactory,
                                              IModalDialogService modalDialogService)
        {
            m_UnityContainer = unityContainer;
            m_ServiceClientFactory = serviceClientFactory;
            m_ModalDialogService = modalDialogService;

            m_ConsolidationsToIgnore = new List<IEntityIdentifier>();
        }

        private IConsolidationServiceClient ConsolidationServiceClient
        {
            get
            {
                // The client is created from the factory on first use and reused for every later
                // page request made through this provider.
                return m_ConsolidationServiceClient ?? (m_ConsolidationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>());
            }
        }

        public void SetRecordsToIgnore(IEnumerable<IEntityIdentifier> consolidationIdentifiersToIgnore)
        {
            // Stores the given sequence itself and reads it again each time a page is mapped. It
            // must not be null, because the filter calls Any on it.
            m_ConsolidationsToIgnore = consolidationIdentifiersToIgnore;
        }

        /// <summary>
        /// Returns an empty list, never null, when the dialog does not end with OK or its result is
        /// not a list of these view objects. Otherwise it unwraps each selected view object to its
        /// entity.
        /// </summary>
        public IList<ConsolidationForCtcMovement> GetConsolidations()
        {
            var availableConsolidationforCtcMovementFindEntitiesPresenter = m_UnityContainer.Resolve<IFindEntitiesPresenter<AvailableFinalisedConsolidationForCtcMovementViewObject>>();

            Logger.Debug(x => x.Message("About to setup the FindEntitiesPresenter"));
            availableConsolidationforCtcMovementFindEntitiesPresenter.SetPresenter(SetViewOptions(),
                                                                                   PageDeclarationReportDataSource);

            object result;
            if (m_ModalDialogService.ShowDialog(availableConsolidationforCtcMovementFindEntitiesPresenter, out result)
                == MessageDialogResult.OK)
            {
                var consolidationViewObjects = result as IList<AvailableFinalisedConsolidationForCtcMovementViewObject>;
                if (consolidationViewObjects != null)
                {
                    return consolidationViewObjects.Select(x => x.WrappedEntity).ToList();
                }
            }

            return new List<ConsolidationForCtcMovement>();
        }
        /// <summary>
        /// Page source handed to the presenter. It passes the query and page number unchanged to
        /// the service, and it keeps the service's IsLastPage flag even when filtering has removed
        /// rows from the page.
        /// </summary>
        private FindEntityPageResult<AvailableFinalisedConsolidationForCtcMovementViewObject> PageDeclarationReportDataSource(FindEntityPageRequestInfo arg)
        {
            Logger.Debug(x => x.Message("Invoking GetAvailableConsolidationsForCtcMovement for page number {0}", arg.PageNumber));

            var getAvailableConsolidationsForCtcMovementResultResult = ConsolidationServiceClient.GetAvailableConsolidationsForCtcMovement(arg.QueryToExecute, arg.PageNumber);

            return new FindEntityPageResult<AvailableFinalisedConsolidationForCtcMovementViewObject>(
                MapResultsToViewObject(getAvailableConsolidationsForCtcMovementResultResult),
                getAvailableConsolidationsForCtcMovementResultResult.IsLastPage);
        }

        private List<AvailableFinalisedConsolidationForCtcMovementViewObject> MapResultsToViewObject(GetAvailableConsolidationsForCtcMovementResult availableConsolidationForCtcMovement)
        {
            var consolidationForCtcMovementViewObjects = new List<AvailableFinalisedConsolidationForCtcMovementViewObject>();
            foreach (var unassignedConsolidation in availableConsolidationForCtcMovement.UnassignedConsolidations)
            {
                // Filtering applies to this page only. For example, an ignore list holding id 5
                // turns server rows 4, 5 and 6 into 4 and 6, and a page of only ignored rows comes
                // back empty.
                if (!m_ConsolidationsToIgnore.Any(x => x.Id == unassignedConsolidation.ConsolidationId))
                {
                    var consolidationForCtcMovementViewObject = new AvailableFinalisedConsolidationForCtcMovementViewObject(unassignedConsolidation);
                    consolidationForCtcMovementViewObjects.Add(consolidationForCtcMovementViewObject);
                }

            }

            return consolidationForCtcMovementViewObjects;
        }

        /// <summary>
        /// Builds fixed dialog settings: the size, the grid builder, the query repository name and
        /// the captions shown to the user.
        /// </summary>
        private FindEntitiesViewOptions SetViewOptions()
        {
            return new FindEntitiesViewOptions
                {
                    DialogSize = new System.Drawing.Size(777, 480),
                    GridBuilderName = Constants.GridBuilderNames.AvailableFinalisedConsolidationForCtcMovementGridBuilder,
                    RepositoryName = @"query:\\findUnassignedConsolidationsForCtcMovement",
                    ViewCaption = "Add Consolidation(s)",
                    ViewTitle = "Add Export Consolidations",
                    TitlebarDescription = "Search for export consolidations to add to this NCTS movement",
                    ViewName = "consolidationsLinkedToMovement"
                };
        }
    }
}
