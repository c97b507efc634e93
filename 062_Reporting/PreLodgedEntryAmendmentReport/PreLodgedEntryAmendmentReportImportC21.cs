/*
 * Import variant of the report. It sets the second flag of the top consignment detail, sets the
 * first flag of the bottom detail, and skips item changes entirely.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgedEntryAmendmentReport
{
    [System.Serializable]
    public class PreLodgedEntryAmendmentReportImportC21 : PreLodgedEntryAmendmentReportBase
    {
        protected override void SetConsignmentDetailTagsTop()
        {
            new ConsignmentDetailTagsTop(Tags, this, ResponseData, false, true).SetTags();
        }

        protected override void SetConsignmentDetailTagsBottom()
        {
            new ConsignmentDetailTagsBottom(Tags, this, ResponseData, true, false, SetFieldAs.SetAsMandatory).SetTags();
        }

        /// <summary>
        /// Leaving this empty means ItemChangesAdd and ItemChangesDelete stay the empty lists
        /// created in SetupTags.
        /// </summary>
        protected override void SetItemChanges()
        {
        }
    }
}
