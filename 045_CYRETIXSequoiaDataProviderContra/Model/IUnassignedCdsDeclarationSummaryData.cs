using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Describes the information used when returning a summary
    /// of unassigned custom system declarations.
    /// </summary>
    public interface IUnassignedCdsDeclarationSummaryData
    {
        /// <summary>
        /// The id of the cds declaration
        /// </summary>
        Guid CdsDeclarationId { get; set; }

        /// <summary>
        /// The declaration type of the facility declaration
        /// </summary>
        string DeclarationType { get; set; }

        /// <summary>
        /// The Exporter info
        /// </summary>
        string Exporter { get; set; }

        /// <summary>
        /// The Importer info
        /// </summary>
        string Importer { get; set; }

        /// <summary>
        /// The consignee name of the facility info
        /// </summary>
        string Consignee { get; set; }

        /// <summary>
        /// The LocalReferenceNumber of the facility declaration
        /// </summary>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        /// The DeclarationUcr of the facility declaration
        /// </summary>
        string DeclarationUcr { get; set; }

        /// <summary>
        /// The DeclarationUcrPartNumber of the facility declaration
        /// </summary>
        string DeclarationUcrPartNumber { get; set; }

        /// <summary>
        /// The MasterUcr of the facility declaration
        /// </summary>
        string MasterUcr { get; set; }

        /// <summary>
        /// The TraderReference of the facility declaration
        /// </summary>
        string TraderReference { get; set; }

        /// <summary>
        /// The creation date of the facility declaration
        /// </summary>
        DateTime CreationDate { get; set; }

        /// <summary>
        /// The status of the declaration
        /// </summary>
        string DeclarationStatus { get; set; }
    }
}
