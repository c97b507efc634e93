/*
 * Turns a list row into the display text for four unbound string grid columns: transport country,
 * transport mode, destination country and consignee. Each converter casts the row to
 * NctsListViewObject and joins a code with its name or description. When the cast fails or the
 * code is empty, the converter returns an empty string. The three classes that also derive from
 * DataConverter send both FormatCore and Convert to the same static helper, so both entry points
 * give the same text for the same row.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Ncts.NctsMovementMainPage;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Ncts.DataConverters
{
    public class MovementTransportCountryDataConverter : IGridDataConverter
    {
        #region Properties

        #region Public Properties

        #region IGridDataConverter Members

        /// <summary>
        /// Defines what the grid specific column type this output should be.
        /// </summary>
        public UnboundColumnType ConvertsTo
        {
            get
            {
                // Matches what GetTransportCountry returns, which is a string on both of its
                // paths.
                return UnboundColumnType.String;
            }
        }
        #endregion
        #endregion
        #endregion

        #region Methods

        #region Public Methods

        #region IGridDataConverter Members

        /// <summary>
        /// Converts the data value to the required output.
        /// </summary>
        /// <param name="rowData">The row data.</param>
        /// <returns></returns>
        public object Convert(object rowData)
        {
            return GetTransportCountry(rowData);
        }

        #endregion
        #endregion

        #region Private Methods
        private static object GetTransportCountry(object rowData)
        {
            // A row that is not an NctsListViewObject, including null, becomes null here and takes
            // the empty-string branch below.
            var o = rowData as NctsListViewObject;

            // Only the code is checked, so a row with a code but no name still reaches the
            // formatting line.
            if (o == null || string.IsNullOrEmpty(o.TransportCountryCode))
            {
                return string.Empty;
            }

            // For example, code GB with name United Kingdom gives "GB [United Kingdom]". A null
            // name is joined as empty text, which gives "GB []".
            return o.TransportCountryCode + " [" + o.TransportCountryName + "]";
        }
        #endregion
        #endregion
    }

    public class MovementTransportModeDataConverter : FensaFen.UI.DataConverter, IGridDataConverter
    {
        public override System.Type DataType
        {
            get { return typeof(string); }
        }

        #region IGridDataConverter Members

        /// <summary>
        /// Defines what the grid specific column type this output should be.
        /// </summary>
        public UnboundColumnType ConvertsTo
        {
            get
            {
                return UnboundColumnType.String;
            }
        }

        #endregion

        /// <summary>
        /// The desired type is ignored, and pValue is treated as the whole row, as in Convert.
        /// </summary>
        protected override object FormatCore(System.Type pDesiredType, object pValue)
        {
            return GetTransportMode(pValue);
        }

        public object Convert(object rowData)
        {
            return GetTransportMode(rowData);
        }

        private static object GetTransportMode(object rowData)
        {
            var o = rowData as NctsListViewObject;

            // A missing or empty mode code shows as a blank cell rather than a lone " - "
            // separator.
            if (o == null || string.IsNullOrEmpty(o.TransportModeCode))
            {
                return string.Empty;
            }

            // For example, code R with description Road gives "R - Road". A null description
            // leaves "R - ".
            return string.Format("{0} - {1}", o.TransportModeCode, o.TransportModeDescription);
        }
    }

    public class MovementDestinationCountryDataConverter : FensaFen.UI.DataConverter, IGridDataConverter
    {
        public override System.Type DataType
        {
            get { return typeof (string); }
        }

        #region IGridDataConverter Members

        /// <summary>
        /// Defines what the grid specific column type this output should be.
        /// </summary>
        public UnboundColumnType ConvertsTo
        {
            get
            {
                return UnboundColumnType.String;
            }
        }
        #endregion

        protected override object FormatCore(System.Type pDesiredType, object pValue)
        {
            return GetDestinationCountry(pValue);
        }

        public object Convert(object rowData)
        {
            return GetDestinationCountry(rowData);
        }

        private static object GetDestinationCountry(object rowData)
        {
            var o = rowData as NctsListViewObject;

            // Same rule as the transport country: only a missing or empty destination code blanks
            // the cell.
            if (o == null || string.IsNullOrEmpty(o.DestinationCountryCode))
            {
                return string.Empty;
            }

            // Uses the same "CODE [Name]" layout as the transport country column.
            return o.DestinationCountryCode + " [" + o.DestinationCountryName + "]";
        }
    }

    public class MovementConsigneeDataConverter : FensaFen.UI.DataConverter, IGridDataConverter
    {
        public override System.Type DataType
        {
            get { return typeof(string); }
        }

        #region IGridDataConverter Members

        /// <summary>
        /// Defines what the grid specific column type this output should be.
        /// </summary>
        public UnboundColumnType ConvertsTo
        {
            get
            {
                return UnboundColumnType.String;
            }
        }
        #endregion

        protected override object FormatCore(System.Type pDesiredType, object pValue)
        {
            return GetConsigneeName(pValue);
        }

        public object Convert(object rowData)
        {
            return GetConsigneeName(rowData);
        }

        private static object GetConsigneeName(object rowData)
        {
            var o = rowData as NctsListViewObject;

            // There is no code check here. The consignee text is returned as it is, and only a
            // failed cast gives an empty string.
            return o != null ? o.Consignee : string.Empty;
        }
    }
}
