using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Dep
{
    /// <summary>
    /// Model of a Declaration Entry Processing (DEP) response
    /// </summary>
    public interface IDepResponse : ISequoiaEntity, IUniqueIdentifier
    {
        #region Properties

        /// <summary>
        /// Get or set the DEP header ID this response is associated to
        /// </summary>
        Guid DepHeaderId { get; set; }

        /// <summary>
        /// Get or set the ICS Code
        /// </summary>
        IIcsCodeLookup IcsCode { get; set; }

        /// <summary>
        /// Get or set the entry route
        /// </summary>
        IEntryRouteLookup EntryRoute { get; set; }

        /// <summary>
        /// Get or set the Status of Export Entry
        /// </summary>
        IStatusOfExportEntryLookup StatusOfExportEntry { get; set; }

        /// <summary>
        /// Get or set the goods arrival date & time
        /// </summary>
        DateTime GoodsArrivalDateTime { get; set; }

        /// <summary>
        /// Get or set the EPU Number
        /// </summary>
        string EpuNUmber { get; set; }

        /// <summary>
        /// Get or set the response date & time
        /// </summary>
        DateTime ResponseDateTime { get; set; }

        #endregion
    }
}
