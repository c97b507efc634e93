/*
 * Import variant of the report. It passes true as the second top consignment flag and uses the
 * mandatory bottom consignment detail, with both bottom flags false.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgedEntryAmendmentReport
{
    [System.Serializable]
    public class PreLodgedEntryAmendmentReportImportSAD : PreLodgedEntryAmendmentReportBase
    {
        protected override void SetConsignmentDetailTagsTop()
        {
            new ConsignmentDetailTagsTop(Tags, this, ResponseData, false, true).SetTags();
        }

        protected override void SetConsignmentDetailTagsBottom()
        {
            new ConsignmentDetailTagsBottom(Tags, this, ResponseData, false, false, SetFieldAs.SetAsMandatory).SetTags();
        }
    }
}
