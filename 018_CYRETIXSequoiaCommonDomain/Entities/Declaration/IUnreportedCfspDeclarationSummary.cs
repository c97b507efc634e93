using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    /// <summary>
    /// Summary of an unreported Cfsp Declaration
    /// </summary>
    public interface IUnreportedCfspDeclarationSummary : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Declaration Type
        /// </summary>
        string DeclarationType { get; set; }

        /// <summary>
        /// FS declaration id
        /// </summary>
        Guid? FsdDeclarationId { get; set; }

        /// <summary>
        /// Declaration status
        /// </summary>
        string DeclarationStatusDescription { get; set; }

        /// <summary>
        /// AtId
        /// </summary>
        Guid AuthorisedTraderId { get; set; }

        /// <summary>
        /// TaxPoint
        /// </summary>
        DateTime TaxPoint { get; set; }

        /// <summary>
        /// Entry Time
        /// </summary>
        DateTime? EntryTime { get; set; }

        /// <summary>
        /// Acceptance time
        /// </summary>
        DateTime? AcceptanceTime { get; set; }

        /// <summary>
        /// Epu Number
        /// </summary>
        string EpuNumber { get; set; }

        /// <summary>
        /// Entry Number
        /// </summary>
        string EntryNumber { get; set; }

        /// <summary>
        /// Declaration UCR
        /// </summary>
        string DeclarationUcr { get; set; }

        /// <summary>
        /// Declaration UCR Part
        /// </summary>
        string DeclarationUcrPart { get; set; }

        /// <summary>
        /// Job Reference (6 Digit)
        /// </summary>
        string JobReference { get; set; }

        /// <summary>
        /// Customs Status
        /// </summary>
        string CustomsStatus { get; set; }

        /// <summary>
        /// Customs Indicator Status
        /// </summary>
        string Status { get; set; }

        /// <summary>
        /// Job Header Id
        /// </summary>
        Guid? JobHeaderId { get; set; }
    }
}
