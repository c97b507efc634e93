/*
 * Formats a goods-on-hand row's master air waybill as prefix, hyphen, master number. It serves
 * both DataConverter formatting and unbound grid columns, and the two paths share one helper.
 */
using CYRETIX.Sequoia.Client.Erts.GoodsOnHand;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;
using System;

namespace CYRETIX.Sequoia.Client.Erts.DataConverters
{
    public class ErtsGoodsOnHandMasterAirwaybillDataConverter : DataConverter, IGridDataConverter
    {
        public override bool CanParse
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Declares that the unbound grid column filled by Convert is a string column.
        /// </summary>
        public UnboundColumnType ConvertsTo
        {
            get
            {
                return UnboundColumnType.String;
            }
        }

        public override Type DataType
        {
            get
            {
                return typeof(ErtsGoodsOnHandListViewObject);
            }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            return FormattedFullMasterAirwaybill(pValue as ErtsGoodsOnHandListViewObject);
        }

        /// <summary>
        /// Grid path with no string pass-through, so a string row value becomes null and yields an
        /// empty cell.
        /// </summary>
        public object Convert(object rowData)
        { 
            return FormattedFullMasterAirwaybill(rowData as ErtsGoodsOnHandListViewObject); 
        }

        /// <summary>
        /// Prefix 123 and master 45678901 give "123-45678901". A null row gives an empty string,
        /// but null fields inside a row format as empty, which leaves just "-" when both are
        /// missing.
        /// </summary>
        private static string FormattedFullMasterAirwaybill(ErtsGoodsOnHandListViewObject ertsGoodsOnHandObject)
        {
            return ertsGoodsOnHandObject == null ? string.Empty :
                string.Format("{0}-{1}", ertsGoodsOnHandObject.AirWaybillPrefix, ertsGoodsOnHandObject.AirWaybillMaster);
        }
    }
}
