/*
 * Opens the shipment editor for road export shipments. CanCreateShipment matches only
 * "RoadExportShipment", ignoring case. CreateShipment resolves the region manager and an editor
 * host presenter and returns silently if either is null. It starts the shipment from the given
 * object, or from a new road export ShipmentType when none is given. The resulting editor view is
 * shown in the child forms region.
 */
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.ShipmentCreatorFactory;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Export.ShipmentCreator
{
    public class ExportRoadShipmentCreator : IShipmentCreator
    {
        private readonly IUnityContainer m_UnityContainer;

        public ExportRoadShipmentCreator(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }    

        #region IShipmentCreators Implementation

        public bool CanCreateShipment(object obj)
        {
            // Non-string, null or empty input yields false.
            var name = obj as string;

            return !(string.IsNullOrEmpty(name)) && name.Equals("RoadExportShipment", System.StringComparison.InvariantCultureIgnoreCase);
        }

        public void CreateShipment(object objectToCreateFrom)
        {
            var regionManager = m_UnityContainer.SafeResolve<IRegionManager>();
            if(regionManager == null) return;

            var presenter = m_UnityContainer.SafeResolve<IShipmentEditorHostPresenter>();
            if (presenter == null)
                return;

            // A null source means starting from a road export shipment type created through the
            // presenter's persistence controller.
            if(objectToCreateFrom == null)
            {
                objectToCreateFrom = presenter.PersistenceController.CreateEntity< ShipmentType>(pm => ShipmentTypeDataRow.RoadExport(pm));
                presenter.CreateShipment(objectToCreateFrom);
            }
            else
            {
                presenter.CreateShipment(objectToCreateFrom);
            }

            ShowEditor(regionManager, presenter, presenter.HandledShipmentId);

        }

        private void ShowEditor(IRegionManager regionManager, IShipmentEditorHostPresenter presenter, System.Guid shipmentId)
        {
            var targetRegion = regionManager.Regions["region://childForms"];
            // The view is named after the handled shipment's Guid, added to the region, and then
            // activated.
            var viewName = "view://shipmentEditorView/" + shipmentId;

            targetRegion.Add(presenter.View, viewName);
            targetRegion.Activate(presenter.View);
        }
        #endregion
    }
}
