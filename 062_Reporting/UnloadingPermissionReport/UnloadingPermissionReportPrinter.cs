/*
 * Turns the XML report data that an unloading permission print job carries into the objects its
 * report template binds to. GetReportDataSource replaces the XML in ReferenceData with a
 * one-element list holding the header object. It then sets the link, key and reference number, and
 * possibly the report name. When there is more than one item, it also adds a child report for the
 * items.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.UnloadingPermissionReport
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Impl.Entities.PrintService;
    using CYRETIX.Sequoia.Common.Domain.Reports;

    [Serializable]
    public class UnloadingPermissionReportPrinter : XtraReportPrintingBase
    {
        public override string LinkUri { get; set; }

        protected override void GetReportDataSource()
        {
            string xmldata = ReferenceData.ReportDataSource as string;
            if (string.IsNullOrEmpty(xmldata))
            {
                // Raised both when the data source is not a string and when it is an empty string,
                // since the as cast yields null for any other type.
                throw new NullReferenceException("Report Data Source is not a string");
            }

            var unloadingPermissionReportData = new XmlSerialization().DeserializeFromXml<UnloadingPermissionReportData>(xmldata);
            UnloadingPermissionReportObject unloadingPermissionReport = UnloadingPermissionReportObject.GetHeaderInformation(unloadingPermissionReportData);

            var list = new List<UnloadingPermissionReportObject> { unloadingPermissionReport };

            ReferenceData.ReportDataSource = list;
            LinkUri = UnloadingPermissionConstants.LinkUri;
            // Keyed by the movement when the data names one, otherwise by the entity the print job
            // was sent for; the report name is rewritten only in that second case.
            Key = unloadingPermissionReportData.NctsMovementId == Guid.Empty ? ReferenceData.EntityId : unloadingPermissionReportData.NctsMovementId;
            ReferenceData.ReferenceNumber = unloadingPermissionReportData.MovementReferenceNumber;
            if (unloadingPermissionReportData.NctsMovementId == Guid.Empty)
            {
                ReferenceData.ReportName = "UnloadingPermissionReport (" + unloadingPermissionReportData.MovementReferenceNumber + ")";
            }

            // A single item is left to the main template; for two or more, a child report gets the
            // items ordered by item number under the same reference number, and the cast below
            // requires ReferenceData to be a ReportReferenceData.
            if (unloadingPermissionReportData.Items.Count > 1)
            {
                IReportReferenceData itemsUnloadingPermissionReportReferenceData = new ReportReferenceData();
                itemsUnloadingPermissionReportReferenceData.ReportName = "UnloadingPermissionItemReport";
                itemsUnloadingPermissionReportReferenceData.ReportDataSource = unloadingPermissionReport.Items.OrderBy(x => x.ItemNumber).ToList();
                itemsUnloadingPermissionReportReferenceData.ReferenceNumber = ReferenceData.ReferenceNumber;
                itemsUnloadingPermissionReportReferenceData.ChildTemplatePath = "CYRETIX.Sequoia.Reporting.Reports.UnloadingPermissionReport.UnloadingPermissionItemReport.repx";

                ((ReportReferenceData)ReferenceData).ChildReportReferenceData.Add(itemsUnloadingPermissionReportReferenceData);
            }
        }
    }
}
