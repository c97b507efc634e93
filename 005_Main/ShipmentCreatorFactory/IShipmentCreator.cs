namespace CYRETIX.Sequoia.Client.Interface.ShipmentCreatorFactory
{
    /// <summary>
    /// Contract followed by the object responsible for the shipment creation/update
    /// </summary>
    public interface IShipmentCreator
    {
        #region Methods

        /// <summary>
        /// Determines whether this instance can create a shipment for the given the given shipment category; otherwise, <c>false</c>.
        /// </summary>
        /// <param name="shipmentCategory">The shipment category.</param>
        /// <returns>True if shipment can be created for the supplied category</returns>
        bool CanCreateShipment(object shipmentCategory);

        /// <summary>
        /// Creates the shipment based on the information provided in the input object
        /// </summary>
        /// <param name="objectToCreateFrom">The object to create shipment from.</param>
        void CreateShipment(object objectToCreateFrom);
        #endregion
    }
}
