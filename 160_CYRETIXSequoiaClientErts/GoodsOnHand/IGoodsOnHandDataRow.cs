namespace CYRETIX.Sequoia.Client.Erts.GoodsOnHand
{
    #region Interface
    /// <summary>
    /// presenetation layer class uses for goods on hand grid
    /// </summary>
    public interface IGoodsOnHandDataRow
    {
        /// <summary>
        /// Gets the air waybill house.
        /// </summary>
        /// <value>The air waybill house.</value>
        string AirWaybillHouse { get; }

        /// <summary>
        /// Gets the split reference number.
        /// </summary>
        /// <value>The split reference number.</value>
        string SplitReferenceNumber { get; }

        /// <summary>
        /// Gets the available.
        /// </summary>
        /// <value>The available.</value>
        int Available { get; }

        /// <summary>
        /// Gets the goods description.
        /// </summary>
        /// <value>The goods description.</value>
        string GoodsDescription { get; }

        /// <summary>
        /// Gets the location.
        /// </summary>
        /// <value>The location.</value>
        string Location { get; }

        /// <summary>
        /// Gets or sets the warehouse location reference.
        /// </summary>
        /// <value>The warehouse location reference.</value>
        string WarehouseLocationReference { get; set; }
    }
    #endregion
}
