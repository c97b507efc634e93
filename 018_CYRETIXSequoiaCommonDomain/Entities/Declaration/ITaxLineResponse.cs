using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    /// <summary>
    /// Model of a response to a tax line
    /// </summary>
    public interface ITaxLineResponse : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Get or Set the ItemResponse ID
        /// </summary>
        Guid? ItemResponseId { get; set; }

        /// <summary>
        /// Get or Set the TaxType ID
        /// </summary>
        Guid? TaxTypeId { get; set; }

        /// <summary>
        /// Get or Set the Tax Revenue
        /// </summary>
        decimal? TaxRevenue { get; set; }
    }
}
