/*
 * Serializes agent inventory list view objects into an agentInventories XML document, with one
 * agentInventory entry per valid object and an error for each object of another type.
 */
#region Using Directives

using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;

#endregion

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapAgentInventoryListToXml : IMapBusinessObjectsToXml
    {
        /// <summary>
        /// Objects of any other type add an error and are skipped, so the XML can still hold the
        /// remaining records while errors is non-empty; empty input yields an empty list.
        /// </summary>
        public string MapBusinessObjectsToXml(IEnumerable<CYRETIXBusinessObject> businessObjects, List<string> errors)
        {
            var agentInventoryRecordsType = new agentInventories();
            foreach (var businessObject in businessObjects)
            {
                agentInventoryType agentInventory = MapAgentInventoryToDomain(businessObject, errors);
                if (agentInventory != null) agentInventoryRecordsType.agentInventory.Add(agentInventory);
            }

            return agentInventoryRecordsType.SerializeObjectToXml();
        }

        private agentInventoryType MapAgentInventoryToDomain(CYRETIXBusinessObject businessObject, List<string> errors)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(businessObject) || !(businessObject is ListAgentInventoryViewObject))
            {
                errors.Add(Resources.NotAgentInventoryPassedErrorMessage);
                return null;
            }
            var agentInventory = (ListAgentInventoryViewObject) businessObject;

            var agentInventoryType = new agentInventoryType();
            // Fields are copied one to one; the view's AgentCode becomes nominatedAgent and
            // PortOfArrival becomes arrivalPort.
            agentInventoryType.shed = agentInventory.ShedCode;
            agentInventoryType.nominatedAgent = agentInventory.AgentCode;
            agentInventoryType.arrivalPort = agentInventory.PortOfArrival;
            agentInventoryType.masterAirwayBillPrefix = agentInventory.AirWaybillPrefix;
            agentInventoryType.masterAirwayBillNumber = agentInventory.AirWaybillMaster;

            // House and split numbers are set only when non-empty, so empty values are left unset
            // on the type instead of being copied.
            if (!string.IsNullOrEmpty(agentInventory.AirWaybillHouse)) agentInventoryType.houseAirwayBillNumber = agentInventory.AirWaybillHouse;
            if (!string.IsNullOrEmpty(agentInventory.AirWaybillSplitReference)) agentInventoryType.splitReferenceNumber = agentInventory.AirWaybillSplitReference;

            return agentInventoryType;
        }
    }
}
