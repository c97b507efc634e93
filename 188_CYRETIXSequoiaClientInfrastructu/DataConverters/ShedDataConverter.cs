/*
 * Turns a Shed into display text for grid cells: the shed code, then its location's IATA port
 * code. It works both as a data converter that overrides formatting and as a grid converter whose
 * unbound column output is a string.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters
{
    public class ShedDataConverter : DataConverter, IGridDataConverter
    {
        #region Overridden properties

        /// <summary>
        /// The converter only turns values into text and reports that it cannot parse text back.
        /// </summary>
        public override bool CanParse
        {
            get
            {
                return false;
            }
        }

        public override Type DataType
        {
            get
            {
                return typeof(Shed);
            }
        }

        #endregion

        #region overridden methods

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            var valueAsString = pValue as string;

            // Text that has already been formatted is returned unchanged.
            if (valueAsString != null)
                return pValue;

            var shed = pValue as Shed;

            // Null sheds, or sheds that count as business-object null, give an empty string.
            if (!shed.IsBusinessObjectNull())
            {
                return FormattedBadgeCode(shed);
            }

            return string.Empty;
        }

        #endregion

        #region Private methods

        private static string FormattedBadgeCode(Shed shed)
        {
            // For example, code "B7" with port code "DXB" gives "B7 DXB".
            return string.Format("{0} {1}", shed.Code, shed.UnLocation.IataPortCode);
        }

        #endregion

        #region IGridDataConverter members

        public object Convert(object rowData)
        {
            // Passes the row value to the inherited Format, with string as the desired type.
            return Format(typeof(string), rowData);
        }

        public UnboundColumnType ConvertsTo
        {
            get
            {
                return UnboundColumnType.String;
            }
        }

        #endregion
    }
}
