/*
 * Holds error code strings for this module, with names tied to editor loads, data fetches, uploads
 * and calculations, all internal to this assembly. The const codes are six-digit strings that run
 * from 810000 upward in declaration order, each one more than the last.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.Constants
{
	public class ErrorCodes
	{
		/// <summary>
		/// Codes are held as strings, so each new entry must be a distinct literal; nothing in this
		/// class checks for duplicates.
		/// </summary>
		internal const string CdsDeclarationEditorLoadErrorCode = "810000";
		internal const string CdsCfspDefaultPresenterLoadErrorCode = "810001";
		internal const string DeclarationDefaultsEditorLoadErrorCode = "810002";
		internal const string DeclarationMessageViewerEditorLoadErrorCode = "810003";
		internal const string DeclarationDataElementEditorLoadErrorCode = "810004";
		internal const string GoodsLocationEditorLoadErrorCode = "810005";
		internal const string GetOptionalDataElementErrorCode = "810006";
		internal const string FetchAccountNotesAlertErrorCode = "810007";
		internal const string FetchAdditionalInformationErrorCode = "810008";
		internal const string FetchCrmCdsDocumentCertificateAuthorisationAdditionalReference = "810009";
		internal const string FetchCrmCdsClientRelationshipsErrorCode = "810010";
		internal const string FetchDeclarationReportsErrorCode = "810011";
		internal const string FetchDeclarationState = "810012";
		internal const string FetchCdsDeclarationInformationForDeclarationStateDialogErrorCode = "810013";
		internal const string FetchCdsDeclarationInformationForDeclarationMessagesDialogErrorCode = "810014";
		internal const string FetchCdsDeclarationErrorViewErrorCode = "810015";
		internal const string CdsDeclarationTemplateLoadErrorCode = "810016";
		internal const string FetchCrmCdsDeclarationTemplateLoadErrorCode = "810017";
		internal const string FetchCdsOfflineImportDeclarationErrorCode = "810018";
		internal const string FetchCdsDeclarationValidationResultsErrorCode = "810019";
		internal const string FetchCdsMessagesErrorCode = "810020";
		internal const string FetchCdsDocumentUploadErrorCode = "810021";
		internal const string UploadCdsDocumentUploadErrorCode = "810022";
		internal const string FsdCalculationErrorCode = "810023";
		internal const string ArriveNonInventoryLinkedDeclarationErrorCode = "810024";
		internal const string FetchCdsDeclarationItemFavouriteErrorCode = "810025";
		internal const string FetchCdsCrmDocumentsForPartiesErrorCode = "810026";
		internal const string FetchCdsCrmAdditionalInformationForPartiesErrorCode = "810027";
		internal const string FetchCdsOfflineExportDeclarationErrorCode = "810028";
		internal const string FetchCdsOfflineExportDeclarationInformationForDeclarationMessagesDialogErrorCode = "810029";
		internal const string SafetyAndSecurityDeclarationEditorLoadErrorCode = "810030";
		internal const string FetchSafetyAndSecurityDeclarationReportsErrorCode = "810031";
		/// <summary>
		/// This member is a static field rather than const, so its value is read at run time and
		/// can be changed by code in this assembly; its literal has five digits, unlike the
		/// six-digit codes around it.
		/// </summary>
		internal static string FetchSafetyAndSecurityDeclarationValidationResultsErrorCode = "90031";
		/// <summary>
		/// The next const code, 810032, follows 810031 two lines above, so the const sequence has
		/// no gaps.
		/// </summary>
		internal const string CdsOfflineExportDeclarationDataErrorCode = "810032";
	}
}
