/*
 * Declares the CTC operations a service client exposes for movements, declarations, arrivals,
 * unloading remarks, their templates, transit status notifications and guarantee reports. Most
 * records are addressed by a trader reference, either alone or with a local reference number, a
 * movement reference number or a message Guid, while templates are keyed by name only. Find pages
 * take an ISequoiaQuery plus a nullable Guid page token, and several save and create members
 * return a Guid. Guarantee reports are addressed by a report Guid in the cancel, progress and
 * download calls.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client.CtcService.MovementState;

#endregion

namespace CYRETIX.Sequoia.Server.Client.CtcService
{
    public interface ICtcServiceClient : IServiceClient
    {
        /// <summary>
        /// Pages through movements by a nullable Guid token rather than a numeric index, the same
        /// scheme the declaration and arrival template find pages use.
        /// </summary>
        CtcMovementFindPage GetCtcMovementFindPage(ISequoiaQuery query, Guid? nextPageToken);

        ICtcMovement CreateMovement(ICtcMovement movement);

        /// <summary>
        /// Looks up by trader reference alone and returns CtcMovementInformation, not the
        /// ICtcMovement that CreateMovement accepts and returns.
        /// </summary>
        CtcMovementInformation GetCtcMovement(string traderReference);

        /// <summary>
        /// Receives the associated entities alongside the movement, the same list type that
        /// BuildNewCtcDeclaration in the CTC builder client takes.
        /// </summary>
        void UpdateMovement(ICtcMovement movement, IList<ICtcMovementAssociatedEntity> associatedEntities);

        Guid SaveCtcDeclaration(ICtcDeclaration declaration);

        ICtcDeclaration GetCtcDeclaration(string localReferenceNumber, string traderReference);

        IList<string> GetErrorsForMessageId(string traderReferenceNumber, Guid messageId);

        void DeleteCtcDeclaration(string localReferenceNumber, string traderReferenceNumber);

        void CancelCtcMovement(string traderReference);

        /// <summary>
        /// Keys the message by heliosMessageId together with the trader reference, and returns the
        /// raw message as a string rather than a parsed ICtcResponse.
        /// </summary>
        string GetRawCtcMessage(Guid heliosMessageId, string traderReference);

        void GenerateTadReport(string traderReference, string localReferenceNumber);

        CtcDeclarationTemplateFindPage GetCtcDeclarationTemplateFindPage(ISequoiaQuery sequoiaQuery, Guid? nextPageToken);

        void CreateDeclarationTemplate(ICtcDeclarationTemplate template);

        void UpdateDeclarationTemplate(ICtcDeclarationTemplate template);

        ICtcDeclarationTemplate GetDeclarationTemplate(string templateName);

        void DeleteCtcDeclarationTemplate(string templateName);

        ICtcResponse GetMessageById(Guid messageLogId, string traderReferenceNumber);

        DateTime GetTransitionalPeriodEndDate();

        IList<CtcDeclarationInformation> GetCtcDeclarationInformation(ISequoiaQuery query);

        IList<CtcMovementGlobalFindInformation> GetCtcMovementInformation(ISequoiaQuery query);

        Guid SaveCtcArrival(ICtcArrival arrival);

        ICtcArrival GetCtcArrival(string traderReference, string movementReferenceNumber);

        void DeleteCtcArrival(string traderReference, string movementReferenceNumber);

        void GenerateUnloadingPermissionReport(string traderReference, string movementReferenceNumber, Guid messageId);

        ICtcDeclaration GetUnloadingPermissionArrivedDeclaration(string traderReference, Guid messageId);

        GetCtcUnloadingRemarksResult GetCtcUnloadingRemarks(string traderReference, string movementReferenceNumber);

        Guid SaveCtcUnloadingRemarks(ICtcUnloadingRemarks unloadingRemarks);

        void DeleteCtcUnloadingRemarks(string traderReference, string movementReferenceNumber);

        CtcMovementState GetCtcMovementState(string traderReference);

        /// <summary>
        /// Each CreateXLocally member takes the trader reference plus, where needed, a local or
        /// movement reference, and returns a Guid. CreateMovement, by contrast, accepts and returns
        /// a full ICtcMovement.
        /// </summary>
        Guid CreateMovementLocally(string traderReference);

        Guid CreateDeclarationLocally(string traderReference, string localReferenceNumber);

        Guid CreateArrivalLocally(string traderReference, string movementReference);

        Guid CreateUnloadingRemarksLocally(string traderReference, string movementReference);

        TransitStatusNotificationDetails GetTransitStatusNotificationPayload(TransitStatusNotificationIdentifier transitStatusNotificationIdentifier);

        /// <summary>
        /// statusCode is a plain int and reason a free string; the signature puts no range on
        /// either.
        /// </summary>
        void UpdateCtcMovementStatus(string traderReference, int statusCode, string reason);

        void CreateArrivalTemplate(ICtcArrivalTemplate template);

        void UpdateArrivalTemplate(ICtcArrivalTemplate template);

        CtcArrivalTemplateFindPage GetCtcArrivalTemplateFindPage(ISequoiaQuery sequoiaQuery, Guid? nextPageToken);

        ICtcArrivalTemplate GetArrivalTemplate(string templateName);

        void DeleteCtcArrivalTemplate(string templateName);

        /// <summary>
        /// Takes the query that selects what to report on, plus a forceGenerate flag, and returns a
        /// dedicated result rather than the reportId Guid used by the cancel, progress and download
        /// calls.
        /// </summary>
        GenerateCtGuarenteeReportResult GenerateCtGuarenteeReport(ISequoiaQuery sequoiaQuery, bool forceGenerate);

        void CancelCtGuaranteeReport(Guid reportId);

        /// <summary>
        /// completionPercentage is a plain int, and the signature itself does not bound it to 0
        /// through 100.
        /// </summary>
        void UpdateCtGuaranteeReportProgress(Guid reportId, int completionPercentage);

        /// <summary>
        /// Returns the report content as a Stream looked up by the same reportId.
        /// </summary>
        Stream GetCtGuaranteeReport(Guid reportId);

        GetLocallyStoredCtcDeclarationDetails GetLocallyStoredCtcDeclarationDetails(IEntityIdentifier ctcDeclarationIdentifier);
    }
}
