using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Erts.DeliverGoods
{
    #region Interface
    /// <summary>
    /// presenetation layer class uses for deliver goods grid
    /// </summary>
    public interface IDeliverGoodsDataRow
    {
        /// <summary>
        /// Gets the reference.
        /// </summary>
        /// <value>The reference.</value>
        string Reference { get; }

        /// <summary>
        /// Gets the shed.
        /// </summary>
        /// <value>The shed.</value>
        string Shed { get; }

        /// <summary>
        /// Gets the air waybill full.
        /// </summary>
        /// <value>The air waybill full.</value>
        string AirWaybillFull { get; }

        /// <summary>
        /// Gets the air waybill house.
        /// </summary>
        /// <value>The air waybill house.</value>
        string AirWaybillHouse { get; }

        /// <summary>
        /// Gets the air waybill split.
        /// </summary>
        /// <value>The air waybill split.</value>
        string AirWaybillSplit { get; }

        /// <summary>
        /// Gets the number of pieces expected.
        /// </summary>
        /// <value>The number of pieces expected.</value>
        int NumberOfPiecesExpected { get; }

        /// <summary>
        /// Gets the number of pieces released.
        /// </summary>
        /// <value>The number of pieces released.</value>
        int NumberOfPiecesReleased { get; }

        /// <summary>
        /// Gets the gross weight.
        /// </summary>
        /// <value>The gross weight.</value>
        decimal GrossWeight { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        string Description { get; }

        /// <summary>
        /// Gets the erts inventory record.
        /// </summary>
        /// <value>The erts inventory record.</value>
        ErtsInventory ErtsInventoryRecord { get; }

        /// <summary>
        /// To get the Erts Release note record set
        /// </summary>
        ErtsReleaseNote ErtsReleaseNote { get; }
    }
    #endregion
}
