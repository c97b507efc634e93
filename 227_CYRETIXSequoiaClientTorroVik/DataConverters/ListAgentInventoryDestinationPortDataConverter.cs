using System;

using CYRETIX.Common;
using CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

using FensaFen.UI;

using global::DevExpress.Data;

namespace CYRETIX.Sequoia.Client.TorroVik.DataConverters
{
    /// <summary>
    /// Data converter to be used by DevExpress grids, in the Data Grid Library and successor
    /// framework, to format the content of a cell corresponding to the destination port column.
    /// </summary>
    public class ListAgentInventoryDestinationPortDataConverter : DataConverter
    {
        /// <summary>
        /// This data converter can never parse a string into its own type.
        /// </summary>
        public override bool CanParse
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The desired type is string.
        /// </summary>
        public override Type DataType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// Converts an AgentInventoryListViewObject object to the relevant formatted string value.
        /// </summary>
        /// <remarks>
        /// This implements the filtered string format established in version 5 of TorroVik, 
        /// using the "Destination Port" logic as described in "CCS Client Desktop Technical 
        /// Functionality Document ver 3.0.doc" which outlines the applicable cell content.
        /// </remarks>
        /// <param name="desiredType">The type of objecto to convert to.</param>
        /// <param name="value">The value of object to convert.</param>
        /// <returns>If the conversion fails, an empty string.  If the conversion succeeds, the 
        /// relevant formatted destination port string property value of the 
        /// AgentInventoryListViewObject.</returns>
        protected override object FormatCore(Type desiredType, object value)
        {
            if (desiredType != typeof(string) || DataConverter.IsNull(value))
            {
                return string.Empty;
            }
            
            if (value is AgentInventoryListViewObject)
            {
                AgentInventoryListViewObject agentInventoryListItem = value as AgentInventoryListViewObject;
                if (!string.IsNullOrEmpty(agentInventoryListItem.DestinationPort))
                {
                    return string.Format("{0} [{1}]", 
                        agentInventoryListItem.DestinationPort, 
                        agentInventoryListItem.DestinationPortName);
                }
                return string.Empty;
            }
            return string.Empty;
        }
    }
}
