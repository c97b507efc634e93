using System;
using System.Text;

using CYRETIX.Common;
using CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;
using CYRETIX.Sequoia.BusinessObjectModel;

using FensaFen.UI;

using global::DevExpress.Data;

namespace CYRETIX.Sequoia.Client.TorroVik.DataConverters
{
    /// <summary>
    /// Data converter to be used by DevExpress grids, in the Data Grid Library and successor
    /// framework, to format the content of a cell corresponding to the Details column.
    /// </summary>
    public class AgentInventoryConsignmentDetailsDataConverter : DataConverter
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
        
        #region DataConverter overrides
        /// <summary>
        /// Converts an AgentInventoryListViewObject object to the relevant formatted string value.
        /// </summary>
        /// <remarks>
        /// This implements the filtered string format established in version 5 of TorroVik, 
        /// using the "Inventory Summary Details" logic as described in "CCS Client Desktop Technical 
        /// Functionality Document ver 3.0.doc" which outlines the applicable cell content.
        /// </remarks>
        /// <param name="desiredType">The type of objecto to convert to.</param>
        /// <param name="value">The value of object to convert.</param>
        /// <returns>If the conversion fails, an empty string.  If the conversion succeeds, the
        /// string property value.</returns>
        protected override object FormatCore(Type desiredType, object value)
        {
            if (desiredType != typeof(string) || DataConverter.IsNull(value))
            {
                return string.Empty;
            }
            
            if (value is AgentInventoryListViewObject)
            {
                return FormattedConsignmentDetail(value as AgentInventoryListViewObject);
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion
        
        private static string FormattedConsignmentDetail(AgentInventoryListViewObject agentInventoryListItem)
        {
            StringBuilder consignmentDetail = InitialiseWithMasterDetails(agentInventoryListItem);
            AppendHouseAirWaybill(consignmentDetail, agentInventoryListItem);
            AppendSplitReference(consignmentDetail, agentInventoryListItem);
            
            return consignmentDetail.ToString();
        }
        
        private static StringBuilder InitialiseWithMasterDetails(AgentInventoryListViewObject agentInventoryListItem)
        {
            StringBuilder consignmentDetail = new StringBuilder();

            InsertShedDetails(consignmentDetail, agentInventoryListItem);
            consignmentDetail.AppendFormat("{0}-{1}", 
                agentInventoryListItem.AirWaybillPrefix, 
                agentInventoryListItem.AirWaybillMaster);

            return consignmentDetail;
        }

        private static void InsertShedDetails(StringBuilder consignmentDetail, 
            AgentInventoryListViewObject agentInventoryListItem)
        {
            if (string.IsNullOrEmpty(agentInventoryListItem.ShedCode.Trim()))
            {
                return;
            }
            consignmentDetail.AppendFormat("{0}", agentInventoryListItem.ShedCode);
            consignmentDetail.AppendFormat("{0} ", agentInventoryListItem.ShedLocation);
        }

        private static void AppendHouseAirWaybill(StringBuilder consignmentDetail, 
            AgentInventoryListViewObject agentInventoryListItem)
        {
            if (string.IsNullOrEmpty(agentInventoryListItem.AirWaybillHouse))
            {
                return;
            }
            consignmentDetail.AppendFormat(" {0}", agentInventoryListItem.AirWaybillHouse);
        }

        private static void AppendSplitReference(StringBuilder consignmentDetail, 
            AgentInventoryListViewObject agentInventoryListItem)
        {
            if (string.IsNullOrEmpty(agentInventoryListItem.AirWaybillSplitReference))
            {
                return;
            }
            consignmentDetail.AppendFormat(" / {0}", agentInventoryListItem.AirWaybillSplitReference);
        }
    }
}
