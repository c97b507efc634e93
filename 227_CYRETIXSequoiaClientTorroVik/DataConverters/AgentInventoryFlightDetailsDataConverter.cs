/*
 * Builds the text for a grid's flight details column from an agent inventory summary row. The text
 * is the carrier code, flight number and short flight date, separated by single spaces. A row that
 * is not a summary gives an empty string, and any missing part becomes empty, so a row with only a
 * date renders as two spaces followed by the date.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.TorroVik.DataConverters
{
    public class AgentInventoryFlightDetailsDataConverter : IGridDataConverter, CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.IGridDataConverter
    {
        public UnboundColumnType ConvertsTo { get { return UnboundColumnType.String; } }

        public object Convert(object rowData)
        {
            return ConvertAgentInventoryViewObject(rowData as IAgentInventorySummary);
        }

        private static string ConvertAgentInventoryViewObject(IAgentInventorySummary agentInventoryListItem)
        {
            if (agentInventoryListItem == null)
                return string.Empty;

            var aircraft = string.IsNullOrEmpty(agentInventoryListItem.AirCarrierCode) ? 
                string.Empty : agentInventoryListItem.AirCarrierCode;

            var flight = string.IsNullOrEmpty(agentInventoryListItem.FlightNumber) ? 
                string.Empty : agentInventoryListItem.FlightNumber;

            // ToShortDateString uses the current culture's short date pattern, so the same date
            // can display differently on different machines.
            var date = agentInventoryListItem.FlightDate.HasValue ? 
                agentInventoryListItem.FlightDate.Value.ToShortDateString() : 
                string.Empty;

            return string.Format("{0} {1} {2}", aircraft, flight, date);
        }
    }
}
