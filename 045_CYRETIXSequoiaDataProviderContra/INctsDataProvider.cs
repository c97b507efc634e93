using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// NCTS Data Provider Services.
    /// </summary>
    public interface INctsDataProvider
    {
        /// <summary>
        /// Gets the NCTS movement from declaration identifier.
        /// </summary>
        /// <param name="nctsDeclarationId">The NCTS declaration identifier.</param>
        /// <returns>An NCTS movement instance.</returns>
        INctsMovementData GetNctsMovementFromDeclaration(Guid nctsDeclarationId);

        /// <summary>
        /// Gets the NCTS movement from arrival identifier.
        /// </summary>
        /// <param name="nctsArrivalId">The NCTS arrival identifier.</param>
        /// <returns>The NCTS movement.</returns>
        INctsMovementData GetNctsMovementFromArrival(Guid nctsArrivalId);

        /// <summary>
        /// Updates the NCTS movement.
        /// </summary>
        /// <param name="movementToUpdate">The movement to update.</param>
        void UpdateNctsMovement(INctsMovementData movementToUpdate);

        /// <summary>
        /// Gets the NCTS transit guarantee.
        /// </summary>
        /// <param name="nctsTransitGuaranteeId">The NCTS transit guarantee identifier.</param>
        /// <returns>An NCTS transit guarantee.</returns>
        INctsTransitGuaranteeData GetNctsTransitGuarantee(Guid nctsTransitGuaranteeId);

        /// <summary>
        /// Gets the NCTS transit guarantee.
        /// </summary>
        /// <param name="guaranteeReference">The guarantee reference.</param>
        /// <returns>An NCTS transit guarantee.</returns>
        INctsTransitGuaranteeData GetNctsTransitGuarantee(string guaranteeReference);

        /// <summary>
        ///  Gets the NCTS transit guarantees.
        /// </summary>
        /// <returns>A list of NCTS transit guarantees.</returns>
        IList<INctsTransitGuaranteeData> GetNctsTransitGuarantees();

        /// <summary>
        /// Gets all the guarantee references configured as a list of profile guarantee data objects.
        /// </summary>
        /// <returns>A list of profile guarantee data objects.</returns>
        IList<IProfileGuaranteeData> GetConfiguredGuaranteeReferences();

        /// <summary>
        ///  Updates the transit guarantee.
        /// </summary>
        /// <param name="transitGuarantee">The transit guarantee.</param>
        /// <returns>The updated transit guarantee.</returns>
        INctsTransitGuaranteeData UpdateTransitGuarantee(INctsTransitGuaranteeData transitGuarantee);

        /// <summary>
        /// Adds the transit guarantee.
        /// </summary>
        /// <param name="transitGuarantee">The transit guarantee.</param>
        /// <returns>The inserted transit guarantee.</returns>
        INctsTransitGuaranteeData AddTransitGuarantee(INctsTransitGuaranteeData transitGuarantee);

        /// <summary>
        /// Determines whether [is existing reference] [the specified reference].
        /// </summary>
        /// <param name="reference">The reference.</param>
        /// <returns>True if it exists, otherwise false.</returns>
        bool IsExistingReference(string reference);

        /// <summary>
        /// Create a NCTS movement guarantee.
        /// </summary>
        /// <param name="nctsMovementGuaranteeData">Data creating a NCTS movement guarantee.</param>
        /// <returns>Quantifiers created.</returns>
        IMovementGuaranteeData CreateMovementGuarantee(IMovementGuaranteeData nctsMovementGuaranteeData);

        /// <summary>
        /// Gets the NCTS movement from movement identifier.
        /// </summary>
        /// <param name="nctsMovementId">The NCTS movement identifier.</param>
        /// <returns>An NCTS movement.</returns>
        INctsMovementData GetNctsMovementFromMovementId(Guid nctsMovementId);

        /// <summary>
        /// Gets the movement guarantee items associated to movement guarantee.
        /// </summary>
        /// <param name="movementGuaranteeId">The NCTS movement guarantee identifier.</param>
        /// <returns>Movement guarantee items associated to movement guarantee.</returns>
        IList<IMovementGuaranteeItemData> GetMovementGuaranteeItemsAssociatedToMovementGuarantee(Guid movementGuaranteeId);

        /// <summary>
        /// Gets the shipment ids associated to NCTS movement.
        /// </summary>
        /// <param name="nctsMovementId">The NCTS movement identifier.</param>
        /// <returns>Shipments associated to an NCTS movement.</returns>
        IList<Guid> GetShipmentIdsAssociatedToNctsMovement(Guid nctsMovementId);

        /// <summary>
        /// Gets the allocated movement guarantee items.
        /// </summary>
        /// <param name="guaranteeReference">The guarantee reference.</param>
        /// <returns>A list of allocated movement guarantee items.</returns>
        IList<IAllocatedMovementGuaranteeItemData> GetAllocatedMovementGuaranteeItems(string guaranteeReference);

        /// <summary>
        /// Deletes the NCTS movement guarantee.
        /// </summary>
        /// <param name="movementGuaranteeId">The NCTS movement guarantee identifier.</param>
        /// <param name="modifiedBy">The user that modified.</param>
        /// <param name="modifiedOn">The date time of when it was modified.</param>
        void DeleteMovementGuarantee(Guid movementGuaranteeId, Guid modifiedBy, DateTime modifiedOn);

        /// <summary>
        /// Deletes the NCTS movement guarantee items associated to NCTS movement guarantee.
        /// </summary>
        /// <param name="movementGuaranteeId">The NCTS movement guarantee identifier.</param>
        void DeleteMovementGuaranteeItemsAssociatedToMovementGuarantee(Guid movementGuaranteeId);

        /// <summary>
        /// Updates the NCTS movement guarantee.
        /// </summary>
        /// <param name="movementGuarantee">The movement guarantee.</param>
        /// <param name="associatedItems">The associated items.</param>
        void UpdateMovementGuarantee(IMovementGuaranteeData movementGuarantee, IList<IMovementGuaranteeItemData> associatedItems);

        /// <summary>
        /// Gets the movement guarantee associated to NCTS movement.
        /// </summary>
        /// <param name="nctsMovementId">The NCTS movement identifier.</param>
        /// <returns>An NCTS movement guarantee.</returns>
        IMovementGuaranteeData GetMovementGuaranteeAssociatedToNctsMovement(Guid nctsMovementId);

        /// <summary>
        /// Gets the movement guarantee.
        /// </summary>
        /// <param name="nctsMovementGuaranteeId">The NCTS movement guarantee identifier.</param>
        /// <returns>An NCTS movement guarantee.</returns>
        IMovementGuaranteeData GetMovementGuaranteeById(Guid nctsMovementGuaranteeId);

        /// <summary>
        /// Gets the NCTS statuses.
        /// </summary>
        /// <returns>A list of NCTS statuses.</returns>
        IList<INctsStatusData> GetNctsStatuses();

        /// <summary>
        /// Record movement status history.
        /// </summary>
        /// <param name="movementStatusHistoryData">Movement status history data.</param>
        /// <returns>Returned with the insertion date.</returns>
        IMovementStatusHistoryData RecordMovementStatusHistory(IMovementStatusHistoryData movementStatusHistoryData);

        /// <summary>
        /// Gets the movement status history.
        /// </summary>
        /// <param name="movementIdentifier">The movement identifier.</param>
        /// <returns>A list of movement status history items.</returns>
        IList<IMovementStatusHistoryData> GetMovementStatusHistory(Guid movementIdentifier);

        /// <summary>
        /// Gets the CT guarantee records.
        /// </summary>
        /// <param name="sequoiaQuery">The sequoia query.</param>
        /// <param name="latestCreatedOn">The latest created on.</param>
        /// <returns>A list of CT guarantee summary data.</returns>
        IList<ICtGuaranteeSummaryData> GetCtGuaranteeRecords(ISequoiaQuery sequoiaQuery, DateTime? latestCreatedOn);

        /// <summary>
        /// Gets the agent inventory ids associated to NCTS movement.
        /// </summary>
        /// <param name="nctsMovementId">The NCTS movement identifier.</param>
        /// <returns>A list of agentInventoryIds associated with an ncts movement.</returns>
        IList<Guid> GetAgentInventoryIdsAssociatedToNctsMovement(Guid nctsMovementId);

        /// <summary>
        /// Gets the unassigned agent inventories.
        /// </summary>
        /// <returns>A list of unassigned agent inventories.</returns>
        IList<IUnassignedAgentInventorySummaryData> GetUnassignedAgentInventories();

        /// <summary>
        /// Gets the matching records.
        /// </summary>
        /// <param name="sequoiaQuery">The sequoia query.</param>
        /// <param name="nctsMovementId">The NCTS movement identifier.</param>
        /// <returns>A list of NCTS find data.</returns>
        IList<INctsFindData> GetMatchingRecords(ISequoiaQuery sequoiaQuery, Guid nctsMovementId);

        /// <summary>
        /// Saves the special mention.
        /// </summary>
        /// <param name="specialMention">The special mention.</param>
        void SaveSpecialMention(INctsSpecialMentionData specialMention);

        /// <summary>
        /// Gets the NCTS declaration.
        /// </summary>
        /// <param name="nctsMovementId">The declaration identifier.</param>
        /// <returns>An NCTS declaration.</returns>
        INctsDeclarationData GetNctsDeclaration(Guid nctsMovementId);

        /// <summary>
        /// Deletes the special mention.
        /// </summary>
        /// <param name="specialMentionId">The special mention identifier.</param>
        void DeleteSpecialMention(Guid specialMentionId);

        /// <summary>
        /// Gets the ncts transit status.
        /// </summary>
        /// <param name="localReferenceNumber">The local reference number.</param>
        /// <param name="movementReferenceNumber">The movement reference number.</param>
        /// <returns>An NCTS transit status entity.</returns>
        INctsTransitStatusData GetNctsTransitStatus(string localReferenceNumber, string movementReferenceNumber);

        /// <summary>
        /// Gets the NCTS fallback for profile.
        /// </summary>
        /// <param name="profileDescription">The profile description.</param>
        /// <returns>The NCTS fallback, otherwise null.</returns>
        INctsProfileFallbackData GetNctsFallbackForProfile(string profileDescription);

        /// <summary>
        /// Gets the next NCTS fallback serial number.
        /// </summary>
        /// <param name="accountId">The account identifier.</param>
        /// <returns>The next serial number.</returns>
        int GetNextNctsFallbackSerialNumber(Guid accountId);

        /// <summary>
        /// Gets the eu customs office data.
        /// </summary>
        /// <param name="customsOfficeReference">The customs office reference.</param>
        /// <returns>Am EU customs office.</returns>
        IEuCustomsOfficeData GetEuCustomsOfficeData(string customsOfficeReference);

        /// <summary>
        /// Saves the eu customs office.
        /// </summary>
        /// <param name="dataToSave">The data to save.</param>
        /// <returns>The id.</returns>
        Guid SaveEuCustomsOffice(IEuCustomsOfficeData dataToSave);

        /// <summary>
        /// Deletes the eu customs office.
        /// </summary>
        /// <param name="euCustomsOfficeId">The eu customs office identifier.</param>
        /// <param name="requestingUserId">The requesting user identifier.</param>
        void DeleteEuCustomsOffice(Guid euCustomsOfficeId, Guid requestingUserId);

        /// <summary>
        /// Gets the profile description associated with guarantee reference.
        /// </summary>
        /// <param name="guaranteeReference">The guarantee reference.</param>
        /// <returns>the profile description.</returns>
        string GetProfileDescriptionAssociatedWithGuaranteeReference(string guaranteeReference);

        /// <summary>
        /// Updates the NCTS declaration status.
        /// </summary>
        /// <param name="nctsDeclarationIdentifier">The ncts declaration identifier.</param>
        /// <param name="statusId">The status identifier.</param>
        void UpdateNctsDeclarationStatus(Guid nctsDeclarationIdentifier, Guid statusId);

        /// <summary>
        /// Toggles the NCTS declaration lock state.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        /// <param name="isLocked">if set to <c>true</c> [is locked].</param>
        void ToggleNctsDeclarationLockState(Guid primaryKey, bool isLocked);

        /// <summary>
        /// Gets the NCTS arrival.
        /// </summary>
        /// <param name="arrivalId">The arrival identifier.</param>
        /// <returns>An NCTS arrival.</returns>
        INctsArrivalData GetNctsArrival(Guid arrivalId);

        /// <summary>
        /// Updates the ncts arrival status.
        /// </summary>
        /// <param name="arrivalId">The arrival identifier.</param>
        /// <param name="arrivalStatusId">The arrival status identifier.</param>
        void UpdateNctsArrivalStatus(Guid arrivalId, Guid arrivalStatusId);

        /// <summary>
        /// Gets the NCTS unloading remarks.
        /// </summary>
        /// <param name="unloadingRemarksId">The unloading remarks identifier.</param>
        /// <returns>An NCTS unloading remarks item.</returns>
        INctsUnloadingRemarksData GetNctsUnloadingRemarks(Guid unloadingRemarksId);

        /// <summary>
        /// Gets the arrival identifier for local reference number.
        /// </summary>
        /// <param name="localReferenceNumber">The local reference number.</param>
        /// <returns>The arrival identifier.</returns>
        Guid GetArrivalIdForLocalReferenceNumber(string localReferenceNumber);

        /// <summary>
        /// Gets the unloading remarks identifier for local reference number.
        /// </summary>
        /// <param name="localReferenceNumber">The local reference number.</param>
        /// <returns>The unloading remarks identifier.</returns>
        Guid GetUnloadingRemarksIdForLocalReferenceNumber(string localReferenceNumber);

        /// <summary>
        /// Records a rejection message against an NCTS movement.
        /// </summary>
        /// <param name="nctsEntityId">The ncts entity identifier.</param>
        /// <param name="errorMessage">The definition of the errors received.</param>
        /// <param name="nctsEntityType">Type of the ncts entity.</param>
        void AddError(Guid nctsEntityId, List<string> errorMessage, NctsEntityType nctsEntityType);

        /// <summary>
        /// Gets the NCTS default principle.
        /// </summary>
        /// <returns>The NCTS data.</returns>
        INctsDefaultPrincipleData GetDefaultPrinciple();

        /// <summary>
        /// Gets the NCTS profiles associated with a user.
        /// </summary>
        /// <param name="userId">The userId associated with the profile.</param>
        /// <returns>A list of NCTS profiles.</returns>
        IList<INctsProfileFallbackData> GetNctsFallbackProfilesAssociatedToUser(Guid userId);
    }
}
