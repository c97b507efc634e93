/*
 * Formats the master document number shown for a consolidation list row. A row with an ocean
 * carrier name shows the document unchanged; any other row has it reformatted for air waybill
 * display.
 */
using System;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;
using CYRETIX.Sequoia.Common;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    public class ConsolidationListMasterAirWaybillDataConverter : DataConverter
    {
        public override Type DataType
        {
            get { return typeof(string); }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            var consolidationListItem = pValue as ConsolidationListViewObject;

            if (consolidationListItem == null)
                return string.Empty;

            if (!string.IsNullOrEmpty(consolidationListItem.OceanCarrierName))
            {
                return consolidationListItem.MasterDocument;
            }

            return GetFormattedValue(consolidationListItem.MasterDocument);
        }

        private static string GetFormattedValue(string masterDocument)
        {
            if (!string.IsNullOrEmpty(masterDocument))
            {
                // The pattern captures three letters or three digits followed by eight digits, and
                // joins the two groups with a hyphen. So "12345678901" becomes "123-45678901", and
                // text the pattern does not match is returned as it is.
                return Regex.Replace(masterDocument, RegexLibrary.RemoveCaratAndDollars("^([A-Za-z]{3}|[0-9]{3})([0-9]{8})$"), "$1-$2");
            }

            return string.Empty;
        }
    }
}
