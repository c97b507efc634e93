/*
 * Defines the client contract, extending IServiceClient, for a Helios gateway service that
 * creates, reads, saves, amends, builds and deletes CTC movements, declarations, arrivals and
 * unloading remarks, their templates, safety and security, ICS and CDS declarations, and guarantee
 * reports. Results come back in three shapes: raw strings, dedicated result or entity types, and
 * IHeliosResult wrappers that carry an error list beside the typed result. Find methods share one
 * paging pattern of a HeliosQuery, a nullable Guid page token and a page size. Records are keyed
 * by local reference number, trader reference, movement reference number or template name,
 * depending on the method.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using HeliosContracts;
    using MovementState;
    using SequoiaContracts;
    using HeliosQuery;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using ICtcArrival = CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival.ICtcArrival;
    using HeliosResponse;

    #endregion

    public interface IHeliosGatewayServiceClient : IServiceClient
    {
        string GetStandingData(string requestKey);

        /// <summary>
        /// Reads a stored message as an XML string by its Helios message id together with a local
        /// reference number; GetXmlMessageForExport below takes the id alone.
        /// </summary>
        string GetXmlMessageFromHelios(Guid heliosMessageId, string localReferenceNumber);

        string GetDeclarationState(string localReferenceNumber);

        IList<CfspDeclarationInformation> GetCfspDeclarations(DateTime reportingPeriod, string authorisedTraderEori, string branchReference);

        /// <summary>
        /// Returns void, so this signature gives the caller no result object or error list for the
        /// report request.
        /// </summary>
        void GenerateFinalSupplementaryDeclarationReportAsync(string localReferenceNumber);

        CreateCtcMovementResult CreateCtcMovement(ICtcMovement ctcMovement);

        /// <summary>
        /// The movement find page comes back as a raw string, while the template find pages return
        /// typed responses.
        /// </summary>
        string GetNctsMovementFindPage(HeliosQuery.HeliosQuery heliosQuery, Guid? pageToken, int pageSize);

        GetCtcMovementResult GetCtcMovement(string traderReference);

        UpdateCtcMovementResult UpdateCtcMovement(ICtcMovement ctcMovement);

        /// <summary>
        /// Besides the typed result, the serialised form of the declaration is handed back through
        /// the out parameter.
        /// </summary>
        SaveCtcDeclarationResult SaveCtcDeclaration(ICtcDeclaration ctcDeclaration, out string serialisedPayload);

        /// <summary>
        /// Takes the local reference number first and the trader reference second, the same order
        /// DeleteCtcDeclaration uses.
        /// </summary>
        ICtcDeclaration GetCtcDeclaration(string localReferenceNumber, string traderReference);

        ICtcResponse GetMessageById(Guid messageLogId, string traderReferenceNumber);

        /// <summary>
        /// Builds from a list of CDS declaration identifiers and a template name, for the movement
        /// named by its local reference number and trader reference.
        /// </summary>
        BuildCtcDeclarationResult BuildCtcDeclaration(string movementLocalReferenceNumber, string movementTraderReference, List<CdsDeclarationIdentifier> cdsDeclarationIdentifiersToBuildDeclarationFrom, string templateName);

        string GetXmlMessageForExport(Guid heliosMessageId);

        DeleteCtcDeclarationResult DeleteCtcDeclaration(string localReferenceNumber, string traderReferenceNumber);

        CancelCtcMovementResult CancelCtcMovement(string traderReference);

        string GetCtcXmlMessage(Guid heliosMessageId, string traderReferenceNumber);

        CtcDeclarationTadReportInformation GetCtcDeclarationTadReport(string localReferenceNumber, string traderReferenceNumber);

        CreateDeclarationTemplateResult CreateDeclarationTemplate(ICtcDeclarationTemplate template);

        UpdateDeclarationTemplateResult UpdateDeclarationTemplate(ICtcDeclarationTemplate template);

        GetDeclarationTemplateResult GetDeclarationTemplate(string templateName);

        HeliosFindDeclarationTemplateResponse GetNctsDeclarationTemplateFindPage(HeliosQuery.HeliosQuery query, Guid? pageToken, int pageSize);

        HeliosFindArrivalTemplateResponse GetNctsArrivalTemplateFindPage(HeliosQuery.HeliosQuery query, Guid? pageToken, int pageSize);

        DeleteCtcDeclarationTemplateResult DeleteCtcDeclarationTemplate(string templateName);

        /// <summary>
        /// Also hands back the serialised payload through an out parameter, like
        /// SaveCtcDeclaration.
        /// </summary>
        SaveCtcArrivalResult SaveCtcArrival(ICtcArrival ctcArrival, out string serialisedPayload);

        /// <summary>
        /// Argument order is trader reference then movement reference number here but reversed in
        /// DeleteCtcArrival; both are strings, so a swap still compiles.
        /// </summary>
        ICtcArrival GetCtcArrival(string traderReference, string movementReferenceNumber);

        DeleteCtcArrivalResult DeleteCtcArrival(string movementReferenceNumber, string traderReferenceNumber);

        BuildCtcArrivalResult BuildCtcArrival(string traderReference, string movementReferenceNumber, string templateName);

        DeleteCtcArrivalTemplateResult DeleteCtcArrivalTemplate(string templateName);

        SaveCtcUnloadingRemarksResult SaveCtcUnloadingRemarks(ICtcUnloadingRemarks ctcUnloadingRemarks, out string serialisedPayload);

        /// <summary>
        /// Movement reference number comes first here, while the build and delete methods for
        /// unloading remarks take the trader reference first.
        /// </summary>
        GetCtcUnloadingRemarksResult GetCtcUnloadingRemarks(string movementReferenceNumber, string traderReference);

        BuildCtcUnloadingRemarksResult BuildCtcUnloadingRemarks(string traderReference, string movementReferenceNumber);

        DeleteCtcUnloadingRemarksResult DeleteCtcUnloadingRemarks(string traderReference, string movementReferenceNumber);

        HeliosCtcMovementState GetCtcMovementState(string traderReference);

        string GetCdsDeclarationByLrn(string localReferenceNumber);

        ISafetyAndSecurityDeclaration GetSafetyAndSecurityDeclaration(string localReferenceNumber);

        /// <summary>
        /// A notification is addressed by both the local reference number and a message id.
        /// </summary>
        ISafetyAndSecurityDeclarationNotification GetSafetyAndSecurityDeclarationNotification(string localReferenceNumber, Guid messageId);

        SaveSafetyAndSecurityDeclarationResult SaveSafetyAndSecurityDeclaration(ISafetyAndSecurityDeclaration safetyAndSecurityDeclaration);

        CreateSafetyAndSecurityDeclarationResult CreateSafetyAndSecurityDeclaration(ISafetyAndSecurityDeclaration heliosRequest);

        DeleteSafetyAndSecurityDeclarationResult DeleteSafetyAndSecurityDeclaration(string localReferenceNumber);

        AmendSafetyAndSecurityDeclarationResult AmendSafetyAndSecurityDeclaration(ISafetyAndSecurityDeclaration safetyAndSecurityDeclaration);

        string GetFindSafetyAndSecurtyPage(HeliosQuery.HeliosQuery heliosQuery, Guid? pageToken, int pageSize);

        /// <summary>
        /// Returns nothing; the new status is given as an integer code with a reason and the name
        /// of who made the change.
        /// </summary>
        void UpdateCtcMovementStatus(string traderReference, int statusCode, string reason, string modifiedBy);

        CreateArrivalTemplateResult CreateArrivalTemplate(ICtcArrivalTemplate template);

        UpdateArrivalTemplateResult UpdateArrivalTemplate(ICtcArrivalTemplate template);

        GetArrivalTemplateResult GetArrivalTemplate(string templateName);

        /// <summary>
        /// The flag lets a caller ask for the report to be generated again.
        /// </summary>
        IHeliosResult<GenerateCtGuaranteeReportResult> GenerateCtGuarenteeReport(HeliosQuery.HeliosQuery query, bool forceRegenerate);

        IHeliosResult<CancelCtGuaranteeReportResult> CancelCtGuaranteeReport(Guid reportId);

        /// <summary>
        /// Cancel and page reads address a report by its Guid; page reads take a nullable token but
        /// no page size, unlike the find methods.
        /// </summary>
        IHeliosResult<GetCtGuaranteeReportPageResult> GetCtGuaranteeReportPage(Guid reportId, Guid? pageToken);

        IHeliosResult<CreateIcsDeclarationResult> CreateIcsDeclaration(IIcsDeclaration heliosRequest);

        IHeliosResult<IIcsDeclaration> GetIcsDeclaration(string localReferenceNumber);

        IHeliosResult<SaveIcsDeclarationResult> SaveIcsDeclaration(IIcsDeclaration icsDeclaration);

        /// <summary>
        /// The page result is itself wrapped in IHeliosResult, so errors arrive beside the page.
        /// </summary>
        IHeliosResult<FindPageResult<FindIcsPageResult>> FindIcsPage(HeliosQuery.HeliosQuery heliosQuery, Guid? pageToken, int pageSize);

        IHeliosResult<DeleteIcsDeclarationResult> DeleteIcsDeclaration(string localReferenceNumber);

        IHeliosResult<AmendIcsDeclarationResult> AmendIcsDeclaration(IIcsDeclaration icsDeclaration);

        /// <summary>
        /// Returns the notification directly rather than through IHeliosResult, unlike most other
        /// ICS calls.
        /// </summary>
        IIcsDeclarationNotification GetIcsDeclarationNotification(string localReferenceNumber,
            Guid messageId);

        string GetIcsXmlMessage(Guid heliosMessageId, string localReferenceNumber);

        /// <summary>
        /// Import and export have separate save and amend methods that share result types, while
        /// deletion is a single method keyed by local reference number.
        /// </summary>
        IHeliosResult<SaveCdsDeclarationResult> SaveCdsImportDeclaration(ICdsDeclaration cdsDeclaration);

        IHeliosResult<SaveCdsDeclarationResult> SaveCdsExportDeclaration(ICdsDeclaration cdsDeclaration);

        IHeliosResult<AmendCdsDeclarationResult> AmendCdsImportDeclaration(ICdsDeclaration cdsDeclaration);

        IHeliosResult<AmendCdsDeclarationResult> AmendCdsExportDeclaration(ICdsDeclaration cdsDeclaration);

        IHeliosResult<DeleteCdsDeclarationResult> DeleteCdsDeclaration(string localReferenceNumber);

        IHeliosResult<SaveCdsOfflineExportDeclarationResult> SaveCdsExportOfflineDeclaration(
            ICdsDeclaration cdsDeclaration);

        /// <summary>
        /// Offline export associations are deleted by movement reference number, not by local
        /// reference number.
        /// </summary>
        IHeliosResult<DeleteCdsOfflineExportAssociatedDeclarationResult>
            DeleteCdsOfflineExportAssociatedDeclaration(string movementReferenceNumber);

        CreateIcsDeclarationTemplateResult CreateIcsDeclarationTemplate(IIcsDeclarationTemplate template);

        HeliosFindIcsDeclarationTemplateResponse GetIcsDeclarationTemplateFindPage(HeliosQuery.HeliosQuery query, Guid? pageToken, int pageSize);

        UpdateIcsDeclarationTemplateResult UpdateIcsDeclarationTemplate(IIcsDeclarationTemplate template);

        /// <summary>
        /// Only the template read is wrapped in IHeliosResult; create, update and delete return
        /// plain result types.
        /// </summary>
        IHeliosResult<IIcsDeclarationTemplate> GetIcsDeclarationTemplate(string templateName);

        DeleteIcsDeclarationTemplateResult DeleteIcsDeclarationTemplate(string templateName);

        /// <summary>
        /// The report comes back as a Stream rather than a result type.
        /// </summary>
        System.IO.Stream GenerateIcsDeclarationReport(string localReferenceNumber);


    }
}
