/*
 * Forwards each declaration operation of IDeclarationService to the DeclarationService member and
 * hands its response back unchanged. The proxy holds no state of its own, so every call stands
 * alone, and the methods need no set order. None of the methods validates, converts or wraps
 * anything, and none catches an exception. Any error raised by the forwarded call therefore
 * reaches the caller as it was thrown. Adding checks, retries or logging means editing each method
 * one by one, because the methods share no common helper.
 */
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class DeclarationServiceProxy : IDeclarationService
    {
        //declaration services
        public DeleteOfflineImportDeclarationResponse DeleteOfflineImportDeclaration(DeleteOfflineImportDeclarationRequest request)
        {
            // The request goes through exactly as given, null included, because the proxy does no
            // checking of its own. Callers must build a complete request before calling.
            return DeclarationService.DeleteOfflineImportDeclaration(request);
        }

        public CreateCfspFrontierSummaryResponse CreateCfspFrontierSummary(CreateCfspFrontierSummaryRequest request)
        {
            // Create and Update are separate forwarded calls. The proxy never looks up whether a
            // summary already exists, so choosing between them is left to the caller.
            return DeclarationService.CreateCfspFrontierSummary(request);
        }

        public UpdateCfspFrontierSummaryResponse UpdateCfspFrontierSummary(UpdateCfspFrontierSummaryRequest request)
        {
            return DeclarationService.UpdateCfspFrontierSummary(request);
        }

        public UpdateCfspSupplementarySummaryResponse UpdateCfspSupplementarySummary(UpdateCfspSupplementarySummaryRequest request)
        {
            // The returned response object is not examined here. Any status or error data it
            // carries must be checked by whoever calls this method.
            return DeclarationService.UpdateCfspSupplementarySummary(request);
        }

        public GetDeclarationConfigurationResponse GetDeclarationConfiguration(GetDeclarationConfigurationRequest request)
        {
            return DeclarationService.GetDeclarationConfiguration(request);
        }

        public GetCfspFrontierSummaryResponse GetCfspFrontierSummary(GetCfspFrontierSummaryRequest request)
        {
            return DeclarationService.GetCfspFrontierSummary(request);
        }

        public GetCfspSupplementarySummaryResponse GetCfspSupplementarySummary(GetCfspSupplementarySummaryRequest request)
        {
            // Reads return whatever object the underlying call produces. The proxy adds no
            // caching, so repeated calls with the same request reach the service each time.
            return DeclarationService.GetCfspSupplementarySummary(request);
        }

        public GetFsdDeclarationReportResponse GetFsdDeclarationReport(GetFsdDeclarationReportRequest request)
        {
            return DeclarationService.GetFsdDeclarationReport(request);
        }

        public GetDeclarationsForFsdResponse GetDeclarationsForFsd(GetDeclarationsForFsdRequest request)
        {
            return DeclarationService.GetDeclarationsForFsd(request);
        }

        public GetFsdDeclarationResponse GetFsdDeclaration(GetFsdDeclarationRequest request)
        {
            return DeclarationService.GetFsdDeclaration(request);
        }

        public LinkFsdToReportedDeclarationsResponse LinkFsdToReportedDeclarations(LinkFsdToReportedDeclarationsRequest request)
        {
            // The proxy does not check the identifiers that the request uses to link the summary
            // to reported declarations. The request is passed along as it is.
            return DeclarationService.LinkFsdToReportedDeclarations(request);
        }

        public GetCfspOrphanedSupplementarySummaryResponse GetCfspOrphanedSupplementarySummary(GetCfspOrphanedSupplementarySummaryRequest request)
        {
            return DeclarationService.GetCfspOrphanedSupplementarySummary(request);
        }

        public UpdateCfspOrphanedSupplementarySummaryResponse UpdateCfspOrphanedSupplementarySummary(UpdateCfspOrphanedSupplementarySummaryRequest request)
        {
            return DeclarationService.UpdateCfspOrphanedSupplementarySummary(request);
        }

        public AfterDeclarationSavedResponse AfterDeclarationSaved(AfterDeclarationSavedRequest request)
        {
            // No method in this file calls AfterDeclarationSaved itself. If it must follow a save,
            // the caller has to invoke it after that save returns.
            return DeclarationService.AfterDeclarationSaved(request);
        }

        public GetDeclarationDefaultDataResponse GetDeclarationDefaultData(GetDeclarationDefaultDataRequest request)
        {
            return DeclarationService.GetDeclarationDefaultData(request);
        }

        public GetGbDeclarationResponse GetGbDeclaration(GetGbDeclarationRequest request)
        {
            return DeclarationService.GetGbDeclaration(request);
        }

        public CreateGbDeclarationResponse CreateGbDeclaration(CreateGbDeclarationRequest request)
        {
            return DeclarationService.CreateGbDeclaration(request);
        }

        public CreateAndSendGbDeclarationResponse CreateAndSendGbDeclaration(CreateAndSendGbDeclarationRequest request)
        {
            // This is one forwarded call. It is not built here from CreateGbDeclaration followed
            // by SendDeclaration, so changing either of those methods does not affect it.
            return DeclarationService.CreateAndSendGbDeclaration(request);
        }

        public DeleteDeclarationResponse DeleteDeclaration(DeleteDeclarationRequest request)
        {
            return DeclarationService.DeleteDeclaration(request);
        }

        public SendDeclarationResponse SendDeclaration(SendDeclarationRequest request)
        {
            // Sending is not tied to any earlier create call in this proxy. The request alone
            // decides which declaration is sent.
            return DeclarationService.SendDeclaration(request);
        }

        public GetMeasurePreferenceCorrelationResponse GetMeasurePreferenceCorrelation(GetMeasurePreferenceCorrelationRequest request)
        {
            return DeclarationService.GetMeasurePreferenceCorrelation(request);
        }

        public GetMeasurePreferenceCorrelationByMeasureGroupResponse GetMeasurePreferenceCorrelationByMeasureGroup(GetMeasurePreferenceCorrelationByMeasureGroupRequest request)
        {
            return DeclarationService.GetMeasurePreferenceCorrelationByMeasureGroup(request);
        }

        public GetCpcDetailsResponse GetCpcDetails(GetCpcDetailsRequest request)
        {
            return DeclarationService.GetCpcDetails(request);
        }

        public GetDucrForOutOfWarehouseDeclarationResponse GetDucrForOutOfWarehouseDeclaration(GetDucrForOutOfWarehouseDeclarationRequest request)
        {
            // Like every other method in this file, it returns the response directly. Any
            // exception propagates to the caller without being handled here.
            return DeclarationService.GetDucrForOutOfWarehouseDeclaration(request);
        }
    }
}
