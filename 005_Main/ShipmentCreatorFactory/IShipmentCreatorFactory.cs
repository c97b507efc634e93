namespace CYRETIX.Sequoia.Client.Interface.ShipmentCreatorFactory
{
    /// <summary>
    /// Factory that provides instance of <see cref="IShipmentCreator"/>
    /// </summary>
    public interface IShipmentCreatorFactory
    {
        #region Methods

        /// <summary>
        /// Gets the shipment creator that can handle the supplied shipment category.
        /// </summary>
        /// <param name="shipmentCategory">The shipment category - i.e. mine, well, camp.</param>
        /// <returns>An instance of IShipmentCreator</returns>
        IShipmentCreator GetShipmentCreator(object shipmentCategory);
        #endregion

    }
}
