// Written for the build: the ICdsDeclarationService members that no piece of the proxy held; each hands the call on to the service.

using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class CdsDeclarationServiceProxy
    {
        /// <summary>
        /// Each member in this part forwards the caller's request unchanged to
        /// ICdsDeclarationService and returns the service's response as is. Unlike the other parts
        /// of the class, none of these members carries an aspect attribute.
        /// </summary>
        public FindDeclarationsResponse FindDeclarations(FindDeclarationsRequest request)
        {
            // ServiceChannel.Create strips the leading "I" from ICdsDeclarationService, so the
            // client endpoint used is "CdsDeclarationService". The channel factory is cached per
            // contract type, but a new channel is made on every call. Any timeout, communication
            // error or fault from the service reaches the caller directly.
            return ServiceChannel.Create<ICdsDeclarationService>().FindDeclarations(request);
        }

        public GenerateSafetyAndSecurityReportResponse GenerateSafetyAndSecurityReport(GenerateSafetyAndSecurityReportRequest request)
        {
            return ServiceChannel.Create<ICdsDeclarationService>().GenerateSafetyAndSecurityReport(request);
        }

        public GetCdsOfflineExportAssociatedDeclarationResponse GetCdsOfflineExportAssociatedDeclaration(GetCdsOfflineExportAssociatedDeclarationRequest request)
        {
            return ServiceChannel.Create<ICdsDeclarationService>().GetCdsOfflineExportAssociatedDeclaration(request);
        }

        public GetCdsOfflineExportAssociatedDeclarationByIdResponse GetCdsOfflineExportAssociatedDeclarationById(GetCdsOfflineExportAssociatedDeclarationByIdRequest request)
        {
            return ServiceChannel.Create<ICdsDeclarationService>().GetCdsOfflineExportAssociatedDeclarationById(request);
        }

        public GetCdsOleDeclarationFindPageResponse GetFindCdsOleDeclaration(GetCdsOleDeclarationFindPageRequest request)
        {
            return ServiceChannel.Create<ICdsDeclarationService>().GetFindCdsOleDeclaration(request);
        }

        public QueryDeclarationSummariesResponse QueryDeclarationSummaries(QueryDeclarationSummariesRequest request)
        {
            // Nothing here checks the request before it is handed to the channel, so the service
            // sees exactly what the caller built.
            return ServiceChannel.Create<ICdsDeclarationService>().QueryDeclarationSummaries(request);
        }

        public SaveCdsOfflineExportAssociatedDeclarationResponse SaveCdsOfflineExportAssociatedDeclaration(SaveCdsOfflineExportAssociatedDeclarationRequest request)
        {
            return ServiceChannel.Create<ICdsDeclarationService>().SaveCdsOfflineExportAssociatedDeclaration(request);
        }
    }
}
