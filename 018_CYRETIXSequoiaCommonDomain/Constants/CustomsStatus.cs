/*
 * Uppercase GUID strings identify customs statuses. Each member name starts with a two-letter
 * code, such as Ca, Cb or Cc, then Ec, Cq and the X series, followed by its description. Every
 * member holds a distinct value, so each status needs its own comparison.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class CustomsStatus
    {
        public const string CaEntryOrRemovalRequestAccepted = "8AC7FF82-8195-49E1-9F2D-9B2A00A1F3A5";

        public const string CbReleasedForInterShedRemoval = "045192A5-5BD8-41A6-9396-9B2A00A20164";

        public const string CcCustomsCleared = "A642767A-DEE3-4E14-AFF2-9B2A00A20BD4";

        public const string CrCustomsQueriedDetained = "7C392A7E-8A44-4625-BD05-9B2A00A25EF0";

        public const string CsSiezedDestroyedOrRetained = "14A1C4A3-EB5C-4F75-8028-9B2A00A2682B";

        public const string CtReleasedForTranshipmentRemoval = "DCB88739-C406-489A-80DD-9B2A00A27065";

        public const string CuThroughAirWaybillReleased = "5CA7D512-DB9B-42CD-B169-9B2A00A278C5";

        public const string CwReleaseForInterAirportRemoval = "82BC0355-0709-424B-A4F7-9B2A00A2823D";

        public const string CxEntryOrRemovalRequestCancelled = "C9C41D07-DE68-407B-B9B0-9B2A00A289D8";

        public const string EcEcStatusConsignment = "BABAF95D-777E-4C2E-9E2C-9B2A00AB7942";

        public const string CqNotificationOfExamination = "209FF5D0-C9AE-4B75-A703-9D2800B4AA8C";

        /// <summary>
        /// The X-prefixed members from here on are separate values from the C-prefixed ones above,
        /// so XsSeizedDestroyedOrDetained does not match CsSiezedDestroyedOrRetained.
        /// </summary>
        public const string XaEntryOrRequestAccepted = "3C90421E-40D8-4FEA-8C89-9D2800C3644C";

        public const string XcOkToProceed = "D2AA6924-2B1B-4B14-812C-9D2800C377AB";

        public const string XsSeizedDestroyedOrDetained = "76EC32FD-FB4B-4932-A928-9D2800C3849D";

        public const string XoNoDeclarationsExist = "9D262129-D851-424B-9348-9D2800C39F07";

        public const string XxEntryOrRequestCencelled = "CB8C801A-1CA8-487D-ADBE-9D2800C3B46A";

        public const string XhPreLodgement = "A8B75C6F-2BD5-451F-98D0-9D2800C3C392";

        public const string XpMasterConsignmentOpen = "BFD66BDC-D58D-4A3A-A4C8-9D2800C3CEAB";

        public const string XmMasterConsignmentClosed = "288BE7A3-D3E9-451F-8C8C-9D2800C3E03D";

        /// <summary>
        /// XnCancelledOrNoDeclarationMade is distinct from both XoNoDeclarationsExist and
        /// XxEntryOrRequestCencelled.
        /// </summary>
        public const string XnCancelledOrNoDeclarationMade = "E280ECAD-8037-4224-9923-9E87009FFA54";
    }
}
