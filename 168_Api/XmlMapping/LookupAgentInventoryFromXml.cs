/*
 * Finds the single agent inventory record described by an XML fragment, after checking that its
 * shed, arrival port and nominated agent exist. Each failed check, and a missing match, adds a
 * message to the caller's error list and yields null.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;

#endregion

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal static class LookupAgentInventoryFromXml
    {
        /// <summary>
        /// Returns null with no error when the container has fewer than two descendant elements.
        /// The master airway bill prefix and number go to the query unchecked; house and split
        /// numbers are optional and may reach it as null.
        /// </summary>
        internal static AgentInventory LookupAgentInventory(XContainer xml, PersistenceManager manager, List<string> errors)
        {
            // First element is axis 2 tag so bale out if less than two elements in xml
            if (xml.Descendants().Count() < 2) return null;

            string shedCode = GetElementValue(xml, "shed");
            string arrivalPortCode = GetElementValue(xml, "arrivalPort");
            string masterAirwayBillPrefix = GetElementValue(xml, "masterAirwayBillPrefix");
            string masterAirwayBillNumber = GetElementValue(xml, "masterAirwayBillNumber");
            string nominatedAgentCode = GetElementValue(xml, "nominatedAgent");

            ValidateMandatoryValues(shedCode, arrivalPortCode, nominatedAgentCode, manager, errors);
            // Checks the whole list, so errors the caller passed in also stop the lookup.
            if (errors.Count > 0) return null;

            string houseAirwayBillNumber = GetElementValue(xml, "houseAirwayBillNumber");
            string splitReferenceNumber = GetElementValue(xml, "splitReferenceNumber");

            AgentInventory result = manager.GetEntity<AgentInventory>(AgentInventoryQueries.GetAgentInventory(nominatedAgentCode, shedCode, arrivalPortCode, masterAirwayBillPrefix, masterAirwayBillNumber, houseAirwayBillNumber, splitReferenceNumber));

            if (BusinessObjectFunctions.IsBusinessObjectNull(result))
            {
                errors.Add(Resources.NoMatchingInventoryErrorMessage);
                return null;
            }
            return result;
        }

        /// <summary>
        /// All three lookups run even after one fails, so a request with both a bad shed and a bad
        /// agent reports both.
        /// </summary>
        private static void ValidateMandatoryValues(string shedCode, string arrivalPortCode, string nominatedAgentCode, PersistenceManager manager, List<string> errors)
        {
            Shed shed = manager.GetEntity<Shed>(ShedQueries.GetShedByCode(shedCode));
            if (BusinessObjectFunctions.IsBusinessObjectNull(shed))
            {
                errors.Add(string.Format(Resources.AgentInventoryDetailsInvalidErrorMessage, string.Format("shed {0}", shedCode)));
            }
            // The arrival port is matched as an IATA port code among UK ports.
            UnLocation arrivalPort = manager.GetEntity<UnLocation>(UnLocationQueries.GetUkPortsFromIataPortCode(arrivalPortCode));
            if (BusinessObjectFunctions.IsBusinessObjectNull(arrivalPort))
            {
                errors.Add(string.Format(Resources.AgentInventoryDetailsInvalidErrorMessage, string.Format("arrivalPort {0}", arrivalPortCode)));
            }
            Agent nominatedAgent = manager.GetEntity<Agent>(AgentQueries.GetAgentFromCode(nominatedAgentCode));
            if (BusinessObjectFunctions.IsBusinessObjectNull(nominatedAgent))
            {
                errors.Add(string.Format(Resources.AgentInventoryDetailsInvalidErrorMessage, string.Format("nominatedAgent {0}", nominatedAgentCode)));
            }
        }

        /// <summary>
        /// Returns the value of the first descendant with a matching local name, namespace ignored,
        /// or null when there is none.
        /// </summary>
        private static string GetElementValue(XContainer xDocument, string elementName)
        {
            return xDocument.Descendants().
                             Where(element => element.Name.LocalName == elementName).
                             Select(element => element.Value).
                             DefaultIfEmpty(null).
                             FirstOrDefault();
        }
    }
}
