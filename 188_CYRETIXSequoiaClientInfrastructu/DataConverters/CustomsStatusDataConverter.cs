/*
 * Formats a customs status as "code - text" for several record kinds: AgentInventory,
 * ErtsInventory, Declaration, DepHeader, and the list-item interfaces for ERTS inventory and ERTS
 * goods on hand. FormatCore tests the runtime type in a fixed order and sends each kind to its own
 * static formatter. Strings pass through and any other value gives an empty string. Convert serves
 * unbound grid columns by calling the base Format with string as the target. The class implements
 * both IGridDataConverter and SequoiaEntityGridBuilder.IGridDataConverter.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters {

    public class CustomsStatusDataConverter : DataConverter, IGridDataConverter,
        SequoiaEntityGridBuilder.IGridDataConverter {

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

        public UnboundColumnType ConvertsTo {
            get {
                return UnboundColumnType.String;
            }
        }

        /// <summary>
        /// Goes through the base Format entry point rather than calling FormatCore directly, asking
        /// for a string.
        /// </summary>
        public object Convert(object rowData) {
            return base.Format(typeof (string), rowData);
        }

        /// <summary>
        /// The first matching type test wins, so the order matters only for a value that matches
        /// more than one type.
        /// </summary>
        protected override object FormatCore(System.Type pDesiredType, object pValue) {
            if (pValue is string) {
                return pValue;
            }

            if (pValue is AgentInventory) {
                return AgentFormat(pValue as AgentInventory);
            }

            if (pValue is ErtsInventory) {
                return ErtsFormat(pValue as ErtsInventory);
            }

            if (pValue is Declaration) {
                return DeclarationFormat(pValue as Declaration);
            }

            if (pValue is DepHeader) {
                return DepFormat(pValue as DepHeader);
            }
            
            if (pValue is IErtsInventoryListItem) {
                return ListErtsInventoryViewObjectFormat(pValue as IErtsInventoryListItem);
            }
            
            if (pValue is IErtsGoodsOnHandListItem) {
                return ListErtsGoodsOnHandViewObjectFormat(pValue as IErtsGoodsOnHandListItem);
            }
            
            return string.Empty;
        }

        private static object DepFormat(DepHeader depHeader) {
            // This formatter checks the header itself for a null object before reading its status;
            // the entity formatters below check only the status or the linked inventory.
            if (BusinessObjectFunctions.IsBusinessObjectNull(depHeader)) {
                return string.Empty;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(depHeader.CustomsStatus)) {
                // DepHeader uses the status description as the text. The other entity formatters
                // use the customs summary text. For example, code C1 and description Cleared give
                // "C1 - Cleared".
                return depHeader.CustomsStatus.Code + " - " + depHeader.CustomsStatus.Description;
            }

            return string.Empty;
        }

        private static object DeclarationFormat(Declaration declaration) {
            // A declaration shows the status of its linked AgentInventory, and with no linked
            // inventory the result is empty.
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration.AgentInventory)) {
                return string.Empty;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(declaration.AgentInventory.CustomsStatus)) {
                // The text is the inventory's customs summary text; a null text gives "C1 - " with
                // the separator left in place.
                return declaration.AgentInventory.CustomsStatus.Code + " - " +
                       declaration.AgentInventory.CustomsSummaryText;
            }

            return string.Empty;
        }

        private static object ErtsFormat(ErtsInventory ertsInventory) {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(ertsInventory.CustomsStatus)) {
                // As with the other entity records, a null status object gives an empty string
                // even if summary text exists.
                return ertsInventory.CustomsStatus.Code + " - " + ertsInventory.CustomsSummaryText;
            }

            return string.Empty;
        }

        private static object AgentFormat(AgentInventory agentInventory) {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.CustomsStatus)) {
                return agentInventory.CustomsStatus.Code + " - " + agentInventory.CustomsSummaryText;
            }

            return string.Empty;
        }

        private static object ListErtsInventoryViewObjectFormat(IErtsInventoryListItem listErtsInventoryViewObject) {
            // List items carry the status as a plain code string, so a null or empty code stands
            // for a missing status.
            if (!string.IsNullOrEmpty(listErtsInventoryViewObject.CustomsStatusCode)) {
                return listErtsInventoryViewObject.CustomsStatusCode + " - " + listErtsInventoryViewObject.CustomsSummaryText;
            }

            return string.Empty;
        }

        private static object ListErtsGoodsOnHandViewObjectFormat(IErtsGoodsOnHandListItem listErtsGoodsOnHandViewObject)
        {
            // Same rule as the ERTS inventory list item: the text after the separator is the
            // summary text, never a description.
            if (!string.IsNullOrEmpty(listErtsGoodsOnHandViewObject.CustomsStatusCode)) {
                return listErtsGoodsOnHandViewObject.CustomsStatusCode + " - " + listErtsGoodsOnHandViewObject.CustomsSummaryText;
            }

            return string.Empty;
        }
    }
}
