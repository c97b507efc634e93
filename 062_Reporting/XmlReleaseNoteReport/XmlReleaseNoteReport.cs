/*
 * Prints a release note by building an XmlReleaseNote from the shared ReferenceData, copying its
 * Tags before the report is disposed, and supplying them as a one-element list for
 * ReportDataSource.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.XmlReleaseNoteReport
{
    public class XmlReleaseNotePrinter : XtraReportPrintingBase
    {
        #region Properties
        public override string LinkUri { get; set; }
        #endregion

        protected override void GetReportDataSource()
        {
            XmlReleaseNoteTags rnTags;
            using (var report = new XmlReleaseNote())
            {
                report.ReferenceData = ReferenceData;
                report.BuildReport();
                rnTags = report.Tags;
            }

            var rnList = new List<XmlReleaseNoteTags> {rnTags};
            ReferenceData.ReportDataSource = rnList;
        }
    }
}
