/*
 * Formats a worksheet list row's shipment as the master reference and the house reference, joined
 * by a space. Unlike the other converters here, it has no unbound-column Convert and works only
 * through the formatting framework.
 */
using System;
using System.Text;
using CYRETIX.Sequoia.Client.WorksheetShared.WorksheetMainPage;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.WorksheetShared.DataConverters
{
    public class WorksheetShipmentDetailDataConverter : DataConverter
    {
        public override Boolean CanParse { get { return false; } }
        public override Type DataType { get { return typeof(WorksheetListViewObject); } }

        protected override Object FormatCore(Type pDesiredType, Object pValue)
        {
            // Strings pass through unchanged, and a null or non-row value becomes empty.
            if (pValue is String)
                return pValue;

            var record = pValue as WorksheetListViewObject;

            return record != null ? FormattedConsignmentDetail(record) : string.Empty;
        }

        private static string FormattedConsignmentDetail(WorksheetListViewObject record)
        {
            var strBuilder = new StringBuilder();
            // String formatting writes null arguments as empty text, so a missing house reference
            // leaves the master reference with a trailing space.
            strBuilder.AppendFormat("{0} {1}", record.ShipmentMaster, record.ShipmentHouse);
            return strBuilder.ToString();
        }
    }
}
