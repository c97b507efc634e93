/*
 * Formats the customs status of an agent inventory record into one display string. The record may
 * be a full AgentInventory entity or an IAgentInventoryListItem. The string comes from the
 * resource format AgentInventorySummaryCustomsStatusFormat with three arguments: the status code,
 * a text and the summary time in the general "g" date-time pattern. FormatCore picks one of two
 * GetFormattedCustomsStatus overloads by runtime type. Strings pass through unchanged, any other
 * value gives an empty string, and parsing is off.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters {

    public class AgentInventoryCustomsStatusDataConverter : DataConverter {
        public override bool CanParse {
            get {
                return false;
            }
        }

        protected override object FormatCore(System.Type pDesiredType, object pValue) {
            if (pValue is string) {
                return pValue;
            }


            if (pValue is AgentInventory) {

                var recordToDisplay = pValue as AgentInventory;
                // A null business object of this type yields an empty string before any of its
                // properties are read; the list-item branch below has no such check.
                if (BusinessObjectFunctions.IsBusinessObjectNull(recordToDisplay)) {
                    return string.Empty;
                }

                return GetFormattedCustomsStatus(recordToDisplay);
            }

            if (pValue is IAgentInventoryListItem) {
                var recordToDisplay = pValue as IAgentInventoryListItem;
                return GetFormattedCustomsStatus(recordToDisplay);
            }

            return string.Empty;
        }

        private static string GetFormattedCustomsStatus(AgentInventory recordToDisplay) {
            if (string.IsNullOrEmpty(recordToDisplay.CustomsStatus.ToString())) {
                return string.Empty;
            }

            // A status without a summary time is never shown; both a missing status and a missing
            // time give an empty string.
            if (!recordToDisplay.CustomsSummaryTime.HasValue) {
                return string.Empty;
            }

            // The summary text is preferred as the middle argument; when it is empty the status
            // description is used instead.
            if (!string.IsNullOrEmpty(recordToDisplay.CustomsSummaryText)) {
                return string.Format(Properties.Resources.AgentInventorySummaryCustomsStatusFormat, recordToDisplay.CustomsStatus.Code, recordToDisplay.CustomsSummaryText, recordToDisplay.CustomsSummaryTime.Value.ToString("g"));
            }
            return string.Format(Properties.Resources.AgentInventorySummaryCustomsStatusFormat, recordToDisplay.CustomsStatus.Code, recordToDisplay.CustomsStatus.Description, recordToDisplay.CustomsSummaryTime.Value.ToString("g"));
        }

        private static string GetFormattedCustomsStatus(IAgentInventoryListItem agentInventoryListItem) {
            if (string.IsNullOrEmpty(agentInventoryListItem.CustomsStatusCode)) {
                return string.Empty;
            }

            if (!agentInventoryListItem.CustomsSummaryTime.HasValue) {
                return string.Empty;
            }

            if (!string.IsNullOrEmpty(agentInventoryListItem.CustomsSummaryText)) {
                return string.Format(Properties.Resources.AgentInventorySummaryCustomsStatusFormat, agentInventoryListItem.CustomsStatusCode, agentInventoryListItem.CustomsSummaryText, agentInventoryListItem.CustomsSummaryTime.Value.ToString("g"));
            }
            // A list item carries no description, so when its summary text is empty the middle
            // argument is an empty string, unlike the entity overload above.
            return string.Format(Properties.Resources.AgentInventorySummaryCustomsStatusFormat, agentInventoryListItem.CustomsStatusCode, string.Empty, agentInventoryListItem.CustomsSummaryTime.Value.ToString("g"));
        }
    }
}
