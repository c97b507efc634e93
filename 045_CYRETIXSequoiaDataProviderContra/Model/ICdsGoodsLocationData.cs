namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds goods location data interface.
    /// </summary>
    public interface ICdsGoodsLocationData
    {
        /// <summary>
        ///     Gets or sets the goods location id.
        /// </summary>
        Guid GoodsLocationId { get; set; }

        /// <summary>
        ///     Gets or sets the description.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        ///     Gets or sets the goods location country id.
        /// </summary>
        Guid GoodsLocationCountryId { get; set; }

        /// <summary>
        ///     Gets or sets the goods location type.
        /// </summary>
        string GoodsLocationType { get; set; }

        /// <summary>
        ///     Gets or sets the goods location qualifier.
        /// </summary>
        string GoodsLocationQualifier { get; set; }

        /// <summary>
        ///     Gets or sets the goods location identifier.
        /// </summary>
        string GoodsLocationIdentifier { get; set; }

        /// <summary>
        ///     Gets or sets the goods location.
        /// </summary>
        string GoodsLocation { get; set; }

        /// <summary>
        ///     Gets or sets the default shed id.
        /// </summary>
        Guid? DefaultShedId { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether is default.
        /// </summary>
        bool IsDefault { get; set; }
    }
}
