using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Defines the interface to represent unloading remarks.
    /// </summary>
    public interface INctsUnloadingRemarksItem : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the item number.
        /// </summary>
        int ItemNumber { get; set; }

        /// <summary>
        /// Gets or sets the declaration item id.
        /// </summary>
        Guid DeclarationItemId { get ; set; }

        /// <summary>
        /// Gets or sets the commodity code.
        /// </summary>
        string CommodityCode { get; set; }

        /// <summary>
        /// Gets or sets the gross mass.
        /// </summary>
        decimal? GrossMass { get; set; }

        /// <summary>
        /// Gets or sets the net mass.
        /// </summary>
        decimal? NetMass { get; set; }
    }
}
