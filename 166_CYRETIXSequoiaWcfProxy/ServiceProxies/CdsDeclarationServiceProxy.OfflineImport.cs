/*
 * Declares the offline-import, declaration-template, document-upload, CFSP, supplementary-report
 * and tax-notification operations of ICdsDeclarationService on the partial
 * CdsDeclarationServiceProxy class. Every method here carries [WcfLogger], and its body returns
 * null without reading the request or opening a channel. The SearchAndAssociations members of the
 * same class differ: they forward each call to the service through ServiceChannel.Create. A direct
 * call to any member below therefore yields null, so code that consumes these responses has to
 * check for null before using them.
 */
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class CdsDeclarationServiceProxy : ICdsDeclarationService
    {
        [WcfLogger]
        public SaveOfflineImportDeclarationResponse SaveOfflineImportDeclaration(SaveOfflineImportDeclarationRequest request)
        {
            return null;
        }

        [WcfLogger]
        public DeleteOfflineImportDeclarationResponse DeleteOfflineImportDeclaration(DeleteOfflineImportDeclarationRequest request)
        {
            return null;
        }

        [WcfLogger]
        public GetOfflineImportDeclarationResponse GetOfflineImportDeclaration(GetOfflineImportDeclarationRequest request)
        {
            return null;
        }
        [WcfLogger]
        public DeleteCdsDeclarationTemplateResponse DeleteCdsDeclarationTemplate(DeleteCdsDeclarationTemplateRequest request)
        {
            return null;
        }
        [WcfLogger]
        public GetCdsDeclarationTemplateResponse GetCdsDeclarationTemplate(GetCdsDeclarationTemplateRequest request)
        {
            return null;
        }

        /// <summary>
        /// This is one of two GetCdsOfflineDeclarationInformation overloads that return the same
        /// response type. The compiler picks this one when the argument's static type is
        /// GetCdsOfflineImportDeclarationsToUploadToHeliosRequest, the same request type that
        /// GetCdsOfflineImportDeclarationsToUploadToHelios takes further down.
        /// </summary>
        [WcfLogger]
        public GetCdsOfflineDeclarationInformationResponse GetCdsOfflineDeclarationInformation(GetCdsOfflineImportDeclarationsToUploadToHeliosRequest request)
        {
            return null;
        }
        /// <summary>
        /// The compiler picks this overload for a GetCdsOfflineDeclarationInformationRequest
        /// argument, so the request's declared type alone decides which body runs.
        /// </summary>
        [WcfLogger]
        public GetCdsOfflineDeclarationInformationResponse GetCdsOfflineDeclarationInformation(GetCdsOfflineDeclarationInformationRequest request)
        {
            return null;
        }

        [WcfLogger]
        public GetCdsDocumentUploadsResponse GetCdsDocumentUploads(GetCdsDocumentUploadsResponseRequest request)
        {
            return null;
        }
        [WcfLogger]
        public DeleteCdsUploadDocumentResponse DeleteCdsUploadDocument(DeleteCdsUploadDocumentRequest request)
        {
            return null;
        }

        [WcfLogger]
        public UpdateDocumentUploadStatusResponse UpdateDocumentUploadStatus(UpdateDocumentUploadStatusRequest request)
        {
            return null;
        }

        [WcfLogger]
        public GetCfspDeclarationsResponse GetCfspDeclarations(GetCfspDeclarationsRequest request)
        {
            return null;
        }

        [WcfLogger]
        public GetFinalSupplementaryDeclarationReportResponse GetFinalSupplementaryDeclarationReport(GetFinalSupplementaryDeclarationReportRequest request)
        {
            return null;
        }

        [WcfLogger]
        public GetCdsOfflineImportDeclarationsToUploadToHeliosResponse GetCdsOfflineImportDeclarationsToUploadToHelios(GetCdsOfflineImportDeclarationsToUploadToHeliosRequest request)
        {
            return null;
        }

        /// <summary>
        /// The method name, GetCdsDeclarationReports, differs from its request and response type
        /// names, GetCdsDeclarationReportDetails. A search by operation name will not match the
        /// types.
        /// </summary>
        [WcfLogger]
        public GetCdsDeclarationReportDetailsResponse GetCdsDeclarationReports(GetCdsDeclarationReportDetailsRequest request)
        {
            return null;
        }

        [WcfLogger]
        public GetLastTaxNotificationMessageResponse GetLastTaxNotificationMessage(GetLastTaxNotificationMessageRequest request)
        {
            return null;
        }
    }
}
