/*
 * Export variant that matches the full export except in the bottom consignment detail. DTI-P7
 * skips the mandatory EPU-number check in the header, and other sub-types use the base setup.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgedEntryAmendmentReport
{
    [System.Serializable]
    public class PreLodgedEntryAmendmentReportExportPSA : PreLodgedEntryAmendmentReportBase
    {
        protected override void SetHeaderFooterTags()
        {
            if (ReportSubType == "DTI-P7")
            {
                new HeaderFooterTags(Tags, this, ResponseData, ReportSubType, ReportDateTime, false).SetTags();
            }
            else
            {
                base.SetHeaderFooterTags();
            }
        }

        protected override void SetConsignmentDetailTagsBottom()
        {
            var forceCurrencyMark = ReportSubType == "DTI-X7";

            // Passes DoNotSet where the full export passes SetAsMandatory. The currency mark is
            // still forced only for DTI-X7.
            new ConsignmentDetailTagsBottom(Tags, this, ResponseData, false, forceCurrencyMark, SetFieldAs.DoNotSet).SetTags();
        }
    }
}
