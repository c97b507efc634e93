/*
 * Names the actions carried in Helios messages, with one string key for each operation: sending,
 * cancelling, deleting, saving or fetching customs messages, and reporting websocket state. C# ==
 * and switch on strings are ordinal and case-sensitive, so a key matches only text spelled exactly
 * the same. The Send, Delete, Cancel, Upload and Save keys equal their member names. Several Get
 * keys carry a different value, noted below, so code matching incoming text must use the value and
 * not the member name.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class HeliosMessageActions
    {
        public const string WebsocketDisconnected = "WebsocketDisconnected";
        public const string WebsocketReconnected = "WebsocketRtorlelixed";
        public const string SendCdsDeclaration = "SendCdsDeclaration";
        public const string DeleteCdsDeclaration = "DeleteCdsDeclaration";
        /// <summary>
        /// The key on the wire is GetMessageByLrnAndId, not the member name GetCdsNotification.
        /// </summary>
        public const string GetCdsNotification = "GetMessageByLrnAndId";
        public const string SendNctsDeclaration = "SendNctsDeclaration";
        /// <summary>
        /// The value is GetNctsMessageByLrnAndId, so matching on the text GetNctsNotification would
        /// miss it.
        /// </summary>
        public const string GetNctsNotification = "GetNctsMessageByLrnAndId";
        public const string SendNctsDeclarationCancellation = "SendNctsDeclarationCancellation";
        public const string SendNctsUnloadingRemarks = "SendNctsUnloadingRemarks";
        public const string SendNctsArrival = "SendNctsArrival";
        public const string SendCcsukMessage = "SendCcsukMessage";
        /// <summary>
        /// The value is GetCcsukMessageById, which differs from the member name.
        /// </summary>
        public const string GetCcsukNotification = "GetCcsukMessageById";
        public const string SendCdsDeclarationAmendment = "SendCdsDeclarationAmendment";
        public const string UploadCdsDeclarationDocument = "UploadCdsDeclarationDocument";
        public const string AssociateMovementReferenceNumbersToFsd = "AssociateMovementReferenceNumbersToFsd";
        public const string DeleteOfflineImportDeclaration = "DeleteOfflineImportDeclaration";
        public const string SaveOfflineImportDeclaration = "SaveOfflineImportDeclaration";
        public const string GetFinalSupplementaryDeclarationReport = "GetFinalSupplementaryDeclarationReport";
        public const string SendCdsDeclarationArrival = "SendCdsDeclarationArrival";
        public const string SendExportAssociation = "SendExportAssociation";
        public const string SendExportDisassociation = "SendExportDisassociation";
        public const string SendExportMucrClosure = "SendExportMucrClosure";
        public const string GetExportMessageNotification = "GetExportMessageNotification";
        public const string SendCtcDeclaration = "SendCtcDeclaration";
        /// <summary>
        /// SendOleQuery is a prefix of SendOleQueryBatch, as SendCdsDeclaration is of
        /// SendCdsDeclarationAmendment and SendCdsDeclarationArrival. Matching with StartsWith
        /// instead of full equality would mix these actions up.
        /// </summary>
        public const string SendOleQuery = "SendOleQuery";
        public const string SendOleQueryBatch = "SendOleQueryBatch";
        public const string CancelCtcDeclaration = "CancelCtcDeclaration";
        public const string SendCtcAcknowledgement = "SendCtcAcknowledgement";
        /// <summary>
        /// The value names a lookup by trader reference and id and does not equal GetCtcMessage.
        /// </summary>
        public const string GetCtcMessage = "GetCtcMessageByTraderReferenceAndId";
        public const string SendCtcArrival = "SendCtcArrival";
        public const string SendCtcUnloadingRemarks = "SendCtcUnloadingRemarks";
        public const string SendSafetyAndSecurityDeclaration = "SendSafetyAndSecurityDeclaration";
        /// <summary>
        /// The value is GetSafetyAndSecurityMessageByLrnAndId, not the member name.
        /// </summary>
        public const string GetSafetyAndSecurityNotification = "GetSafetyAndSecurityMessageByLrnAndId";
        public const string GetToastNotifications = "GetToastNotifications";
        public const string SendImportControlSystemDeclaration = "SendImportControlSystemDeclaration";
        public const string CancelImportControlSystemDeclaration = "CancelImportControlSystemDeclaration";
        public const string SendImportControlSystemAdditionalInformation = "SendImportControlSystemAdditionalInformation";
    }
}
