using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    /// <summary>
    /// Model of an Offline Imported Declaration
    /// </summary>
    public interface IOfflineImportDeclaration : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Get or set the declaration subtype ID
        /// </summary>
        Guid DeclarationSubTypeId { get; set; }

        /// <summary>
        /// Get or set the authorised trader ID
        /// </summary>
        Guid? AuthorisedTraderId { get; set; }

        /// <summary>
        /// Get or set the premises ID
        /// </summary>
        Guid? WarehousePremisesId { get; set; }

        /// <summary>
        /// Get or set the Job Header ID
        /// </summary>
        Guid? JobHeaderId { get; set; }

        /// <summary>
        /// Get or set the warehouse site identifier
        /// </summary>
        Guid? WarehouseSiteId { get; set; }

        /// <summary>
        /// Get or set the declaration ucr
        /// </summary>
        string DeclarationUcr { get; set; }

        /// <summary>
        /// Get or set the declaration ucr part number
        /// </summary>
        string DeclarationUcrPartNumber { get; set; }

        /// <summary>
        /// Get or set the EPU number
        /// </summary>
        string EntryEpuNumber { get; set; }

        /// <summary>
        /// Get or set the entry number
        /// </summary>
        string EntryNumber { get; set; }

        /// <summary>
        /// Get or set the entry time
        /// </summary>
        DateTime EntryTime { get; set; }

        /// <summary>
        /// Get or set the acceptance date/time
        /// </summary>
        DateTime AcceptanceTime { get; set; }

        /// <summary>
        /// Get or set the CPC code
        /// </summary>
        string CpcCode { get; set; }

        /// <summary>
        /// Get or set the IsCfsp flag
        /// </summary>
        bool IsCfsp { get; set; }

        /// <summary>
        /// Common properties
        /// </summary>
        bool IsDeleted { get; set; }
        Guid CreatedBy { get; set; }
        DateTime CreatedOn { get; set; }
        Guid? ModifiedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
    }
}
