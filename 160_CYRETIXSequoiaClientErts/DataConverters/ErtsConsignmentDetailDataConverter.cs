/*
 * Builds the air waybill text for an inventory list row: an optional shed and destination part,
 * then prefix-master, then an optional house waybill and split reference. FormatCore passes
 * strings through and blanks values that are not rows. The helpers share one StringBuilder and
 * must run in this order, because each one appends at the end.
 */
using CYRETIX.Sequoia.Client.Erts.ConsignmentsPage;
using FensaFen.UI;
using System;
using System.Text;

namespace CYRETIX.Sequoia.Client.Erts.DataConverters
{
    /// <summary>
    /// Converts inventory list AWB display
    /// </summary>
    public class ErtsConsignmentDetailDataConverter : DataConverter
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

            var recordToDisplay = pValue as ErtsInventoryListViewObject;

            return recordToDisplay == null ? string.Empty : FormattedConsignmentDetail(recordToDisplay); 
        }

        /// <summary>
        /// For shed S1, port LHR, prefix 123, master 45678901, house H1 and split 2, the result is
        /// "S1LHR 123-45678901 H1 / 2". With every optional field empty it is just "123-45678901".
        /// </summary>
        private static string FormattedConsignmentDetail(ErtsInventoryListViewObject record)
        {
            var consignmentDetail = InitialiseWithMasterDetails(record);
            
            AppendHouseAirWaybill(consignmentDetail, record);
            AppendSplitReference(consignmentDetail, record);

            return consignmentDetail.ToString();
        }

        private static StringBuilder InitialiseWithMasterDetails(ErtsInventoryListViewObject record)
        {
            var consignmentDetail = new StringBuilder();

            InsertShedDetails(consignmentDetail, record);
            
            consignmentDetail.AppendFormat("{0}-{1}", record.AirWaybillPrefix, record.AirWaybillMaster);

            return consignmentDetail;
        }

        /// <summary>
        /// Adds nothing when ShedCode is empty, so the destination port is then left out as well.
        /// Otherwise the port is joined to the shed with no space, and one trailing space separates
        /// them from the waybill.
        /// </summary>
        private static void InsertShedDetails(StringBuilder consignmentDetail, ErtsInventoryListViewObject record)
        {
            if (string.IsNullOrEmpty(record.ShedCode))
            {
                return;
            }

            var shedCode = string.IsNullOrEmpty(record.DestinationPortCode) ? record.ShedCode : record.ShedCode + record.DestinationPortCode;
            
            consignmentDetail.AppendFormat("{0} ", shedCode);
        }

        /// <summary>
        /// The leading space keeps the house waybill apart from the master number.
        /// </summary>
        private static void AppendHouseAirWaybill(StringBuilder consignmentDetail, ErtsInventoryListViewObject record)
        {
            if (string.IsNullOrEmpty(record.AirWaybillHouse))
            {
                return;                 
            }

            consignmentDetail.AppendFormat (" {0}", record.AirWaybillHouse);
        }

        /// <summary>
        /// Appended last, after " / ", whether or not a house waybill was written.
        /// </summary>
        private static void AppendSplitReference(StringBuilder consignmentDetail, ErtsInventoryListViewObject record)
        {
            if (string.IsNullOrEmpty(record.AirWaybillSplitReference))
            {
                return;
            }

            consignmentDetail.AppendFormat(" / {0}", record.AirWaybillSplitReference);
        }
    }
}
