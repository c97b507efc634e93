#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The Offline Import Declaration data transfer data.
    /// </summary>
    public interface ICdsOfflineImportDeclarationData
    {
        /// <summary>
        /// The offline import declaration id.
        /// </summary>
        Guid CdsOfflineImportDeclarationId { get; set; }

        /// <summary>
        /// The declaration type.
        /// </summary>
        string DeclarationType { get; set; }

        /// <summary>
        /// The authorised trader id.
        /// </summary>
        Guid? AuthorisedTraderId { get; set; }

        /// <summary>
        /// The warehouse site id.
        /// </summary>
        Guid? WarehouseSiteId { get; set; }

        /// <summary>
        /// The unique consignment reference.
        /// </summary>
        string UniqueConsignmentReference{ get; set; }

        /// <summary>
        /// The unique consignment reference part.
        /// </summary>
        string UniqueConsignmentReferencePart { get; set; }

        /// <summary>
        /// The local reference number.
        /// </summary>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        /// The warehouse authorisation.
        /// </summary>
        string WarehouseAuthorisation { get; set; }

        /// <summary>
        /// The acceptance date.
        /// </summary>
        DateTime AcceptanceDate { get; set; }

        /// <summary>
        /// The customs procedure code.
        /// </summary>
        string CustomsProcedureCode { get; set; }

        /// <summary>
        /// The movement reference number.
        /// </summary>
        string MovementReferenceNumber{ get; set; }

        /// <summary>
        /// The is cfsp.
        /// </summary>
        bool IsCfsp { get; set; }

        /// <summary>
        /// The created on parameter
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// The logged-in user created the declaration
        /// </summary>
        Guid CreatedBy { get; set; }

        /// <summary>
        /// The modified on date time
        /// </summary>
        DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// The logged in user modified the declaration
        /// </summary>
        Guid? ModifiedBy { get; set; }

        /// <summary>
        /// The version of the declaration
        /// </summary>
        int RowVersion { get; set; }

        /// <summary>
        /// The agent branch reference
        /// </summary>
        string AgentBranchReference { get; set; }

        /// <summary>
        /// The is deleted flag
        /// </summary>
        bool IsDeleted { get; set; }
    }

}
