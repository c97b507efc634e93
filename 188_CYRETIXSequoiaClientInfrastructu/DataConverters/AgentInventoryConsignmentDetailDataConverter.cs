/*
 * Builds a one-line consignment description for an AgentInventory, for display only: CanParse is
 * false and DataType is string. FormatCore gives an empty string unless a string is requested and
 * the value is a non-null AgentInventory. Otherwise FormattedConsignmentDetail fills one
 * StringBuilder in a fixed order: shed and receipt port, the prefix-master pair, the house
 * waybill, then the split reference.
 */
using System.Text;

using CYRETIX.Sequoia.BusinessObjectModel;

using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters {

    public class AgentInventoryConsignmentDetailDataConverter : DataConverter {
        public override bool CanParse {
            get {
                return false;
            }
        }

        public override System.Type DataType {
            get {
                return typeof (string);
            }
        }

        protected override object FormatCore(System.Type pDesiredType, object pValue) {
            // Any other requested type, or a value IsNull treats as null, yields an empty string
            // rather than an exception.
            if (pDesiredType != typeof (string) || IsNull(pValue)) {
                return string.Empty;
            }

            var aiEntity = pValue as AgentInventory;
            if (aiEntity != null) {
                return FormattedConsignmentDetail(aiEntity);
            }

            return string.Empty;
        }

        private static string FormattedConsignmentDetail(AgentInventory agentInventory) {
            // With shed code ABC, port LHR, prefix 125, master 1234, house H1 and split S2 the
            // result is "ABCLHR 125-1234 H1 / S2"; the order of these three calls fixes the order
            // of the parts.
            StringBuilder consignmentDetail = InitialiseWithMasterDetails(agentInventory);
            AppendHouseAirWaybill(consignmentDetail, agentInventory);
            AppendSplitReference(consignmentDetail, agentInventory);

            return consignmentDetail.ToString();
        }

        private static StringBuilder InitialiseWithMasterDetails(AgentInventory agentInventory) {
            var consignmentDetail = new StringBuilder();
            InsertShedDetails(consignmentDetail, agentInventory);
            consignmentDetail.AppendFormat("{0}-{1}", agentInventory.AirWaybillPrefix,
                agentInventory.AirWaybillMaster);

            return consignmentDetail;
        }

        private static void InsertShedDetails(StringBuilder consignmentDetail, AgentInventory agentInventory) {
            // A shed code that is empty or only spaces skips both the shed code and the port code,
            // so the text then starts with the prefix.
            if (string.IsNullOrEmpty(agentInventory.Shed.Code.Trim()))
                return;

            consignmentDetail.AppendFormat("{0}", agentInventory.Shed.Code);
            // The shed code and port code are joined with no separator; only this trailing space
            // separates them from the prefix-master pair.
            consignmentDetail.AppendFormat("{0} ", agentInventory.ReceiptUnLocation.IataPortCode);
        }

        private static void AppendHouseAirWaybill(StringBuilder consignmentDetail, AgentInventory agentInventory) {
            if (string.IsNullOrEmpty(agentInventory.AirWaybillHouse))
                return;

            // The leading space, like the " / " before the split reference, appears only when that
            // part is present.
            consignmentDetail.AppendFormat(" {0}", agentInventory.AirWaybillHouse);
        }

        private static void AppendSplitReference(StringBuilder consignmentDetail, AgentInventory agentInventory) {
            if (string.IsNullOrEmpty(agentInventory.AirWaybillSplitReference))
                return;

            consignmentDetail.AppendFormat(" / {0}", agentInventory.AirWaybillSplitReference);
        }
    }
}
