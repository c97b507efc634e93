namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// CDS Goods Location lookup
    /// </summary>
    public interface ICdsGoodsLocationLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the description
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the Goods Location Country
        /// </summary>
        string GoodsLocationCountry { get; set; }

        /// <summary>
        /// Gets or sets the Goods Location Type
        /// </summary>
        string GoodsLocationType { get; set; }

        /// <summary>
        /// Gets or sets the Goods Location Qualifier
        /// </summary>
        string GoodsLocationQualifier { get; set; }

        /// <summary>
        /// Gets or sets the Goods Location
        /// </summary>
        string GoodsLocation { get; set; }

        /// <summary>
        /// Gets or sets the default shed Id
        /// </summary>
        Guid? DefaultShedId { get; set; }

        /// <summary>
        /// Gets or sets the default shed code
        /// </summary>
        string DefaultShed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it is a default location for the country or not
        /// </summary>
        bool IsDefault { get; set; }

        /// <summary>
        /// Gets or sets a value indicating formatted Goods Location
        /// </summary>
        string FormattedGoodsLocation { get; set; }

        /// <summary>
        /// Gets or sets the Goods Location Identifier.
        /// </summary>
        string GoodsLocationIdentifier { get; set; }
    }
}
