using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.ShipmentCreatorFactory;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.TorroVik.ShipmentCreator
{
    public class ImportRoadShipmentCreator : IShipmentCreator
    {
        private readonly IUnityContainer m_UnityContainer;
        public ImportRoadShipmentCreator(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public bool CanCreateShipment(object obj)
        {
            var shipmentType = obj as string;

            // Matching ignores case, so "ROADIMPORTSHIPMENT" is accepted; non-strings and null are
            // rejected by the as-cast.
            return shipmentType != null && shipmentType.Equals("RoadImportShipment", StringComparison.InvariantCultureIgnoreCase);
        }

        public void CreateShipment(object objectToCreateFrom)
        {
            var manager = m_UnityContainer.SafeResolve<IRegionManager>();
            if (manager == null ) return;

            var shipmentPresenter = m_UnityContainer.SafeResolve<IShipmentEditorHostPresenter>();
            if (shipmentPresenter == null ) return;
            
            // The default road-import ShipmentType is built inside the presenter's persistence
            // controller, so it belongs to the same entity context as the shipment.
            if (objectToCreateFrom == null)
            {
                var sType = shipmentPresenter.PersistenceController.CreateEntity<ShipmentType>(
                    pm => ShipmentTypeDataRow.RoadImport(pm));
                shipmentPresenter.CreateShipment(sType);                
            }
            else
            {
                shipmentPresenter.CreateShipment(objectToCreateFrom);
            }

            // Must follow CreateShipment, since the shipment id only exists once the presenter has
            // created or loaded the shipment.
            ShowEditor(manager, shipmentPresenter, shipmentPresenter.HandledShipmentId);            
        }
        private void ShowEditor(IRegionManager regionManager, IShipmentEditorHostPresenter presenter, Guid shipmentId)
        {
            var region = regionManager.Regions["region://childForms"];
            var viewName = "view://shipmentEditorView/" + shipmentId;
            region.Add(presenter.View, viewName);
            // Activation brings the newly added editor to the front of the region.
            region.Activate(presenter.View);     
        }        
    }    
}
