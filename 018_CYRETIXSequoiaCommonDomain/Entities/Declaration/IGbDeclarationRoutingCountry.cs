/*
 * Wraps a single country lookup so countries can be held as entities in
 * IGbDeclaration.RoutingCountries.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IGbDeclarationRoutingCountry : ISequoiaEntity, IUniqueIdentifier
    {
        ICountryLookup CountryCode { get; set; }
    }
}
