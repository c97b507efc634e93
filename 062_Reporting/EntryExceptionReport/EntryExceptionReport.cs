/*
 * Produces the entry exception text report for sub-types "DTI-X0", "DTI-P3" and "DTI-E0".
 * SetReportTags runs the base setup, creates a fresh tag set and hands it to the renderer. It then
 * sets the title and comment and delegates each report section to its own tag-setter object, all
 * sharing m_Tags. Any other sub-type throws before the section setters run. Finally it sets the
 * link URI from the reference data's report name and the key from the declaration ID.
 */
using CYRETIX.Sequoia.Reporting.Reports.Properties;

namespace CYRETIX.Sequoia.Reporting.Reports.EntryExceptionReport
{
    using System;
    using System.Collections.Generic;

    using static CYRETIX.Common.Guard;

    using CYRETIX.Sequoia.BusinessObjectModel;

    /// <summary>
    /// Entry Exception report
    /// </summary>
    [Serializable]
    public sealed class EntryExceptionReport : DeclarationTextReportBase
    {
        /// <summary>
        /// Not serialized, so it is rebuilt by SetupTags on each SetReportTags call.
        /// </summary>
        [NonSerialized]
        private EntryExceptionReportTags m_Tags;

        private const string ReportCommentAmendment = "ENTRY AMENDMENT REQUIRED";
        private const string ReportCommentOtherSystem = "AMENDMENT OF ENTRY OR DETAILS IN ANOTHER SYSTEM REQUIRED";

        protected override void SetReportTags()
        {
            // The base setup runs first; the code below reads ReportSubType, ReportDateTime,
            // ResponseData and Declaration from the base.
            base.SetReportTags();

            SetupTags();

            SetReportTitle();

            SetCommentTagAndCheckReportSubType();
            
            SetTagsByReportSection();

            LinkUri = "\\declaration\\" + ReferenceData.ReportName;

            Key = Declaration.DeclarationID;
        }

        private void SetupTags()
        {
            m_Tags = new EntryExceptionReportTags
            {
                ExceptionDetails = new List<IDictionary<string, object>>()
            };

            // The renderer gets the same object that the section setters fill afterwards, so their
            // later writes are visible to it.
            TextReportRenderer.Tags = m_Tags;
        }

        private void SetReportTitle()
        {
            // ReportType and then its Name are passed to the Guard checks before Name is read as
            // the title.
            Check.ObjectNotNull(ResponseData.ReportType, EntityPropertyDescriptors.SadAcceptanceResponse.ReportType.Name);
            Check.ArgumentNotNullString(ResponseData.ReportType.Name, EntityPropertyDescriptors.ReportType.Name_.Name);

            m_Tags.ReportTitle = ResponseData.ReportType.Name;
        }

        private void SetCommentTagAndCheckReportSubType()
        {
            // This switch also validates the sub-type: an unrecognised value throws
            // InvalidOperationException before any section tags are set.
            switch (ReportSubType)
            {
                case ("DTI-X0"):
                case ("DTI-P3"):
                    {
                        m_Tags.Comment = ReportCommentAmendment;
                        break;
                    }
                case ("DTI-E0"):
                    {
                        m_Tags.Comment = ReportCommentOtherSystem;
                        break;
                    }
                default:
                    {
                        throw new InvalidOperationException(
                            Resources.InvalidReportSubtype);
                    }
            }
        }

        private void SetTagsByReportSection()
        {
            SetHeaderFooterTags();

            SetEntryAcceptanceDetailTags();

            SetConsignmentDetailTags();

            SetErrorMessageTags();
        }

        private void SetHeaderFooterTags()
        {
            var headerTagSetter = new HeaderFooterTags(m_Tags, this, ResponseData, ReportSubType, ReportDateTime);
            headerTagSetter.SetTags();
        }

        private void SetEntryAcceptanceDetailTags()
        {
            var entryAcceptanceTagSetter = new EntryAcceptanceDetailTags(m_Tags, this, ResponseData);
            entryAcceptanceTagSetter.SetTags();
        }

        private void SetConsignmentDetailTags()
        {
            var consignmentTagSetter = new ConsignmentDetailTags(m_Tags, this, ResponseData, ReportSubType);
            consignmentTagSetter.SetTags();
        }

        private void SetErrorMessageTags()
        {
            // "DTI-P3" reports carry no error-message section, so ErrorMessageTags is never run
            // for them.
            if (ReportSubType == "DTI-P3")
                return;

            var errorMessageTagSetter = new ErrorMessageTags(m_Tags, this, ResponseData);
            errorMessageTagSetter.SetTags();
        }
    }
}
