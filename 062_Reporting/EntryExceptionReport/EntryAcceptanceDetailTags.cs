/*
 * Fills the entry-acceptance section of the entry exception report. It copies the acceptance date,
 * time and EPU number from the response and the trader reference from the declaration. The
 * declarant identity (length 18) and submitting turn (length 12) go through CheckMandatoryValue.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Reporting.Reports.EntryExceptionReport
{
    public class EntryAcceptanceDetailTags : TagSetter<EntryExceptionReportTags>
    {
        public EntryAcceptanceDetailTags(EntryExceptionReportTags tags, DeclarationTextReportBase reportBase, SadAcceptanceResponse responseData)
            : base(tags, reportBase, responseData)
        {}

        public override void SetTags()
        {
            SetAcptncDtmTags();
            SetAcptncEpuNoTag();
            SetDecltTidTag();
            SetSubmitTurnTag();
            SetTdrOwnRefEntTag();
        }

        private void SetAcptncDtmTags()
        {
            TagsDictionary.AcptncDtmDate = ResponseData.EntryAcceptanceDate;
            TagsDictionary.AcptncDtmTime = ResponseData.EntryAcceptanceTime;
        }

        private void SetAcptncEpuNoTag()
        {
            TagsDictionary.AcptncEpuNo = ResponseData.AcceptanceEpuNumber;
        }

        private void SetDecltTidTag()
        {
            TagsDictionary.DecltTid =
                ReportBase.CheckMandatoryValue(Declaration.DeclarantTradersIdentity,
                                       EntityPropertyDescriptors.DeclarantParty.TradersIdentityNumber.Name, 18);
        }

        private void SetSubmitTurnTag()
        {
            TagsDictionary.SubmitTurn =
                ReportBase.CheckMandatoryValue(ResponseData.SubmittingTurn,
                                       EntityPropertyDescriptors.SadAcceptanceResponse.SubmittingTurn.Name, 12);
        }

        private void SetTdrOwnRefEntTag()
        {
            TagsDictionary.TdrOwnRefEnt = Declaration.SadHeader.TraderReference;
        }
    }
}
