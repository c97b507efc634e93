/*
 * Request key names for Helios operations. They cover saving, sending, amending, cancelling and
 * deleting declarations, NCTS arrivals and unloading remarks, CDS document uploads and arrivals,
 * export association and MUCR closure, CTC and ICS messages, and OLE queries. Values mostly repeat
 * the member name exactly.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class HeliosRequestKey
    {
        public const string SaveImportDeclaration = "SaveImportDeclaration";

        public const string SaveExportDeclaration = "SaveExportDeclaration";

        /// <summary>
        /// The value spells NCTS in capitals while the member uses Ncts. SaveNctsArrival and
        /// SaveNctsUnloadingRemarks do the same, but SendNctsDeclarationCancellation keeps the
        /// mixed-case Ncts in its value.
        /// </summary>
        public const string SaveNctsDeclaration = "SaveNCTSDeclaration";
        
        /// <summary>
        /// SendDeclaration and DeleteDeclaration carry no declaration-kind prefix, unlike the Save
        /// keys around them.
        /// </summary>
        public const string SendDeclaration = "SendDeclaration";

        public const string DeleteDeclaration = "DeleteDeclaration";

        public const string SendNctsDeclarationCancellation = "SendNctsDeclarationCancellation";

        public const string SaveNctsArrival = "SaveNCTSArrival";

        public const string SaveNctsUnloadingRemarks = "SaveNCTSUnloadingRemarks";

        public const string SaveImportDeclarationAmendment = "SaveImportDeclarationAmendment";

        public const string SaveExportDeclarationAmendment = "SaveExportDeclarationAmendment";
        
        public const string UploadCdsDeclarationDocument = "UploadCdsDeclarationDocument";

        public const string AssociateMovementReferenceNumbersToFsd = "AssociateMovementReferenceNumbersToFsd";

        public const string DeleteOfflineImportDeclaration = "DeleteOfflineImportDeclaration";

        public const string SaveOfflineImportDeclaration = "SaveOfflineImportDeclaration";

        public const string GetFsdReport = "GetFsdReport";

        public const string SendCdsDeclarationArrival = "SendCdsDeclarationArrival";

        public const string SendExportAssociation = "SendExportAssociation";

        public const string SendExportDisassociation = "SendExportDisassociation";

        public const string SendExportMucrClosure = "SendExportMucrClosure";
        
        public const string SendCtcDeclaration = "SendCtcDeclaration";

        public const string SendOleQuery = "SendOleQuery";

        public const string SendOleQueryBatch = "SendOleQueryBatch";

        public const string CancelCtcDeclaration = "CancelCtcDeclaration";

        public const string AcknowledgeCtcNotification = "AcknowledgeCtcNotification";

        /// <summary>
        /// The value is GetMessageById, without the Ctc in the member name, so the string itself
        /// carries no CTC marker.
        /// </summary>
        public const string GetCtcMessageById = "GetMessageById";

        public const string SendCtcArrival = "SendCtcArrival";

        public const string SendCtcUnloadingRemarks = "SendCtcUnloadingRemarks";

        public const string SendSafetyAndSecurityDeclaration = "SendSafetyAndSecurityDeclaration";

        public const string SendImportControlSystemDeclaration = "SendImportControlSystemDeclaration";

        /// <summary>
        /// The ICS keys for send, cancel and additional information all spell out
        /// ImportControlSystem in full.
        /// </summary>
        public const string CancelImportControlSystemDeclaration = "CancelImportControlSystemDeclaration";

        public const string SendImportControlSystemAdditionalInformation = "SendImportControlSystemAdditionalInformation";
    }
}
