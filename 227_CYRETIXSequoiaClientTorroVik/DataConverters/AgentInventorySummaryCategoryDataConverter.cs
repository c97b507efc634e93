using System;

using CYRETIX.Common;
using CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;

using global::DevExpress.Data;

using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.TorroVik.DataConverters
{
    /// <summary>
    /// Data converter to be used by DevExpress grids, in the Data Grid Library and successor
    /// framework, to format the content of a cell corresponding to the Category column.
    /// </summary>
    public class AgentInventorySummaryCategoryDataConverter : DataConverter
    {
        /// <summary>
        /// This data converter cannot parse a string into its own type.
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
        /// Formats a string based on the AgentInventoryListViewObject object as per the nested logic
        /// established in version 5 of TorroVik.
        /// </summary>
        /// <remarks>
        /// This implements the filtered string format established in version 5 of TorroVik, 
        /// using the "Consignments category" logic as described in "CCS Client Desktop Technical 
        /// Functionality Document ver 3.0.doc" which outlines the applicable cell content.
        /// </remarks>
        /// <param name="desiredType">The type of object to convert to.</param>
        /// <param name="value">The value to convert.</param>
        /// <returns>If the value is a string or not an AgentInventoryListViewObject, the value
        /// itself.  Otherwise the relevant formatted category string.</returns>
        protected override object FormatCore(Type desiredType, object value)
        {
            if (value is string || !(value is AgentInventoryListViewObject))
            {
                return value;
            }

            AgentInventoryListViewObject agentInventoryListItem = value as AgentInventoryListViewObject;
            bool hasParent = agentInventoryListItem.ParentAirWaybillId.HasValue;
            bool hasChildren = agentInventoryListItem.NumberOfChildren.HasValue;

            if (!hasParent)
            {
                if (agentInventoryListItem.IsPreArrival == null || !agentInventoryListItem.IsPreArrival.Value)
                {
                    return DetermineConsignmentCategoryForSuperior(hasChildren, agentInventoryListItem);
                }
                return DetermineConsignmentCategoryForPreArrivalSuperior(hasChildren, agentInventoryListItem);
            }

            if (!string.IsNullOrEmpty(agentInventoryListItem.AirWaybillSplitReference))
            {
                return DetermineConsignmentCategoryForSplitRecord(agentInventoryListItem);
            }
            return Resources.HouseConsignmentCategoryDescription;
        }

        private static string DetermineConsignmentCategoryForSplitRecord(AgentInventoryListViewObject agentInventoryListItem)
        {
            if (!string.IsNullOrEmpty(agentInventoryListItem.AirWaybillHouse))
            {
                return Resources.SplitHouseConsignmentCategoryDescription;
            }
            return Resources.SplitBasicConsignmentCategoryDescription;
        }

        private static string DetermineConsignmentCategoryForSuperior(bool hasChildren, 
            AgentInventoryListViewObject agentInventoryListItem)
        {
            if (!hasChildren && !string.IsNullOrEmpty(agentInventoryListItem.AirWaybillHouse))
            {
                return Resources.HouseConsignmentCategoryDescription;
            }

            if (!hasChildren && !string.IsNullOrEmpty(agentInventoryListItem.AirWaybillHouse) && 
                !string.IsNullOrEmpty(agentInventoryListItem.AirWaybillSplitReference))
            {
                return Resources.SplitHouseConsignmentCategoryDescription;
            }

            if (!hasChildren && string.IsNullOrEmpty(agentInventoryListItem.AirWaybillHouse) &&
                !string.IsNullOrEmpty(agentInventoryListItem.AirWaybillSplitReference))
            {
                return Resources.SplitBasicConsignmentCategoryDescription;
            }

            if (hasChildren && string.IsNullOrEmpty(agentInventoryListItem.AirWaybillHouse))
            {
                return Resources.MasterConsignmentCategoryDescription;
            }
            return Resources.BasicConsignmentCategoryDescription;
        }

        private static string DetermineConsignmentCategoryForPreArrivalSuperior(bool hasChildren, 
            AgentInventoryListViewObject agentInventoryListItem)
        {
            if (!hasChildren && !string.IsNullOrEmpty(agentInventoryListItem.AirWaybillHouse))
            {
                return Resources.PreArrivalHouseConsignmentCategoryDescription;
            }
            
            if (hasChildren && string.IsNullOrEmpty(agentInventoryListItem.AirWaybillHouse))
            {
                return Resources.PreArrivalMasterConsignmentCategoryDescription;
            }
            return Resources.PreArrivalBasicConsignmentCategoryDescription;
        }
    }
}
