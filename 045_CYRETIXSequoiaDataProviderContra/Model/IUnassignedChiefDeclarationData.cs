using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Describes the information used when returning a summary
    /// of unassigned chief declarations.
    /// </summary>
    public interface IUnassignedChiefDeclarationData
    {
        /// <summary>
        /// The declarationId of the chief declaration
        /// </summary>
        Guid DeclarationId { get; set; }

        /// <summary>
        /// The type of the declaration
        /// </summary>
        string DeclarationType { get; set; }

        /// <summary>
        /// The Consignor of the unassigned
        /// declaration
        /// </summary>
        string ConsignorName { get; set; }

        /// <summary>
        /// The consignee name of the facility info
        /// </summary>
        string ConsigneeName { get; set; }

        /// <summary>
        /// The DeclarationUcr of the chief declaration
        /// </summary>
        string DeclarationUcr { get; set; }

        /// <summary>
        /// The DeclarationUcrPartNumber of the chief declaration
        /// </summary>
        string DeclarationUcrPartNumber { get; set; }

        /// <summary>
        /// The MasterUcr of the chief declaration
        /// </summary>
        string MasterUcr { get; set; }

        /// <summary>
        /// The TraderReference of the chief declaration
        /// </summary>
        string TraderReference { get; set; }

        /// <summary>
        /// The created date of the chief declaration
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// The status of the declaration
        /// </summary>
        string CustomsStatus { get; set; }

        /// <summary>
        /// The EntryRoute of the chief declaration
        /// </summary>
        string EntryRoute { get; set; }

        /// <summary>
        /// The count of items on the declaration
        /// </summary>
        int ItemCount { get; set; }
    }
}
