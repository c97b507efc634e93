namespace CYRETIX.Sequoia.Mpe.Quanebex.Constants
{
    /// <summary>
    /// Constants used by the Cuscar Message Populator.
    /// </summary>
    public class CuscarMessagePopulatorConstants
    {
        #region Constants

        /// <summary>
        /// Status 2 set to 'Yes'
        /// </summary>
        internal const string GisStatus2Yes = "S2Y";
        /// <summary>
        /// Status 2 set to 'No'
        /// </summary>
        internal const string GisStatus2No = "S2N";

        /// <summary>
        /// Kilograms
        /// </summary>
        internal const string MeaKilograms = "KGM";

        /// <summary>
        /// Number of pieces is zero.
        /// </summary>
        internal const string QtyNumberOfPiecesZero = "0";

        /// <summary>
        /// The Goods Item Number is 0.
        /// </summary>
        internal const string GidGoodsItemNumberZero = "0";

        /// <summary>
        /// The Shipment Description Code = P 
        /// </summary>
        internal const string SplitConsignmentShipmentDescriptionCode = "P";

        #endregion

    }
}
