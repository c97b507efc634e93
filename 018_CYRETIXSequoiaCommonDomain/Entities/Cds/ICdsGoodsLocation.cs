/*
 * Entity contract for a saved goods location. It holds a country lookup, type, qualifier, location
 * and identifier strings, a default shed lookup and an IsDefault flag.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsGoodsLocation : ISequoiaEntity, IUniqueIdentifier
    {
        string Description { get; set; }
        /// <summary>
        /// The country is a lookup object here, but a plain string on ICdsDeclaration.
        /// </summary>
        ICountryLookup GoodsLocationCountry { get; set; }
        string GoodsLocationType { get; set; }
        string GoodsLocationQualifier { get; set; }
        string GoodsLocation { get; set; }
        IShedLookup DefaultShed { get; set; }
        /// <summary>
        /// IsDefault is a plain flag; nothing here stops several locations from being marked
        /// default.
        /// </summary>
        bool IsDefault { get; set; }
        string GoodsLocationIdentifier { get; set; }
    }
}
