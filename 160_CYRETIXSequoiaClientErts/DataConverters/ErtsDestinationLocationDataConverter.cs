/*
 * Formats an inventory list row's destination port as its code followed by its name in brackets.
 */
using System;
using CYRETIX.Sequoia.Client.Erts.ConsignmentsPage;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Erts.DataConverters
{
    public class ErtsDestinationLocationDataConverter : DataConverter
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

            return GetFormattedDestination(pValue as ErtsInventoryListViewObject);
        }

        /// <summary>
        /// Blank for a null row or an empty DestinationPortCode. For code XYZ and name Example the
        /// result is "XYZ [Example]", and an empty name still leaves "XYZ []".
        /// </summary>
        private static string GetFormattedDestination(ErtsInventoryListViewObject pValue)
        {
            return pValue != null && !string.IsNullOrEmpty(pValue.DestinationPortCode) ?
                string.Format("{0} [{1}]", pValue.DestinationPortCode, pValue.DestinationName) : string.Empty;
        }
    }
}
