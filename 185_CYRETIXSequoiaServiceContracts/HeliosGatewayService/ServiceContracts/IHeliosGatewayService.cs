using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using System.IO;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts
{
    /// <summary>
    /// Helios Gateway Service
    /// </summary>
    [ServiceContract]
    public interface IHeliosGatewayService
    {
        #region Reports

        /// <summary>
        /// Generate CT Guarantee report
        /// </summary>
        /// <param name="request">Request for generate CT Guarantee report</param>
        /// <returns>Service response for generate CT Guarantee report</returns>
        [OperationContract]
        GenerateCtGuarenteeReportResponse GenerateCtGuarenteeReport(GenerateHeliosCtGuarenteeReportRequest request);

        /// <summary>
        /// Cancel CT Guarantee report
        /// </summary>
        /// <param name="request">Request for cancel CT Guarantee report</param>
        /// <returns>Service response for cancel CT Guarantee report</returns>
        [OperationContract]
        CancelCtGuaranteeReportResponse CancelCtGuaranteeReport(CancelCtGuaranteeReportRequest request);

        /// <summary>
        /// Pageable search for existing CT Guarantee reports 
        /// </summary>
        /// <param name="pageRequest">Pageable search for existing CT Guarantee reports </param>
        /// <returns>Response for pageable search for existing CT Guarantee reports </returns>
        [OperationContract]
        GetCtGuaranteeReportPageResponse GetCtGuaranteeReportPage(GetHeliosCtGuaranteeReportPageRequest pageRequest);

        [OperationContract]
        GetStandingDataResponse GetStandingData(GetStandingDataRequest request);

        [OperationContract]
        GetXmlMessageFromHeliosResponse GetXmlMessageFromHelios(GetXmlMessageFromHeliosRequest request);

        [OperationContract]
        GetDeclarationStateFromHeliosResponse GetDeclarationState(GetDeclarationStateFromHeliosRequest request);

        [OperationContract]
        GetCfspDeclarationsResponse GetCfspDeclarations(GetCfspDeclarationsRequest getCfspDeclarationsRequest);

        [OperationContract]
        GenerateFinalSupplementaryDeclarationReportAsyncResponse GenerateFinalSupplementaryDeclarationReportAsync(
            GenerateFinalSupplementaryDeclarationReportAsyncRequest asyncRequest);

        #endregion

        #region CTC

        /// <summary>
        /// Creates common transit movement on Helios
        /// </summary>
        /// <param name="heliosCtcMovement">Helios CTC movement object which needs to be created</param>
        [OperationContract]
        CreateCtcMovementResponse CreateCtcMovement(CreateHeliosCtcMovementRequest heliosCtcMovement);

        /// <summary>
        /// Retrieve paginated NCTS movement grid for find
        /// </summary>
        [OperationContract]
        GetNctsMovementFindPageResponse GetNctsMovementFindPage(GetNctsMovementFindPageRequest heliosCtcMovement);

        /// <summary>
        /// Get CTC movement for edit
        /// </summary>
        [OperationContract]
        GetCtcMovementResponse GetCtcMovement(GetHeliosCtcMovementRequest request);

        /// <summary>
        /// Update CTC movement
        /// </summary>
        [OperationContract]
        UpdateCtcMovementResponse UpdateCtcMovement(UpdateHeliosCtcMovementRequest heliosCtcMovement);

        /// <summary>
        /// Save CTC declaration
        /// </summary>
        [OperationContract]
        SaveCtcDeclarationResponse SaveCtcDeclaration(SaveHeliosCtcDeclarationRequest request);

        /// <summary>
        /// Get CTC declaration
        /// </summary>
        [OperationContract]
        GetCtcDeclarationResponse GetCtcDeclaration(GetHeliosCtcDeclarationRequest request);

        [OperationContract]
        GetMessageByIdResponse GetMessageById(GetMessageByIdRequest getMessageByIdRequest);

        [OperationContract]
        BuildCtcDeclarationResponse BuildCtcDeclaration(BuildCtcDeclarationRequest buildCtcDeclarationRequest);

        [OperationContract]
        GetXmlMessageForExportResponse GetXmlMessageForExport(GetXmlMessageForExportRequest getXmlMessageForExportRequest);

        /// <summary>
        /// Delete CTC Declaration
        /// </summary>
        [OperationContract]
        DeleteCtcDeclarationResponse DeleteCtcDeclaration(DeleteHeliosCtcDeclarationRequest request);

        /// <summary>
        /// Cancel CTC movement
        /// </summary>
        [OperationContract]
        CancelCtcMovementResponse CancelCtcMovement(CancelHeliosCtcMovementRequest request);

        /// <summary>
        /// Get CTC xml message by message id.
        /// </summary>
        [OperationContract]
        GetCtcXmlMessageResponse GetCtcXmlMessage(GetCtcXmlMessageRequest request);

        /// <summary>
        /// Get CTC declaration TAD Report
        /// </summary>
        [OperationContract]
        GetCtcDeclarationTadReportResponse GetCtcDeclarationTadReport(GetCtcDeclarationTadReportRequest request);

        /// <summary>
        /// Find CTC template
        /// </summary>
        [OperationContract]
        GetNctsDeclarationTemplateFindPageResponse GetNctsDeclarationTemplateFindPage(GetNctsDeclarationTemplateFindPageRequest request);

        /// <summary>
        /// Find CTC template
        /// </summary>
        [OperationContract]
        GetNctsArrivalTemplateFindPageResponse GetNctsArrivalTemplateFindPage(GetNctsArrivalTemplateFindPageRequest request);

        /// <summary>
        /// Create CTC template
        /// </summary>
        [OperationContract]
        CreateDeclarationTemplateResponse CreateDeclarationTemplate(CreateHeliosDeclarationTemplateRequest request);

        /// <summary>
        /// Update CTC template
        /// </summary>
        [OperationContract]
        UpdateDeclarationTemplateResponse UpdateDeclarationTemplate(UpdateHeliosDeclarationTemplateRequest request);

        /// <summary>
        /// Get CTC template
        /// </summary>
        [OperationContract]
        GetDeclarationTemplateResponse GetDeclarationTemplate(GetHeliosDeclarationTemplateRequest request);

        /// <summary>
        /// Delete CTC Departure Template
        /// </summary>
        [OperationContract]
        DeleteCtcDeclarationTemplateResponse DeleteCtcDeclarationTemplate(DeleteCtcDeclarationTemplateRequest request);

        /// <summary>
        /// Delete CTC Arrival
        /// </summary>
        [OperationContract]
        DeleteCtcArrivalResponse DeleteCtcArrival(DeleteHeliosCtcArrivalRequest request);

        /// <summary>
        /// Get CTC Arrival
        /// </summary>
        [OperationContract]
        GetCtcArrivalResponse GetCtcArrival(GetHeliosCtcArrivalRequest request);

        /// <summary>
        /// Save CTC Arrival
        /// </summary>
        [OperationContract]
        SaveCtcArrivalResponse SaveCtcArrival(SaveHeliosCtcArrivalRequest request);

        /// <summary>
        /// Build CTC Arrival
        /// </summary>
        /// <param name="request">Request for  Build CTC Arrival</param>
        /// <returns>Service response for  Build CTC Arrival</returns>
        [OperationContract]
        BuildCtcArrivalResponse BuildCtcArrival(BuildCtcArrivalRequest request);

        /// <summary>
        /// Delete CTC Arrival Template
        /// </summary>
        [OperationContract]
        DeleteCtcArrivalTemplateResponse DeleteCtcArrivalTemplate(DeleteCtcArrivalTemplateRequest request);

        /// <summary>
        /// Get CTC Unloading Remarks
        /// </summary>
        [OperationContract]
        GetCtcUnloadingRemarksResponse GetCtcUnloadingRemarks(GetHeliosCtcUnloadingRemarksRequest request);

        /// <summary>
        /// Save CTC Unloading Remarks
        /// </summary>
        [OperationContract]
        SaveCtcUnloadingRemarksResponse SaveCtcUnloadingRemarks(SaveHeliosCtcUnloadingRemarksRequest request);

        /// <summary>
        /// Build Ctc Unloading Remarks
        /// </summary>
        [OperationContract]
        BuildCtcUnloadingRemarksResponse BuildCtcUnloadingRemarks(BuildCtcUnloadingRemarksRequest request);

        /// <summary>
        /// Delete Ctc Unloading Remarks
        /// </summary>
        [OperationContract]
        DeleteCtcUnloadingRemarksResponse DeleteCtcUnloadingRemarks(DeleteCtcUnloadingRemarksRequest request);

        /// <summary>
        /// Get CTC movement state
        /// </summary>
        [OperationContract]
        GetCtcMovementStateResponse GetCtcMovementState(GetCtcMovementStateRequest request);

        #endregion CTC

        #region CDS

        /// <summary>
        /// Get CDS Declaration by LRN
        /// </summary>
        [OperationContract]
        GetCdsDeclarationByLrnResponse GetCdsDeclarationByLrn(GetCdsDeclarationByLrnRequest request);

        [OperationContract]
        GetHeliosSafetyAndSecurityDeclarationResponse GetSafetyAndSecurityDeclaration(GetHeliosSafetyAndSecurityDeclarationRequest request);

        [OperationContract]
        GetSafetyAndSecurityDeclarationNotificationHeliosResponse GetSafetyAndSecurityDeclarationNotification(
            GetSafetyAndSecurityDeclarationNotificationHeliosRequest request);

        [OperationContract]
        SaveHeliosSafetyAndSecurityDeclarationResponse SaveSafetyAndSecurityDeclaration(
          SaveHeliosSafetyAndSecurityDeclarationRequest request);

        [OperationContract]
        CreateHeliosSafetyAndSecurityDeclarationResponse CreateSafetyAndSecurityDeclaration(
          CreateHeliosSafetyAndSecurityDeclarationRequest request);

        [OperationContract]
        DeleteSafetyAndSecurityDeclarationHeliosResponse DeleteSafetyAndSecurityDeclaration(
          DeleteSafetyAndSecurityDeclarationHeliosRequest request);

        [OperationContract]
        AmendHeliosSafetyAndSecurityDeclarationResponse AmendSafetyAndSecurityDeclaration(
          AmendHeliosSafetyAndSecurityDeclarationRequest request);

        [OperationContract]
        GetFindSafetyAndSecurityPageResponse GetFindSafetyAndSecurityPage(
          GetFindSafetyAndSecurityPageRequest request);

        #endregion CDS

        #region NCTS

        /// <summary>
        /// Update CTC movement status
        /// </summary>
        [OperationContract]
        UpdateCtcMovementStatusResponse UpdateCtcMovementStatus(UpdateCtcMovementStatusRequest updateCtcMovementStatusRequest);

        /// <summary>
        /// Create CTC Arrival template on Helios
        /// </summary>
        /// <param name="request">Helios CTC Arrival template object which needs to be created</param>
        [OperationContract]
        CreateArrivalTemplateResponse CreateArrivalTemplate(CreateHeliosArrivalTemplateRequest request);

        /// <summary>
        /// Update CTC Arrival template
        /// </summary>
        [OperationContract]
        UpdateArrivalTemplateResponse UpdateArrivalTemplate(UpdateHeliosArrivalTemplateRequest request);

        /// <summary>
        /// Get CTC Arrival template
        /// </summary>
        [OperationContract]
        GetArrivalTemplateResponse GetArrivalTemplate(GetHeliosArrivalTemplateRequest request);

        #endregion

        #region ICS

        [OperationContract]
        CreateHeliosIcsDeclarationResponse CreateIcsDeclaration(CreateHeliosIcsDeclarationRequest request);

        [OperationContract]
        GetHeliosIcsDeclarationResponse GetIcsDeclaration(GetHeliosIcsDeclarationRequest request);

        [OperationContract]
        SaveHeliosIcsDeclarationResponse SaveIcsDeclaration(SaveHeliosIcsDeclarationRequest request);

        [OperationContract]
        HeliosFindIcsPageResult FindIcsPage(HeliosFindIcsPageRequest request);

        [OperationContract]
        DeleteHeliosIcsDeclarationResponse DeleteIcsDeclaration(DeleteHeliosIcsDeclarationRequest request);

        [OperationContract]
        GetIcsDeclarationNotificationHeliosResponse GetIcsDeclarationNotification(GetIcsDeclarationNotificationHeliosRequest request);

        [OperationContract]
        AmendHeliosIcsDeclarationResponse AmendIcsDeclaration(AmendHeliosIcsDeclarationRequest amendHeliosIcsDeclarationRequest);

        [OperationContract]
        GetIcsXmlMessageResponse GetIcsXmlMessage(GetIcsXmlMessageRequest request);

        #endregion ICS

        #region CDS

        /// <summary>
        /// Save CDS import declaration
        /// </summary>
        [OperationContract]
        SaveHeliosCdsDeclarationResponse SaveCdsImportDeclaration(SaveHeliosCdsDeclarationRequest request);

        /// <summary>
        /// Save CDS export declaration
        /// </summary>
        [OperationContract]
        SaveHeliosCdsDeclarationResponse SaveCdsExportDeclaration(SaveHeliosCdsDeclarationRequest request);

        /// <summary>
        /// Amend CDS import declaration
        /// </summary>
        [OperationContract]
        AmendHeliosCdsDeclarationResponse AmendCdsImportDeclaration(AmendHeliosCdsDeclarationRequest request);

        /// <summary>
        /// Amend CDS export declaration
        /// </summary>
        [OperationContract]
        AmendHeliosCdsDeclarationResponse AmendCdsExportDeclaration(AmendHeliosCdsDeclarationRequest request);

        /// <summary>
        /// Delete CDS Declaration
        /// </summary>
        [OperationContract]
        DeleteHeliosCdsDeclarationResponse DeleteCdsDeclaration(DeleteHeliosCdsDeclarationRequest request);

        /// <summary>
        /// Save CDS offline export declaration
        /// </summary>
        /// <param name="request">Request to save the declaration</param>
        [OperationContract]
        SaveHeliosCdsOfflineExportDeclarationResponse SaveCdsOfflineExportDeclaration(SaveHeliosCdsOfflineExportDeclarationRequest request);

        [OperationContract]
        DeleteHeliosCdsOfflineExportAssociatedDeclarationResponse DeleteCdsOfflineExportAssociatedDeclaration(DeleteHeliosCdsOfflineExportAssociatedDeclarationRequest request);

        #endregion  CDS

        #region Ics Declaration Template

        [OperationContract]
        CreateHeliosIcsDeclarationTemplateResponse CreateIcsDeclarationTemplate(CreateHeliosIcsDeclarationTemplateRequest request);

        [OperationContract]
        GetIcsDeclarationTemplateFindPageResponse GetIcsDeclarationTemplateFindPage(GetIcsDeclarationTemplateFindPageRequest request);

        [OperationContract]
        UpdateHeliosIcsDeclarationTemplateResponse UpdateIcsDeclarationTemplate(UpdateHeliosIcsDeclarationTemplateRequest request);

        [OperationContract]
        GetHeliosIcsDeclarationTemplateResponse GetIcsDeclarationTemplate(GetHeliosIcsDeclarationTemplateRequest request);

        [OperationContract]
        DeleteIcsDeclarationTemplateResponse DeleteIcsDeclarationTemplate(DeleteIcsDeclarationTemplateRequest request);

        #endregion

        [OperationContract]
        Stream GenerateIcsDeclarationReport(GenerateHeliosIcsDeclarationReportRequest request);
    }
}
