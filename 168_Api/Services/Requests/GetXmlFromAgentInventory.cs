/*
 * Builds the database query that fetches one agent inventory record for GetRecordFromRdbQueryBase.
 * The record's natural key is read from elements of an XML fragment in the request. These values
 * are passed straight to the query builder in its own parameter order.
 */
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class GetXmlFromAgentInventory : GetRecordFromRdbQueryBase<AgentInventory>
    {
        public GetXmlFromAgentInventory(ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {
        }

        protected override string GetXsdFileName()
        {
            return "AgentInventoryReference.xsd";
        }

        protected override string GetMappingClassName()
        {
            return "mapping:\\MapAgentInventoryToXml";
        }

        /// <summary>
        /// Shed is read after arrival port but passed before it, matching the builder's parameter
        /// order. Absent house airway bill and split reference elements become empty strings. The
        /// other five values stay null when their elements are missing.
        /// </summary>
        protected override RdbQuery GetQueryFromRequest(GetSpecificRecordRequest request)
        {
            var xDocument = XDocument.Parse(request.NaturalKey);
            var nominatedAgent = GetValueFromRequest(xDocument, "nominatedAgent");
            var arrivalPort = GetValueFromRequest(xDocument, "arrivalPort");
            var shed = GetValueFromRequest(xDocument, "shed");            
            var masterAirwayBillPrefix = GetValueFromRequest(xDocument, "masterAirwayBillPrefix");
            var masterAirwayBillNumber = GetValueFromRequest(xDocument, "masterAirwayBillNumber");
            var houseAirwayBillNumber = GetValueFromRequest(xDocument, "houseAirwayBillNumber") ?? string.Empty;
            var splitReferenceNumber = GetValueFromRequest(xDocument, "splitReferenceNumber") ?? string.Empty;
            var query = AgentInventoryQueries.GetAgentInventory(nominatedAgent, shed, arrivalPort,
                     masterAirwayBillPrefix, masterAirwayBillNumber, houseAirwayBillNumber, splitReferenceNumber);

            return query;
        }
        /// <summary>
        /// Searches all descendants and matches on local name, regardless of namespace. Returns the
        /// first match's text, or null if there is none.
        /// </summary>
        private string GetValueFromRequest(XDocument document, string field)
        {
            return (from requestValue in document.Descendants()
                    where requestValue.Name.LocalName == field
                    select requestValue.Value).FirstOrDefault();
        }
    }
}
