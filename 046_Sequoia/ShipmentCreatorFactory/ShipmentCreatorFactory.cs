/*
 * Chooses a shipment creator for a category by resolving every IShipmentCreator from the Unity
 * container and returning the first one that accepts it.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.Interface.ShipmentCreatorFactory;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.ShipmentCreatorFactory
{
    public class ShipmentCreatorFactory : IShipmentCreatorFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public ShipmentCreatorFactory (IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IShipmentCreator GetShipmentCreator (object shipmentCategory)
        {
            // Yields null when no creator accepts the category; if several accept, the first in
            // the container's resolution order wins.
            return m_UnityContainer.ResolveAll<IShipmentCreator> ().FirstOrDefault (x => x.CanCreateShipment (shipmentCategory));
        }
    }
}
