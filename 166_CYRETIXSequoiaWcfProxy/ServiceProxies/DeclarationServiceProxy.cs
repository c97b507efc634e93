using System.ServiceModel;
using System.Configuration;
using System.ServiceModel.Channels;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
  using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
  using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;

  [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
  public partial class DeclarationServiceProxy: IDeclarationService
  {

    /// <summary>
    /// Get Quanebex Related Declarations
    /// </summary>
    /// <param name="request"><see cref="GetQuanebexRelatedDeclarationRequest"/></param>
    /// <returns><see cref="GetQuanebexRelatedDeclarationResponse"/></returns>
    public GetQuanebexRelatedDeclarationResponse GetQuanebexRelatedDeclaration(GetQuanebexRelatedDeclarationRequest request)
    {
        return null;
    }

    /// <summary>
    /// Get Declaration Header Information
    /// </summary>
    /// <param name="request"><see cref="GetDeclarationHeaderInformationRequest"/></param>
    /// <returns><see cref="GetDeclarationHeaderInformationResponse"/></returns>
    public GetDeclarationHeaderInformationResponse GetDeclarationHeaderInformation(GetDeclarationHeaderInformationRequest request)
    {
        return null;
    }
    
    /// <summary>
    /// Get Declaration Item Information
    /// </summary>
    /// <param name="request"><see cref="GetDeclarationItemInformationRequest"/></param>
    /// <returns><see cref="GetDeclarationItemInformationResponse"/></returns>
    public GetDeclarationItemInformationResponse GetDeclarationItemInformation(GetDeclarationItemInformationRequest request)
    {
        return null;
    }

    /// <summary>
    /// Get Declaration Report
    /// </summary>
    /// <param name="request"><see cref="GetDeclarationReportRequest"/></param>
    /// <returns><see cref="GetDeclarationReportResponse"/></returns>
    public GetDeclarationReportResponse GetDeclarationReport(GetDeclarationReportRequest request)
    {
        return null;
    }

    /// <summary>
    /// Get Offline Import Declaration
    /// </summary>
    /// <param name="request"><see cref="GetOfflineImportDeclarationRequest"/></param>
    /// <returns><see cref="GetOfflineImportDeclarationResponse"/></returns>
    public GetOfflineImportDeclarationResponse GetOfflineImportDeclaration(GetOfflineImportDeclarationRequest request)
    {
        return null;
    }

    /// <summary>
    /// Create Offline Import Declaration
    /// </summary>
    /// <param name="request"><see cref="CreateOfflineImportDeclarationRequest"/></param>
    /// <returns><see cref="CreateOfflineImportDeclarationResponse"/></returns>
    public CreateOfflineImportDeclarationResponse CreateOfflineImportDeclaration(CreateOfflineImportDeclarationRequest request)
    {
        return null;
    }

    /// <summary>
    /// Update Offline Import Declaration
    /// </summary>
    /// <param name="request"><see cref="UpdateOfflineImportDeclarationRequest"/></param>
    /// <returns><see cref="UpdateOfflineImportDeclarationResponse"/></returns>
    public UpdateOfflineImportDeclarationResponse UpdateOfflineImportDeclaration(UpdateOfflineImportDeclarationRequest request)
    {
        return null;
    }

    /// <param name="request"><see cref="DeleteOfflineImportDeclarationRequest"/></param>
    /// <returns><see cref="DeleteOfflineImportDeclarationResponse"/></returns>
    public DeleteOfflineImportDeclarationResponse DeleteOfflineImportDeclaration(DeleteOfflineImportDeclarationRequest request)
    {
        return null;
    }

    /// <summary>
    /// Create Cfsp Frontier Summary
    /// </summary>
    /// <param name="request"><see cref="CreateCfspFrontierSummaryRequest"/></param>
    /// <returns><see cref="CreateCfspFrontierSummaryResponse"/></returns>
    public CreateCfspFrontierSummaryResponse CreateCfspFrontierSummary(CreateCfspFrontierSummaryRequest request)
    {
        return null;
    }

    /// <summary>
    /// Update Cfsp Frontier Summary
    /// </summary>
    /// <param name="request"><see cref="UpdateCfspFrontierSummaryRequest"/></param>
    /// <returns><see cref="UpdateCfspFrontierSummaryResponse"/></returns>
    public UpdateCfspFrontierSummaryResponse UpdateCfspFrontierSummary(UpdateCfspFrontierSummaryRequest request)
    {
        return null;
    }

    /// <summary>
    /// Update Cfsp Supplementary Summary
    /// </summary>
    /// <param name="request"><see cref="UpdateCfspSupplementarySummaryRequest"/></param>
    /// <returns><see cref="UpdateCfspSupplementarySummaryResponse"/></returns>
    public UpdateCfspSupplementarySummaryResponse UpdateCfspSupplementarySummary(UpdateCfspSupplementarySummaryRequest request)
    {
       return null;
    }

    /// <summary>
    /// Get Declaration Configuration
    /// </summary>
    /// <param name="request"><see cref="GetDeclarationConfigurationRequest"/></param>
    /// <returns><see cref="GetDeclarationConfigurationResponse"/></returns>
    public GetDeclarationConfigurationResponse GetDeclarationConfiguration(GetDeclarationConfigurationRequest request)
    {
        return null;
    }

    /// <summary>
    /// Get Cfsp Frontier Summary
    /// </summary>
    /// <param name="request"><see cref="GetCfspFrontierSummaryRequest"/></param>
    /// <returns><see cref="GetCfspFrontierSummaryResponse"/></returns>
    public GetCfspFrontierSummaryResponse GetCfspFrontierSummary(GetCfspFrontierSummaryRequest request)
    {
        return null;
    }


    /// <summary>
    /// Get Cfsp Supplementary Summary
    /// </summary>
    /// <param name="request"><see cref="GetCfspSupplementarySummaryRequest"/></param>
    /// <returns><see cref="GetCfspSupplementarySummaryResponse"/></returns>
    public GetCfspSupplementarySummaryResponse GetCfspSupplementarySummary(GetCfspSupplementarySummaryRequest request)
    {
        return null;
    }

    /// <summary>
    /// Gets fsd declaration report
    /// </summary>
    /// <param name="request"><see cref="GetFsdDeclarationReportRequest"/></param>
    /// <returns><see cref="GetFsdDeclarationReportResponse"/></returns>
    public GetFsdDeclarationReportResponse GetFsdDeclarationReport(GetFsdDeclarationReportRequest request)
    {
        return null;
    }

  }
}
