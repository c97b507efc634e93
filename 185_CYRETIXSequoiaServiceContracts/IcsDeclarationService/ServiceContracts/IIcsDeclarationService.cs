/*
 * Declares the WCF contract for ICS declarations as twenty-one request-reply operations covering
 * declarations, templates, find pages, additional information queries, notifications, errors,
 * reports, raw messages and locally stored copies. Each operation takes one request object and
 * returns one response object. Adding an input or output therefore means adding a member to those
 * data contracts, not a parameter. No operation is one-way, so every call waits for its response
 * or a fault.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.ServiceContracts
{
    /// <summary>
    /// ICS declaration service: the operations IcsDeclarationServiceClient calls and the IcsDeclarationService implements.
    /// </summary>
    [ServiceContract]
    public interface IIcsDeclarationService
    {
        /// <summary>
        /// With no Name set, the method name is the operation name and part of its default action,
        /// so renaming any method here breaks clients built against the old name.
        /// </summary>
        [OperationContract]
        AmendIcsDeclarationResponse AmendIcsDeclaration(AmendIcsDeclarationRequest request);

        [OperationContract]
        CreateIcsDeclarationResponse CreateIcsDeclaration(CreateIcsDeclarationRequest request);

        [OperationContract]
        CreateIcsDeclarationTemplateResponse CreateIcsDeclarationTemplate(CreateIcsDeclarationTemplateRequest request);

        [OperationContract]
        DeleteIcsDeclarationResponse DeleteIcsDeclaration(DeleteIcsDeclarationRequest request);

        [OperationContract]
        DeleteIcsDeclarationTemplateResponse DeleteIcsDeclarationTemplate(DeleteIcsDeclarationTemplateRequest request);

        [OperationContract]
        GenerateIcsDeclarationReportResponse GenerateIcsDeclarationReport(GenerateIcsDeclarationReportRequest request);

        [OperationContract]
        GetAdditionalInformationQueryResponse GetAdditionalInformationQuery(GetAdditionalInformationQueryRequest request);

        [OperationContract]
        GetIcsDeclarationResponse GetIcsDeclaration(GetIcsDeclarationRequest request);

        [OperationContract]
        GetIcsDeclarationErrorResponse GetIcsDeclarationErrors(GetIcsDeclarationErrorRequest request);

        [OperationContract]
        GetIcsDeclarationNotificationResponse GetIcsDeclarationNotification(GetIcsDeclarationNotificationRequest request);

        [OperationContract]
        GetIcsDeclarationTemplateResponse GetIcsDeclarationTemplate(GetIcsDeclarationTemplateRequest request);

        [OperationContract]
        GetIcsDeclarationTemplateFindPageResponse GetIcsDeclarationTemplateFindPage(GetIcsDeclarationTemplateFindPageRequest request);

        [OperationContract]
        GetIcsDeclarationsResponse GetIcsDeclarations(GetIcsDeclarationsRequest request);

        [OperationContract]
        GetIcsFindPageResponse GetIcsFindPage(GetIcsFindPageRequest request);

        [OperationContract]
        GetLocallyStoredIcsDeclarationResponse GetLocallyStoredIcsDeclaration(GetLocallyStoredIcsDeclarationRequest request);

        /// <summary>
        /// WCF rejects two operations with the same name in one contract, so this by-MRN lookup
        /// needs its own method name rather than an overload of GetLocallyStoredIcsDeclaration.
        /// </summary>
        [OperationContract]
        GetLocallyStoredIcsDeclarationByMrnResponse GetLocallyStoredIcsDeclarationByMrn(GetLocallyStoredIcsDeclarationByMrnRequest request);

        [OperationContract]
        GetRawIcsMessageResponse GetRawIcsMessage(GetRawIcsMessageRequest request);

        [OperationContract]
        SaveAdditionalInformationQueryResponse SaveAdditionalInformationQuery(SaveAdditionalInformationQueryRequest request);

        [OperationContract]
        SaveIcsDeclarationResponse SaveIcsDeclaration(SaveIcsDeclarationRequest request);

        [OperationContract]
        UpdateIcsDeclarationTemplateResponse UpdateIcsDeclarationTemplate(UpdateIcsDeclarationTemplateRequest request);

        [OperationContract]
        UpdateLocalIcsDeclarationResponse UpdateLocalIcsDeclaration(UpdateLocalIcsDeclarationRequest request);
    }
}
