/*
 * Formats an inventory list row's carrier as its code followed by its name in brackets, and leaves
 * values of other non-string types blank.
 */
using CYRETIX.Sequoia.Client.Erts.ConsignmentsPage;
using FensaFen.UI;
using System;

namespace CYRETIX.Sequoia.Client.Erts.DataConverters
{
    public class ErtsAirCarrierDataConverter : DataConverter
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

            return GetFormattedCarrierDetails(pValue as ErtsInventoryListViewObject);
        }

        /// <summary>
        /// Needs a row with a non-empty CarrierCode. For code ABC and name Alpha the result is "ABC
        /// [Alpha]", and a missing name still gives "ABC []".
        /// </summary>
        private static string GetFormattedCarrierDetails(ErtsInventoryListViewObject pValue)
        {
            if (pValue != null && !string.IsNullOrEmpty(pValue.CarrierCode))
            {
                return string.Format("{0} [{1}]", pValue.CarrierCode, pValue.CarrierName);
            }
            return string.Empty;
        }
    }
}
