/*
 * Formats an ErtsInventory row as one display string, joining its air waybill prefix and master
 * with a hyphen; the converter is format-only because CanParse is false.
 */
using System;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Erts.GoodsOnHand
{
    public class ErtsInventoryFullMasterDataConverter : DataConverter
    {
        public override bool CanParse
        {
            get { return false; }
        }

        public override Type DataType
        {
            get { return typeof(string); }
        }

        /// <summary>
        /// Returns an empty string when the target is not string, the value is null, or the value
        /// is not an ErtsInventory; otherwise prefix "123" and master "4567" give "123-4567".
        /// </summary>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pDesiredType != typeof(string) ||
                IsNull(pValue))
            {
                return string.Empty;
            }

            var inventoryDetailsRow = pValue as BusinessObjectModel.ErtsInventory;

            if (inventoryDetailsRow != null)
            {
                return FormattedAirWaybillFullMasterDetail(inventoryDetailsRow);
            }

            return string.Empty;
        }

        private static string FormattedAirWaybillFullMasterDetail(BusinessObjectModel.ErtsInventory ertsInventory)
        {
            return string.Format("{0}-{1}", ertsInventory.AirWaybillPrefix, ertsInventory.AirWaybillMaster);
        }
    }
}
