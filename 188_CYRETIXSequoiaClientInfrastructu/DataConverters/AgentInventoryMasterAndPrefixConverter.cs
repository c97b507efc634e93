/*
 * Produces the full master waybill reference "prefix-master" for an AgentInventory. FormatCore
 * uses it for bound display and IGridDataConverter.Convert uses it for unbound grid columns, which
 * report string as their column type. Both paths call GetFormattedFullMasterReference, so they
 * give the same text. A string passed to FormatCore is returned as is.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

using DevExpress.Data;

using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters {

    public class AgentInventoryMasterAndPrefixConverter : DataConverter, IGridDataConverter {
        public override bool CanParse {
            get {
                return false;
            }
        }

        public UnboundColumnType ConvertsTo {
            get {
                return UnboundColumnType.String;
            }
        }

        public override System.Type DataType {
            get {
                return typeof (AgentInventory);
            }
        }

        protected override object FormatCore(System.Type pDesiredType, object pValue) {
            if (pValue is string) {
                return pValue;
            }
            // A value that is not an AgentInventory becomes null through the as cast and is passed
            // on to the null-object check.
            return GetFormattedFullMasterReference(pValue as AgentInventory);
        }

        public object Convert(object rowData) {
            return GetFormattedFullMasterReference(rowData as AgentInventory);
        }

        private static object GetFormattedFullMasterReference(AgentInventory agentInventory) {
            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory)) {
                return string.Empty;
            }

            // For prefix 125 and master 12345678 the result is "125-12345678".
            return string.Concat(agentInventory.AirWaybillPrefix + "-" + agentInventory.AirWaybillMaster);
        }
    }
}
