using System;

using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;

using global::DevExpress.Data;

using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.TorroVik.DataConverters
{
    /// <summary>
    /// Data converter to be used by DevExpress grids, in the Data Grid Library and successor
    /// framework, to format the content of a cell corresponding to the airwaybill master.
    /// </summary>
    public class AirWaybillMasterDataConverter : 
        CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridDataConverter, 
        CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.IGridDataConverter
    {
        /// <summary>
        /// Indicates the unbound column type that is supported by this converter.
        /// </summary>
        public UnboundColumnType ConvertsTo
        {
            get
            {
                return UnboundColumnType.String;
            }
        }

        /// <summary>
        /// Converts the original column value to a computed value that should be displayed within the current grid cell.
        /// </summary>
        /// <param name="rowData">The value of object to convert.</param>
        /// <returns>If the conversion fails, an empty string.  If the conversion succeeds, 
        /// the airwaybill prefix-aiway bill master string property value of the
        /// iAgentInventoryListViewObject.</returns>
        public object Convert(object rowData)
        {
            return FormattedFullMasterAirwaybill(rowData as IAgentInventorySummary);
        }

        private static string FormattedFullMasterAirwaybill(IAgentInventorySummary agentInventoryListItem)
        {
            if (agentInventoryListItem == null || string.IsNullOrEmpty(agentInventoryListItem.AirWaybillPrefix) ||
                string.IsNullOrEmpty(agentInventoryListItem.AirWaybillMaster))
            {
                return string.Empty;
            }			
            return string.Format("{0}-{1}", agentInventoryListItem.AirWaybillPrefix, agentInventoryListItem.AirWaybillMaster);
        }
    }
}
