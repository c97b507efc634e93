namespace CYRETIX.Sequoia.Server.Client.NctsService
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
    using CYRETIX.Sequoia.Common.Domain.Enum;

    /// <summary>
    /// Service client to access functionality exposed by the NctsService
    /// </summary>
    public interface INctsServiceClient : IServiceClient
    {
        /// <summary>
        /// Creates the declaration.
        /// </summary>
        /// <param name="nctsDeclaration">The NCTS Declaration.</param>
        /// <param name="localReferenceNumber">The local reference number.</param>
        /// <returns>The NCTS Declaration, updated, if necessary</returns>
        INctsDeclaration CreateDeclaration(INctsDeclaration nctsDeclaration, string localReferenceNumber);

        /// <summary>
        /// Creates the movement.
        /// </summary>
        /// <param name="nctsMovement">The NCTS Movement.</param>
        /// <returns>
        /// The NCTS Movement
        /// </returns>
        INctsMovement CreateMovement(INctsMovement nctsMovement);

        /// <summary>
        /// Links the declaration to movement.
        /// </summary>
        /// <param name="declarationIdentifier">The declaration identifier (entity identifier containing guid).</param>
        /// <param name="movementIdentifier">The movement identifier (entity identifier containing guid).</param>
        void LinkDeclarationToMovement(IEntityIdentifier declarationIdentifier, IEntityIdentifier movementIdentifier);

        /// <summary>
        /// Gets the declaration.
        /// </summary>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        /// <returns>The NCTS Declaration</returns>
        INctsDeclaration GetDeclaration(IEntityIdentifier declarationIdentifier);

        /// <summary>
        /// Gets the declaration by local reference number.
        /// </summary>
        /// <param name="localReferenceNumber">The local reference number.</param>
        /// <returns>The NCTS Declaration</returns>
        INctsDeclaration GetDeclaration(string localReferenceNumber);

        /// <summary>
        /// Retrieve the status of an NCTS Declaration
        /// </summary>
        /// <param name="localReferenceNumber">the identifier for the movement</param>
        /// <returns>status of the NCTS Declaration</returns>
        INctsDeclarationStatus GetDeclarationStatus(string localReferenceNumber);

        /// <summary>
        /// Get a list of identifiers for associated movements (via other NCTS entities).
        /// This list contains the current movement's identifier and, when applicable, 
        /// the identifiers of all other movements linked to it via other NCTS entities 
        /// (see <see cref="CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts.GetNctsMovementAssociatedEntitiesRequest"/>)
        /// Example: for a T1 building a entity with an existing importer T2 building a movement, 
        /// movement identifiers linked to the T2 movement will be returned from non-movement entities.
        /// </summary>
        /// <param name="nctsIdentifier">The NCTS movement identifier</param>
        /// <returns>movement identifiers</returns>
        IList<IEntityIdentifier> GetNctsMovementAssociatedEntities(IEntityIdentifier nctsIdentifier);

        /// <summary>
        /// Executes the NCTS declaration's update tasks after it has been saved.
        /// </summary>
        /// <param name="nctsDeclarationId">the declaration id.</param>
        void AfterDeclarationSaved(IEntityIdentifier nctsDeclarationId);
        
        /// <summary>
        /// Executes the NCTS arrival's update tasks after it has been saved.
        /// </summary>
        /// <param name="nctsArrivalId">the arrival id.</param>
        void AfterArrivalSaved(IEntityIdentifier nctsArrivalId);

        /// <summary>
        /// Get all transit guarantees.
        /// </summary>
        /// <returns>transit guarantees</returns>
        IList<ITransitGuaranteeSummary> GetTransitGuarantees();
        
        /// <summary>
        /// Gets a transit guarantee.
        /// </summary>
        /// <param name="transitGuaranteeIdentifier">The transit guarantee identifier.</param>
        /// <returns>The transit guarantee</returns>
        ITransitGuarantee GetTransitGuarantee(IEntityIdentifier transitGuaranteeIdentifier);

        /// <summary>
        /// Saves a transit guarantee and the <see cref="ProfileGuaranteeReference"/> of its child associations.
        /// </summary>
        /// <param name="transitGuaranteeToSave">The transit guarantee to save.</param>
        /// <returns>The saved transit guarantee.</returns>
        ITransitGuarantee SaveTransitGuarantee(ITransitGuarantee transitGuaranteeToSave);

        /// <summary>
        /// Gets all the available transit guarantee references that are loaded in from the NCTS profiling.
        /// </summary>
        /// <returns>A list of transit guarantee references available for an NCTS declaration.</returns>
        IList<ProfileGuaranteeReference> GetAvailableGuaranteeReferences();

        /// <summary>
        /// Gets all the valid transit guarantees.
        /// </summary>
        /// <returns>A list of transit guarantees that are valid.</returns>
        IList<ITransitGuarantee> GetValidTransitGuarantees();

        /// <summary>
        /// Create a new <see cref="IMovementGuarantee"/> for a specific movement based on a selected guarantee.
        /// </summary>
        /// <param name="guaranteeReference">The selected guarantee reference to base the created movement guarantee on.</param>
        /// <param name="nctsMovementIdentifier">The NCTS movement identifier this movement guarantee will be linked to.</param>
        /// <returns>The newly created <see cref="IMovementGuarantee"/>.</returns>
        IMovementGuarantee CreateMovementGuarantee(string guaranteeReference, IEntityIdentifier nctsMovementIdentifier);
        
        /// <summary>
        /// Gets the allocated guarantee amount for a specific guarantee reference excluding the value for the provided movement guarantee
        /// </summary>
        /// <param name="guaranteeReference">The reference of the guarantee to get the allocated amount for.</param>
        /// <param name="movementGuaranteeToExclude">The movement guarantee to exclude from the total (when editing an existing movement guarantee).</param>
        /// <returns>The amount of the specific guarantee reference that is currently allocated across movement guarantees.</returns>
        decimal GetAllocatedGuaranteeAmount(string guaranteeReference, IEntityIdentifier movementGuaranteeToExclude);

        /// <summary>
        /// Gets a specific movement guarantee.
        /// </summary>
        /// <param name="nctsMovementIdentifier">The NCTS movement identifier.</param>
        /// <returns>The <see cref="IMovementGuarantee"/>.</returns>
        IMovementGuarantee GetMovementGuarantee(IEntityIdentifier nctsMovementIdentifier);
        
        /// <summary>
        /// Gets a list of movement guarantee items matching a specific movement guarantee.
        /// </summary>
        /// <param name="movementGuarantee">The movement guarantee.</param>
        /// <returns>A list of <see cref="IMovementGuaranteeItem"/>.</returns>
        IList<IMovementGuaranteeItem> GetMovementGuaranteeItems(IMovementGuarantee movementGuarantee);
        
        /// <summary>
        /// Updates a movement guarantee.
        /// </summary>
        /// <param name="movementGuarantee">The <see cref="IMovementGuarantee"/> to update.</param>
        /// <param name="movementGuaranteeItems">A list of <see cref="IMovementGuaranteeItem"/> to link to the updated movement guarantee.</param>
        /// <returns>The updated <see cref="IMovementGuarantee"/></returns>
        IMovementGuarantee UpdateMovementGuarantee(IMovementGuarantee movementGuarantee, IList<IMovementGuaranteeItem> movementGuaranteeItems);

        /// <summary>
        /// Deletes a movement guarantee.
        /// </summary>
        /// <param name="movementGuaranteeIdentifier">The movement guarantee identifier.</param>
        void DeleteMovementGuarantee(IEntityIdentifier movementGuaranteeIdentifier);

        /// <summary>
        /// Save a <see cref="IMovementStatusHistory"/>.
        /// </summary>
        /// <param name="movementStatusHistory">
        /// The movement status history.
        /// </param>
        void RecordMovementStatusHistory(IMovementStatusHistory movementStatusHistory);

        /// <summary>
        /// Get the <see cref="IMovementStatusHistory"/> for an NCTS Movement
        /// </summary>
        /// <param name="nctsMovementIdentifier">
        /// The NCTS Movement Identifier.
        /// </param>
        /// <returns>
        /// A list of <see cref="IMovementStatusHistory"/>
        /// </returns>
        IList<IMovementStatusHistory> GetMovementStatusHistory(IEntityIdentifier nctsMovementIdentifier);

        /// <summary>
        /// Update the status associated to an NCTS movement
        /// </summary>
        /// <param name="nctsMovementIdentifier">
        /// The NCTS Movement identifier.
        /// </param>
        /// <param name="nctsStatus">
        /// The selected NCTS transit status.
        /// </param>
        void UpdateNctsMovementStatus(IEntityIdentifier nctsMovementIdentifier, INctsStatusLookup nctsStatus);

        /// <summary>
        /// Retrieve all the NCTS Statuses
        /// </summary>
        /// <returns>
        /// NCTS transit statuses
        /// </returns>
        IList<INctsStatus> GetNctsStatuses();
        
        /// <summary>
        /// Get a commodity's duty and VAT rates for the selected country
        /// </summary>
        /// <param name="commodityCode">
        /// The commodity code.
        /// </param>
        /// <returns>The commodity's duty and VAT rates</returns>
        ICommodityDutyVatRateResult GetDutyAndVatRatesForCommodity(string commodityCode);

        /// <summary>
        /// Get the potential guarantee amount for a movement.
        /// </summary>
        /// <param name="nctsMovementIdentifier">
        /// The NCTS Movement identifier.
        /// </param>
        /// <returns>
        /// The potential guarantee amount if one or more commodities have VAT rates otherwise null.
        /// </returns>
        decimal? GetPotentialGuaranteeAmountForNctsMovement(IEntityIdentifier nctsMovementIdentifier);

        /// <summary>
        /// Gets the manually settable transit statuses.
        /// </summary>
        /// <returns>
        /// The manually settable NCTS transit statuses.
        /// </returns>
        IList<INctsStatusLookup> GetManuallySettableTransitStatuses();

        /// <summary>
        /// Gets records matching the query criteria for open Community Transit Guaranteess
        /// </summary>
        /// <param name="query">
        /// The query.
        /// </param>
        /// <param name="latestCreatedOn">
        /// The latest created on.
        /// </param>
        /// <returns>
        /// List of Community Transit Guarantee summaries 
        /// </returns>
        IList<ICtGuaranteeSummary> GetCtGuaranteeRecords(ISequoiaQuery query, DateTime? latestCreatedOn);   
     
        /// <summary>
        /// Gets unassigned agent inventories for the current organisation
        /// </summary>
        /// <returns>
        /// A list of agent inventory summaries that have not been allocated to movements
        /// </returns>
        IList<IUnassignedAgentInventorySummary> GetUnassignedAgentInventories();

        /// <summary>
        /// The get matching records.
        /// </summary>
        /// <param name="query">
        /// The query.
        /// </param>
        /// <param name="nctsMovementId">
        /// The ncts movement id.
        /// </param>
        /// <returns>
        /// The <see cref="IList"/>.
        /// </returns>
        IList<INctsFind> FindMatchingRecords(ISequoiaQuery query, Guid nctsMovementId);

        /// <summary>
        /// Gets the NCTS transit status for a declaration
        /// </summary>
        /// <param name="localReferenceNumber">
        /// The local reference number.
        /// </param>
        /// <param name="movementReferenceNumber">
        /// The movement reference number.
        /// </param>
        /// <returns>
        /// An NCTS transit status.
        /// </returns>
        INctsTransitStatus GetNctsTransitStatus(string localReferenceNumber, string movementReferenceNumber);
        

        /// <summary>
        /// Get the Ncts profile fallback that has the provided Profile Description
        /// </summary>
        /// <param name="profileDescription">Ncts profile description.</param>
        /// <returns>Ncts profile fallback.</returns>
        INctsProfileFallback GetNctsFallbackForProfile(string profileDescription);

        /// <summary>
        /// Gets the next NCTS fallback serial number for a given NCTS profile.
        /// </summary>
        /// <param name="profileIdentifier">The identifier for the NCTS profile.</param>
        /// <returns>The next NCTS fallback serial number.</returns>
        int GetNextNctsFallbackSerialNumber(IEntityIdentifier profileIdentifier);

        /// <summary>
        /// The create EU customs office.
        /// </summary>
        /// <param name="euCustomsOffice">
        /// The EU customs office.
        /// </param>
        /// <returns>
        /// The <see cref="IEntityIdentifier"/>.
        /// </returns>
        IEntityIdentifier CreateEuCustomsOffice(IEuCustomsOffice euCustomsOffice);

        /// <summary>
        /// Updates an existing EU customs office.
        /// </summary>
        /// <param name="euCustomsOffice">The EU customs office.</param>
        void UpdateEuCustomsOffice(IEuCustomsOffice euCustomsOffice);

        /// <summary>
        /// Gets the EU customs office.
        /// </summary>
        /// <param name="customsOfficeReference">The entity identifier.</param>
        /// <returns>The EU customs office.</returns>
        IEuCustomsOffice GetEuCustomsOffice(string customsOfficeReference);

        /// <summary>
        /// Deletes an EU customs office.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        void DeleteEuCustomsOffice(IEntityIdentifier identifier);

        /// <summary>
        /// Get the profile description using a guarantee reference
        /// </summary>
        /// <param name="guaranteeReference">Guarantee Reference to search with</param>
        /// <returns>Profile Description if a match is found, null if not</returns>
        string GetProfileDescriptionForGuaranteeReference(string guaranteeReference);

        /// <summary>
        /// Save the state of an NCTS Dclaration
        /// </summary>
        /// <param name="nctsDeclarationIdentifier">
        /// The NCTS declaration identifier.
        /// </param>
        /// <param name="statusId">
        /// The status id.
        /// </param>
        void UpdateNctsDeclarationStatus(IEntityIdentifier nctsDeclarationIdentifier, Guid statusId);

        /// <summary>
        /// The toggle NCTS declaration lock state.
        /// </summary>
        /// <param name="nctsDeclarationIdentifier">
        /// The NCTS declaration identifier.
        /// </param>
        /// <param name="lockType">
        /// The lock type.
        /// </param>
        void ToggleNctsDeclarationLockState(IEntityIdentifier nctsDeclarationIdentifier, NctsDeclarationLockType lockType);

        /// <summary>
        /// Get the NCTS arrival
        /// </summary>
        /// <param name="nctsArrivalIdentifier">
        /// The NCTS arrival identifier.
        /// </param>
        /// <returns>
        /// The <see cref="INctsArrival"/>.
        /// </returns>
        INctsArrival GetNctsArrival(IEntityIdentifier nctsArrivalIdentifier);

        /// <summary>
        /// Update the status associated to an NCTS arrival
        /// </summary>
        /// <param name="arrivalIdentifier">
        /// The NCTS arrival identifier.
        /// </param>
        /// <param name="status">
        /// The status.
        /// </param>
        void UpdateNctsArrivalStatus(IEntityIdentifier arrivalIdentifier, INctsArrivalStatusLookup status);

        /// <summary>
        /// Get the NCTS unloading remarks
        /// </summary>
        /// <param name="unloadingRemarksIdentifier">
        /// The NCTS unloading remarks identifier.
        /// </param>
        /// <returns>
        /// The <see cref="INctsUnloadingRemarks"/>.
        /// </returns>
        INctsUnloadingRemarks GetNctsUnloadingRemarks(IEntityIdentifier unloadingRemarksIdentifier);

        /// <summary>
        /// Get the NCTS arrival
        /// </summary>
        /// <param name="localReferenceNumber">
        /// The local reference number.
        /// </param>
        /// <returns>
        /// The <see cref="INctsArrival"/>.
        /// </returns>
        INctsArrival GetNctsArrival(string localReferenceNumber);

        /// <summary>
        /// Get the NCTS unloading remarks
        /// </summary>
        /// <param name="localReferenceNumber">
        /// The local reference number.
        /// </param>
        /// <returns>
        /// The <see cref="INctsUnloadingRemarks"/>.
        /// </returns>
        INctsUnloadingRemarks GetNctsUnloadingRemarks(string localReferenceNumber);

        /// <summary>
        /// Add an error to the NCTS declaration
        /// </summary>
        /// <param name="nctsDeclarationIdentifier">
        /// The NCTS declaration identifier.
        /// </param>
        /// <param name="messageErrors">
        /// The message errors.
        /// </param>
        void AddDeclarationError(IEntityIdentifier nctsDeclarationIdentifier, List<string> messageErrors);

        /// <summary>
        /// Add an error to the NCTS arrival
        /// </summary>
        /// <param name="nctsArrivalIdentifier">
        /// The NCTS arrival identifier.
        /// </param>
        /// <param name="messageErrors">
        /// The message errors.
        /// </param>
        void AddArrivalError(IEntityIdentifier nctsArrivalIdentifier, List<string> messageErrors);

        /// <summary>
        /// Add an error to the NCTS unloading remarks
        /// </summary>
        /// <param name="nctsUnloadingRemarksIdentifier">
        /// The NCTS unloading remarks identifier.
        /// </param>
        /// <param name="messageErrors">
        /// The message errors.
        /// </param>
        void AddUnloadingRemarksError(IEntityIdentifier nctsUnloadingRemarksIdentifier, List<string> messageErrors);

        /// <summary>
        /// Get a copy of the first default principle.
        /// </summary>
        /// <returns>Default principle copy</returns>
        INctsDefaultPrinciple GetDefaultPrinciple();

        /// <summary>
        /// Gets all NCTS fallback profiles associated to a user
        /// </summary>
        /// <param name="userIdentifier">
        /// The entity identifier for the user
        /// </param>
        /// <returns>
        /// List of profiles
        /// </returns>
        IList<INctsProfileFallback> GetNctsFallbackProfilesAssociatedToUser(IEntityIdentifier userIdentifier);
    }
}
