/*
 * Flattens a shipment rejection XML document into one object for report binding. Header fields are
 * read from the first matching element anywhere in the document. Original message details come
 * from an originalMessage element if one exists. Each rejection element under a rejections element
 * becomes one FnaResponse. Matching uses local names only, so namespaces are ignored.
 */
using System.Xml.Linq;
using System.Linq;
using System.Collections.Generic;
namespace CYRETIX.Sequoia.Reporting.Reports.CimFnaReport
{
    public class FnaReportObject
    {
        public string ShipmentReference { get; set; }
        public string Airwaybill { get; set; }
        public string Carrier { get; set; }
        public string FlightDetails { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string MasterUcr { get; set; }
        public string OriginalMessageType { get; set; }
        public string OriginalMessageDate { get; set; }
        public List<FnaResponse> Responses { get; set; }

        public static FnaReportObject GetReportObject(XDocument xml)
        {
            var reportObject = new FnaReportObject()
                {
                    Responses = new List<FnaResponse>(),
                    ShipmentReference = GetElementValue(xml, "reference"),
                    Airwaybill = GetElementValue(xml, "airwaybill"),
                    Carrier = GetElementValue(xml, "carrier"),
                    FlightDetails = GetElementValue(xml, "flight"),
                    Origin = GetElementValue(xml, "origin"),
                    Destination = GetElementValue(xml, "destination"),
                    MasterUcr = GetElementValue(xml, "masterUcr"),
                };

            // Null when no originalMessage element exists, which leaves OriginalMessageType and
            // OriginalMessageDate null rather than empty.
            var origElement = xml.Descendants().Where(element => element.Name.LocalName == "originalMessage").DefaultIfEmpty(null).FirstOrDefault();
            if (origElement != null)
            {
                reportObject.OriginalMessageType = GetElementValue(origElement, "messageType");
                reportObject.OriginalMessageDate = GetElementValue(origElement, "messageDate");
            }

            // Collects the descendants named rejection inside every rejections element, in
            // document order; each response's text is that element's full text content.
            foreach (var resposeElement in xml.Descendants().Where(element => element.Name.LocalName == "rejections").SelectMany(element => element.Descendants(), (element, rejectionElement) => new{element, rejectionElement}).Where(e => e.rejectionElement.Name.LocalName == "rejection").Select(e => e.rejectionElement))
            {
                reportObject.Responses.Add(new FnaResponse() { RejectionReason = resposeElement.Value });
            }

            return reportObject;
        }

        /// <summary>
        /// Returns the Value of the first descendant in document order whose local name matches,
        /// including text from nested elements. When nothing matches it returns an empty string, so
        /// the header properties are never null.
        /// </summary>
        private static string GetElementValue(XContainer parentXml, string elementName)
        {
            return parentXml.Descendants().Where(element => element.Name.LocalName == elementName).Select(element => element.Value).DefaultIfEmpty(string.Empty).FirstOrDefault();
        }
    }
}
