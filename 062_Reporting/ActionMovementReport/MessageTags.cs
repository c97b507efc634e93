/*
 * Fills the message section of the action movement report: departure date, previous route of
 * entry, progress permission date and time, and the reason text. Each setter acts only for certain
 * subtypes and otherwise leaves its tags untouched. The reason is the only repeating part and is
 * added to the Reason list one row per line of split text.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Reporting.Reports.ActionMovementReport
{
    [Serializable]
    public class MessageTags : TagSetter<ActionMovementReportTags>
    {
        private readonly string m_ReportSubtype;

        public MessageTags(ActionMovementReportTags tags, DeclarationTextReportBase reportBase, SadAcceptanceResponse responseData, string reportSubtype)
            : base(tags, reportBase, responseData)
        {
            m_ReportSubtype = reportSubtype;
        }

        public override void SetTags()
        {
            SetGdsDepDtDateTag();
            SetPrevRoeTag();
            SetP2PDtmTags();
            SetReasonTag();
        }

        private void SetGdsDepDtDateTag()
        {
            // Only DTI-S8 prints a departure date. With no departure time, an empty string is
            // passed to the mandatory check.
            if (m_ReportSubtype == "DTI-S8")
            {
                var gdsDepDtDate = ResponseData.DepartureTime.HasValue ? ResponseData.DepartureTime.Value.ToString("dd/MM/yyyy") : string.Empty;
                var entityPropertyDescriptor = EntityPropertyDescriptors.SadAcceptanceResponse.DepartureTime.Name;
                TagsDictionary.GdsDepDtDate = ReportBase.CheckMandatoryValue(gdsDepDtDate, entityPropertyDescriptor, 10);
            }
        }

        private void SetPrevRoeTag()
        {
            // Only DTI-E5 and DTI-X5 carry a previous route of entry.
            if (m_ReportSubtype == "DTI-E5" || m_ReportSubtype == "DTI-X5")
            {
                TagsDictionary.PrevRoe = ReportBase.CheckMandatoryValue(ResponseData.PreviousEntryRouteCode, EntityPropertyDescriptors.EntryRoute.Code.Name, 2);
            }
        }

        private void SetP2PDtmTags()
        {
            if (m_ReportSubtype != "DTI-X6")
            {
                return;
            }
            // Presence is judged from ProgressPermissionTime, but the printed values come from the
            // separate date and time properties.
            if (ResponseData.ProgressPermissionTime.HasValue)
            {
                TagsDictionary.P2PDtmDate = ResponseData.PermissionProgressedDate;
                TagsDictionary.P2PDtmTime = ResponseData.PermissionProgressedTime;
            }
            else
            {
                // Ten and five spaces keep the date and time columns at their dd/MM/yyyy and HH:mm
                // widths.
                TagsDictionary.P2PDtmDate = new string(' ', 10);
                TagsDictionary.P2PDtmTime = new string(' ', 5);
                ReportBase.LogErrorMessage(EntityPropertyDescriptors.SadAcceptanceResponse.ProgressPermissionTime.Name);
            }
        }
        
        private void SetReasonTag()
        {
            // A subtype not listed here adds no Reason rows at all.
            switch (m_ReportSubtype)
            {
                case "DTI-S3":
                case "DTI-N3":
                case "DTI-N4":
                case "DTI-X5":
                    SetReasonTagNormal();
                    break;
                case "DTI-S0":
                case "DTI-S6":
                case "DTI-N6":
                    SetReasonTagMandatory();
                    break;
            }
        }

        private void SetReasonTagMandatory()
        {
            // A missing reason on a mandatory subtype still adds one row of blanks, and an error
            // is logged.
            if (string.IsNullOrEmpty(ResponseData.Reason))
            {
                SetReasonTagPlaceholder();
            }
            else
            {
                SetReasonTagNormal();
            }
        }
        
        private void SetReasonTagNormal()
        {
            // Rows are only ever appended, so running SetTags twice on the same tags object
            // repeats the reason lines. The Reason list must already exist before this runs.
            foreach (var splitLine in Utilities.SplitMessageText(ResponseData.Reason, 70))
            {
                var row = new Dictionary<string, object>();
                row["Reason"] = splitLine;
                TagsDictionary.Reason.Add(row);
            }
        }
        
        private void SetReasonTagPlaceholder()
        {
            var row = new Dictionary<string, object>();
            // Seventy spaces, the same width at which the reason text is split.
            row["Reason"] = new string(' ', 70);
            TagsDictionary.Reason.Add(row);
            ReportBase.LogErrorMessage(EntityPropertyDescriptors.SadAcceptanceResponse.Reason.Name);
        }
    }
}
