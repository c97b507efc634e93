using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// Provides an interface for all functions concerning the data element of 
    /// the CTC (Common Transit Convention) workflow.
    /// </summary>
    public interface ICtcDataProvider
    {
        /// <summary>
        /// Saves or updates CTC Movement header information.
        /// </summary>
        /// <param name="movementData">
        /// The movement information to save.
        /// </param>
        /// <returns>
        /// The id of the movement data that has been upserted.
        /// </returns>
        Guid UpsertCtcMovementInformation(ICtcMovementData movementData);

        /// <summary>
        /// Gets a CTC Movement smart key value object by the traders reference key.
        /// </summary>
        /// <param name="traderReference">
        /// The movement's trader's reference.
        /// </param>
        /// <returns>
        /// An ICtcMovementData object when a record is found; otherwise, null.
        /// </returns>
        ICtcMovementData GetCtcMovementByTraderReference(string traderReference);

        /// <summary>
        /// Upserts the CTC declaration data.
        /// </summary>
        /// <param name="declarationData">
        /// The declaration data.
        /// </param>
        /// <returns>
        /// The id of the upserted declaration data.
        /// </returns>
        Guid UpsertCtcDeclarationInformation(ICtcDeclarationData declarationData);

        /// <summary>
        /// Gets a CTC declaration by natural key, (LRN, TraderReference).
        /// </summary>
        /// <param name="localReference">The declaration's LRN.</param>
        /// <param name="traderReference">The declaration's trader's reference.</param>
        /// <returns>
        /// An ICtcDeclarationData object when a record is found; 
        /// otherwise, null.
        /// </returns>
        ICtcDeclarationData GetCtcDeclarationByNaturalKey(string localReference, string traderReference);

        /// <summary>
        /// Gets the declaration information by trader reference.
        /// </summary>
        /// <param name="traderReference">The declaration's trader's reference</param>
        /// <returns>An ICtcDeclarationData object when a record is found; 
        /// otherwise, null.</returns>
        ICtcDeclarationData GetCtcDeclarationByTraderReference(string traderReference);
        
        /// <summary>
        /// Associates the CTC declaration(s) to the specified movement.
        /// </summary>
        /// <param name="ctcMovementId">
        /// The movement's unique id.
        /// </param>
        /// <param name="entitiesToAssociate">
        /// List of the entities to associate to the movement.
        /// </param>
        void AssociateEntitiesToCtcMovement(
            Guid ctcMovementId, IList<ICtcMovementLinkedEntityData> entitiesToAssociate);

        /// <summary>
        /// Disassociates the CTC entities from the movement.
        /// </summary>
        /// <param name="ctcMovementId">
        /// The movement's unique id.
        /// </param>
        /// <param name="entitiesToDissociate">
        /// List of entities to disassociate from the movement.
        /// </param>
        void DisassociateEntitiesFromCtcMovement(
            Guid ctcMovementId, IList<ICtcMovementLinkedEntityData> entitiesToDissociate);

        /// <summary>
        /// Gets a list of CTC entities that are linked to a movement.
        /// </summary>
        /// <param name="ctcMovementId">
        /// The movement's unique id.
        /// </param>
        /// <returns>
        /// Returns a list of linked CTC entities.
        /// </returns>
        IList<ICtcMovementLinkedEntityData> GetEntitiesAssociatedToCtcMovement(Guid ctcMovementId);

        /// <summary>
        /// Disassociates all the CTC entities from the movement.
        /// </summary>
        /// <param name="traderReference">
        /// The movement's trader's reference.
        /// </param>
        void DisassociateAllEntitiesFromCtcMovement(string traderReference);

        void DeleteCtcDeclaration(string localReferenceNumber, string traderReference);

        /// <summary>
        /// Creates or Updates the CTC declaration template.
        /// </summary>
        /// <param name="declarationTemplateDataToSave">The declaration template data to save.</param>
        void UpsertCtcDeclarationTemplate(ICtcDeclarationTemplateData declarationTemplateDataToSave);

        /// <summary>
        /// Gets a CTC declaration template by natural key, (UserName, TemplateName).
        /// </summary>
        /// <param name="naturalKey">The natural key.</param>
        /// <returns>
        /// An ICtcDeclarationTemplateData object when a record is found; 
        /// otherwise, it will return null.
        /// </returns>
        ICtcDeclarationTemplateData GetCtcDeclarationTemplateByNaturalKey(string naturalKey);

        /// <summary>
        /// Deletes the CTC declaration template.
        /// </summary>
        /// <param name="templateName">The match template name.</param>
        void DeleteCtcDeclarationTemplate(string templateName);

        /// <summary>
        /// Gets a list of declaration results.
        /// </summary>
        /// <param name="sequoiaQuery">
        /// The sequoia query.
        /// </param>
        /// <returns>
        /// An IList of declaration results.
        /// </returns>
        IList<ICtcDeclarationInformationData> GetCtcDeclarationInformationDataList(ISequoiaQuery sequoiaQuery);

        /// <summary>
        /// Gets a list of movement results.
        /// </summary>
        /// <param name="sequoiaQuery">
        /// The sequoia query.
        /// </param>
        /// <returns>
        /// An IList of movement results.
        /// </returns>
        IList<ICtcMovementInformationData> GetCtcMovementInformationDataList(ISequoiaQuery sequoiaQuery);

        /// <summary>
        /// Creates or Updates the CTC Arrival.
        /// </summary>
        /// <param name="arrivalData">The arrival data to save.</param>
        /// <returns>
        /// The id of the upserted arrival data.
        /// </returns>
        Guid UpsertCtcArrivalInformation(ICtcArrivalData arrivalData);

        /// <summary>
        /// Gets a CTC Arrival by natural key, (Mrn, TraderReference).
        /// </summary>
        /// <param name="movementReferenceNumber">The movement reference number.</param>
        /// <param name="traderReference">The trader reference.</param>
        /// <returns>
        /// An ICtcArrivalData object when a record is found; 
        /// otherwise, it will return null.
        /// </returns>
        ICtcArrivalData GetCtcArrival(string movementReferenceNumber, string traderReference);

        /// <summary>
        /// Deletes the CTC Arrival header data.
        /// </summary>
        /// <remarks>
        /// The header will only be deleted if it is the last traders reference of a particular mrn. This prevernts the other child arrivals from disappearing from the CTC view.
        /// </remarks>
        /// <param name="movementReferenceNumber">The match movement reference number.</param>
        /// <param name="traderReference">The match trader reference.</param>
        void DeleteCtcArrival(string movementReferenceNumber, string traderReference);

        /// <summary>
        /// Creates or Updates the <see cref="ICtcUnloadingRemarksData"/> item.
        /// </summary>
        /// <param name="unloadingRemarksDatadata">  The data to save. </param>
        /// <returns> The id of the upserted unloading remarks data </returns>
        Guid UpsertCtcUnloadingRemarks(ICtcUnloadingRemarksData unloadingRemarksDatadata);

        /// <summary>
        /// Creates or Updates the <see cref="ICtcArrivalTemplateData"/> item.
        /// </summary>
        /// <param name="arrivalTemplateDataToSave">  The arrival template data to save. </param>
        void UpsertCtcArrivalTemplate(ICtcArrivalTemplateData arrivalTemplateDataToSave);

        /// <summary>
        /// Gets a <see cref="ICtcUnloadingRemarksData"/> object by natural key, (Mrn, TraderReference).
        /// </summary>
        /// <param name="movementReferenceNumber"> The movement reference number. </param>
        /// <param name="traderReference"> The trader reference. </param>
        /// <returns>
        /// An ICtcUnloadingRemarksData object when a record is found; 
        /// otherwise, it will return null.
        /// </returns>
        ICtcUnloadingRemarksData GetCtcUnloadingRemarks(string movementReferenceNumber, string traderReference);

        /// <summary>
        /// Deletes the CTC unloading remarks item.
        /// </summary>
        /// <param name="movementReferenceNumber">The match movement reference number.</param>
        /// <param name="traderReference">The match trader reference.</param>
        void DeleteCtcUnloadingRemarks(string movementReferenceNumber, string traderReference);
        
        /// <summary>
        /// Gets a <see cref="ICtcArrivalTemplateData"/> object by natural key, (MRN).
        /// </summary>
        /// <param name="naturalKey"> The natural key. </param>
        /// <returns>
        /// An ICtcArrivalTemplateData object when a record is found; 
        /// otherwise, it will return null.
        /// </returns>
        ICtcArrivalTemplateData GetCtcArrivalTemplateByNaturalKey(string naturalKey);

        /// <summary>
        /// Deletes the CTC Arrival template.
        /// </summary>
        /// <param name="templateName">The match template name.</param>
        void DeleteCtcArrivalTemplate(string templateName);

        /// <summary>
        /// Creates or updates the CTC Guarantee Report
        /// </summary>
        /// <param name="ctcCtGuaranteeReport">
        /// The report.
        /// </param>
        /// <returns>
        /// The upserted report's unique id.
        /// </returns>
        Guid UpsertCtcCtGuaranteeReport(ICtcCtGuaranteeReportData ctcCtGuaranteeReport);

        /// <summary>
        /// Gets the CTC report.
        /// </summary>
        /// <param name="reportId">
        /// The report's unique id.
        /// </param>
        /// <returns>
        /// Returns an <see cref="ICtcCtGuaranteeReportData"/> type when a record is found; 
        /// otherwise, it retruns null.
        /// </returns>
        ICtcCtGuaranteeReportData GetCtGuaranteeReport(Guid reportId);

        /// <summary>
        /// Creates the CTC report user.
        /// </summary>
        /// <param name="ctcCtGuaranteeReportUser">
        /// The report user to create.
        /// </param>
        void CreateCtcCtGuaranteeReportUser(ICtcCtGuaranteeReportUserData ctcCtGuaranteeReportUser);

        /// <summary>
        /// Gets a list of CTC guarantee report users.
        /// </summary>
        /// <param name="ctcCtGuaranteeReportId">
        /// The report's unique id.
        /// </param>
        /// <returns>
        /// A list of users who associated with the report.
        /// </returns>
        IList<ICtcCtGuaranteeReportUserData> GetCtGuaranteeReportUsers(Guid ctcCtGuaranteeReportId);

        /// <summary>
        /// Delete the CT guarantee report.
        /// </summary>
        /// <param name="reportId">
        /// The report unique id.
        /// </param>
        void DeleteCtGuaranteeReport(Guid reportId);

        /// <summary>
        /// Deletes the CT guarantee report user.
        /// </summary>
        /// <param name="ctcCtGuaranteeReportUserId">The user unique id.</param>
        void DeleteCtGuaranteeReportUser(Guid ctcCtGuaranteeReportUserId);

        /// <summary>
        /// Gets the incomplete ct guarantee reports.
        /// </summary>
        /// <returns>
        /// Returns a list of reports that are incomplete.
        /// </returns>
        IList<ICtcCtGuaranteeReportData> GetIncompleteCtGuaranteeReports();

        /// <summary>
        /// Gets the date of oldest ct guarantee report.
        /// </summary>
        /// <returns>
        /// Returns the date of the earliest report; otherwise, null.
        /// </returns>
        DateTime? GetDateOfOldestCtGuaranteeReport();

        /// <summary>
        /// Gets declaration by id.
        /// </summary>
        /// <param name="ctcDeclarationId">The declaration's unique id.</param>
        /// <returns>Returns declaration information when a record is
        /// found; otherwise, null.</returns>
        ICtcDeclarationInformationData GetLocallyStoredCtcDeclarationDetailsById(Guid ctcDeclarationId);
    }
}
