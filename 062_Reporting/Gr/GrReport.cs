/*
 * Builds the tag set for the removal-request advice printed from an agent inventory record.
 * SetReportTags creates a fresh GrReportTags, fills it through six helpers that each write into
 * the shared m_ReportTags field, then passes it to the text renderer and sets the link path and
 * key. The helpers depend on that field, so they must run after it is created and before the tags
 * are handed over.
 */
using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.Gr
{
    [Serializable()]
    public class GrReport : XtraTextReportBase<AgentInventory>
    {
        /// <summary>
        /// Marked NonSerialized, so it is empty after deserialization until SetReportTags runs
        /// again.
        /// </summary>
        [NonSerialized()] private IGrReportTags m_ReportTags;

        protected override void SetReportTags()
        {
            m_ReportTags = new GrReportTags();
            SetReportTitleTags();
            SetConsignmentReferenceTags();
            SetRequestTypeTags();
            SetCustomsActionTags();
            SetCustomsInstructionTags();
            SetAgentDetailsTags();
            // The cast holds because the field was assigned a GrReportTags at the start of this
            // method.
            TextReportRenderer.Tags = (GrReportTags) m_ReportTags;
            LinkUri = "\\agentInventory\\grReport";
            Key = ReportBusinessObjectType.AgentInventoryID;
        }
        private void SetReportTitleTags()
        {
            m_ReportTags.ReportTitle = "ADVICE OF SELECTED REMOVAL REQUEST";

            DateTime now = DateTime.Now;
            // Time and date come from one DateTime.Now reading, so both describe the same instant
            // even across midnight.
            m_ReportTags.ReportTime = now.ToString("HH:mm", CultureInfo.InvariantCulture);
            m_ReportTags.ReportDate = now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            m_ReportTags.AgentCode = ReportBusinessObjectType.Agent.Code;
        }

        private void SetConsignmentReferenceTags()
        {
            m_ReportTags.ArrivalPort = ReportBusinessObjectType.ReceiptUnLocation.IataPortCode;
            m_ReportTags.ArrivalShed = ReportBusinessObjectType.Shed.Code;
            m_ReportTags.FullFormattedAirwaybillReference = GetFullFormattedAirwaybillReference();
        }

        /// <summary>
        /// Joins the prefix and master with a hyphen and appends the house and split references
        /// only when they are not null or empty; for example prefix 123, master 45678901, no house
        /// and split 2 give 123-45678901-2.
        /// </summary>
        private string GetFullFormattedAirwaybillReference()
        {
            var awb = new StringBuilder();

            awb.Append(ReportBusinessObjectType.AirWaybillPrefix);
            awb.Append("-");
            awb.Append(ReportBusinessObjectType.AirWaybillMaster);

            if (!string.IsNullOrEmpty(ReportBusinessObjectType.AirWaybillHouse))
            {
                awb.Append("-");
                awb.Append(ReportBusinessObjectType.AirWaybillHouse);
            }

            if (!string.IsNullOrEmpty(ReportBusinessObjectType.AirWaybillSplitReference))
            {
                awb.Append("-");
                awb.Append(ReportBusinessObjectType.AirWaybillSplitReference);
            }

            return awb.ToString();
        }

        private void SetRequestTypeTags()
        {
            DeclarationType declarationType = null;
            // Without a declaration the type stays null, which is then compared against the three
            // removal types before falling through to the summary-text check.
            if (!ReportBusinessObjectType.Declaration.IsBusinessObjectNull())
            {
                declarationType = ReportBusinessObjectType.Declaration.DeclarationType;
            }

            if (declarationType == DeclarationTypeDataRow.TSR(PersistenceManager))
            {
                m_ReportTags.RequestType = "TSR - Transhipment Removal";
                return;
            }
            if (declarationType == DeclarationTypeDataRow.ISR(PersistenceManager))
            {
                m_ReportTags.RequestType = "ISR - Inter Shed Removal";
                return;
            }
            if (declarationType == DeclarationTypeDataRow.IAR(PersistenceManager))
            {
                m_ReportTags.RequestType = "IAR - Inter Airport Removal";
                return;
            }
            // The null guard lets Contains run on a missing summary text, which then leaves the
            // request type empty.
            if (ReturnEmptyStringWhenNullEncountered(ReportBusinessObjectType.CustomsSummaryText).Contains("PRODUCE TO HMC"))
            {
                m_ReportTags.RequestType = "TAWB - Through Air Waybill";
                return;
            }

            m_ReportTags.RequestType = string.Empty;
        }

        private void SetCustomsActionTags()
        {
            // An empty status code blanks the field even when summary text exists; with code A and
            // summary B the result is "A - B".
            if (string.IsNullOrEmpty(ReportBusinessObjectType.CustomsStatus.Code))
            {
                m_ReportTags.CustomsStatus = string.Empty;
                return;
            }

            if (string.IsNullOrEmpty(ReportBusinessObjectType.CustomsSummaryText))
            {
                m_ReportTags.CustomsStatus = ReportBusinessObjectType.CustomsStatus.Code;
                return;
            }

            m_ReportTags.CustomsStatus = string.Format(CultureInfo.InvariantCulture, 
                "{0} - {1}", ReportBusinessObjectType.CustomsStatus.Code, ReportBusinessObjectType.CustomsSummaryText);
        }

        private void SetCustomsInstructionTags()
        {
            m_ReportTags.CustomsInstructionLine1 = "DOCUMENTS MUST BE PRODUCED TO CUSTOMS PRIOR TO RELEASE";
            m_ReportTags.CustomsInstructionLine2 = string.Empty;
            m_ReportTags.CustomsInstructionLine3 = string.Empty;
        }

        private void SetAgentDetailsTags()
        {
            m_ReportTags.AgentName = ReportBusinessObjectType.Agent.AgentName;
            m_ReportTags.AgentReference = ReportBusinessObjectType.AgentReference;
        }

        /// <summary>
        /// Returns the input unless it is null or empty, so the only change is null becoming an
        /// empty string.
        /// </summary>
        private static string ReturnEmptyStringWhenNullEncountered(string testString)
        {
            if (!string.IsNullOrEmpty(testString)) return testString;

            return string.Empty;
        }
    }
}
