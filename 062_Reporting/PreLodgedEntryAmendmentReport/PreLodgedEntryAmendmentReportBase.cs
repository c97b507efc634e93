/*
 * Drives the pre-lodged entry amendment text report as a template method. SetReportTags runs the
 * base setup, creates a fresh tag container and hands it to the renderer, sets the title, and
 * validates the sub-type. It then fills each report section in a fixed order through helper
 * tag-setter classes that all write into the same Tags object. Subclasses change sections by
 * overriding the virtual hooks and must supply the bottom consignment detail.
 */
using System;
using System.Collections.Generic;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.PreLodgedEntryAmendmentReport
{
    [Serializable()]
    public abstract class PreLodgedEntryAmendmentReportBase : DeclarationTextReportBase
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// This one object is shared by every section setter and is replaced on each SetReportTags
        /// call.
        /// </summary>
        protected PreLodgedEntryAmendmentReportTags Tags { get; set; }

        private const string ReportComment = "ENTRY DATA HELD PENDING GOODS ARRIVAL";

        #region Override methods
        protected override void SetReportTags()
        {
            base.SetReportTags();
            // Must run before anything writes to Tags, or the later steps would find no container.
            // Because the title and sub-type check come before the sections, an invalid sub-type
            // throws before any section tag is filled.
            SetupTags();
            SetReportTitle();
            SetCommentTagAndCheckReportSubType();
            SetTagsByReportSection();

            // Builds a backslash-separated link from the report name, and keys the report by the
            // declaration ID.
            LinkUri = @"\declaration\" + ReferenceData.ReportName;
            Key = ReportBusinessObjectType.SadResponse.SadHeader.DeclarationID;
        }
        #endregion

        #region Tag settings
        private void SetupTags()
        {
            // Every list starts empty so that section setters can append without null checks. For
            // example, RevenueChangesTaxTags adds its rows to RevenueChangesTax.
            Tags = new PreLodgedEntryAmendmentReportTags
            {
                ItemChangesAdd = new List<IDictionary<string, object>>(),
                ItemChangesDelete = new List<IDictionary<string, object>>(),
                RevenueChangesTax = new List<IDictionary<string, object>>(),
                ConsignmentAmendments = new List<IDictionary<string, object>>(),
                Items = new List<IDictionary<string, object>>()
            };

            // The renderer gets the same instance, so tags written later are still seen by it.
            TextReportRenderer.Tags = Tags;
        }

        private void SetReportTitle()
        {
            // The report type is checked before its Name is read.
            Check.ObjectNotNull(ResponseData.ReportType, EntityPropertyDescriptors.SadAcceptanceResponse.ReportType.Name);
            Check.ArgumentNotNullString(ResponseData.ReportType.Name, EntityPropertyDescriptors.ReportType.Name_.Name);

            Tags.ReportTitle = ResponseData.ReportType.Name;
        }

        private void SetCommentTagAndCheckReportSubType()
        {
            Logger.DebugFormat("ReportSubType [{0}]", ReportSubType);

            // E7 and X7 leave Comment unset, while H7 and P7 set it. Any other value, including
            // null, falls to default and throws.
            switch (ReportSubType)
            {
                case "DTI-E7":
                case "DTI-X7":
                    //No comment
                    break;
                case "DTI-H7":
                case "DTI-P7":
                    Tags.Comment = ReportComment;
                    break;
                default:
                    throw new InvalidOperationException(Properties.Resources.InvalidReportSubtype);
            }
        }

        private void SetTagsByReportSection()
        {
            SetHeaderFooterTags();
            SetEntryAcceptanceDetailTags();
            SetConsignmentDetailTagsTop();
            SetConsignmentDetailTagsBottom();
            SetItemChanges();
            SetRevenueChangesForEntry();
            SetConsignmentAmendments();
            SetItemAmendment();
        }

        protected virtual void SetHeaderFooterTags()
        {
            // Passes true so the goods location EPU number is checked as mandatory. The export
            // variants pass false for DTI-P7.
            new HeaderFooterTags(Tags, this, ResponseData, ReportSubType, ReportDateTime, true).SetTags();
        }

        protected virtual void SetEntryAcceptanceDetailTags()
        {
            new EntryAcceptanceDetailTags(Tags, this, ResponseData, ReportSubType, true).SetTags();
        }

        protected virtual void SetConsignmentDetailTagsTop()
        {
            new ConsignmentDetailTagsTop(Tags, this, ResponseData, false, false).SetTags();
        }

        protected abstract void SetConsignmentDetailTagsBottom();

        protected virtual void SetItemChanges()
        {
            new ItemChangesTags(Tags, this, ResponseData).SetTags();
        }

        protected virtual void SetRevenueChangesForEntry()
        {
            new RevenueChangesTaxTags(Tags, this, ResponseData).SetTags();
        }

        /// <summary>
        /// This method is private, so no subclass can override it and all variants get the
        /// consignment amendments.
        /// </summary>
        private void SetConsignmentAmendments()
        {
            new ConsignmentAmendmentTags(Tags, this, ResponseData).SetTags();
        }

        protected virtual void SetItemAmendment()
        {
            new ItemAmendmentTags(Tags, this, ResponseData, false).SetTags();
        }
        #endregion
    }
}
