/*
 * Shows an inventory list row's customs status as one line built from the
 * ErtsSummaryCustomsStatusFormat resource: status code, a text part and the summary time.
 */
using CYRETIX.Sequoia.Client.Erts.ConsignmentsPage;
using CYRETIX.Sequoia.Client.Erts.Properties;
using FensaFen.UI;
using System;

namespace CYRETIX.Sequoia.Client.Erts.DataConverters
{
    public class ErtsCustomsStatusDataConverter : DataConverter
    {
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
                return typeof(ErtsInventoryListViewObject);
            }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            // A value that is not a row becomes null here and shows as empty.
            var recordToDisplay = pValue as ErtsInventoryListViewObject;

            return recordToDisplay == null ? string.Empty : GetFormattedCustomsStatus(recordToDisplay);                
        }

        private static string GetFormattedCustomsStatus(ErtsInventoryListViewObject recordToDisplay)
        {
            // Both a status code and a summary time are required; if either is missing the cell is
            // blank.
            if (string.IsNullOrEmpty(recordToDisplay.CustomsStatusCode) || recordToDisplay.CustomsSummaryTime == null)
            {
                return string.Empty;
            }

            // The second placeholder takes CustomsSummaryText when it is present and falls back to
            // CustomsStatusDescription. The time uses the "g" format, which is short date plus
            // short time in the current culture.
            return string.IsNullOrEmpty(recordToDisplay.CustomsSummaryText) ? string.Format(Resources.ErtsSummaryCustomsStatusFormat, 
                    recordToDisplay.CustomsStatusCode, recordToDisplay.CustomsStatusDescription, recordToDisplay.CustomsSummaryTime.Value.ToString("g"))
                :
                    string.Format(Resources.ErtsSummaryCustomsStatusFormat, recordToDisplay.CustomsStatusCode, 
                        recordToDisplay.CustomsSummaryText, recordToDisplay.CustomsSummaryTime.Value.ToString("g"));
        }
    }
}
