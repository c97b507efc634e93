/*
 * Entity contract for an offline export declaration. It holds the unique consignment and movement
 * references, a status lookup, a row version, entry and import clearance status strings, and
 * nullable created and modified dates.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsOfflineExportDeclaration : ISequoiaEntity, IUniqueIdentifier
    {
        string UniqueConsignmentReference { get; set; }
        string MovementReferenceNumber { get; set; }
        ICdsDeclarationStatusLookup DeclarationStatus { get; set; }
        int RowVersion { get; set; }
        string StatusOfEntry { get; set; }
        string ImportClearanceStatus { get; set; }
        /// <summary>
        /// CreatedOn is nullable here, unlike the non-nullable CreatedOn on ICdsDeclaration.
        /// </summary>
        DateTime? CreatedOn { get; set; }
        DateTime? ModifiedOn { get; set; }
    }
}
