/*
 * Returns an inventory list row's goods location for display, with one stored marker value swapped
 * for resource text.
 */
using System;
using CYRETIX.Sequoia.Client.Erts.ConsignmentsPage;
using CYRETIX.Sequoia.Client.Erts.Properties;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Erts.DataConverters
{
    public class ErtsGoodsLocationDataConverter : DataConverter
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

            var goodsLocation = pValue as ErtsInventoryListViewObject;

            // Null rows, values of another type and empty locations all show blank.
            if (goodsLocation == null || string.IsNullOrEmpty(goodsLocation.Location))
            {
                return string.Empty;
            }

            // The exact literal CONST_MULTIPLE is matched case-sensitively and replaced by the
            // GoodsInMulitpleLocationsText resource. Every other location is shown as stored.
            if (goodsLocation.Location == "CONST_MULTIPLE")
            {
                return Resources.GoodsInMulitpleLocationsText;
            }

            return goodsLocation.Location;
        }
    }
}
