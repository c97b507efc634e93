/*
 * Lets the user pick export shipments in a modal search dialog and returns them as
 * ShipmentForCtcMovement entities. GetShipments gets a find-entities presenter from the Unity
 * container and sets it up with view options and PageDeclarationReportDataSource as its page
 * source. It then shows the presenter modally. Pages come from a shipment service client created
 * on first use, and rows whose ShipmentId matches an identifier given to SetRecordsToIgnore are
 * dropped. The ignore list should therefore be set before the dialog requests pages.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.FindEntities;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client.Shipment;
using Microsoft.Practices.Unity;
using System.Reflection;
using Constants = CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Server.Client;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.LinkEntitiesToMovement
{
    public class AvailableShipmentsProvider : IAvailableShipmentsProvider
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Shipments left out of every page. It starts empty, so nothing is filtered until
        /// SetRecordsToIgnore is called.
        /// </summary>
        private IEnumerable<IEntityIdentifier> m_ShipmentsToIgnore;
        private readonly IUnityContainer m_UnityContainer;

        private IShipmentServiceClient m_ShipmentServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IModalDialogService m_ModalDialogService;

        public AvailableShipmentsProvider(IUnityContainer unityContainer,
                                          IServiceClientFactory serviceClientFactory,
                                          IModalDialogService modalDialogService)
        {
            m_UnityContainer = unityContainer;
            m_ServiceClientFactory = serviceClientFactory;
            m_ModalDialogService = modalDialogService;

            m_ShipmentsToIgnore = new List<IEntityIdentifier>();
        }

        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                // Lazily fetched from the factory, then kept for the lifetime of this provider.
                return m_ShipmentServiceClient ?? (m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>());
            }
        }

        public void SetRecordsToIgnore(IEnumerable<IEntityIdentifier> shipmentIdentifiersToIgnore)
        {
            // Keeps the caller's sequence by reference, so it is evaluated again on each page. It
            // must be non-null, because the filter calls Any on it.
            m_ShipmentsToIgnore = shipmentIdentifiersToIgnore;
        }

        /// <summary>
        /// Gives back an empty list rather than null if the dialog is cancelled or its result is
        /// not a list of these view objects. Otherwise it projects each selection to its wrapped
        /// entity.
        /// </summary>
        public IList<ShipmentForCtcMovement> GetShipments()
        {
            var availableShipmentforCtcMovementFindEntitiesPresenter = m_UnityContainer.Resolve<IFindEntitiesPresenter<AvailableFinalisedShipmentsForCtcMovementViewObject>>();

            Logger.Debug(x => x.Message("About to setup the FindEntitiesPresenter"));
            availableShipmentforCtcMovementFindEntitiesPresenter.SetPresenter(SetViewOptions(),
                                                                                   PageDeclarationReportDataSource);

            object result;
            if (m_ModalDialogService.ShowDialog(availableShipmentforCtcMovementFindEntitiesPresenter, out result)
                == MessageDialogResult.OK)
            {
                var viewObjects = result as IList<AvailableFinalisedShipmentsForCtcMovementViewObject>;
                if (viewObjects != null)
                {
                    return viewObjects.Select(x => x.WrappedEntity).ToList();
                }
            }

            return new List<ShipmentForCtcMovement>();
        }

        private FindEntityPageResult<AvailableFinalisedShipmentsForCtcMovementViewObject> PageDeclarationReportDataSource(FindEntityPageRequestInfo arg)
        {
            Logger.Debug(x => x.Message("Invoking GetAvailableShipmentsForCtcMovement for page number {0}", arg.PageNumber));

            // The presenter's query and page number go to the service as they are. The returned
            // IsLastPage flag is passed on unchanged, even if filtering shortens the page.
            var getAvailableShipmentsForCtcMovementResult = ShipmentServiceClient.GetAvailableShipmentsForCtcMovement(arg.QueryToExecute, arg.PageNumber);

            return new FindEntityPageResult<AvailableFinalisedShipmentsForCtcMovementViewObject>(
                MapResultsToViewObject(getAvailableShipmentsForCtcMovementResult),
                getAvailableShipmentsForCtcMovementResult.IsLastPage);
        }

        private List<AvailableFinalisedShipmentsForCtcMovementViewObject> MapResultsToViewObject(GetAvailableShipmentsForCtcMovementResult availableShipmentsForCtcMovement)
        {
            var shipmentForCtcMovementViewObjects = new List<AvailableFinalisedShipmentsForCtcMovementViewObject>();
            foreach (var unassignedShipment in availableShipmentsForCtcMovement.UnassignedShipments)
            {
                // Matches on id within this page. With ids 7 and 9 ignored, server rows 7, 8 and 9
                // map to just 8, and a page holding only ignored shipments maps to an empty list.
                if (!m_ShipmentsToIgnore.Any(x => x.Id == unassignedShipment.ShipmentId))
                {
                    var shipmentForCtcMovementViewObject = new AvailableFinalisedShipmentsForCtcMovementViewObject(unassignedShipment);
                    shipmentForCtcMovementViewObjects.Add(shipmentForCtcMovementViewObject);
                }

            }

            return shipmentForCtcMovementViewObjects;
        }

        /// <summary>
        /// Fixed dialog settings: the size, the grid builder, the query repository name and the
        /// captions describing the shipment search.
        /// </summary>
        private FindEntitiesViewOptions SetViewOptions()
        {
            return new FindEntitiesViewOptions
            {
                DialogSize = new System.Drawing.Size(777, 480),
                GridBuilderName = Constants.GridBuilderNames.AvailableFinalisedShipmentsForCtcMovementGridBuilder,
                RepositoryName = @"query:\\findUnassignedShipmentsForCtcMovement",
                ViewCaption = "Add Shipment(s)",
                ViewTitle = "Add Export Shipments",
                TitlebarDescription = "Search for export shipments to add to this NCTS movement",
                ViewName = "shipmentsLinkedToMovement"
            };
        }
    }
}
