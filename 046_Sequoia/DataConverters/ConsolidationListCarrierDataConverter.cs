/*
 * Shows the carrier of a consolidation list row. An air carrier appears as its code followed by
 * its name in brackets; otherwise the row shows the ocean carrier name. Convert calls FormatCore
 * with no desired type, so the grid path and the DataConverter path produce the same text.
 */
using System;
using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    public class ConsolidationListCarrierDataConverter : DataConverter, IGridDataConverter
    {
        public override Type DataType
        {
            get { return typeof (string); }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            var consolidationListItem = pValue as ConsolidationListViewObject;
            
            // Anything that is not a list row formats as an empty string.
            if(consolidationListItem == null)
                    return string.Empty;
            
            // A non-empty air carrier code wins, even when an ocean carrier name is also set.
            if (!string.IsNullOrEmpty(consolidationListItem.AirCarrierCode))
            {
                return GetFormattedAirCarrier(consolidationListItem);
            }

            return GetFormattedOceanCarrier(consolidationListItem);
        }

        private string GetFormattedOceanCarrier(ConsolidationListViewObject consolidationListItem)
        {
            // With no ocean carrier name the result is empty, so a row with neither carrier shows
            // blank.
            if (string.IsNullOrEmpty(consolidationListItem.OceanCarrierName))
            {
                return string.Empty;
            }

            return (consolidationListItem.OceanCarrierName);
        }

        private string GetFormattedAirCarrier(ConsolidationListViewObject consolidationListItem)
        {
            if (!string.IsNullOrEmpty(consolidationListItem.AirCarrierCode))
            {
                // Code "XY" with name "Sample Air" gives "XY [Sample Air]". A null name leaves "XY
                // []".
                return string.Format("{0} [{1}]",
                    consolidationListItem.AirCarrierCode,
                    consolidationListItem.AirCarrierName);
            }

            return string.Empty;
        }

        public object Convert(object rowData)
        {
            return FormatCore(null, rowData);
        }

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

    }
}
