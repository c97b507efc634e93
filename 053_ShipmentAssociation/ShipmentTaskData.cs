using System;
namespace CYRETIX.Sequoia.DataProviders.ShipmentAssociation.PetaPoco
{
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    /// <summary>
    /// Shipment task data POCO class.
    /// </summary>
    public class ShipmentTaskData : IShipmentTaskData
    {
        /// <summary>
        /// Gets or sets shipment Id.
        /// </summary>
        public Guid ShipmentId { get; set; }
        
        /// <summary>
        /// Gets or sets shipment task status Id.
        /// </summary>
        public Guid ShipmentTaskStatusId { get; set; }
        
        /// <summary>
        /// Gets or sets task type.
        /// </summary>
        public string TaskType { get; set; }
        
        /// <summary>
        /// Gets or sets position.
        /// </summary>
        public int Position { get; set; }
        
        /// <summary>
        /// Gets or sets reference of ICS declaration.
        /// </summary>
        public Guid? IcsDeclarationId { get; set; }
    }
}
