/*
 * Data holder for ICdsGoodsLocationLookup with location country, type, qualifier and code strings,
 * a default shed reference and a default flag.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Lookup;

    public class CdsGoodsLocationLookup : ICdsGoodsLocationLookup
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string Description { get; set; }

        public string GoodsLocationCountry { get; set; }

        public string GoodsLocationType { get; set; }

        public string GoodsLocationQualifier { get; set; }

        public string GoodsLocation { get; set; }

        /// <summary>
        /// Nullable, so a location can exist without a default shed; the DefaultShed string below
        /// is assigned separately.
        /// </summary>
        public Guid? DefaultShedId { get; set; }

        public string DefaultShed { get; set; }

        public bool IsDefault { get; set; }

        /// <summary>
        /// A stored string, not built from the other location fields in this class.
        /// </summary>
        public string FormattedGoodsLocation { get; set; }

        public string GoodsLocationIdentifier { get; set; }
    }
}
