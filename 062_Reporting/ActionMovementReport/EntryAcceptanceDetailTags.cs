/*
 * Fills the entry acceptance section of the action movement report: acceptance date, time and EPU
 * number, declarant identity, submitting turn and trader reference. SetTags calls four setters in
 * turn, and all of them write into the shared tags object. Only the acceptance setter depends on
 * the subtype, which decides whether the values are checked or copied as they are.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Reporting.Reports.ActionMovementReport
{
    [Serializable]
    public class EntryAcceptanceDetailTags : TagSetter<ActionMovementReportTags>
    {
        private readonly string m_ReportSubtype;

        public EntryAcceptanceDetailTags(ActionMovementReportTags tags, DeclarationTextReportBase reportBase, SadAcceptanceResponse sadAcceptanceResponse, string reportSubtype)
            : base(tags, reportBase, sadAcceptanceResponse)
        {
            m_ReportSubtype = reportSubtype;
        }

        public override void SetTags()
        {
            SetAcptncTags();
            SetDecltTidTag();
            SetSubmitTurnTag();
            SetTdrOwnRefEntTag();
        }

        private void SetAcptncTags()
        {
            // E and X subtypes and DTI-S5 require acceptance details. Other S subtypes and the N
            // subtypes copy them unchecked.
            if (m_ReportSubtype.Contains("E") || m_ReportSubtype.Contains("X") || m_ReportSubtype == "DTI-S5")
            {
                SetAcptncTagsMandatory();
            }
            else
            {
                SetAcptncTagsNormal();
            }
        }

        private void SetAcptncTagsMandatory()
        {
            // Presence is judged from AcceptanceTime, while the printed values come from
            // EntryAcceptanceDate and EntryAcceptanceTime.
            if (ResponseData.AcceptanceTime.HasValue)
            {
                TagsDictionary.AcptncDtmDate = ResponseData.EntryAcceptanceDate;
                TagsDictionary.AcptncDtmTime = ResponseData.EntryAcceptanceTime;
            }
            else
            {
                // The blanks are ten and five spaces wide, matching dd/MM/yyyy and HH:mm, and one
                // error is logged under the AcceptanceTime name.
                TagsDictionary.AcptncDtmDate = new string(' ', 10);
                TagsDictionary.AcptncDtmTime = new string(' ', 5);
                ReportBase.LogErrorMessage(EntityPropertyDescriptors.SadAcceptanceResponse.AcceptanceTime.Name);
            }
            // The EPU number is checked whether or not the acceptance time was present.
            TagsDictionary.AcptncEpuNo = ReportBase.CheckMandatoryValue(ResponseData.AcceptanceEpuNumber, EntityPropertyDescriptors.SadAcceptanceResponse.AcceptanceEpuNumber.Name, 4);
        }

        private void SetAcptncTagsNormal()
        {
            TagsDictionary.AcptncDtmDate = ResponseData.EntryAcceptanceDate;
            TagsDictionary.AcptncDtmTime = ResponseData.EntryAcceptanceTime;
            TagsDictionary.AcptncEpuNo = ResponseData.AcceptanceEpuNumber;
        }
        
        private void SetDecltTidTag()
        {
            // The declarant identity and the submitting turn below are checked for every subtype.
            TagsDictionary.DecltTid = ReportBase.CheckMandatoryValue(Declaration.DeclarantTradersIdentity, EntityPropertyDescriptors.DeclarantParty.TradersIdentityNumber.Name, 18);
        }

        private void SetSubmitTurnTag()
        {
            TagsDictionary.SubmitTurn = ReportBase.CheckMandatoryValue(ResponseData.SubmittingTurn, EntityPropertyDescriptors.SadAcceptanceResponse.SubmittingTurn.Name, 12);
        }

        private void SetTdrOwnRefEntTag()
        {
            TagsDictionary.TdrOwnRefEnt = Declaration.SadHeader.TraderReference;
        }
    }
}
