using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///   Export Declaration data transfer object
    /// </summary>
    public interface ICdsOfflineExportDeclarationData
    {
        /// <summary>
        ///     The CdsOfflineExportDeclaration identifier
        /// </summary>
        Guid CdsOfflineExportDeclarationId { get; set; }

        /// <summary>
        ///     The Unique consignment reference
        /// </summary>
        string UniqueConsignmentReference { get; set; }

        /// <summary>
        ///     The Movement Reference Number
        /// </summary>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        ///     The declarationStatus identifier
        /// </summary>
        Guid DeclarationStatusId { get; set; }

        /// <summary>
        ///     The version id (identifies a unique instance of a declaration status)
        /// </summary>
        int RowVersion { get; set; }

        /// <summary>
        ///     The local status
        /// </summary>
        string StatusOfEntry { get; set; }

        /// <summary>
        ///     The import clearance status
        /// </summary>
        string ImportClearanceStatus { get; set; }

        /// <summary>
        ///     The createdOn identifier
        /// </summary>
        DateTime? CreatedOn { get; set; }

        /// <summary>
        ///     The modifiedOn identifier
        /// </summary>
        DateTime? ModifiedOn { get; set; }
    }
}
