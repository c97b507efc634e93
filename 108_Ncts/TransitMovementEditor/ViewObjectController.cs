#region

using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Interface.Services;

#endregion

namespace CYRETIX.Sequoia.Client.Ncts.TransitMovementEditor
{
    /// <summary>
    /// Class representing controllers
    /// </summary>
    public class ViewObjectController
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewObjectController"/> class.
        /// </summary>
        /// <param name="eventPublicationService">The event publication service.</param>
        public ViewObjectController(IEventPublicationService eventPublicationService)
        {
            EventPublicationService = eventPublicationService;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Provides access to services for firing events across presenter boundaries.
        /// </summary>
        protected IEventPublicationService EventPublicationService { get; set; }

        #endregion

        #region Movements

        /// <summary>
        /// Converts the current movement from the client model into a viewObject for the editor
        /// Shipments need to be iterated and the contained consignments added as view objects
        /// </summary>
        /// <param name="movement">the movement to be processed</param>
        /// <returns>a list of view objects to give to the editor</returns>
        public List<ConsignmentListViewObject> GetViewObjects(NctsMovement movement)
        {
            var viewobjects = new List<ConsignmentListViewObject>();

            // iterate the shipment consignments
            foreach (NctsShipmentConsignment shipmentConsignment in movement.NctsShipmentConsignments)
            {
                // agent/normal consignment
                if (!BusinessObjectFunctions.IsBusinessObjectNull(shipmentConsignment.Shipment))
                {
                    viewobjects.Add(new ConsignmentListViewObject(shipmentConsignment.Shipment, EventPublicationService));
                }

                // local consignment/Seal
                if (!BusinessObjectFunctions.IsBusinessObjectNull(shipmentConsignment.AgentInventory))
                {
                    viewobjects.Add(new ConsignmentListViewObject(shipmentConsignment.AgentInventory, EventPublicationService));
                }
               
            }

            return viewobjects;
        }

        #endregion
    }
}
