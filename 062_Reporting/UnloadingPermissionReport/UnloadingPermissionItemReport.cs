/*
 * Turns an XML string held in ReferenceData.ReportDataSource into an
 * UnloadingPermissionReportObject and stores that object back in the same property. The property
 * therefore holds XML before GetReportDataSource runs and the report object after it.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.UnloadingPermissionReport
{
    using System;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Common.Domain.Reports;

    [Serializable]
    public class UnloadingPermissionItemReportPrinter : XtraReportPrintingBase
    {
        public override string LinkUri { get; set; }

        protected override void GetReportDataSource()
        {
            // A non-string or empty value throws the exception below. This includes a second call,
            // because by then the source has already been replaced by the report object.
            string xmldata = ReferenceData.ReportDataSource as string;
            if (string.IsNullOrEmpty(xmldata))
            {
                throw new NullReferenceException("Report Data Source is not a string");
            }

            var unloadingPermissionReportData = new XmlSerialization().DeserializeFromXml<UnloadingPermissionReportData>(xmldata);
            var reportObject = UnloadingPermissionReportObject.GetHeaderInformation(unloadingPermissionReportData);
            ReferenceData.ReportDataSource = reportObject;
            this.LinkUri = UnloadingPermissionConstants.LinkUri;
        }
    }
}
