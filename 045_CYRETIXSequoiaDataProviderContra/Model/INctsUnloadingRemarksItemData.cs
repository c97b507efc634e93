namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// NctsUnloadingRemarksItemData DataProvider contract class
    /// </summary>
    public interface INctsUnloadingRemarksItemData
    {
        /// <summary>
        /// Gets or sets the NctsUnloadingRemarksItemId
        /// </summary>
        Guid NctsUnloadingRemarksItemId { get; set; }

        /// <summary>
        /// Gets or sets the NctsDeclarationItemId
        /// </summary>
        Guid NctsDeclarationItemId { get; set; }

        /// <summary>
        /// Gets or sets the CommodityCode
        /// </summary>
        string CommodityCode { get; set; }

        /// <summary>
        /// Gets or sets the GoodsDescription
        /// </summary>
        string GoodsDescription { get; set; }

        /// <summary>
        /// Gets or sets the GrossMass
        /// </summary>
        decimal? GrossMass { get; set; }
        
        /// <summary>
        /// Gets or sets the NetMass
        /// </summary>
        decimal? NetMass { get; set; }

        /// <summary>
        /// Gets or sets the ItemNumber
        /// </summary>
        int ItemNumber { get; set; }
    }
}
