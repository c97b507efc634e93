namespace CYRETIX.Sequoia.Client.Export.DataConverters
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

    using DevExpress.Data;

    using FensaFen.Common.EntityModel;

    /// <summary>
    /// Converts the origin port to a short format locode taking only the port e.g. LNP [GB].
    /// </summary>
    public class UnassignedShipmentListOriginPortDataConverter : IGridDataConverter
    {
        #region Public Properties

        /// <summary>
        /// Gets the convert to unbound column type.
        /// </summary>
        public UnboundColumnType ConvertsTo
        {
            get
            {
                return UnboundColumnType.String;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Returns we the value to be populated in the unbound column.
        /// </summary>
        /// <param name="rowData">
        /// The argument is row data which contains the
        /// CheckableDataRowObject object into which this method
        /// casts the argument
        /// </param>
        /// <returns>
        /// Returns the short unlocation string.
        /// </returns>
        public object Convert(object rowData)
        {
            var checkableRow = rowData as CheckableDataRowObject<Shipment>;
            if (checkableRow == null)
            {
                return string.Empty;
            }

            return GetShortUnLocationDescription(checkableRow.Target);
        }

        #endregion

        #region Methods

        /// <summary>
        /// This method takes the loading port of the shipment and returns a string with the port in a shorter format.
        /// </summary>
        /// <param name="shipment">
        /// The shipment.
        /// </param>
        /// <returns>
        /// The short port description string
        /// </returns>
        private static object GetShortUnLocationDescription(Shipment shipment)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(shipment))
            {
                return string.Empty;
            }

            var typedRow = (ShipmentDataRow)shipment;

            var unLocation = typedRow.Origin;
            if (BusinessObjectFunctions.IsBusinessObjectNull(unLocation)
                || !((UnLocationDataRow)unLocation).Code.Length.Equals(5))
            {
                return string.Empty;
            }

            return string.Format(
                "{0} [{1}]",
                ((UnLocationDataRow)unLocation).Code.Substring(2),
                ((UnLocationDataRow)unLocation).Code.Substring(0, 2));
        }

        #endregion
    }
}
