/*
 * Turns the report's XML string data source into a single FnaReportObject and sets the report key
 * from the document's shipmentId, falling back to Guid.Empty.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;
using static CYRETIX.Common.Guard;
using DevExpress.XtraPrinting;

namespace CYRETIX.Sequoia.Reporting.Reports.CimFnaReport
{
    [Serializable]
    public class FnaReportPrinter : XtraReportPrintingBase
    {
        protected override void GetReportDataSource()
        {
            var xml = ReferenceData.ReportDataSource as string;
            Check.ObjectNotNull(xml, "xml");
            var doc = XDocument.Parse(xml);
            var fnaReport = FnaReportObject.GetReportObject(doc);
            // The XML string is replaced here by a one-item list, so the report binds exactly one
            // row.
            ReferenceData.ReportDataSource = new List<FnaReportObject>() { fnaReport };

            var guid = Guid.Empty;
            try
            {
                // Takes the first shipmentId element's text, or null if there is none; a value the
                // Guid constructor rejects throws and is caught, leaving Guid.Empty.
                var shipmentIdString = doc.Descendants().Where(element => element.Name.LocalName == "shipmentId").Select(element => element.Value).DefaultIfEmpty().FirstOrDefault();
                if (shipmentIdString != null)
                {
                    guid = new Guid(shipmentIdString);
                }
            }
            catch (Exception)
            {
                // Ignore an invalid shipmentId
                guid = Guid.Empty;
            }

            Key = guid;

            LinkUri = @"\shipment\cimfnaReport";
        }

        public override string LinkUri { get; set; }
    }
}
