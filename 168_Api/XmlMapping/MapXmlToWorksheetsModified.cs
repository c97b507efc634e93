/*
 * Answers a request for worksheets modified within a date range. The XML request is deserialised,
 * and the worksheet service is queried with the start date, an optional end date and the injected
 * domain entities provider. Each returned model is reduced to its reference and modification date,
 * and the list is serialised back to XML.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using CYRETIX.Common;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.WorksheetService;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToWorksheetsModified
    {
        /// <summary>
        /// Set only by the constructor, and handed to the worksheet service on every request.
        /// </summary>
        protected IDomainEntitiesProvider DomainEntitiesProvider { get; private set; }

        public MapXmlToWorksheetsModified(IDomainEntitiesProvider domainEntitiesProvider)
        {
            DomainEntitiesProvider = domainEntitiesProvider;
        }

        internal string MapRequestToWorksheetsModified(string xmlRequest)
        {
            var request = Utilities.DeserializeFromXml<WorksheetsModifiedRequest>(xmlRequest);
            // The end date is passed only when endDateSpecified is true; otherwise null is sent,
            // whatever endDate holds.
            var endDate = request.endDateSpecified ? (DateTime?)request.endDate : null;

            IWorksheetServiceClient worksheetServiceClient = new WorksheetServiceClient("endPointWorksheetServiceNetTcp");
            var worksheetsModified = worksheetServiceClient.GetWorksheetsModifiedWithinDateRange(request.startDate, endDate, DomainEntitiesProvider);

            var returnWorksheetsModifiedList = new WorksheetsModified();

            // Output order follows the order of the service's results.
            foreach (var worksheetDetails in worksheetsModified.Select(model => new worksheetDetails()
            {
                worksheetReference = model.WorksheetReference,
                modifiedDate = model.ModifiedOn,

            }))
            {
                returnWorksheetsModifiedList.worksheetDetails.Add(worksheetDetails);
            }

            var serializeObjectToXml = Utilities.SerializeObjectToXml(returnWorksheetsModifiedList);
            return serializeObjectToXml;
        }
    }
}
