using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Describes the information used when returning a summary
    /// of unassigned consignment safety and security declarations.
    /// </summary>
    public interface IUnassignedSafetyAndSecurityDeclarationSummaryData
    {
        /// <summary>
        /// The declarationId of the declaration
        /// </summary>
        Guid SafetyAndSecurityDeclarationId { get; set; }

        /// <summary>
        /// The Consignor of the unassigned
        /// declaration
        /// </summary>
        string Consignor { get; set; }

        /// <summary>
        /// The consignee name of the facility info
        /// </summary>
        string Consignee { get; set; }

        /// <summary>
        /// The LocalReferenceNumber of the declaration
        /// </summary>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        /// The TraderReference of the declaration
        /// </summary>
        string TraderReference { get; set; }

        /// <summary>
        /// The created date of the declaration
        /// </summary>
        DateTime CreationDate { get; set; }

        /// <summary>
        /// The status of the declaration
        /// </summary>
        string DeclarationStatus { get; set; }
    }
}
